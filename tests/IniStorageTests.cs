/*
 * Checks the INI reader and writer. Files written in code page 932 with LF or CRLF endings are
 * parsed into sections, and invalid lines are skipped. Typed reads fall back to the caller's
 * default, and edits survive SaveIni. Load writes the text to a temp file and calls LoadIni; the
 * write test instead relies on a fresh storage seeing its file on the first Read, with no explicit
 * LoadIni.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

namespace MDS7.Tests
{
    public class IniStorageTests
    {
        static ClassIniStorage Load(TempDir dir, string text)
        {
            // Writing in code page 932 makes the test cover a non-ASCII value round-tripping
            // through that encoding.
            File.WriteAllText(dir.File("t.ini"), text, Encoding.GetEncoding(932));
            var ini = new ClassIniStorage(dir.File("t.ini"));
            ini.LoadIni();
            return ini;
        }

        [Fact]
        public void ReadsSectionsFromLfAndCrLfFiles()
        {
            using (var dir = new TempDir())
            {
                foreach (var nl in new[] { "\n", "\r\n" })
                {
                    // The trailing empty item gives the file a final newline, so the last key also
                    // ends with a line break.
                    var ini = Load(dir, string.Join(nl, "[A]", "x=1", "[B]", "x=2", "y=日本語", ""));
                    Assert.Equal(1, ini.Read("A", "x", 0));
                    Assert.Equal(2, ini.Read("B", "x", 0));
                    Assert.Equal("日本語", ini.Read("B", "y", ""));
                }
            }
        }

        [Fact]
        public void SkipsCommentsShortLinesKeylessLinesAndKeysBeforeAnySection()
        {
            using (var dir = new TempDir())
            {
                // Line by line: a key before any section is dropped, and lines starting with ";"
                // or "//" are comments. "a=" with an empty value and "=5" with no key are not
                // stored, and "noequal" has no "=". The repeated k keeps its first value, and
                // spaces around "=" stay part of the key and the value.
                var ini = Load(dir, "early=1\n[S]\n;c=1\n//d=1\na=\n=5\nnoequal\nk=first\nk=second\nsp = v\n");
                Assert.False(ini.KeyExists("S", "early"));
                Assert.False(ini.KeyExists("S", ";c"));
                Assert.False(ini.KeyExists("S", "//d"));
                Assert.False(ini.KeyExists("S", "a"));
                Assert.Equal(new[] { "k", "sp " }, ini.ReadSections("S").Keys.ToArray());
                Assert.Equal("first", ini.Read("S", "k", ""));
                Assert.Equal(" v", ini.Read("S", "sp ", ""));
            }
        }

        [Fact]
        public void TypedReadsFallBackToTheDefault()
        {
            using (var dir = new TempDir())
            {
                var ini = Load(dir, "[S]\nn=42\nbig=4294967297\nflag=2\ntext=abc\nlist=1\tx\t3\ncol=#FF0000\nargb=-16776961\n");
                Assert.Equal(42L, ini.Read("S", "n", 0L));
                // 4294967297 is 2^32 + 1; read as an int the test expects 1, its low 32 bits.
                Assert.Equal(1, ini.Read("S", "big", 0));
                // A non-zero number such as 2 reads as true.
                Assert.True(ini.Read("S", "flag", false));
                // Text that parses as neither bool nor int gives the passed default in both reads.
                Assert.True(ini.Read("S", "text", true));
                Assert.Equal(7, ini.Read("S", "text", 7));
                Assert.Equal(7, ini.Read("S", "missing", 7));
                // Read as ints, the tab-separated list leaves out the non-numeric "x"; read as
                // strings, it keeps all three items.
                Assert.Equal(new[] { 1, 3 }, ini.Read("S", "list", new int[0]).ToArray());
                Assert.Equal(new[] { "1", "x", "3" }, ini.Read("S", "list", new string[0]).ToArray());
                Assert.Equal(Color.Red.ToArgb(), ini.ReadColor("S", "col", Color.Black).ToArgb());
                // -16776961 is 0xFF0000FF as a signed 32-bit ARGB value, which is opaque blue.
                Assert.Equal(Color.Blue.ToArgb(), ini.ReadColor("S", "argb", Color.Black).ToArgb());
                Assert.Equal(Color.Green, ini.ReadColor("S", "none", Color.Green));
            }
        }

        [Fact]
        public void WritesSaveAndRemoveKeysAndSections()
        {
            using (var dir = new TempDir())
            {
                var ini = new ClassIniStorage(dir.File("w.ini"));
                ini.Write("S", "a", 5L);
                ini.Write("S", "b", true);
                ini.Write("S", "l", new long[] { 1, 2 });
                ini.Write("T", "x", "y");
                ini.RemoveKey("S", "b");
                ini.RemoveSection("T");
                // Key b and section T are removed before SaveIni, so they never reach the file.
                Assert.True(ini.SaveIni());

                // The new storage reads the saved file on its first Read without a LoadIni call.
                var back = new ClassIniStorage(dir.File("w.ini"));
                Assert.Equal(5, back.Read("S", "a", 0));
                Assert.False(back.KeyExists("S", "b"));
                Assert.Equal(new long[] { 1, 2 }, back.Read("S", "l", new long[0]).ToArray());
                Assert.False(back.SectionExists("T"));

                // saved before any read or write, a storage keeps what its file holds
                Assert.False(Ui.ShowsMessageBox(() => Assert.True(new ClassIniStorage(dir.File("w.ini")).SaveIni())));
                Assert.Equal(5, new ClassIniStorage(dir.File("w.ini")).Read("S", "a", 0));
            }
        }
    }
}
