/*
 * Small stateless helpers for WinForms code. They give null-or-empty checks for lists and
 * dictionaries, value setters that clamp to a control's range, a deep copy made by binary
 * serialization round-trip, and a pair of methods that turn a control's painting off and on with
 * WM_SETREDRAW. After BeginUpdate the control stays unpainted until EndUpdate sends the matching
 * message.
 */
using Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace Extensions
{
	public static class SystemCollectionsGenericExtensions
	{
		public static bool IsNullOrEmpty<T>(this IList<T> self)
		{
			return self == null || self.Count == 0;
		}

		public static bool IsNullOrEmpty<T1, T2>(this IDictionary<T1, T2> self)
		{
			return self == null || self.Count == 0;
		}
	}

	public static class SetValueExtension
	{
		public static void SetValue(this System.Windows.Forms.NumericUpDown self, decimal value)
		{
			// Clamps before assigning, so setting the Value property never gets an out-of-range
			// number. For example, with Minimum 0 and Maximum 100, a value of 150 sets 100.
			self.Value = Math.Max(self.Minimum, Math.Min(self.Maximum, value));
		}

		public static void SetValue(this System.Windows.Forms.TrackBar self, int value)
		{
			self.Value = Math.Max(self.Minimum, Math.Min(self.Maximum, value));
		}

		public static void SetValue(this System.Windows.Forms.ScrollBar self, int value)
		{
			self.Value = Math.Max(self.Minimum, Math.Min(self.Maximum, value));
		}
	}
	public static class DeepCopyExtension
	{
		/// <summary>
		/// Every object reachable from target must be serializable, or Serialize throws. The result
		/// is a newly deserialized graph cast back to T.
		/// </summary>
		public static T CloneDeep<T>(this T target)
		{
			object cln = null;
			using (var mstrm = new MemoryStream())
			{
				var formatter = new BinaryFormatter();
				// オブジェクトをバイナリ化する。
				formatter.Serialize(mstrm, target);
				// ストリーム位置進める。
				mstrm.Position = 0;
				// バイナリをオブジェクトに復元する。
				cln = formatter.Deserialize(mstrm);
			}
			return (T)cln;
		}
	}

	/// <summary>
	/// 更新を停止/再開する拡張メソッド
	/// </summary>
	public static class ControlExtension
	{
		/// <summary>
		///  更新を停止する
		/// </summary>
		/// <param name="ctrl"></param>
		public static void BeginUpdate(this System.Windows.Forms.Control ctrl)
		{
			// Reading ctrl.Handle creates the window handle if it doesn't exist yet. HandleRef
			// keeps ctrl reachable during the native call.
			System.Runtime.InteropServices.HandleRef refHandle = new System.Runtime.InteropServices.HandleRef(ctrl, ctrl.Handle);
			Win32API.SendMessage(refHandle, Win32API.WM_SETREDRAW, Win32API.Win32False, 0);
		}

		/// <summary>
		/// 更新を再開する
		/// </summary>
		/// <param name="ctrl"></param>
		public static void EndUpdate(this System.Windows.Forms.Control ctrl)
		{
			System.Runtime.InteropServices.HandleRef refHandle = new System.Runtime.InteropServices.HandleRef(ctrl, ctrl.Handle);
			// WM_SETREDRAW with TRUE only lets drawing resume. Invalidate(true) then repaints the
			// control and its children.
			Win32API.SendMessage(refHandle, Win32API.WM_SETREDRAW, Win32API.Win32True, 0);
			ctrl.Invalidate(true);	// 再描画を促す
		}
	}

}
