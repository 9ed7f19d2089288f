/*
 * Starts the application. It creates the data folders under the common application data directory
 * and seeds them from zip archives next to the executable. It then initializes the configuration,
 * runs the start page form and saves the configuration after that form closes. MainForm, the path
 * fields and config are public statics shared across the program.
 */
using MDS7.View;
using System;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;

namespace MDS7
{
	static class Program
	{
		//テスト用：メインフォーム情報の共有
		public static FormStartPage MainForm = null;
		public static string DataPath = "";
		public static string UserDataPath = "";
		public static string PresetMediaPath = "";

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			ThreadPool.SetMinThreads(32, 32);
			//UAC対策
			DataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MDS7");
			UserDataPath = Path.Combine(DataPath, "userdata");
			PresetMediaPath= Path.Combine(DataPath, "音源ファイル");
			// PresetMediaPath isn't created here. UnZip creates each entry's folder as it
			// extracts.
			Directory.CreateDirectory(DataPath);
			Directory.CreateDirectory(UserDataPath);

			//既存のデータがなければ、exeに含んだデータを利用する。
			var pathConfig = Path.Combine(DataPath, "MDS7.ini");
			// Any failure while unpacking is swallowed, so startup continues with whatever was
			// extracted.
			try
			{
				var pathTarget = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
				UnZip(Path.Combine(pathTarget, "media"), PresetMediaPath);
				// Sample data is unpacked only while MDS7.ini doesn't exist yet. Media is unpacked
				// on every start, but UnZip skips files that are already present.
				if (!File.Exists(pathConfig)) UnZip(Path.Combine(pathTarget, "sample"), UserDataPath);
			}
			catch (Exception){ }

			config.Init(Path.Combine(DataPath, "MDS7.ini"));
			MainForm = new FormStartPage();
			Application.Run(MainForm);
			// Runs only after the main form has closed and Application.Run has returned.
			config.Save();
		}
		private static void UnZip(string zipPath, string targetPath)
		{
			if (!File.Exists(zipPath))
				return;

			using (ZipArchive archive = ZipFile.OpenRead(zipPath))
			{
				// Directory entries end in '/', so their folder is created below, and the
				// Directory.Exists check then keeps them from being extracted as files.
				foreach (ZipArchiveEntry entry in archive.Entries)
				{
					//展開先のパスは、基準ディレクトリ(outputPath)＋zip内でのパス
					string newPath = Path.GetFullPath(Path.Combine(targetPath, entry.FullName));

					//ディレクトリの作成
					if (!Directory.Exists(Path.GetDirectoryName(newPath)))
						Directory.CreateDirectory(Path.GetDirectoryName(newPath));

					//ファイルが存在していない場合のみ、展開
					if (!File.Exists(newPath) && !Directory.Exists(newPath))
						entry.ExtractToFile(newPath);
				}
			}
		}
		/// <summary>
		/// The static initializer runs before Main, so config already exists when Init is called.
		/// </summary>
		public static MDS7.Model.ClassConfig config = new Model.ClassConfig();
	}
}
