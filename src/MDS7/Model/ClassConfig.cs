/*
 * Holds the display, measurement and MDS7 device settings and keeps them in an INI file through a
 * ClassIniStorage. Init must run first. It applies SetDefault, opens and loads the file, then
 * calls Load. Load reads every key with the current value as its fallback, so any key missing from
 * the file keeps its default. Save writes the same keys back and ends with SaveIni. The storage
 * field is excluded from serialization, so a deserialized instance has no storage until Init runs
 * again.
 */
using System;
using System.Drawing;

namespace MDS7.Model
{
    // 設定クラス
    [Serializable]
    public class ClassConfig
    {

        //----------------------------------------------------

        [Serializable]
        public struct MeasureCfg
        {
            /// <summary>
            /// These three values are kept under the "Measure" section, and SetDefault sets each of
            /// them to 1.
            /// </summary>
            public int MinBefore;
            public int MinDuring;
            public int MinAfter;
        };

        /// <summary>
        /// This class's SetDefault, Load and Save call the methods of the same names on this
        /// object.
        /// </summary>
        public TConfigMDS7 MDS7;    // for MDS7

        /// <summary>
        /// Equalizer values are indexed directly by frequency. Load and Save use only indices
        /// FFT_FirstHz through FFT_LastHz, so the array must reach at least FFT_LastHz.
        /// </summary>
        public int[] MDS7_CustomEq
        {
            get; set;
        }

        //----------------------------------------------------

        public bool autoScaling;
        public int drawScaleMicroVolt;
        public int sizeScaleMicroVolt;

        public int speAna1;         // domain 1
        public int speAna2;         // domain 2

        public int perspective;     // perspective level (0)none (1)enable

        public bool wavePaint;      // 脳波グラフ描画有無
        public bool fftTicks;       // FFT Ticks 追加描画

        public Color backColor1;
        public Color backColor2;

        public MeasureCfg measure;


        //----------------------------------------------------

        [NonSerialized]
        ClassIniStorage ini;
        public ClassIniStorage GetIniStorage() { return ini; }
        //----------------------------------------------------

        public void SetDefault()
        {
            autoScaling = false;
            drawScaleMicroVolt = 100;
            sizeScaleMicroVolt = 7; // 50uV
            speAna1 = 0; // Ana1
            speAna2 = 0; // Ana1
            perspective = 1; // on

            wavePaint = false;
            fftTicks = false;

            backColor1 = Color.White;
            backColor2 = Color.White;


            measure.MinBefore = 1;
            measure.MinDuring = 1;
            measure.MinAfter = 1;

            // This must run before the clone below, because the custom equalizer starts as a copy
            // of FFTEq.
            MDS7.SetDefault();

            // Clone gives the custom equalizer its own array, so later edits to it leave FFTEq
            // unchanged.
            MDS7_CustomEq = (int[])MDS7.FFTEq.Clone();

        }

        //----------------------------------------------------


        public void Init( string iniFilePath )
        {
            SetDefault();       // 設定値初期化

            ini = new ClassIniStorage(iniFilePath);
            ini.LoadIni();

            Load();
        }

        public void Load()
        {

            autoScaling = ini.Read("Setting", "autoScaling", autoScaling);
            drawScaleMicroVolt = ini.Read("Setting", "drawScaleMicroVolt", drawScaleMicroVolt);
            sizeScaleMicroVolt = ini.Read("Setting", "sizeScaleMicroVolt", sizeScaleMicroVolt);
            speAna1 = ini.Read("Setting", "speAna1", speAna1);
            speAna2 = ini.Read("Setting", "speAna2", speAna2);
            perspective = ini.Read("Setting", "perspective", perspective);

            wavePaint = ini.Read("Setting", "wavePaint", wavePaint);

            fftTicks = ini.Read("Setting", "fftTicks", fftTicks);

            // Each colour is kept as one ARGB integer, with the current colour's ToArgb value as
            // the fallback.
            backColor1 = Color.FromArgb( ini.Read("Setting", "backColor1", backColor1.ToArgb() ));
            backColor2 = Color.FromArgb( ini.Read("Setting", "backColor2", backColor2.ToArgb() ));

            //-- measure
            measure.MinBefore = ini.Read("Measure", "MinBefore", measure.MinBefore );
            measure.MinDuring = ini.Read("Measure", "MinDuring", measure.MinDuring);
            measure.MinAfter = ini.Read("Measure", "MinAfter", measure.MinAfter );

            //-- for MDS7 

            MDS7.Load(ini);

            // Each band is read first from the "Device" key "MDS7_CustomEq_N" and then from the
            // "DeviceMDS7" key "CustomEq_N". The second read wins when its key exists; if neither
            // key exists, the cloned default remains.
            for (int HzIx = TDeviceMDS7.FFT_FirstHz; HzIx <= TDeviceMDS7.FFT_LastHz; HzIx++)
            {
                MDS7_CustomEq[HzIx] = ini.Read("Device", "MDS7_CustomEq_" + HzIx, MDS7_CustomEq[HzIx]); // FFT EQ
                MDS7_CustomEq[HzIx] = ini.Read("DeviceMDS7", "CustomEq_" + HzIx, MDS7_CustomEq[HzIx]); // FFT EQ
            }

        }


        //----------------------------------------------------

        public void Save()
        {
   
            ini.Write("Setting", "autoScaling", autoScaling );
            // Integer settings are widened to long for the write, and Load reads them back into
            // int fields.
            ini.Write("Setting", "drawScaleMicroVolt", (long)drawScaleMicroVolt );
            ini.Write("Setting", "sizeScaleMicroVolt", (long)sizeScaleMicroVolt );
            ini.Write("Setting", "speAna1", (long)speAna1 );
            ini.Write("Setting", "speAna2", (long)speAna2 );
            ini.Write("Setting", "perspective", (long)perspective );

            ini.Write("Setting", "wavePaint", wavePaint );
            ini.Write("Setting", "fftTicks", fftTicks );

            ini.Write("Setting", "backColor1", (long)backColor1.ToArgb() );
            ini.Write("Setting", "backColor2", (long)backColor2.ToArgb() );

            //-- measure
            ini.Write("Measure", "MinBefore", (long)measure.MinBefore );
            ini.Write("Measure", "MinDuring", (long)measure.MinDuring );
            ini.Write("Measure", "MinAfter", (long)measure.MinAfter );

            //-- for MDS7
            MDS7.Save(ini);

            // Only the "DeviceMDS7" form is written, and the matching "Device" key is removed, so
            // after a save Load finds just one form.
            for (int HzIx = TDeviceMDS7.FFT_FirstHz; HzIx <= TDeviceMDS7.FFT_LastHz; HzIx++)
            {
                ini.Write("DeviceMDS7", "CustomEq_" + HzIx, (long)MDS7_CustomEq[HzIx] ); // FFT EQ
                ini.RemoveKey("Device", "MDS7_CustomEq_" + HzIx ); // FFT EQ
            }


            ini.SaveIni();
        }


        //----------------------------------------------------

    }
}
