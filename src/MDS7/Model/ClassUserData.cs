/*
 * Tracks the path of a user's data folder, derives the user name from that path, and renames the
 * folder in place.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;

namespace MDS7.Model
{
    public class ClassUserData
    {

        //----------------------------------------------------

        String _userDataPath;
        public String UserDataPath
        {
            get { return _userDataPath; }
            // Setting the path also resets UserName to the last path segment without its
            // extension, so "users\alpha.old" gives "alpha".
            set { _userDataPath = value; UserName = Path.GetFileNameWithoutExtension(value) ; }
        }

        public String UserName { get; set; }

   //----------------------------------------------------

        public bool Rename( string newName )
        {
            try
            {
                // ユーザーフォルダーパス

                string newpath = Path.Combine(Path.GetDirectoryName( _userDataPath), newName );
        
                if(Directory.Exists(newpath))
                {
                    MessageBox.Show(newName + " はすでに存在しています。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    return false;
                }

                // 使用できない文字が含まれていないかチェック
                if (Path.GetInvalidFileNameChars().Any(ch => newName.Contains(ch)))
                {
                    MessageBox.Show("パス名に使用できない文字が含まれています。", "確認", MessageBoxButtons.OK, MessageBoxIcon.Warning );
                    return false;
                }

                // リネーム
                Directory.Move(UserDataPath, newpath);

                // Assigning through the property also updates UserName to match the new folder.
                UserDataPath = newpath;
                return true;

            }
            catch (Exception ex)
            {
                // Any failure, including one from Directory.Move, is shown to the user and leads
                // to the false return below.
                MessageBox.Show(ex.Message);
            }

            return false;
        }


    }
}
