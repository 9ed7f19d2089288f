/*
 * Maps EEG frequencies to display colours and expands an FFT band code into its per-hertz
 * sub-codes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MDS7.Model
{
    class ColorEEGHz
    {
        /// <summary>
        /// Returns an opaque ARGB colour by checking thresholds from the highest down, so the first
        /// bound met decides. For example, 10 Hz fails 27, 15 and 12 but meets 9, giving
        /// 0xFF00FF00.
        /// </summary>
        public static Int32 Get(Double Hz)
        {
            // The full-alpha value is larger than Int32.MaxValue, so unchecked lets it wrap to a
            // negative Int32. Adding a 24-bit RGB value then fills the low bytes.
            Int32 alpha = unchecked((Int32)0xFF000000);

            // 高ベータ波 --> 灰色 808080
            if (Hz >= 27d) return alpha + 0x808080; // 灰色
            // 中ベータ波 --> マゼンタ FF00FF
            if (Hz >= 15d) return alpha + 0xFF00FF; // マゼンタ
            // 低ベータ波 --> 黄色 FFFF00
            if (Hz >= 12d) return alpha + 0xFFFF00; // 黄色
            // シグマ波 --> 緑色 00FF00
            if (Hz >= 9d) return alpha + 0x00FF00; //緑色
            // 高アルファ波 --> 水色 00FFFF
            if (Hz >= 7d) return alpha + 0x00FFFF; // 水色
            // 低アルファ波 --> 青色 0000FF
            if (Hz >= 4d) return alpha + 0x0000FF; // 青色
            // デルタ・θ波 --> 灰色 808080
            return alpha + 0x808080; // 灰色
        }

        /// <summary>
        /// Only channels 1 and 2 are tried. The matched band sets the half-open range [beginHz,
        /// endHz), and CH keeps the suffix of the matched channel.
        /// </summary>
        public static string[] GetSubCodes( string code )
        {
            int beginHz = 0;
            int endHz = 0;
            string CH = "_CH";
            for (int chno = 1; chno != 3; chno++)
            {
                CH = "_CH" + chno;
                if (code == "MDS_FFT_DELTA" + CH)
                {
                    beginHz = 1; endHz = 4;
                    break;
                }
                if (code == "MDS_FFT_THETA" + CH)
                {
                    beginHz = 4; endHz = 7;
                    break;
                }
                if (code == "MDS_FFT_ALPHA_L" + CH)
                {
                    beginHz = 7; endHz = 9;
                    break;
                }
                if (code == "MDS_FFT_ALPHA_M" + CH)
                {
                    beginHz = 9; endHz = 12;
                    break;
                }
                if (code == "MDS_FFT_ALPHA_H" + CH)
                {
                    beginHz = 12; endHz = 15;
                    break;
                }
                if (code == "MDS_FFT_BETA" + CH)
                {
                    beginHz = 15; endHz = 27;
                    break;
                }
            }

            List<string> subCodes = new List<string>();
            // For example, "MDS_FFT_THETA_CH2" gives the range 4 to 7 and yields
            // "MDS_FFT_04HZ_CH2", "MDS_FFT_05HZ_CH2" and "MDS_FFT_06HZ_CH2". An unmatched code
            // leaves both bounds at 0 and returns an empty array.
            for (int hz = beginHz; hz < endHz; hz++)
            {
                string subCode = "MDS_FFT_" + hz.ToString("D2") + "HZ"+ CH;
                subCodes.Add(subCode);
            }

            return subCodes.ToArray();
        }

    } // end of class

}
