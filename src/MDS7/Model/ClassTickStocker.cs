/*
 * Keeps the named tick series, keyed by each stack's Code, and routes values, clears, saves and
 * loads to them. InitMDS7TEST registers the series; Add silently drops values for codes never
 * registered. Save and Load map each code to "<code>.csv" in one folder and run the stacks in
 * parallel, each task touching only its own stack and file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace MDS7.Model
{
    public class ClassTickStocker
    {
        Dictionary<string, ClassTickStack> _dicData;

        public ClassTickStocker()
        {
            _dicData = new Dictionary<string, ClassTickStack>();
        }


        /// <summary>
        /// データのクリア
        /// </summary>
        public void ClearData()
        {
            foreach (var sens in _dicData)
            {
                sens.Value.Clear();
            }
        }

        /// <summary>
        /// データが空のときtrue
        /// </summary>
        public bool IsEmpty
        {
            // True when there are no stacks or every stack has no ticks.
            get
            {
                foreach (var sens in _dicData)
                {
                    //データ数が一つでもあれば終了
                    if (0 < sens.Value.Count())
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// コードのスタックを返す
        /// </summary>
        public ClassTickStack GetStack(string key)
        {
            // Unknown codes give null instead of throwing; Add relies on this to skip them.
            if (!_dicData.ContainsKey(key))
                return null;
            return _dicData[key];
        }

        /// <summary>
        /// コードのスタックを登録する
        /// </summary>
        public void DicAdd(ClassTickStack stack)
        {
            // A stack whose code is already registered replaces the old stack and its data.
            if (_dicData.ContainsKey(stack.Code))
                _dicData[stack.Code] = stack;
            else
                _dicData.Add(stack.Code, stack);
        }

        /// <summary>
        /// 値を登録する
        /// </summary>
        public void Add(string key, long msec, double value, bool enabled)
        {
            //存在する場合のみ
            var target = GetStack(key);
            target?.Add(msec, value, enabled);
        }

        /// <summary>
        /// データを保存する
        /// </summary>
        public void Save(string path)
        {
            // An exception in any task surfaces from Parallel.ForEach as an AggregateException.
            Parallel.ForEach(_dicData, (kvp) =>
            {
                kvp.Value.SaveToCsvFile(System.IO.Path.Combine(path, kvp.Key + ".csv"));
            });
        }

        /// <summary>
        /// データを読み込む
        /// </summary>
        public void Load(string path)
        {
            // Stacks whose file is missing end up empty, since LoadFromCsvFile clears them.
            Parallel.ForEach(_dicData, (kvp) =>
            {
                kvp.Value.LoadFromCsvFile(System.IO.Path.Combine(path, kvp.Key + ".csv"));
            });
        }

        /// <summary>
        /// Builds the per-channel series for CH1, or CH1 and CH2 when dualCh, plus three sync
        /// series only for dual channel. Each DicAdd creates a fresh empty stack, so calling this
        /// again discards earlier data for the same codes. SubCodes are filled last, once every
        /// code exists.
        /// </summary>
        public void InitMDS7TEST(bool dualCh)
        {
            var itemsEEGcolor = new List<ClassTickStackRangeColor.RangeColor>();
            // The ranges cover the whole double line; on a shared boundary the earlier entry wins,
            // so 0.4 takes the first colour and 0.6 the +0.4..+0.6 one.
            itemsEEGcolor.Add(new ClassTickStackRangeColor.RangeColor(-0.4, +0.4, 0x007F7F7F));
            itemsEEGcolor.Add(new ClassTickStackRangeColor.RangeColor(+0.4, +0.6, 0x660000FF));
            itemsEEGcolor.Add(new ClassTickStackRangeColor.RangeColor(+0.6, +0.8, 0xCC0000FF));
            itemsEEGcolor.Add(new ClassTickStackRangeColor.RangeColor(+0.8, double.MaxValue, 0xFF0000FF));
            itemsEEGcolor.Add(new ClassTickStackRangeColor.RangeColor(-0.6, -0.4, 0x66FF0000));
            itemsEEGcolor.Add(new ClassTickStackRangeColor.RangeColor(-0.8, -0.6, 0xCCFF0000));
            itemsEEGcolor.Add(new ClassTickStackRangeColor.RangeColor(double.MinValue, -0.8, 0xFFFF0000));

            var items7_8Hz = new List<ClassTickStackRangeColor.RangeColor>();
            // Only 7.8 and 10.0 fall in these ranges, the values the device code stores as enabled
            // attention ticks; the disabled 0 value matches neither and gets the default colour.
            items7_8Hz.Add(new ClassTickStackRangeColor.RangeColor(9.900, 10.1, 0xFF808080));
            items7_8Hz.Add(new ClassTickStackRangeColor.RangeColor(7.700, 7.90, 0xFFFFA500));

            var maxuv = 350.0;
            var maxhz = 0x10000;

            // j is one past the last channel number, so i runs over 1 and 2, or just 1.
            for (int j = (dualCh ? 3 : 2), i = 1; i != j; i++)
            {
                string strCh = "_CH" + i.ToString();

                // FFT 生値
                for (int k = 1; k < TDeviceMDS7.RAW_FFT_COUNT; k++)
                {
                    // Codes use two digits, e.g. k = 5 gives "MDS_FFT_05HZ_CH1"; bin 0 gets no
                    // series.
                    DicAdd(new ClassTickStackSingleColor("MDS_FFT_" + k.ToString("D2") + "HZ" + strCh, k.ToString() + "Hz", 0, maxhz, ColorEEGHz.Get(k), 1));
                }

                // EEG RAWデータ
                DicAdd(new ClassTickStackSingleColor("MDS_RAWEEG" + strCh, "脳波RAW", -maxuv, +maxuv, 0x7FFF0000, 1));

                //帯域
                DicAdd(new ClassTickStackSingleColor("MDS_FFT_DELTA" + strCh, "δ", 0, maxhz, ColorEEGHz.Get(1), 1));
                DicAdd(new ClassTickStackSingleColor("MDS_FFT_THETA" + strCh, "θ", 0, maxhz, ColorEEGHz.Get(4), 1));
                DicAdd(new ClassTickStackSingleColor("MDS_FFT_ALPHA_L" + strCh, "Slow α", 0, maxhz, ColorEEGHz.Get(7), 1));
                DicAdd(new ClassTickStackSingleColor("MDS_FFT_ALPHA_M" + strCh, "Mid α", 0, maxhz, ColorEEGHz.Get(9), 1));
                DicAdd(new ClassTickStackSingleColor("MDS_FFT_ALPHA_H" + strCh, "Fast α", 0, maxhz, ColorEEGHz.Get(12), 1));
                DicAdd(new ClassTickStackSingleColor("MDS_FFT_BETA" + strCh, "β", 0, maxhz, ColorEEGHz.Get(15), 1));

                DicAdd(new ClassTickStackSingleColor("MDS_AVG_BAND" + strCh, "合計平均", 0, maxhz, 0x00808080, 1));
                DicAdd(new ClassTickStackSingleColor("MDS_FFT_07_8" + strCh, "7.8Hz", 0, maxhz, 0x00808080, 1));
                DicAdd(new ClassTickStackEEGHzColor("MDS_TOPFQ_BAND" + strCh, "最高値域", 0, 0x1B));
                DicAdd(new ClassTickStackEEGHzColor("MDS_TOPFQ_HZ" + strCh, "最高値HZ", 0, 0x1B));
                DicAdd(new ClassTickStackRangeColor("MDS_ATTEN_HZ" + strCh, "注目波長", 0, 270, items7_8Hz));

                // The delta series starts hidden, with its 1-3 Hz sub-series.
                var psdSeries = _dicData["MDS_FFT_DELTA" + strCh];
                // Every code GetSubCodes returns must already be registered, or the indexer throws
                // KeyNotFoundException.
                psdSeries.Visible = false;
                foreach (var key in ColorEEGHz.GetSubCodes(psdSeries.Code))
                {
                    _dicData[key].Visible = false;
                }
            }
            if (dualCh)
            {
                DicAdd(new ClassTickStackRangeColor("MDS_SYNC_ATTEN_HZ", "注目波長 同期", 0, 270.0, items7_8Hz));
                DicAdd(new ClassTickStackEEGHzColor("MDS_SYNC_BAND", "注目波長 同期", 0.0, 0x1B));
                DicAdd(new ClassTickStackRangeColor("MDS_SYNC_EEG", "脳波 同期", -1, +1, itemsEEGcolor));
            }

            // Runs after every DicAdd so the sync series also get their SubCodes.
            foreach (var pair in _dicData)
            {
                pair.Value.SubCodes = ColorEEGHz.GetSubCodes(pair.Key);
            }
        }
    }
}
