/*
 * Drives an embedded media player from live EEG data. It plays while a watched FFT value is high
 * enough relative to the band average, and pauses once that value has stayed low for a configured
 * time. InitUI loads the media and stops it. CaptureStart then fetches the tick stacks and the
 * ratio from the measurement's configuration. TimerFreq is called repeatedly with the current time
 * and decides whether to play or pause.
 */
using System;
using System.Windows.Forms;
using MDS7.Model;

namespace MDS7.View
{
    public partial class UCFrameExamPartsMedia : UCFrameExam
    {

        Model.ClassMeasure _measure;

        //----------------------------------------------------

        long msecDelayOffset = 200;

        int MSecMainScroll = 0;
        int MSecMainRange = 1000;

        /// <summary>
        /// This is a percentage: playback needs the watched value to exceed the average times this
        /// value divided by 100.
        /// </summary>
        int watchFFTRatio = 100;                // FFT 値比較倍率

        ClassTickStack _stackAvg;
        ClassTickStack _stackWatch;
        ClassTickStack _stackTopHz;

        /// <summary>
        /// Holds the time of the last call that met the play condition, and the pause waits from
        /// this point.
        /// </summary>
        long msecPlayCheck;


        //----------------------------------------------------

        public UCFrameExamPartsMedia()
        {
            InitializeComponent();
        }

        //----------------------------------------------------

        public void Init()
        {
            this.SetStyle( ControlStyles.Opaque, true );
        }

        public void InitUI( ClassMeasure measure)
        {
            // A path must be longer than one character to be loaded; otherwise the URL is cleared.
            if (measure.MediaPath != null && 1 < measure.MediaPath.Length)
            {
                AxWMP.URL = measure.MediaPath;
                AxWMP.settings.setMode("loop", true);
            }
            else
            {
                AxWMP.URL = "";
            }

            _measure = measure;

            // Pausing and then stopping keeps the media silent until TimerFreq finds the condition
            // met.
            AxWMP.Ctlcontrols.pause();
            AxWMP.Ctlcontrols.stop();
        }

        //----------------------------------------------------

        public void SetMainScroll( int scroll, int range )
        {
            MSecMainScroll = scroll;
            MSecMainRange = range;
        }

        //----------------------------------------------------

        public override void CaptureStart()
        {
            if (this.AxWMP.IsDisposed) return;

            AxWMP.Ctlcontrols.pause();

            ClassConfig cfg = _measure.Config;

            TConfigMDS7 cfgMDS7 = cfg.MDS7;

            string FFTAvgName = Enum.GetName(typeof(TDeviceMDS7.SensNo), TDeviceMDS7.SensNo.MDS_AVG_BAND_CH1);
            string FFTWatchName = Enum.GetName(typeof(TDeviceMDS7.SensNo), cfgMDS7.WatchFFT);

            // Stacks are looked up by enum member name: the average comes from MDS_AVG_BAND_CH1,
            // and the watched stack comes from the configured WatchFFT.
            _stackAvg = _measure.Stocker.GetStack( FFTAvgName );
            _stackWatch = _measure.Stocker.GetStack( FFTWatchName );

            _stackTopHz = _measure.Stocker.GetStack("MDS_TOPFQ_HZ_CH1");

            watchFFTRatio = cfgMDS7.WatchFFTRatio;
        }

        public override void CaptureStop()
        {
            if (this.AxWMP.IsDisposed) return;
            AxWMP.Ctlcontrols.pause();
            AxWMP.Ctlcontrols.stop();
        }

        //----------------------------------------------------

        public void TimerFreq( long msec )
        {
            if (this.AxWMP.IsDisposed) return;

            bool bPlay = false;

            if (          _measure.IsRunning
                && _stackAvg   != null
                && _stackWatch != null
                && _stackTopHz.GetTick(msec - msecDelayOffset).enabled)
            {
                ClassTickStack.Tick tickAvg = _stackAvg.GetTick( msec - msecDelayOffset );
                ClassTickStack.Tick tickWatch = _stackWatch.GetTick( msec - msecDelayOffset );

                // For example, with ratio 150, average 20 and watched value 31, 3100 > 3000, so
                // playback runs. If either tick is disabled, bPlay stays false.
                if (tickAvg.enabled && tickWatch.enabled)
                    bPlay = tickWatch.value * 100 > tickAvg.value * watchFFTRatio;
            }

            if (bPlay)
            {
                AxWMP.Ctlcontrols.play();
                msecPlayCheck = msec;
            }
            else
            {
                // For example, with WatchFFTSec set to 3 and the last play at 10000, the pause
                // happens only once msec passes 13000.
                if( msecPlayCheck + (_measure.Config.MDS7.WatchFFTSec * 1000 ) < msec )
                    AxWMP.Ctlcontrols.pause();
            }

        }
        //----------------------------------------------------


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }

}
