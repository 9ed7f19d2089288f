/*
 * Saves a form's normal-state bounds and window state in a ClassIniStorage section, and puts them
 * back on load. LoadIni fills rect and windowState from the section, falling back to the form's
 * current bounds key by key, and then Restore applies them. SaveIni refreshes both fields through
 * BackUp before writing five keys. The two paths share rect, windowState and flg_restore.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

public class ClassBoundsSaver
{
	Rectangle rect;
	FormWindowState windowState;
	/// <summary>
	/// While this is true, BackUp returns at once, so a SaveIni reached during Restore doesn't
	/// record the form halfway through.
	/// </summary>
	bool flg_restore = false;
	/// <summary>
	/// Bounds are captured when StartPosition is Manual, which Restore sets, or when nothing was
	/// loaded (the first run, with no saved section). Otherwise the last loaded rect is kept.
	/// </summary>
	void BackUp(Form form)
	{
		if (flg_restore) return;
		if (form.StartPosition == FormStartPosition.Manual || rect.IsEmpty)
		{
			windowState = form.WindowState;
			// RestoreBounds holds the normal-window rectangle while the form is maximized or
			// minimized, so the stored size is the one a Normal state returns to.
			rect = windowState==FormWindowState.Normal?form.Bounds:form.RestoreBounds;
		}
	}
	void Restore(Form form)
	{
		try
		{
			flg_restore = true;
			form.StartPosition = FormStartPosition.Manual;
			// A zero-sized rect skips the move, but the finally block still applies the window
			// state.
			if (0 < rect.Width + rect.Height)
			{
				//サイズの復元
				switch (form.FormBorderStyle)
				{
					case FormBorderStyle.Sizable:
					case FormBorderStyle.SizableToolWindow: break;
					// Forms that can't be resized keep their current size, and only the saved
					// position is reused.
					default:
						rect.Width = form.Width;
						rect.Height = form.Height;
						break;
				}
				// The centre of the saved rect must lie on a screen. For example, X=100, Y=50,
				// W=800, H=600 gives (500,350). If no screen contains it, the form stays where it
				// is.
				var p = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
				foreach (var screen in Screen.AllScreens)
				{
					// p の範囲にフォームを位置させる。
					if (screen.Bounds.Contains(p))
					{
						form.Bounds = rect;
						return;
					}
				}
			}
		}
		finally
		{
			flg_restore = false;
			// Applied after Bounds on every path, including when no screen matched.
			form.WindowState = this.windowState;
		}
	}
	public void SaveIni(ClassIniStorage ini, string section, Form form)
	{
		BackUp(form);
		ini.Write(section, "X", rect.X);
		ini.Write(section, "Y", rect.Y);
		ini.Write(section, "Width", rect.Width);
		ini.Write(section, "Height", rect.Height);
		ini.Write(section, "WindowState", (int)windowState);
	}
	public void LoadIni(ClassIniStorage ini, string section, Form form)
	{
		//未記録なら失敗
		if (!ini.SectionExists(section)) return;

		//デフォルトはApplication入っていたの情報
		rect = windowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;

		//個別の位置情報が入っていたので、復元を行う
		rect.X = ini.Read(section, "X", rect.X);
		rect.Y = ini.Read(section, "Y", rect.Y);
		rect.Width = ini.Read(section, "Width", rect.Width);
		rect.Height = ini.Read(section, "Height", rect.Height);
		this.windowState = (FormWindowState)ini.Read(section, "WindowState", (int)this.windowState);

		Restore(form);
	}
}
