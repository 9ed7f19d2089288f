/*
 * Hosts two graph surfaces, one wrapping pbMainD and one wrapping pbSubD, and relays toolbar
 * button states to the parent FormMainMeasure. SetParentForm must run before InitUI and before any
 * button handler, since these call into _frmMain. Init creates the graphs. InitUI then loads stage
 * times, data blocks and the spectrum mode lists. TimerFreq is called periodically to push the
 * scroll window and time limit to each graph before AsyncWork. Each Set method updates its button
 * text and forwards the value to the parent, and resizes are debounced through timerResize.
 */
using MDS7.Lib;
using MDS7.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MDS7.View
{
	/// <summary> 測定パートセンター </summary>
	public partial class UCFrameExamPartsCenter : UCFrameExam
	{
		// 親フォーム
		private FormMainMeasure _frmMain = null;

		// 測定データ
		private ClassMeasure _measure = null;
		/// <summary>
		/// Graphs keyed by name; _keyMain and _keySub pick which keys get the scrolling-window
		/// treatment and which get the whole-span treatment.
		/// </summary>
		private readonly Dictionary<string, ClassDXGraphBase> _dxg = new Dictionary<string, ClassDXGraphBase>();
		private readonly string[] _keyMain = { "MainD" };
		private readonly string[] _keySub = { "SubD" };
		/// <summary>
		/// Stage times copied from the measurement; the last entry becomes msecSpan, the full time
		/// extent shown by the sub graph.
		/// </summary>
		private readonly List<long> _stageMsecs = new List<long>();
		private long msecSpan = 0;

		// スペアナ関係
		private List<KeyValuePair<FormMainMeasure.GraphMode, string>> _listSpeAna1GraphMode = null;
		private List<KeyValuePair<FormMainMeasure.GraphMode, string>> _listSpeAna2GraphMode = null;
		private int _idxSpeAna1GraphMode = 0;
		private int _idxSpeAna2GraphMode = 0;

		// メイングラフのスクロール
		private int MSecMainRange = 1000;
		private int MSecMainScroll = 0;

		// 傾き / 5
		private int _perspective = 1;

		// FFT : 周波数別にするヘルツバンド別にするか
		private bool _fftTicks = false;

		// 時系列 : 色有無
		private bool _wavePaint = true;

		public UCFrameExamPartsCenter()
		{
			InitializeComponent();
		}

		/// <summary> 初期化 </summary>
		public void Init()
		{
			SetStyle(ControlStyles.Opaque, true);

			AddDxg("MainD", pbMainD);
			AddDxg("SubD", pbSubD);
		}


		/// <summary> 親となるメインフォームを格納 </summary>
		public void SetParentForm(FormMainMeasure frm)
		{
			_frmMain = frm;
		}


		/// <summary> グラフ背景色設定 </summary>
		public void SetBackColor(Color backcol)
		{
			foreach (KeyValuePair<string, ClassDXGraphBase> kvp in _dxg)
			{
				kvp.Value.SetBackColor(backcol);
			}
		}

		protected override void OnHandleDestroyed(EventArgs e)
		{
			foreach (KeyValuePair<string, ClassDXGraphBase> kvp in _dxg)
			{
				// Errors are swallowed so one failing graph does not stop the rest from being
				// disposed.
				try { kvp.Value.Dispose(); } catch (Exception){ }
			}
			base.OnHandleDestroyed(e);
		}

		private void AddDxg(string key, PictureBox pb)
		{
			ClassDXGraph g = new ClassDXGraph();
			g.SetTarget(pb);
			_dxg.Add(key, g);
		}


		/// <summary> 測定開始 </summary>
		public void InitUI(ClassMeasure measure)
		{
			_measure = measure;

			//グラフで使うデータ割り当て
			ClassTickStocker stocker = _measure.Stocker;

			//メインの経過時間計算は少し特殊な値を使う
			_stageMsecs.Clear();
			_stageMsecs.AddRange(measure.StageMsecs);
			// StageMsecs must not be empty, because Last() throws on an empty list.
			this.msecSpan = _stageMsecs.Last();

			//view上の最大時間線をセット
			foreach (KeyValuePair<string, ClassDXGraphBase> kvp in _dxg)
			{
				kvp.Value.SetMsecLine(this._stageMsecs);
				kvp.Value.ClearData();
			}

			// メイングラフのみとなった
			if (_measure.ChannelCount == 1)
			{
				pbMainD.Visible = false;
				pbSubD.Visible = false;
			}
			else
			{
				foreach (string k in new[] { "MainD", "SubD" })
				{
					// Both graphs share a value range of 0 to 3 with guide lines at 1 and 2, and
					// each receives the same three stacks from the stocker.
					_dxg[k].SetValueRange(0f, 3f);
					_dxg[k].SetValueLine(new double[] { 1.0, 2.0 });
					_dxg[k].AddBlock(stocker.GetStack("MDS_SYNC_EEG"));
					_dxg[k].AddBlock(stocker.GetStack("MDS_SYNC_BAND"));
					_dxg[k].AddBlock(stocker.GetStack("MDS_SYNC_ATTEN_HZ"));
				}
				foreach (string k in _keyMain)
				{
					_dxg[k].SetLineWidth(2.3f);
				}

				foreach (string k in _keySub)
				{
					// The sub graph's time axis is fixed to the whole measurement, while the main
					// graph's window is reset on every TimerFreq tick.
					_dxg[k].SetMSecRange(0, msecSpan);
				}

				_dxg["MainD"].AddFixedCaption("RealTime");
				_dxg["SubD"].AddFixedCaption("ChSync : RAW Cor");
				_dxg["SubD"].AddFixedCaption("ChSync : BAND Spectrum");
				_dxg["SubD"].AddFixedCaption("ChSync : 10 & 7.8Hz Sign");
			}

			//ピーク周波数モードドロップ
			_listSpeAna1GraphMode = _frmMain.GetSpeAna1DataSource();
			_listSpeAna2GraphMode = _frmMain.GetSpeAna2DataSource();
		}

		/// <summary> メイングラフのスクロール </summary>
		public void SetMainScroll(int scroll, int range)
		{
			MSecMainScroll = scroll;
			MSecMainRange = range;
		}


		private void pbSubD_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;
			PictureBox pb = (PictureBox)sender;
			// Maps the cursor's horizontal position to a time in proportion to the box width, e.g.
			// LastMsec 60000, width 600, X 150 gives a scroll of 15000.
			_frmMain.SetMainScroll((int)(_measure.LastMsec * e.X / pb.Width), 0);
		}


		/// <summary> 測定スタート </summary>
		override public void CaptureStart()
		{
		}

		/// <summary> 測定ストップ </summary>
		override public void CaptureStop()
		{
		}


		/// <summary> 100ms周期の処理 </summary>
		public void TimerFreq(long msec)
		{
			//メイングラフの横スクロール
			foreach (string k in _keyMain)
			{
				// The main graph shows the window from MSecMainScroll to MSecMainScroll +
				// MSecMainRange (0 to 1000 by default), as last set through SetMainScroll.
				_dxg[k].SetMSecRange(MSecMainScroll, MSecMainScroll + MSecMainRange);
				_dxg[k].SetMSecLimit(msec);
				_dxg[k].AsyncWork();
			}
			foreach (string k in _keySub)
			{
				// A time of zero means nothing has been acquired yet, so the box is left
				// unbounded.
				if (msec == 0)
				{
					//未取得ならすべて表示
					_dxg[k].SetMSecBox(long.MinValue, long.MaxValue);
				}
				else
				{
					//見える範囲のサブラベルだけチェックする
					_dxg[k].SetMSecBox(MSecMainScroll, MSecMainScroll + MSecMainRange);
				}

				_dxg[k].SetMSecLimit(msec);
				_dxg[k].AsyncWork();
			}
		}

		/// <summary> リサイズ時はタイマーでレイアウトを遅らせる </summary>
		protected override void OnResize(EventArgs e)
		{
			// Restarting the timer on each resize collapses a burst of resizes into one layout 200
			// ms after the last one.
			timerResize.Stop();
			timerResize.Interval = 200;
			timerResize.Start();
		}

		/// <summary> リサイズ系のイベントはここに入れる 負荷原因 </summary>
		private void UCFrameExamPartsCenter_Resize(object sender, EventArgs e)
		{
			timerResize.Stop();
			timerResize.Interval = 200;
			timerResize.Start();
		}

		private void timerResize_Tick(object sender, EventArgs e)
		{
			base.PerformLayout();
		}


		public void SetVisibleDGV(bool flg)
		{
			CBVisibleDGV.Checked = flg;
			// Setting Checked raises CheckedChanged when the value changes, which forwards the
			// state to the parent; the label names the opposite action ("hide table" while
			// checked).
			CBVisibleDGV.Text = (flg) ? "表の非表示" : "表の表示";
		}

		private void CBVisibleDGV_CheckedChanged(object sender, EventArgs e)
		{
			_frmMain.SetVisibleDGV(CBVisibleDGV.Checked);
		}

		private void scMain_SplitterMoving(object sender, SplitterCancelEventArgs e)
		{
			_frmMain.scMainMoving(this, e.SplitX);
		}

		private void scBase_SplitterMoving(object sender, SplitterCancelEventArgs e)
		{
			_frmMain.scBaseMoving(this, e.SplitX);
		}

		private void btnSpeAna1GraphMode_Click(object sender, EventArgs e)
		{
			// Advances to the next mode and wraps, e.g. with 3 modes index 2 becomes 0; the list
			// comes from InitUI.
			SetSpeAna1GraphMode((_idxSpeAna1GraphMode + 1) % _listSpeAna1GraphMode.Count());
		}

		private void btnSpeAna2GraphMode_Click(object sender, EventArgs e)
		{
			SetSpeAna2GraphMode((_idxSpeAna2GraphMode + 1) % _listSpeAna2GraphMode.Count());
		}



		public int GetSpeAna1GraphMode() => _idxSpeAna1GraphMode;
		public void SetSpeAna1GraphMode(int index)
		{
			// Clamps the index into the list, e.g. 5 with 3 entries becomes 2 and -1 becomes 0,
			// then shows the entry's label and sends its mode to the parent.
			_idxSpeAna1GraphMode = Math.Max(0, Math.Min(_listSpeAna1GraphMode.Count - 1, index));
			btnSpeAna1GraphMode.Text = _listSpeAna1GraphMode[_idxSpeAna1GraphMode].Value;
			_frmMain.SetSpeAna(1, _listSpeAna1GraphMode[_idxSpeAna1GraphMode].Key);
		}

		public int GetSpeAna2GraphMode() => _idxSpeAna2GraphMode;
		public void SetSpeAna2GraphMode(int index)
		{
			_idxSpeAna2GraphMode = Math.Max(0, Math.Min(_listSpeAna2GraphMode.Count - 1, index));
			btnSpeAna2GraphMode.Text = _listSpeAna2GraphMode[_idxSpeAna2GraphMode].Value;
			_frmMain.SetSpeAna(2, _listSpeAna2GraphMode[_idxSpeAna2GraphMode].Key);
		}

		public int GetPerspective() => _perspective;
		public void SetPerspective(int value)
		{
			btnPerspective.Text = "傾き " + value.ToString();
			// Negative values become 0 and the result wraps modulo 6, e.g. 7 is stored as 1; the
			// parent receives the stored value divided by 5, so 0 to 1 in steps of 0.2.
			_perspective = Math.Max(0, value) % 6;
			_frmMain.SetPerspective(_perspective / 5f);
		}
		private void btnPerspective_Click(object sender, EventArgs e) => SetPerspective((_perspective + 1) % 6);

		public bool GetFFTTicks() => _fftTicks;
		public void SetFFTTicks(bool flg = false)
		{
			_fftTicks = flg;
			// True selects the band-grouped 3D line mode and false the per-hertz one.
			_frmMain.SetFFTGraphMode(flg
				? FormMainMeasure.GraphMode.eLine3DBand
				: FormMainMeasure.GraphMode.eLine3D);
			btnFFTTicks.Text = _fftTicks ? "帯域別" : "Hz別";
		}
		private void btnFFTTicks_Click(object sender, EventArgs e) => SetFFTTicks(!_fftTicks);

		// 時系列 : 色有無

		public bool GetWavePaint() => _wavePaint;
		public void SetWavePaint(bool flg)
		{
			// True labels the button "色有" and false labels it "線", and the flag goes to the parent
			// unchanged.
			btnPaint.Text = (flg) ? "色有" : "線";
			_wavePaint = flg;
			_frmMain.SetWavePaint(_wavePaint);
		}

		private void btnPaint_Click(object sender, EventArgs e) => SetWavePaint(!_wavePaint);
	}
}
