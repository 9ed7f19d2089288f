/*
 * Holds the display state of a Direct3D graph drawn into a PictureBox, and a subclass's DrawGraph
 * renders one frame from the protected fields. SetTarget must run first to create the device and
 * font; the Set and Add methods then fill in ranges, reference lines and data stacks. AsyncWork
 * runs DrawGraph on a thread-pool task and drops a frame while the previous one is still running.
 * Dispose takes the same lock, so the device is never released in the middle of a frame.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using MDS7.Model;

namespace MDS7.Lib
{
	/// <summary>
	/// Direct3Dグラフの基本クラス。描画先、表示範囲、データを保持し、DrawGraphで1フレームを描く。
	/// </summary>
	public abstract class ClassDXGraphBase : IDisposable
	{
		public enum eDrawType { eLines, eLine3D, ePieChart, eDepthBar, eDepthLine }

		public eDrawType DrawType { get; set; } = eDrawType.eLines;

		protected Device _dxdev;
		protected Microsoft.DirectX.Direct3D.Font _font;
		protected Color _backColor = Color.White;
		protected Color _foreColor = Color.Black;
		protected Size _imageSize;

		// 表示するミリ秒の範囲、網掛けしない範囲、データの終端
		protected long _msec_l = 0, _msec_r = 1000;
		/// <summary>
		/// With these defaults the unshaded range covers every millisecond, so nothing is shaded
		/// until SetMSecBox is called.
		/// </summary>
		protected long _msec_l_box = long.MinValue, _msec_r_box = long.MaxValue;
		protected long _msec_limit = 0;

		protected List<long> _mseclines = new List<long>();
		protected List<double> _valuelines = new List<double>();
		protected List<KeyValuePair<double, string>> _valueGauges = new List<KeyValuePair<double, string>>();
		/// <summary>
		/// No initializer: this stays null until a subclass assigns it.
		/// </summary>
		protected List<CustomVertex.PositionColored> _gaugeLines;
		protected List<ClassTickStack> _waves = new List<ClassTickStack>();
		protected List<ClassTickStack> _blocks = new List<ClassTickStack>();
		protected List<string> _fixedCaptions = new List<string>();

		protected float _perspective = 0f;
		protected float _lineWidth = 1f;
		protected bool _flgWavePaint = false;
		protected bool _drawMsecText = false;
		protected bool _resize = false;
		protected bool NoDraw = false;

		// 値の表示範囲（上端、下端）
		protected float top = 1f, bottom = -1f;

		private PictureBox _target;
		private Task _task;
		private readonly object _lockDraw = new object();

		/// <summary> 1フレーム分を描画する </summary>
		protected abstract void DrawGraph();

		/// <summary> 描画先を設定し、Direct3Dデバイスとフォントを作る </summary>
		public void SetTarget(PictureBox pb)
		{
			_target = pb;
			_imageSize = pb.ClientSize;
			var pp = new PresentParameters { Windowed = true, SwapEffect = SwapEffect.Discard };
			_dxdev = new Device(0, DeviceType.Hardware, pb, CreateFlags.SoftwareVertexProcessing, pp);
			_font = new Microsoft.DirectX.Direct3D.Font(_dxdev, pb.Font);
			// 大きさが変わったら、次のフレームで新しい大きさを使う
			pb.Resize += (s, e) => _resize = true;
		}

		public void SetBackColor(Color color)
		{
			_backColor = color;
			// The foreground is recomputed on every background change so the two stay paired.
			_foreColor = ClassCommon.MakeForeColor(color);
		}

		public void SetValueRange(float top, float bottom)
		{
			this.top = top;
			this.bottom = bottom;
		}

		/// <summary>
		/// Keeps the caller's list itself, unlike SetValueLine and SetMsecLine, which copy, so
		/// later edits by the caller show in the next frame.
		/// </summary>
		public void SetGaugeList(List<KeyValuePair<double, string>> list) { _valueGauges = list; }
		public void SetValueLine(double[] values) { _valuelines = new List<double>(values); }
		public void SetMsecLine(List<long> msecs) { _mseclines = new List<long>(msecs); }

		public void SetMSecRange(long msec_l, long msec_r)
		{
			_msec_l = msec_l;
			_msec_r = msec_r;
		}

		public void SetMSecBox(long msec_l, long msec_r)
		{
			_msec_l_box = msec_l;
			_msec_r_box = msec_r;
		}

		public void SetMSecLimit(long msec) { _msec_limit = msec; }

		public void AddWave(ClassTickStack stack) { _waves.Add(stack); }
		/// <summary>
		/// AddWave appends to the current list, while this replaces it with a copy of the given
		/// one.
		/// </summary>
		public void SetWaveList(List<ClassTickStack> stacks) { _waves = new List<ClassTickStack>(stacks); }
		public void AddBlock(ClassTickStack stack) { _blocks.Add(stack); }
		public void AddFixedCaption(string caption) { _fixedCaptions.Add(caption); }

		/// <summary>
		/// Only the waves, blocks and captions are reset; ranges, reference lines, gauges and
		/// settings are kept.
		/// </summary>
		public void ClearData()
		{
			_waves = new List<ClassTickStack>();
			_blocks = new List<ClassTickStack>();
			_fixedCaptions = new List<string>();
		}

		public void SetDrawMsecText(bool flg) { _drawMsecText = flg; }
		public void SetLineWidth(float width) { _lineWidth = width; }
		public void SetPerspective(float value) { _perspective = value; }
		public void SetWavePaint(bool flg) { _flgWavePaint = flg; }

		/// <summary>
		/// 1フレームを裏で描く。前のフレームがまだ描画中なら、このフレームは飛ばす。
		/// </summary>
		public void AsyncWork()
		{
			// No device means SetTarget was never called or Dispose has run; a busy previous task
			// makes this frame get dropped rather than queued.
			if (_dxdev == null || (_task != null && !_task.IsCompleted)) return;
			// The flag is captured and the new size read before the task starts, so DrawGraph sees
			// the size for this frame.
			bool resize = _resize;
			if (resize) _imageSize = _target.ClientSize;
			_task = Task.Run(() =>
			{
				lock (_lockDraw)
				{
					// Dispose may have run between scheduling and taking the lock.
					if (_dxdev == null) return;
					DrawGraph();
					// The flag is cleared only when this frame used the new size; otherwise it is
					// left for the next call.
					if (resize) _resize = false;
				}
			});
		}

		public void Dispose()
		{
			// Same lock as the draw task, so disposal waits for a running frame to finish.
			lock (_lockDraw)
			{
				_font?.Dispose();
				_dxdev?.Dispose();
				// Nulling the device makes later AsyncWork calls return at once.
				_font = null;
				_dxdev = null;
			}
		}
	}
}
