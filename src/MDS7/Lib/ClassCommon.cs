/*
 * Static helpers sharing no state: a Pearson correlation of two sample arrays read circularly from
 * a start index, a black-or-white text colour for a background, a weighted ARGB blend, and Base64
 * text of a whole file's bytes.
 */
using System;
using System.Linq;

namespace MDS7.Lib
{
    internal class ClassCommon
    {
        /// <summary>
        /// Returns the Pearson correlation of the first min(length) elements. With idx ≥ 0 each
        /// element is visited once, wrapping from idx, and the start point does not change the
        /// sums. Example: {1,2,3} and {2,4,6} give 12/√(6·24) = 1. A constant or empty series makes
        /// the denominator 0; it is replaced by 1 and the numerator is then 0, so the result is 0.
        /// </summary>
        public static double CalcRelative(double[] d0, double[] d1, int idx=0)
        {
            double x, y, xy, x2, y2, coef = 0;
            x = y = xy = x2 = y2 = coef;
            var c = Math.Min( d0.Count(), d1.Count());
            int i = 0;
            if (0 > idx)
            {
                i = -idx;
                idx = 1;
            }

            for (; c != i; i++)
            {
                var k = (idx + i) % c;
                //共分散
                x += d0[k];
                y += d1[k];
                x2 += d0[k] * d0[k];
                xy += d0[k] * d1[k];
                y2 += d1[k] * d1[k];
            }
            //相関係数
            var d = Math.Sqrt((c * x2 - x * x) * (c * y2 - y * y));
            coef = (c * xy - x * y) / ((0!=d) ? d : 1);
            return coef;
        }

        /// <summary>
        /// テキスト描画の色を決定する(黒、白)
        /// </summary>
        /// <param name="backColor">背景色</param>
        /// <returns>色</returns>
        public static System.Drawing.Color MakeForeColor(System.Drawing.Color backColor)
        {
            // Green counts twice, so the sum spans 0..1020: (200,200,200) gives 800 and Black,
            // (0,0,255) gives 255 and White.
            int gray = (backColor.R + (backColor.G * 2) + backColor.B);
            if (gray >= 384)
                return System.Drawing.Color.Black;
            return System.Drawing.Color.White;
        }

        /// <summary>
        /// 色の割合配合
        /// </summary>
        /// <param name="color1">色1</param>
        /// <param name="color2">色2</param>
        /// <param name="ratio">比率</param>
        /// <returns>ブレンド色</returns>
        public static System.Drawing.Color MakeBlendColor( System.Drawing.Color color1, System.Drawing.Color color2, float ratio)
        {
            // ratio weights color1 and 1 − ratio weights color2, truncated to int: ratio 0.25 with
            // R 200 and 40 gives 50 + 30 = 80. Ratios outside 0..1 can leave the 0..255 range,
            // where Color.FromArgb throws.
            var a = (int)(ratio * color1.A + (1f - ratio) * color2.A);
            var r = (int)(ratio * color1.R + (1f - ratio) * color2.R);
            var g = (int)(ratio * color1.G + (1f - ratio) * color2.G);
            var b = (int)(ratio * color1.B + (1f - ratio) * color2.B);

            return System.Drawing.Color.FromArgb(a, r, g, b);
        }

        /// <summary>
        /// ファイルを読み込みBase64エンコードした文字列を返す
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <returns>Base64文字列</returns>
        public static string GetBase64FromFile(string filepath)
        {
            // A missing file gives an empty string instead of an exception; otherwise the whole
            // file is read into one buffer sized from its length.
            if (!System.IO.File.Exists(filepath)) return "";
            using (var fs = new System.IO.FileStream(filepath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                var buf = new byte[fs.Length];
                fs.Read(buf, 0, (int)fs.Length);
                fs.Close();
                return Convert.ToBase64String(buf);
            }
        }
    }
}
