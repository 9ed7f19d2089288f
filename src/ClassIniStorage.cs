/*
 * Keeps an INI file in memory as section → key → value dictionaries and offers typed reads and
 * writes over them. LoadIniFile parses the file as code page 932 and SaveIniFile rewrites it. The
 * instance methods load lazily: a read, write or query on a null _data first runs LoadIni on
 * lastfilename. Writes change only memory until SaveIni runs. Numbers, bools and chars are stored
 * as decimal text and lists as tab-joined items. Missing keys and unparsable scalar values give
 * back the caller's default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

public class ClassIniStorage
{
	/// <summary>
	/// Null means not yet loaded. LoadIni and Clear replace the whole store.
	/// </summary>
	private Dictionary<string, Dictionary<string, string>> _data;

	public static Dictionary<string, Dictionary<string, string>> LoadIniFile(string filename)
	{
		var result = new Dictionary<string, Dictionary<string, string>>();

		// ファイルが無ければ空を返す
		if (!File.Exists(filename)) return result;

		// Key lines that come before the first section header are dropped, because section is
		// still empty.
		var section = "";
		// ファイルをまるまる読み込んで、LINEへ分割
		string strdata;

		using (FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read,FileShare.ReadWrite))
		using (var sr = new StreamReader(fs, Encoding.GetEncoding(932)))
		{
			strdata = sr.ReadToEnd();
			fs.Close();
		}

		// Lines are split on '\n', and Trim removes the '\r' of a "\r\n" ending.
		var arrLine = strdata.Split('\n');

		foreach (var lineSrc in arrLine)
		{
			try
			{
				var line = lineSrc.Trim();
				// Lines shorter than three characters are skipped, so "a=" and "[]" are ignored.
				if (line.Length < 3) continue;
				if (line[0] == ';') continue;
				if (line[0] == '/' && line[1] == '/') continue;

				if (line[0] == '[')
				{
					// A '[' line with no ']' falls through and is parsed as a key line, so
					// "[abc=1" stores key "[abc".
					var end = line.IndexOf(']', 1);
					if (0 <= end)
					{
						// Repeating a section name keeps filling the same dictionary.
						section = line.Substring(1, end - 1);
						if (!result.ContainsKey(section)) result.Add(section, new Dictionary<string, string>());
						continue;
					}
				}

				// 現在のセクション名が分からない場合、パスする
				if (string.IsNullOrEmpty(section))
				{
					continue;
				}

				// キーと値の区切り位置を調べる
				var pos = line.IndexOf("=");
				// pos must be at least 1. A line with no '=' or one that starts with '=' has no
				// key and is skipped.
				if (1 > pos) continue;

				// キーと値を取り出して、格納する
				var keyString = line.Substring(0, pos);
				// Key and value aren't trimmed around '=', so "X = 5" stores key "X " and value "
				// 5", and Read of "X" won't find it.
				var valueString = line.Substring(pos + 1);
				// The first occurrence of a key wins. Later duplicates in the same section are
				// ignored.
				if (!result[section].ContainsKey(keyString)) result[section].Add(keyString, valueString);
			}
			catch (Exception)
			{
				throw;
			}
		}

		return result;
	}

	public static bool SaveIniFile(string filename, Dictionary<string, Dictionary<string, string>> data)
	{
		var result = false;
		try
		{
			// FileMode.Create truncates the file, so its whole content is rebuilt from data, with
			// a blank line after each section.
			using (FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write,FileShare.ReadWrite))
			using (var sw = new StreamWriter(fs, Encoding.GetEncoding(932)))
			{
				foreach (var sectionKeyValuePair in data)
				{
					sw.WriteLine("[" + sectionKeyValuePair.Key + "]");
					foreach (var valueKeyValuePair in sectionKeyValuePair.Value)
						sw.WriteLine(valueKeyValuePair.Key + "=" + valueKeyValuePair.Value);
					sw.WriteLine("");
				}
				sw.Flush();
				sw.Close();
				result = true;
			}
		}
		catch (Exception)
		{
			throw;
		}
		return result;
	}

	string lastfilename = "";
	public ClassIniStorage() { }
	public ClassIniStorage(string file) { lastfilename = file; }

	public void SetFileName(string file) { lastfilename = file; }

	/// <summary>
	/// A missing file gives an empty store. On any error this shows a message and calls Clear, so
	/// _data is never left null.
	/// </summary>
	public bool LoadIni()
	{
		try
		{
			_data = LoadIniFile(lastfilename);
			return true;
		}
		catch (Exception e)
		{
			MessageBox.Show("エラーが発生しました。\r\n" + e.Message);
		}

		Clear();
		return false;
	}

	public bool SaveIni()
	{
		// A fresh instance reads the file first, so saving it unchanged keeps its contents.
		if (_data == null) LoadIni();
		// Errors are shown in a message box and reported as false instead of being thrown.
		try { return SaveIniFile(lastfilename, _data); }
		catch (Exception e) { MessageBox.Show("エラーが発生しました。\r\n" + e.Message); }
		return false;
	}

	public void Clear()
	{
		_data = new Dictionary<string, Dictionary<string, string>>();
	}

	public string Read(string section, string keyname, string defvalue)
	{
		// On a failed load the default is returned, even though Clear has left an empty store.
		if (_data == null && !LoadIni()) return defvalue;
		try { if (_data.ContainsKey(section) && _data[section].ContainsKey(keyname)) return _data[section][keyname]; }
		catch (Exception) { }

		return defvalue;
	}
	public IEnumerable<T> Read<T>(string section, string keyname, IEnumerable<T> defvalue)
	{
		if (_data == null && !LoadIni()) return defvalue;
		try
		{
			if (_data.ContainsKey(section) && _data[section].ContainsKey(keyname))
			{
				// Items are tab-separated, matching Write<T>. For string, the split array itself
				// is returned.
				var items = _data[section][keyname].Split('\t');
				if (typeof(T) == typeof(string)) return (dynamic)items;

				var newlist = new List<T>();
				// Only string, int and long are handled. Any other T throws
				// NotImplementedException, which the exception filter lets escape, while other
				// errors fall back to defvalue.
				if (typeof(T) == typeof(int))
				{
					foreach (var e in items)
					{
						var value = 0;
						// Items that don't parse are dropped, so "1<tab>x<tab>3" reads as [1, 3].
						if (int.TryParse(e, out value)) newlist.Add((dynamic)value);
					}
				}
				else if (typeof(T) == typeof(long))
				{
					foreach (var e in items)
					{
						var value = 0L;
						if (long.TryParse(e, out value)) newlist.Add((dynamic)value);
					}
				}
				else { throw new NotImplementedException("Not Implemented type..."); }
				return newlist;
			}
		}
		catch (Exception e) when (!(e is NotImplementedException)) { }

		return defvalue;
	}
	public bool Write<T>(string section, string keyname, IEnumerable<T> value)
	{
		if (_data == null) LoadIni();

		if (!_data.ContainsKey(section))
		{
			_data.Add(section, new Dictionary<string, string>());
		}

		var strlist = new List<string>();
		foreach (var item in value)
		{
			strlist.Add(item.ToString());
		}

		// An empty sequence stores "", which reads back as one empty string for string and as an
		// empty list for int or long.
		if (!_data[section].ContainsKey(keyname)) _data[section].Add(keyname, string.Join("\t", strlist.ToArray()));
		else _data[section][keyname] = string.Join("\t", strlist.ToArray());

		return true;
	}

	public long Read(string section, string keyname, long defvalue)
	{
		if (_data == null && !LoadIni()) return defvalue;
		try
		{
			if (_data.ContainsKey(section) && _data[section].ContainsKey(keyname))
			{
				var value = 0L;
				// Text that isn't a whole number, such as "1.5", returns defvalue.
				if (long.TryParse(_data[section][keyname], out value)) return value;
			}
		}
		catch (Exception) { }

		return defvalue;
	}

	/// <summary>
	/// int, char and bool reads go through the long parser and are then narrowed.
	/// </summary>
	public int Read(string section, string keyname, int defvalue) { return (int)Read(section, keyname, (long)defvalue); }

	public char Read(string section, string keyname, char defvalue) { return (char)Read(section, keyname, (long)defvalue); }

	/// <summary>
	/// Any nonzero number reads as true, so "2" gives true.
	/// </summary>
	public bool Read(string section, string keyname, bool defvalue) { return Read(section, keyname, defvalue ? 1 : 0) != 0; }

	public bool Write(string section, string keyname, string value)
	{
		if (_data == null) LoadIni();

		if (!_data.ContainsKey(section))
		{
			_data.Add(section, new Dictionary<string, string>());
		}

		if (!_data[section].ContainsKey(keyname)) _data[section].Add(keyname, value);
		else _data[section][keyname] = value;

		return true;
	}

	public bool Write(string section, string keyname, long value)
	{
		return Write(section, keyname, value.ToString());
	}

	public bool Write(string section, string keyname, bool value)
	{
		return Write(section, keyname, value ? "1" : "0");
	}

	public Dictionary<string, string> ReadSections(string section)
	{
		// Returns the live inner dictionary, so edits to it change the store. A missing section
		// gives a new empty dictionary that isn't added to the store.
		if (_data != null || LoadIni()) if (_data.ContainsKey(section)) return _data[section];

		return new Dictionary<string, string>();
	}

	public bool SectionExists(string section) { if (_data == null) LoadIni(); return _data != null && _data.ContainsKey(section); }

	public bool KeyExists(string section, string keyname) { if (_data == null) LoadIni(); return _data != null && _data.ContainsKey(section) && _data[section].ContainsKey(keyname); }

	public void RemoveSection(string section) { if (_data == null) LoadIni(); if (!_data.ContainsKey(section)) return; _data.Remove(section); }

	public void RemoveKey(string section, string keyname) { if (_data == null) LoadIni(); if (!_data.ContainsKey(section)) return; if (!_data[section].ContainsKey(keyname)) return; _data[section].Remove(keyname); }

	public Color ReadColor(string section, string keyname, Color colorDefault)
	{
		// An empty or missing value returns colorDefault.
		var read = Read(section, keyname, "");
		if (!string.IsNullOrEmpty(read)) return StrToColor(read);
		return colorDefault;
	}
	public Color StrToColor(string src)
	{
		// TryParse sets number to 0 on failure, so text such as "Red" or "#FF0000" goes to
		// ColorTranslator.FromHtml, and the text "0" goes there too. Any other integer is taken as
		// a packed ARGB value.
		var number = -1;
		int.TryParse(src, out number);
		try
		{
			if (number == 0) return ColorTranslator.FromHtml(src);
			return Color.FromArgb(number);
		}
		catch (Exception e) { MessageBox.Show("エラーが発生しました。\r\n" + e.Message); }
		// Reached only after a conversion error has been shown.
		return Color.Black;
	}

}
