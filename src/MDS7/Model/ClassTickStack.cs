/*
 * Holds one time series of ticks (millisecond time, value, enabled flag) in Data. Add clamps
 * values to valueMin..valueMax, forces strictly increasing times and merges flat runs;
 * LoadFromCsvFile takes file order as it is. Every lookup rests on GetIndexByMsec, a binary search
 * for the first tick at or after a time: MakeTickByMsec interpolates around it, GetTick and
 * GetTicks return neighbours or a padded window, and MakeValueTimes totals time spent at each flat
 * value. Subclasses only change what GetColor and GetWidth return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace MDS7.Model
{
    public class ClassTickStack
    {
        public ClassTickStack()
        {
            // Data already holds the list from its field initializer here, so Clear works before
            // Data is replaced by a new empty list.
            Clear();
            Data = new List<Tick>();
            SubCodes = new string[0];
        }
        public ClassTickStack(string code, string caption, double min, double max)
            : this()
        {
            this.Caption = caption;
            this.Code = code;
            this.valueMin = min;
            this.valueMax = max;
        }

        public string Code { get; private set; }
        public string[] SubCodes { get; set; }
        public string Caption { get; set; }
        public bool Visible = true;
        /// <summary>
        /// Clamp bounds used by Add and MakeTickByMsec; by default they span the whole double
        /// range.
        /// </summary>
        public double valueMin = double.MinValue, valueMax = double.MaxValue;

        public List<Tick> Data = new List<Tick>();

        public int Count() { return Data.Count(); }

        /// <summary>
        /// Lower-bound search: returns the first index whose msec is ≥ the target, or Data.Count
        /// when every tick is earlier. With msecs {0,100,200}: 150 gives 2, 100 gives 1, 300 gives
        /// 3. Needs Data sorted by msec.
        /// </summary>
        public int GetIndexByMsec(long msec)
        {
            int a = 0, m = 0, b = Data.Count;
            while (a < b)
            {
                m = a + (b - a) / 2;
                if (Data[m].msec < msec)
                    a = m + 1;
                else
                    b = m;
            }
            return a;
        }

        /// <summary>
        /// Returns a copy (Tick is a struct) stamped with the requested msec, so Data is not
        /// changed. Empty data gives the disabled dummy; a time at or before the first tick gives
        /// the first tick. Otherwise the value is interpolated from the previous tick, extending at
        /// most 200 ms past the found tick. Example: (100,10) and (200,30) at 150 give 10 +
        /// 20·50/100 = 20; with those as the last two ticks, 1000 extends to 400 for 70, averaged
        /// with 30 to 50, then clamped.
        /// </summary>
        public Tick MakeTickByMsec(long msec)
        {
            var result = TickDummy;
            var idxLast = Data.Count();
            if (0 < idxLast)
            {
                //二分検索で探索開始位置を見つける
                int a = 0, m = 0, b = Data.Count;
                while (a < b)
                {
                    m = a + (b - a) / 2;
                    if (Data[m].msec < msec)
                        a = m + 1;
                    else
                        b = m;
                }

                if (0 == a)
                    result = Data[0];
                else
                {
                    //範囲外なら末尾を使う
                    if (a >= idxLast)
                        a = idxLast - 1;
                    result = Data[a];

                    if ((result.msec != msec) && (0 < a))
                    {
                        var msecExtend = Math.Min(msec, result.msec + 200);
                        var fore = Data[a - 1];
                        //一つ前が無効なら無効とする
                        if (false == fore.enabled)
                        {
                            // The interval after a disabled tick counts as disabled; the value is
                            // still interpolated below.
                            result.enabled = false;
                        }
                        //測定周期
                        var cycle = result.msec - fore.msec;
                        //拡張分
                        var delta = msecExtend - fore.msec;
                        //仕上げ
                        var value = fore.value + (result.value - fore.value) * delta / cycle;
                        // Only a time past the last tick (after the clamp above) makes result.msec
                        // smaller than msec, so only extrapolation is averaged.
                        if (result.msec < msec)
                            value = (result.value + value) / 2;
                        result.value = Math.Min(valueMax, Math.Max(valueMin, value));
                    }
                }
            }
            result.msec = msec;
            return result;
        }

        /// <summary>
        /// Totals, per integer-truncated value, the milliseconds inside [msec_l, msec_r] covered by
        /// adjacent tick pairs that share a value and are both enabled. The scan starts one tick
        /// before msec_l so a run already in progress is counted. Example: ticks
        /// (0,5),(100,5),(200,7) over 50..150 give {5: 50}; the 5→7 pair is skipped.
        /// </summary>
        public Dictionary<int, long> MakeValueTimes(long msec_l, long msec_r)
        {
            var result = new Dictionary<int, long>();

            //時刻範囲でインデックス(リスト配列)
            var idx_l = Math.Max(GetIndexByMsec(msec_l) - 1, 0);
            var idx_r = Math.Min(GetIndexByMsec(msec_r), Count() - 1);

            //範囲内の配列をなめて、リストアップする
            for (int idx = idx_l; idx < idx_r; idx++)
            {
                //同値かつ、有効区間ならばカウント設定を行う
                if ((Data[idx].value == Data[idx + 1].value) && Data[idx].enabled && Data[idx + 1].enabled)
                {
                    long tval = Math.Min(Data[idx + 1].msec, msec_r) - Math.Max(Data[idx].msec, msec_l);

                    // The cast truncates toward zero, so 7.9 and 7.2 share key 7.
                    var value = (int)Data[idx].value;
                    if (!result.ContainsKey(value))
                        result.Add(value, tval);
                    else
                        result[value] += tval;
                }
            }

            return result;
        }

        /// <summary>
        /// Same bounds as GetTicks: L steps one tick back from the lower bound, R one forward,
        /// clamped to 0 and Count.
        /// </summary>
        public int GetIndexL(long msec) { return Math.Max(GetIndexByMsec(msec) - 1, 0); }
        public int GetIndexR(long msec) { return Math.Min(GetIndexByMsec(msec) + 1, Count()); }
        /// <summary>
        /// Returns the ticks from one before msec_l's lower bound through the first tick at or
        /// after msec_r, so the window is padded by a tick on each side where one exists. GetRange
        /// gives a new list of struct copies; empty data gives an empty list.
        /// </summary>
        public List<Tick> GetTicks(long msec_l, long msec_r)
        {
            long idx_l = Math.Max(GetIndexByMsec(msec_l) - 1, 0), idx_r = Math.Min(GetIndexByMsec(msec_r) + 1, Count());
            // A msec_l later than msec_r would otherwise pass a negative count to GetRange.
            if (idx_l > idx_r) idx_r = idx_l;
            return Data.GetRange((int)idx_l, (int)(idx_r - idx_l));
        }

        /// <summary>
        /// Returns the last tick strictly before msec, or the first tick when none is earlier: with
        /// {0,100,200}, 150 gives the tick at 100 and 100 gives the tick at 0. Empty data returns
        /// the dummy.
        /// </summary>
        public Tick GetTick(long msec)
        {
            int idx = Math.Max(GetIndexByMsec(msec) - 1, 0);
            if (idx >= Data.Count()) return TickDummy;
            return Data[idx];
        }

        public Tick GetTickLatest()
        {
            //データが無ければダミーを返す
            if (0 >= Data.Count())
                return TickDummy;
            return Data.Last();
        }
        /// <summary>
        /// If the last two ticks already match the new value and flag, only the last tick's time
        /// moves, so a flat run keeps just its endpoints: (0,5),(10,5) plus (20,5) becomes
        /// (0,5),(20,5), which interpolates and totals the same. Otherwise a time not after the
        /// last tick is bumped to last + 1, keeping msecs strictly increasing for the binary
        /// searches.
        /// </summary>
        public void Add(long msec, double value, bool enabled)
        {
            //リミット
            value = Math.Min(valueMax, Math.Max(valueMin, value));

            //保護して添え字を0オリジンにする
            int lastidx = Data.Count() - 1;
            // The merge check needs at least two ticks.
            if (0 < lastidx)
            {
                if (Data[lastidx - 1].value == value
                 && Data[lastidx].value == value
                 && Data[lastidx - 1].enabled == enabled
                 && Data[lastidx].enabled == enabled)
                {
                    //値が連続している
                    var item = Data[lastidx];
                    item.msec = msec;
                    Data[lastidx] = item;
                    return;
                }
            }
            if ((0 <= lastidx) && (Data[lastidx].msec >= msec))
            {
                msec = Data[lastidx].msec + 1;
            }
            Data.Add(new Tick(msec, value, enabled));
        }

        public void Clear()
        {
            Data.Clear();
        }

        /// <summary>
        /// Writes one line "msec,value,flag" per tick, flag 1 or 0, CRLF endings, overwriting the
        /// file. Text is buffered and written whenever it reaches 0x10000 characters, with the rest
        /// written at the end.
        /// </summary>
        public void SaveToCsvFile(string filename)
        {
            using (StreamWriter sw = new StreamWriter(filename, false, Encoding.GetEncoding("shift-jis")))
            {
                StringBuilder sb = new StringBuilder();
                foreach (var tick in Data)
                {
                    sb.Append(tick.msec.ToString());
                    sb.Append(",");
                    sb.Append(tick.value.ToString());
                    sb.Append(",");
                    sb.Append((tick.enabled) ? "1" : "0");
                    sb.Append("\r\n");

                    //64KBを越えたら一気に吐き出す
                    if (0x10000 <= sb.Length)
                    {
                        sw.Write(sb.ToString());
                        sb.Clear();
                    }
                }
                if (0 < sb.Length)
                    sw.Write(sb.ToString());
            }
        }

        /// <summary>
        /// Reads the whole file before replacing Data, so a read that throws leaves the old ticks
        /// and a missing file leaves the series empty. One Tick is reused across lines: a failed
        /// parse gives 0, but a line without a value column keeps the previous line's value. The
        /// flag is set only by a third column parsing to a non-zero integer.
        /// </summary>
        public void LoadFromCsvFile(string filename)
        {
            List<Tick> data_list = new List<Tick>();
            if (File.Exists(filename))
            {
                using (StreamReader sr = new StreamReader(filename, Encoding.GetEncoding("shift-jis")))
                {
                    Tick item = new Tick();
                    while (false == sr.EndOfStream)
                    {
                        var splits = sr.ReadLine().Split(',');
                        if (0 < splits.Count())
                            long.TryParse(splits[0], out item.msec);
                        if (1 < splits.Count())
                            double.TryParse(splits[1], out item.value);
                        item.enabled = (2 < splits.Count() && int.TryParse(splits[2], out int n) && (0 != n));
                        data_list.Add(item);
                    }
                }
            }
            Data.Clear();
            Data.AddRange(data_list);
        }

        /// <summary>
        /// Non-virtual entry points forward to protected virtuals that subclasses override; the
        /// base gives a fixed colour and width 1.
        /// </summary>
        public int GetColor(double value = 0) { return GetColor_NVI(value); }
        protected virtual int GetColor_NVI(double value) { return 0x7F000000; }
        public float GetWidth(double value) { return GetWidth_NVI(value); }
        protected virtual float GetWidth_NVI(double value) { return 1; }

        /// <summary>
        /// Shared and static, but returned by value, so callers changing the returned Tick do not
        /// alter it.
        /// </summary>
        private static Tick TickDummy = new Tick { msec = 0, value = 0, enabled = false };

        public struct Tick : System.IComparable
        {
            public Tick(long _msec, double _value, bool _enabled)
            {
                msec = _msec;
                value = _value;
                enabled = _enabled;
            }
            /// <summary>
            /// Orders by msec; any other object goes to long.CompareTo(object), which throws for a
            /// non-long and ranks null lowest.
            /// </summary>
            public int CompareTo(object obj)
            {
                if (obj is Tick)
                    return this.msec.CompareTo(((Tick)obj).msec);
                return this.msec.CompareTo(obj);
            }
            public long msec;
            public double value;
            public bool enabled;
        }
    }
    public class ClassTickStackEEGHzColor : ClassTickStack
    {
        public ClassTickStackEEGHzColor() : base() { }
        public ClassTickStackEEGHzColor(string code, string caption, double min, double max)
            : base(code, caption, min, max) { }

        protected override int GetColor_NVI(double value)
        {
            return ColorEEGHz.Get(value);
        }

    }

    public class ClassTickStackRangeColor : ClassTickStack
    {
        public struct RangeColor
        {
            /// <summary>
            /// Takes the colour as long so literals above int.MaxValue such as 0xFF0000FF can be
            /// passed; the cast keeps their low 32 bits. Bounds given in either order are swapped
            /// so Min ≤ Max.
            /// </summary>
            public RangeColor(double _min, double _max, long _color)
            {
                this.color = (int)_color;
                if (_min > _max)
                {
                    this.Max = _min;
                    this.Min = _max;
                }
                else
                {
                    this.Min = _min;
                    this.Max = _max;
                }
            }
            public bool Contain(double value)
            {
                // Both ends are inclusive, so a value on a shared boundary matches two ranges.
                return Min <= value && value <= Max;
            }
            public double Min, Max;
            public int color;
        }
        private List<RangeColor> colors;
        public ClassTickStackRangeColor() : base() { colors = new List<RangeColor>(); }
        public ClassTickStackRangeColor(string code, string caption, double min, double max, IList<RangeColor> colors)
            : base(code, caption, min, max) { this.colors = new List<RangeColor>(colors); }
        /// <summary>
        /// The first range in list order that contains the value wins, which settles shared
        /// boundaries; a value outside every range, NaN included, gets 0x00FFFFFF.
        /// </summary>
        protected override int GetColor_NVI(double value)
        {
            foreach (var c in colors)
            {
                if (c.Contain(value)) return c.color;
            }
            return 0x00FFFFFF;
        }
    }

    public class ClassTickStackSingleColor : ClassTickStack
    {
        private int _color = 0x7F000000;
        private float _width = 1;

        public ClassTickStackSingleColor(string code, string caption, double min, double max, int color = 0x7F000000, float width = 1)
            : base(code, caption, min, max)
        {
            this._color = color;
            this._width = width;
        }

        protected override int GetColor_NVI(double value) { return _color; }

        protected override float GetWidth_NVI(double value) { return _width; }
    }

}
