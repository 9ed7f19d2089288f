/*
 * Renders time-series data onto a Direct3D device in one of several chart styles: flat waveforms
 * over colored block rows, a layered 3D ribbon view, pie charts, per-second depth bars, or a depth
 * cross-section. DrawGraph sets the render state, opens the scene and picks drawing methods by
 * DrawType. Each drawing method builds PositionColored vertex lists in data units, with
 * milliseconds on X, values on Y and small Z offsets for depth. Each relies on a view matrix, set
 * just before it, to map those units to the screen. The window runs from _msec_l to _msec_r,
 * samples are clamped to _msec_limit, and most drawing methods return early while _resize is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Extensions;

namespace MDS7.Lib
{
	public class ClassDXGraph : ClassDXGraphBase
	{
		/// <summary>
		/// Draws one frame, reapplying the render state on every call. Culling is off because the
		/// strips built below mix triangle windings, and lighting is off so vertex colors show as
		/// given. SourceAlpha/InvSourceAlpha blending makes the alpha byte of each vertex color act
		/// as opacity. While NoDraw is set, nothing is drawn, but the cleared scene is still ended
		/// and presented.
		/// </summary>
		protected override void DrawGraph()
		{
			// バックバッファをクリア
			_dxdev.Clear(ClearFlags.Target, _backColor, 1.0f, 0);

			_dxdev.RenderState.CullMode = Cull.None;
			_dxdev.RenderState.ZBufferEnable = true;
			_dxdev.RenderState.SourceBlend = Blend.SourceAlpha;
			_dxdev.RenderState.DestinationBlend = Blend.InvSourceAlpha;
			_dxdev.RenderState.Lighting = false;
			_dxdev.RenderState.AlphaBlendEnable = true;

			_dxdev.VertexFormat = CustomVertex.PositionColored.Format;

			// 描画の開始
			_dxdev.BeginScene();
			if ( NoDraw == false ) {
				try {
					// A zero-width window would make MatrixMsecScroll and the label mappings
					// divide by zero, so only a placeholder diagonal is drawn.
					if ( _msec_l == _msec_r ) {
						DrawRedSlash();
					} else {
						// 座標軸
						switch ( DrawType ) {
							case ClassDXGraphBase.eDrawType.eLine3D:
								// The same perspective value drives the view drift here and the
								// label offsets inside the called methods, so depth-shifted lines
								// and their text stay aligned.
								_dxdev.Transform.View = MatrixMsecScroll( _perspective, _perspective ); // 平面ビュー変換に設定
								DrawTickLine3D( _perspective );
								DrawMsecLines( _perspective );
								DrawValueGauge( _perspective );
								break;
							case ClassDXGraphBase.eDrawType.ePieChart:
								// Pie values are sampled at the right edge of the window, but
								// never past _msec_limit.
								DrawPieChartMsec( Math.Min( _msec_r, _msec_limit ) );
								DrawPieChartBlock( _msec_l, Math.Min(_msec_r, _msec_limit) );
								break;
							case ClassDXGraphBase.eDrawType.eDepthBar:
								DrawDepthBar();
								DrawValueGauge();
								break;
							case ClassDXGraphBase.eDrawType.eDepthLine:
								// DrawDepthLine replaces this view whenever it has waves to draw;
								// otherwise DrawValueGauge uses it.
								_dxdev.Transform.View = MatrixMsecDepthScroll(_perspective, _perspective); // 平面ビュー変換に設定
								DrawDepthLine();
								DrawValueGauge();
								break;
							default:
								_dxdev.Transform.View = MatrixMsecScroll(_perspective, _perspective); // 平面ビュー変換に設定
								// Blocks go first, so the grid, waveforms and gauges are drawn
								// over the block rows; when there are blocks, DrawTickBlock sets a
								// drift-free view that the following calls keep using.
								DrawTickBlock();
								DrawMsecLines();
								DrawTickLine2D();
								DrawValueLines();
								DrawValueGauge();

								break;
						}
					}
					// Captions split the image height into equal bands, 3 pixels from the left;
					// e.g. three captions in a 300-pixel image start at y 0, 100 and 200.
					if (!_fixedCaptions.IsNullOrEmpty() && !_resize) {
						int y=0;
						foreach(string str in _fixedCaptions) {
							_font.DrawText( null, str, 3, y, Color.FromArgb(127, _foreColor) );
							y += _imageSize.Height / _fixedCaptions.Count();
						}
					}
				} catch ( AccessViolationException ){
					// The frame is dropped, but the scene is closed so the next BeginScene works.
					_dxdev.EndScene();
					return;
				}

			}
			// While resizing, NoDraw is set so the next call skips the drawing block, and this
			// frame is not presented.
			if ( _resize ) {
				NoDraw = true;
				return;
			}
			// 描画の終了
			_dxdev.EndScene();
			// バックバッファを表示
			_dxdev.Present();

			NoDraw = false;
		}


		// ------------------------------------------------------------------
		// 吹き出し型のグリッドを返す
		//
		private List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored[]> GetSpaceGrids()
		{

			// Builds nine vertex arrays, three per group, each holding three two-point segments
			// for a LineList. The first group runs along X from -5000 to 5000, the second from Y 1
			// to -1 and the third from Z 1 to -1, each placed on a 3 by 3 lattice of the other two
			// coordinates.
			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored[]> grids = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored[]>();
			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> lines = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();
			// gridpoint is a struct, so each Add stores a copy and the same variable can be reused
			// for every vertex.
			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored gridpoint = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();

			// xに伸びるグリッド線
			for ( int ibx = 0; ibx < 3; ibx++ ) {
				lines.Clear();
				for ( int ibr = 0; ibr < 3; ibr++ ) {
					// The near-end color fades with the row index, e.g. ibx 2 gives alpha 205,
					// while the far end is always opaque red.
					gridpoint.Color = Color.FromArgb(255-(ibx*25), ibx*20, 255-(ibx*20), ibx*20 ).ToArgb();
					gridpoint.X = -5000f;
					gridpoint.Y = (ibr - 1f);
					gridpoint.Z = (ibx - 1f);
					lines.Add(gridpoint);
					gridpoint.Color = Color.FromArgb(255, 255, 0, 0).ToArgb();
					gridpoint.X = 5000f;
					lines.Add(gridpoint);
				}
				grids.Add(lines.ToArray());
			}

			// zに伸びるグリッド線
			for ( int ibx = 0; ibx < 3; ibx++ ) {
				lines.Clear();
				for ( int ibr = 0; ibr < 3; ibr++ ) {
					gridpoint.Color = Color.FromArgb(255-(ibx*25), ibx*20, 255-(ibx*20), ibx*20 ).ToArgb();
					gridpoint.X = (ibr - 1)*5000;
					gridpoint.Y = 1f;
					gridpoint.Z = (ibx - 1f);
					lines.Add(gridpoint);
					gridpoint.Color = Color.FromArgb(255, 0, 255, 0).ToArgb();
					gridpoint.Y = -1f;
					lines.Add(gridpoint);
				}
				grids.Add(lines.ToArray());
			}

			// yに伸びるグリッド線
			for ( int ibx = 0; ibx < 3; ibx++ ) {
				lines.Clear();
				for ( int ibr = 0; ibr < 3; ibr++ ) {
					gridpoint.Color = Color.FromArgb(80, 255-(ibx*10), 255-(ibx*20), 255-(ibx*10)).ToArgb();
					gridpoint.X = (ibr - 1)*5000;
					gridpoint.Y = (ibx - 1f);
					gridpoint.Z = 1f;
					lines.Add(gridpoint);
					gridpoint.Color = Color.FromArgb(255, 0, 0, 255).ToArgb();
					gridpoint.Z = -1f;
					lines.Add(gridpoint);
				}
				grids.Add(lines.ToArray());
			}

			return grids;
		}


		// ------------------------------------------------------------------
		// 横軸はミリ秒です
		// 波形の描画
		//
		protected void DrawTickLine2D()
		{
			// Draws each visible wave as a line strip in data units under the caller's view.
			// Scanning starts at GetIndexL(_msec_l) and stops at the first tick past min(_msec_r,
			// _msec_limit) or at the end of the data. That last point is replaced by
			// MakeTickByMsec(_msec_limit).
			if ( _waves == null || _waves.Count == 0 || _resize ) { return; }

			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> lines = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();

			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored pos = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();
			pos.Z = 0;

			MDS7.Model.ClassTickStack.Tick tick;
			long msec_draw = Math.Min( _msec_r, _msec_limit );

			foreach ( MDS7.Model.ClassTickStack stack in _waves ) {
				if ( stack.Visible ) {
					int end = stack.Count();
					bool over = false;

					// Only the RGB bits of the stack color are kept (16777215 is 0xFFFFFF), so the
					// alpha can be fixed at 127 below.
					int col = stack.GetColor( 0f) & 16777215;

					lines.Clear();
					pos.Color = col | (127<<24);

					int ptr = stack.GetIndexL(_msec_l);
					while ( !over ) {
						// ptr == end is tested first, so Data[end] is never read.
						over = ( ptr == end || stack.Data[ptr].msec > msec_draw );
						tick = ( over ) ? stack.MakeTickByMsec( _msec_limit ) : stack.Data[ptr];

						pos.X = tick.msec;
						pos.Y = (float)tick.value;

						lines.Add( pos );

						ptr++;
					}
					// A line strip needs at least two points.
					if ( 1 < lines.Count() ) {
						_dxdev.DrawUserPrimitives(PrimitiveType.LineStrip, lines.Count() - 1, lines.ToArray() );
					}

				}
			}
		}


		// ------------------------------------------------------------------
		// 赤スラッシュを描く
		//
		protected void DrawRedSlash()
		{
			// Draws one gray segment from (-1,-1) to (1,1) under whatever view is currently set on
			// the device.
			if ( _resize ) { return; }
			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> vertices = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();
			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored pos1 = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();
			pos1.Color = Color.FromArgb( 255, 128, 128, 128 ).ToArgb();
			pos1.Z = 0;
			pos1.Y =  -1;
			pos1.X =  -1;
			vertices.Add( pos1 );
			pos1.X =  1;
			pos1.Y =  1;
			vertices.Add( pos1 );

			_dxdev.DrawUserPrimitives( PrimitiveType.LineStrip, 1, vertices.ToArray() );

		}

		// ------------------------------------------------------------------
		// ミリ秒の黒い領域を描く
		//
		protected void DrawMsecBox( long msec_x1, long msec_x2, float pers = 0f)
		{
			// Shades the span between two times with a nearly transparent fill (alpha 15). The
			// first four vertices form the face at Z 0 from top to bottom2, and the last two
			// extend the bottom edge back to Z -1, giving four triangles. With a nonzero pers, the
			// face stops at value 0 instead of bottom.
			if ( _resize ) { return; }
			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> vertices = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();
			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored pos1 = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();
			float bottom2 = ( pers != 0 ) ? 0f : bottom;
			pos1.Color = Color.FromArgb( 15, _foreColor ).ToArgb();
			pos1.Z = 0;
			pos1.Y =  top;
			pos1.X =  msec_x1;

			vertices.Add( pos1 );
			pos1.X =  msec_x2;
			vertices.Add( pos1 );
			pos1.Y =  bottom2;
			pos1.X =  msec_x1;
			vertices.Add( pos1 );
			pos1.X =  msec_x2;
			vertices.Add( pos1 );

			pos1.Z =  -1;
			pos1.X =  msec_x1;
			vertices.Add( pos1 );
			pos1.X =  msec_x2;
			vertices.Add( pos1 );


			_dxdev.DrawUserPrimitives( PrimitiveType.TriangleStrip, vertices.Count() - 2, vertices.ToArray() );
		}

		// ------------------------------------------------------------------
		// ミリ秒の黒い領域と境界線を描く
		//
		protected void DrawMsecLines(float pers = 0f)
		{
			if ( _resize ) { return; }

			// The areas left of _msec_l_box and right of _msec_r_box are shaded only when they
			// fall inside the window.
			if ( _msec_l < _msec_l_box ) {
				DrawMsecBox( _msec_l_box, _msec_l, pers );
			}

			if ( _msec_r > _msec_r_box ) {
				DrawMsecBox( _msec_r, _msec_r_box, pers );
			}

			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> vertices = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();
			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored pos1 = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();

			// 目盛りの線を描く
			Color clr = Color.FromArgb( 31, _foreColor );
			pos1.Color = clr.ToArgb();

			// Picks the first interval, in seconds, whose lines are at least about 33 pixels apart
			// (10*span/width/stp <= 300). E.g. a 60000 ms window on 600 pixels rejects 3 s (30 px)
			// and takes 5 s (50 px); if none fits, 10 s is used.
			int step = 10000;
			foreach ( int stp in new int[]{ 1, 2, 3, 5, 10, 20, 30, 60, 120, 180, 300, 600 } ) {
				if ( ( 10d * ( _msec_r - _msec_l ) / _imageSize.Width / stp ) <= 300d ) {
					step = stp * 1000;
					break;
				}
			}

			float bottom2 = ( pers != 0 ) ? 0f : bottom;

			// Lines continue one step past the right edge plus the drift distance, so the grid
			// still fills the view when Z -1 ends are shifted by the perspective drift.
			long msec_rr = _msec_r + step + (long)(pers * 10000f);
			// Each grid line adds two LineList segments: top to bottom2 at Z 0, then from Z 0 to Z
			// -1 at bottom2, which the view's drift turns into a slanted depth edge.
			for ( int bar_msec = (int)(_msec_l / step) * step; bar_msec <= msec_rr; bar_msec += step ) {
				pos1.Z =  0;
				pos1.X =  bar_msec;
				pos1.Y =  top;

				vertices.Add( pos1 );
				pos1.Y =  bottom2;
				vertices.Add( pos1 );

				vertices.Add( pos1 );
				pos1.Z =  -1;
				vertices.Add( pos1 );
			}
			// テキストの描画
			if ( _drawMsecText ) {
				int pos_x = 0;
				int pos_y = (int)( _imageSize.Height - _font.Description.Height );
				string msecStr = "";

				// Labels use the same start and step as the grid lines; negative times are
				// skipped.
				for ( int msec = (int)( _msec_l / step) * step; msec <= msec_rr; msec += step ) {
					if ( 0 <= msec ) {
						int sec = msec / 60000;
						// Formats as minutes:seconds with two-digit fields, e.g. 125000 ms gives
						// 02:05; minutes are not wrapped.
						msecStr = sec.ToString("D2") + ":" + ((int)((msec / 1000) % 60)).ToString("D2");
						// Maps the time to pixels with the view's scale, subtracts the drift, then
						// shifts left about 5 pixels per character. E.g. a 0-60000 window on 600
						// pixels at 30000 ms with pers 0 and a 5-character label gives 300 - 25 =
						// 275.
						pos_x = (int)(_imageSize.Width * (msec - _msec_l - pers * 10000f ) / ( _msec_r - _msec_l ) - msecStr.Length * 5);
						// フォント描画
						_font.DrawText( null, msecStr, pos_x, pos_y, Color.FromArgb( 127,_foreColor ) );
					}
				}
			}

			// 指定ミリ秒の線を描く
			clr = Color.FromArgb( 127, _foreColor );
			pos1.Color = clr.ToArgb();

			// Each requested time gets a brighter line (alpha 127), built the same way.
			foreach ( long msec in _mseclines ) {
				pos1.Z =  0;
				pos1.X =  msec;
				pos1.Y =  top;

				vertices.Add( pos1 );
				pos1.Y =  bottom2;
				vertices.Add( pos1 );

				vertices.Add( pos1 );
				pos1.Z =  -1;
				vertices.Add( pos1 );

			}

			clr = Color.FromArgb( 255, 255, 0, 0 );
			pos1.Color = clr.ToArgb();

			// 終了境界線を描く
			pos1.Z =  0;
			// The data limit is marked by an opaque red line.
			pos1.X =  _msec_limit;
			pos1.Y =  top;

			vertices.Add( pos1 );
			pos1.Y =  bottom2;
			vertices.Add( pos1 );

			vertices.Add( pos1 );
			pos1.Z =  -1;
			vertices.Add( pos1 );


			// Every line of this method goes into one LineList call, which takes vertex count / 2
			// segments.
			_dxdev.DrawUserPrimitives( PrimitiveType.LineList, vertices.Count() / 2, vertices.ToArray() );

		}

		// ------------------------------------------------------------------
		// 値のゲージとラベルを描く
		//
		protected void DrawValueGauge(float pers = 0f)
		{
			// Draws a vertical line at the right edge of the window. For each gauge entry it adds
			// a horizontal line at its value from far left to _msec_r, a depth segment to Z -1,
			// and its text. The vertex list is stored in _gaugeLines, which DrawValueLines also
			// replaces with a new list.
			if ( _valueGauges == null || _valueGauges.Count == 0 || _resize ) {
				return;
			}

			_gaugeLines = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();

			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored pos1 = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();
			pos1.Color = Color.FromArgb( 63, _foreColor ).ToArgb();
			pos1.Z = -1;
			pos1.X = _msec_r;
			pos1.Y =  top;

			_gaugeLines.Add( pos1 );
			pos1.Y =  bottom;
			_gaugeLines.Add( pos1 );

			foreach( var kvp in _valueGauges ) {
				pos1.Z =  0;
				pos1.X =  -100000;
				pos1.Y =  (float)kvp.Key;

				_gaugeLines.Add( pos1 );
				pos1.X =  _msec_r;
				_gaugeLines.Add( pos1 );

				_gaugeLines.Add( pos1 );
				pos1.Z =  -1;
				_gaugeLines.Add( pos1 );

				// フォントの描画座標
				float pos_x = _imageSize.Width * ((_msec_r - _msec_l - pers * 10000f) / (_msec_r - _msec_l)) - (kvp.Value.Length * 6);
				// Maps the value to a pixel row from the top, then raises it by one font height so
				// the text sits above its line. E.g. top 100, bottom 0, height 200 and value 25
				// give 150 minus the font height.
				double pos_y = _imageSize.Height * ((top - kvp.Key) / (top - bottom) ) - _font.Description.Height;

				_font.DrawText( null, kvp.Value, (int)pos_x, (int)pos_y, Color.FromArgb( 127,_foreColor ) );

			}

			_dxdev.DrawUserPrimitives( PrimitiveType.LineList, _gaugeLines.Count() / 2, _gaugeLines.ToArray() );

		}
		// ------------------------------------------------------------------
		// 値の目盛り線を描く
		//
		protected void DrawValueLines()
		{
			// Uses the same line geometry as DrawValueGauge for each value in _valuelines, without
			// labels.
			if ( _valuelines == null || _valuelines.Count == 0 || _resize ) { return; }

			_gaugeLines = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();

			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored pos1 = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();
			pos1.Color = Color.FromArgb( 63, _foreColor ).ToArgb();
			pos1.Z = -1;
			pos1.X = _msec_r;
			pos1.Y =  top;

			_gaugeLines.Add( pos1 );
			pos1.Y =  bottom;
			_gaugeLines.Add( pos1 );

			foreach( double val in _valuelines ) {
				pos1.Z =  0;
				pos1.X =  -100000;
				pos1.Y =  (float)val;

				_gaugeLines.Add( pos1 );
				pos1.X =  _msec_r;
				_gaugeLines.Add( pos1 );

				_gaugeLines.Add( pos1 );
				pos1.Z =  -1;
				_gaugeLines.Add( pos1 );
			}
			_dxdev.DrawUserPrimitives( PrimitiveType.LineList, _gaugeLines.Count() / 2, _gaugeLines.ToArray() );
		}

		// ------------------------------------------------------------------
		// ブロックの描画
		//
		protected void DrawTickBlock()
		{
			// Draws each block stack as a band one unit high, stack i filling Y from i to i+1.
			// Enabled ticks use the stack color for their value, and disabled ones use the
			// background color. Each tick adds a bottom and a top vertex at its time, forming a
			// triangle strip whose color blends from tick to tick.
			if ( _blocks == null || _blocks.Count == 0 || _resize ) { return; }

			// Uses a drift-free view regardless of the caller's perspective and leaves it in place
			// for later calls.
			_dxdev.Transform.View = MatrixMsecScroll( 0, 0 ); // 平面ビュー変換に設定

			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> lines = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();

			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored pos = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();
			pos.Z = 0;

			MDS7.Model.ClassTickStack.Tick tick;
			long msec_draw = Math.Min( _msec_r, _msec_limit );

			float ptrY = 0f;
			foreach ( MDS7.Model.ClassTickStack stack in _blocks ) {
				lines.Clear();
				bool over = false;

				int end = stack.Count();
				int col=0;

				int ptr = stack.GetIndexL(_msec_l);
				while ( !over ) {
					// After the data runs out, the band is extended 100 ms past the previous
					// vertex, but not beyond msec_draw, in the last color; pos.X still holds the
					// previous vertex's X here.
					if ( ptr >= end ) {
						over = true;
						pos.X = Math.Min( pos.X + 100, msec_draw );
						pos.Color = col;
					} else {
						tick = stack.Data[ptr];
						// A tick at or past msec_draw ends the band, with its X clamped to
						// msec_draw.
						over = ( tick.msec >= msec_draw );

						col = (tick.enabled == true) ? stack.GetColor( tick.value ) : _backColor.ToArgb();
						pos.Color = col;
						pos.X = over ? msec_draw : tick.msec;
					}
					pos.Y = ptrY + 0;
					lines.Add( pos );
					// The top vertex keeps the RGB and halves the alpha: col>>25 is the alpha
					// shifted down one bit, with sign extension masked off by 127. E.g. alpha 255
					// becomes 127 and 128 becomes 64.
					pos.Color = (127 & col>>25)<<24 | col & 16777215;
					pos.Y = ptrY + 1;
					lines.Add( pos );
					ptr++;
				}
				if ( 1 < lines.Count() ) {
					_dxdev.DrawUserPrimitives(PrimitiveType.TriangleStrip, lines.Count() - 2, lines.ToArray() );
				}
				// The row advances for every stack, even one with nothing drawn, so each row stays
				// tied to the stack's list position.
				ptrY ++;
			}

		}


		// ------------------------------------------------------------------
		// 正射影になる行列を返す
		//
		public Matrix MatrixMsecScroll( float driftX = 0f, float driftY = 0f)
		{
			// Builds a row-vector view matrix (x' = x*M11 + y*M21 + z*M31 + M41) that maps the
			// window onto -1..1. E.g. _msec_l 0 and _msec_r 10000 give M11 0.0002 and M41 -1, so 0
			// ms maps to -1 and 10000 ms maps to 1. M33 is 0, which flattens Z.
			Matrix mat = new Matrix();

			mat.M11 = 2.0f / ( _msec_r - _msec_l );
			mat.M12 = 0f;
			mat.M13 = 0f;
			mat.M14 = 0f;

			mat.M21 = 0f;
			mat.M22 = 2.0f / (top - ( bottom ));
			mat.M23 = 0f;
			mat.M24 = 0f;

			// Z feeds into X and Y: a vertex at Z -1 moves left by driftX*10000 ms of screen
			// width, and M42 raises Z 0 by driftY while Z -1 stays put, so depth edges form a
			// receding face.
			mat.M31 = 10000f * ( mat.M11 ) * driftX;
			mat.M32 = driftY;
			mat.M33 = 0f;
			mat.M34 = 0f;

			mat.M41 = (float)(_msec_l + _msec_r) / (float)(_msec_l - _msec_r);
			mat.M42 = ((bottom) + top) / ( bottom - top ) + driftY;
			mat.M43 = 0f;
			mat.M44 = 1f;

			return mat;
		}

		// ------------------------------------------------------------------
		// 奥行き表示用の正射影行列を返す
		//
		public Matrix MatrixMsecDepthScroll( float driftX = 0f, float driftY = 0f)
		{
			// Puts time into the homogeneous W instead of X (W = M14*x + M44), so after the
			// divide, later times draw larger. E.g. a 0-10000 window gives M14 -0.0002 and M44 3,
			// so W is 3 at 0 ms and 1 at 10000 ms. Screen X comes from 2z + 1 and screen Y from
			// value*M22 - 1, both divided by W.
			Matrix mat;
			mat.M11 = 0f;
			mat.M12 = 0f;
			mat.M13 = 0f;
			mat.M14 = -2.0f / ( _msec_r - _msec_l );

			mat.M21 = 0f;
			mat.M22 = 2.0f / (top - ( bottom ));
			mat.M23 = 0f;
			mat.M24 = 0f;

			mat.M31 = 2f;
			mat.M32 = 0f;
			mat.M33 = 0f;
			mat.M34 = 0f;

			mat.M41 = 1f;
			mat.M42 = -1f;
			mat.M43 = 0f;
			mat.M44 = 2f - (float)(_msec_l + _msec_r) / (float)(_msec_l - _msec_r);

			return mat;
		}

		// ------------------------------------------------------------------
		// 固定で表示する場合の正射影
		//
		public Matrix MatrixFixRect( float x = -1f, float y = -1f, float width = 2f, float height = 2f)
		{
			// Maps the rectangle from (x, y) with the given width and height onto -1..1, with Z
			// flattened. E.g. (-1.4, -1, 2.4, 2) gives M11 about 0.833 and M41 about 0.167, so X
			// -1.4 maps to -1 and X 1 maps to 1.
			Matrix mat;
			mat.M11 = 2.0f / width;
			mat.M12 = 0f;
			mat.M13 = 0f;
			mat.M14 = 0f;

			mat.M21 = 0f;
			mat.M22 = 2.0f / height;
			mat.M23 = 0f;
			mat.M24 = 0f;

			mat.M31 = 0f;
			mat.M32 = 0f;
			mat.M33 = 0f;
			mat.M34 = 0f;

			mat.M41 = (x * 2.0f + width) / -width;
			mat.M42 = (y * 2.0f + height) / -height;
			mat.M43 = 0f;
			mat.M44 = 1f;

			return mat;
		}

		// ------------------------------------------------------------------
		// 立体グラフの波形表示
		//
		protected void DrawTickLine3D(float pers)
		{
			// Draws visible waves as lines on successive Z planes, with a translucent ribbon
			// joining each pair of neighbors. A gray floor at value 0 stands before the first wave
			// and after the last. stacknum is the visible count plus 2, so if no wave is visible
			// nothing is drawn.
			if ( _waves == null || _waves.Count == 0 || _resize ) { return; }

			int stacknum = 2;
			foreach ( MDS7.Model.ClassTickStack stack in _waves ) {
				if ( stack.Visible ) { stacknum++; }
			}
			if ( 2 == stacknum ) { return; }

			float posZ = 0f;
			float prevZ = 0f;
			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored pos = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();
			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> strips = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();
			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> lines = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();
			MDS7.Model.ClassTickStack prevStack = null;
			MDS7.Model.ClassTickStack.Tick tick = default(MDS7.Model.ClassTickStack.Tick);
			MDS7.Model.ClassTickStack.Tick prevTick = tick;
			int prevStart = 0;
			int prevEnd = 0;
			int prevCol = 0;
			int drawnum = 0;

			// One extra pass, with stack null, closes the layers with the back floor.
			for ( int snum = 0; snum <= _waves.Count(); snum++ ) {
				MDS7.Model.ClassTickStack stack = ( snum < _waves.Count() ) ? _waves[snum] : null;
				if ( stack == null || stack.Visible ) {
					// Samples reach one second plus the drift distance past the right edge, capped
					// at the limit.
					long msec_draw = Math.Min( _msec_r + 1000 + (long)(pers * 10000f), _msec_limit );
					int start = ( stack == null ) ? 0 : stack.GetIndexL(_msec_l);
					int end = ( stack == null ) ? 0 : stack.Count();
					bool over = false;
					bool prevOver = false;
					int ptr = start;
					int prevPtr = prevStart;
					int col = ( stack == null ) ? 0x808080 : stack.GetColor( 0d ) & 0xFFFFFF;

					prevZ = posZ;
					// Planes step back evenly: with two visible waves stacknum is 4, so posZ is
					// -1/3, -2/3, then -1 for the back floor, while the front floor keeps prevZ 0.
					posZ = (float)(drawnum + 1) / (float)(-Math.Max( 1, stacknum - 1 ));
					lines.Clear();
					strips.Clear();

					// Merges this wave's ticks with the previous wave's ticks by time until both
					// pass msec_draw; each step adds one line vertex and one ribbon pair.
					while ( !over || !prevOver ) {
						if ( stack != null ) {
							over = ( ptr >= end || stack.Data[ptr].msec > msec_draw );
							tick = ( over ) ? stack.MakeTickByMsec( msec_draw ) : stack.Data[ptr];
						}
						if ( prevStack == null ) {
							// 手前の波形がないときは底面とする
							prevOver = over;
							prevTick = tick;
							prevTick.value = 0;
							prevCol = 0x808080;
						} else {
							prevOver = ( prevPtr >= prevEnd || prevStack.Data[prevPtr].msec > msec_draw );
							prevTick = ( prevOver ) ? prevStack.MakeTickByMsec( msec_draw ) : prevStack.Data[prevPtr];
						}
						if ( stack == null ) {
							// 最後の波形の奥は底面とする
							over = prevOver;
							tick = prevTick;
							tick.value = 0;
							col = 0x808080;
						}

						pos.Color = (int)(col | 0xFF000000L);
						pos.X = tick.msec;
						pos.Y = (float)tick.value;
						pos.Z = posZ;
						lines.Add( pos );

						// Equal times advance both sides; otherwise the earlier tick advances and
						// the other side's vertex is moved to its time, so each ribbon pair shares
						// one X.
						if ( tick.msec == prevTick.msec ) {
							ptr++;
							prevPtr++;
						} else if ( tick.msec < prevTick.msec ) {
							prevTick.msec = tick.msec;
							ptr++;
						} else {
							tick.msec = prevTick.msec;
							prevPtr++;
						}

						pos.X = tick.msec;
						// Ribbon alpha is 63 plus value/16, capped at 255, placed above the RGB;
						// e.g. value 800 gives alpha 113.
						pos.Color = col + 0x1000000 * Math.Min( 63 + (int)(tick.value / 16d), 255 );
						strips.Add( pos );
						pos.X = prevTick.msec;
						pos.Y = (float)prevTick.value;
						pos.Z = prevZ;
						pos.Color = prevCol + 0x1000000 * Math.Min( 63 + (int)(prevTick.value / 16d), 255 );
						strips.Add( pos );
					}
					if ( _resize ) { return; }

					// With wave painting on, four vertices are appended: copies of the last two
					// with alpha raised to at least 0xAF, then copies dropped to value 0 with the
					// alpha's top bit cleared. This closes the ribbon's end down to the baseline.
					if ( _flgWavePaint && 1 < strips.Count() ) {
						pos = strips[strips.Count() - 2];
						pos.Color = (int)(pos.Color | 0xAF000000L);
						strips.Add( pos );
						pos = strips[strips.Count() - 2];
						pos.Color = (int)(pos.Color | 0xAF000000L);
						strips.Add( pos );
						pos = strips[strips.Count() - 2];
						pos.Color = pos.Color & int.MaxValue;
						pos.Y = 0;
						strips.Add( pos );
						pos = strips[strips.Count() - 2];
						pos.Y = 0;
						pos.Color = pos.Color & int.MaxValue;
						strips.Add( pos );
						_dxdev.DrawUserPrimitives( PrimitiveType.TriangleStrip, strips.Count() - 2, strips.ToArray() );
					}
					// The outline gets a final vertex at value 0, so it drops to the baseline at
					// its end.
					if ( 0 < lines.Count() ) {
						pos = lines[lines.Count() - 1];
						pos.Y = 0;
						lines.Add( pos );
						_dxdev.DrawUserPrimitives( PrimitiveType.LineStrip, lines.Count() - 1, lines.ToArray() );
					}

					// The drawn wave becomes the previous one for the next pass; hidden waves are
					// skipped without breaking the chain.
					prevStack = stack;
					prevCol = col;
					prevStart = start;
					prevEnd = end;
					drawnum++;
				}
			}
		}

		// ------------------------------------------------------------------
		// システム名の円グラフ表示
		//
		protected void DrawPieChartMsec(long msec)
		{
			// Builds one slice per visible wave from its value at msec, counting disabled or
			// non-positive values as 0, then draws the pie and its legend. Insert(0) reverses the
			// wave order. The view spans X -1.4 to 1, leaving the strip left of the pie for the
			// legend swatches.
			if ( _waves == null || _waves.Count == 0 || _resize ) { return; }
			MDS7.Model.ClassTickStack.Tick tick;
			double totalValue = 0;
			double subValue = 0;

			var list = new List<KeyValuePair<int, double>>();
			foreach ( MDS7.Model.ClassTickStack stack in _waves ) {
				if ( stack.Visible ) {
					tick = stack.MakeTickByMsec( msec );
					subValue = ( tick.enabled && 0 < tick.value ) ? tick.value : 0;
					totalValue += subValue;
					list.Insert( 0, new KeyValuePair<int,double>(stack.GetColor(0), subValue) );
				}
			}
			_dxdev.Transform.View = MatrixFixRect(-1.4f, -1f, 2.4f, 2f);
			DrawPieChart( list, totalValue);
			DrawPieLegend( list, totalValue);

		}

		// キーの順に並び替える
		private static double KeySelector(KeyValuePair<int ,long> pair)
		{
			// This is the sort key for OrderBy in DrawPieChartBlock, widened to double.
			return pair.Key;
		}

		// ------------------------------------------------------------------
		// ブロック名の円グラフ表示
		//
		protected void DrawPieChartBlock(long msec_l, long msec_r)
		{
			// For each block stack, the pairs from MakeValueTimes over msec_l..msec_r are sorted
			// by key, reversed by Insert(0), colored with GetColor(key) and drawn as a pie. Every
			// stack uses the same view with no offset between pies.
			if ( _blocks == null || _blocks.Count == 0 || _resize ) { return; }

			_dxdev.Transform.View = MatrixFixRect(-1f, -1f, 2f, 2f);

			foreach ( MDS7.Model.ClassTickStack stack in _blocks ) {

				var dicTimes = stack.MakeValueTimes(msec_l, msec_r);
				var listColVal = new List<KeyValuePair<int, double>>();

				double totalValue = 0;
				foreach( var pair in dicTimes.OrderBy( KeySelector ) ) {
					listColVal.Insert( 0, new KeyValuePair<int, double>(stack.GetColor(pair.Key), pair.Value) );
					totalValue += pair.Value;
				}

				DrawPieChart( listColVal, totalValue );
			}

		}

		// ------------------------------------------------------------------
		// 円グラフの本体
		//
		protected void DrawPieChart(List<KeyValuePair<int, double>> listColVal, double totalValue)
		{
			// Draws each nonzero entry as a triangle fan from (0,0) at radius 0.9, starting at the
			// top and going clockwise (X is sin, Y is cos), with each angle proportional to the
			// entry's share of totalValue. E.g. values 1 and 3 give slices 0 to pi/2 and pi/2 to
			// 2pi.
			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored gridpoint0 = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();

			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> lines = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();

			double addRad = 0;
			double sumRad = 0;

			double r = 0.9;

			foreach( var pair in listColVal ) {

				if ( pair.Value == 0 ) {
					continue;
				}
				lines.Clear();
				gridpoint0.X = 0f;
				gridpoint0.Y = 0f;
				gridpoint0.Z = 0f;
				gridpoint0.Color = pair.Key;

				lines.Add( gridpoint0 );

				// The start angle comes from the running sum, so each slice begins where the
				// previous one ended; arc points are placed every 0.05 radians and the exact end
				// angle is added last.
				addRad = Math.PI * 2 * sumRad / totalValue;
				sumRad += pair.Value;
				double toRad = Math.PI * 2 * sumRad / totalValue;

				for( ; addRad < toRad ; addRad += 0.05 ) {
					gridpoint0.X = (float)(Math.Sin(addRad) * r );
					gridpoint0.Y = (float)(Math.Cos(addRad) * r );

					lines.Add( gridpoint0 );
				}
				gridpoint0.X = (float)(Math.Sin(toRad) * r );
				gridpoint0.Y = (float)(Math.Cos(toRad) * r );

				lines.Add( gridpoint0 );

				// A fan of n vertices has n - 2 triangles.
				_dxdev.DrawUserPrimitives( PrimitiveType.TriangleFan, lines.Count() - 2, lines.ToArray() );
			}

		}



		// ------------------------------------------------------------------
		// 円グラフの凡例
		//
		protected void DrawPieLegend(List<KeyValuePair<int, double>> listColVal, double totalValue)
		{
			// Draws one color swatch per entry at X -1.35 to -1.2, in rows that divide -1..1
			// evenly, and prints the entry's value with two decimals at 10% of the image width,
			// centered on its row. E.g. with four entries, the first swatch runs from Y 1 down to
			// 0.525.
			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored gridpoint0 = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();

			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> lines = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();

			float cnt = listColVal.Count();
			float cnt2 = 0;
			lines.Clear();

			foreach( var pair in listColVal ) {
				gridpoint0.X = -1.35f;
				gridpoint0.Y = 1f - cnt2 * 2 / cnt;
				gridpoint0.Z = 0;
				gridpoint0.Color = pair.Key;
				// The first and last vertex of each swatch are doubled, so consecutive swatches
				// join in one strip through degenerate triangles.
				lines.Add( gridpoint0 );
				lines.Add( gridpoint0 );
				gridpoint0.X = -1.2f;
				lines.Add( gridpoint0 );
				gridpoint0.Color = pair.Key;
				gridpoint0.X = -1.35f;
				gridpoint0.Y = 1f - (cnt2 + 0.95f) * 2 / cnt;
				lines.Add( gridpoint0 );
				gridpoint0.X = -1.2f;
				lines.Add( gridpoint0 );
				lines.Add( gridpoint0 );

				_font.DrawText( null, pair.Value.ToString("F2"), (int)(0.1f * _imageSize.Width), (int)((cnt2 + 0.5f) * _imageSize.Height / cnt) - _font.Description.Height / 2, Color.FromArgb( 255, _foreColor ) );
				cnt2++;
			}

			if ( 2 < lines.Count() ) {
				_dxdev.DrawUserPrimitives( PrimitiveType.TriangleStrip, lines.Count() - 2, lines.ToArray() );
			}

		}


		// ------------------------------------------------------------------
		// 色を薄くする
		//
		protected static int ClrGain(int value, int rate=2)
		{
			// Moves the low byte of value toward 255 by dividing its distance from 255 by rate;
			// e.g. 100 with rate 2 gives 255 - 155/2 = 178.
			value &= 255;
			return 255 - (255-value) / rate;
		}

		// ------------------------------------------------------------------
		// System名の縦棒グラフ表示
		//
		protected void DrawDepthBar()
		{
			// Draws a bar for each visible wave with at least two ticks, sampled once per second
			// across the window. Each sample is a quad at Z 1 - window fraction. Bars sit at X 0.1
			// to 0.9 plus a column index that advances only for drawn waves.
			if ( _waves == null || _waves.Count == 0 ) { return; }

			int stacknum = 0;
			foreach ( MDS7.Model.ClassTickStack stack in _waves ) {
				if ( stack.Visible ) { stacknum++; }
			}

			// The added M31 and M32 shift each vertex by 0.4 and 2 per Z unit in screen X and Y,
			// so the per-second quads recede diagonally.
			Matrix mat = MatrixFixRect(0, bottom, 1.2f*stacknum, top - bottom );
			mat.M31 = 0.4f;
			mat.M32 = 2.0f;
			_dxdev.Transform.View = mat;

			int snum = 0;
			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored pos1 = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();
			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> erect = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();
			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> gridpoints = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();

			// Sampling starts at the first whole second after _msec_l, raised to 0 if negative;
			// e.g. _msec_l 2500 gives 3000, and -2500 gives 0.
			long msec_start = ( _msec_l / 1000 + 1 ) * 1000;
			while( msec_start < 0 ) { msec_start += 1000; }

			long msec_end = Math.Min( _msec_r, _msec_limit );

			foreach ( MDS7.Model.ClassTickStack stack in _waves ) {
				if ( stack.Visible && 2 <= stack.Count() ) {
					int col = stack.GetColor(0);
					int wincol = ClassCommon.MakeBlendColor( Color.FromArgb(col), _backColor, 0.5f ).ToArgb();
					// The loop always ends on a sample at msec_end: a step past it is clamped to
					// msec_end, which also covers a start already beyond the end.
					for( long msec0=msec_start; ; msec0 += 1000 ) {

						if ( msec0 > msec_end ) { msec0 = msec_end; }
						MDS7.Model.ClassTickStack.Tick tick = stack.MakeTickByMsec( msec0 );

						float posValue = (float)(msec0 - _msec_l) / ( _msec_r - _msec_l );

						pos1.X = 0.9f + snum;
						pos1.Y = (float)tick.value;
						pos1.Z = 1 - posValue;
						pos1.Color = col;

						gridpoints.Add( pos1 );
						gridpoints.Add( pos1 );
						pos1.X = 0.1f + snum;
						gridpoints.Add( pos1 );

						pos1.X = 0.9f + snum;
						pos1.Y = 0f;
						// Bottom vertices blend the wave color halfway with the background; their
						// alpha runs from 127 at the left of the window to 255 at the right, e.g.
						// posValue 0.5 gives 191.
						pos1.Color = (int)(127 + posValue*128) << 24 | 0x00FFFFFF & wincol;
						gridpoints.Add( pos1 );
						pos1.X = 0.1f + snum;
						gridpoints.Add( pos1 );
						gridpoints.Add( pos1 );

						// At the last sample, an outline of the bar is added; its end vertices
						// have color 0, so the line strip's joins between bars are fully
						// transparent.
						if ( msec0 == msec_end ) {
							pos1.X = 0.9f + snum;
							pos1.Y = 0f;
							pos1.Z = 1 - posValue;
							pos1.Color = 0;
							erect.Add( pos1 );
							pos1.Color = ClassCommon.MakeBlendColor( Color.FromArgb(col), _foreColor, 0.5f ).ToArgb();
							erect.Add( pos1 );
							pos1.Y = (float)tick.value; // 値
							erect.Add( pos1 );
							pos1.X = 0.1f + snum;
							erect.Add( pos1 );
							pos1.Y = 0f;
							erect.Add( pos1 );

							pos1.X = 0.9f + snum;
							erect.Add( pos1 );
							pos1.Color = 0;
							erect.Add( pos1 );
							break;
						}
					}
					snum ++;
				}
			}


			if ( 2 < gridpoints.Count() ) {
				_dxdev.DrawUserPrimitives( PrimitiveType.TriangleStrip, gridpoints.Count() - 2, gridpoints.ToArray() );
			}
			if ( 1 < erect.Count() ) {
				_dxdev.DrawUserPrimitives( PrimitiveType.LineStrip, erect.Count() - 1, erect.ToArray() );
			}


		}

		// ------------------------------------------------------------------
		// System名の奥行き表示
		//
		protected void DrawDepthLine()
		{
			// For each one-second sample, draws a cross-section across the visible waves that have
			// at least two ticks. An outline runs through each wave's value at X 1, 2 and so on,
			// between baseline points at 0 and the right end. A sawtooth fill is colored by the
			// wave with the largest enabled value at that sample.
			if ( _waves == null || _waves.Count == 0 ) { return; }

			int stacknum = 2;
			foreach ( MDS7.Model.ClassTickStack stack in _waves ) {
				if ( stack.Visible ) { stacknum++; }
			}

			Matrix mat = MatrixFixRect(0, bottom, 1.2f*stacknum, top - bottom );
			mat.M31 = 0.4f;
			mat.M32 = 2.0f;
			_dxdev.Transform.View = mat;

			int snum = 0;
			// colb keeps the foreground RGB with the alpha byte set to 0xCC; -0x34000000 is
			// 0xCC000000 as an int.
			int colb = -0x34000000 | ( (0x00FFFFFF & (_foreColor.ToArgb())) );
			Microsoft.DirectX.Direct3D.CustomVertex.PositionColored gridpoint = new Microsoft.DirectX.Direct3D.CustomVertex.PositionColored();
			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> erect = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();
			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> stripSum = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();
			List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> stripTops = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();

			long msec_start = ( _msec_l / 1000 + 1 ) * 1000;
			while( msec_start < 0 ) { msec_start += 1000; }

			long msec_end = Math.Min( _msec_r, _msec_limit );

			for( long msec0=msec_start; ; msec0 += 1000 ) {
				if ( msec0 > msec_end ) { msec0 = msec_end; }

				float posValue = (float)(msec0 - _msec_l) / ( _msec_r - _msec_l );
				double value = 0f;
				// This fill color is kept when no enabled tick exceeds 0, because value starts at
				// 0.
				int col = 0x7F800000;
				stripTops.Clear();

				gridpoint.X = 0;
				gridpoint.Y = 0;
				gridpoint.Z = 1 - posValue;
				gridpoint.Color = 0;
				erect.Add(gridpoint);
				stripSum.Add(gridpoint);
				gridpoint.Color = colb;
				erect.Add(gridpoint);
				stripTops.Add(gridpoint);

				snum = 1;
				foreach ( MDS7.Model.ClassTickStack stack in _waves ) {
					if ( stack.Visible && 2 <= stack.Count() ) {
						MDS7.Model.ClassTickStack.Tick tick = stack.MakeTickByMsec( msec0 );
						if ( tick.enabled && tick.value > value ){
							value = tick.value;
							col = stack.GetColor(0);
						}
						gridpoint.X = snum;
						gridpoint.Y = (float)(tick.value);

						erect.Add( gridpoint );
						stripTops.Add( gridpoint );
						snum++;
					}
				}

				// Each top point is followed by a baseline point half a unit to its right, so the
				// fill drops from every value to the baseline.
				foreach( var p in stripTops ) {
					gridpoint = p;
					gridpoint.Color = col;
					stripSum.Add( gridpoint );
					gridpoint.Y = 0;
					gridpoint.X += 0.5f;
					stripSum.Add( gridpoint );
				}
				gridpoint.X = snum; // グラフの端
				gridpoint.Y = 0;
				gridpoint.Z = 1 - posValue;
				gridpoint.Color = col;
				stripSum.Add( gridpoint );

				gridpoint.Color = colb;
				erect.Add( gridpoint );

				gridpoint.Color = 0;
				erect.Add( gridpoint );
				stripSum.Add( gridpoint );

				// Each sample is drawn on its own, and the loop ends after drawing the sample at
				// msec_end.
				if ( 1 < erect.Count() ) {
					_dxdev.DrawUserPrimitives( PrimitiveType.TriangleStrip, stripSum.Count() - 2, stripSum.ToArray() );
					_dxdev.DrawUserPrimitives( PrimitiveType.LineStrip, erect.Count() - 1, erect.ToArray() );
				}

				if ( msec0 == msec_end ) { break; }
				stripSum.Clear();
				erect.Clear();
			}
		}


		protected List<Vector3> listv3 = new List<Vector3>();
		protected List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored> prms = new List<Microsoft.DirectX.Direct3D.CustomVertex.PositionColored>();

		protected Random rnd = new Random();
	}
}
