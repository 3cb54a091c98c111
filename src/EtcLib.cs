/*
 * Small WinForms helpers: a RichTextBox subclass that exposes its font height setter, and static
 * utilities that check file names for invalid characters, choose a free "(n)"-numbered path, and
 * open a file or URL with the system's default handler on .NET or Mono.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;

namespace RensaVio
{
    class Class_ExpandedRichTextBox : RichTextBox
    {
        public void SetFontHeight(int height)
        {
            // FontHeight See -> https://msdn.microsoft.com/ja-jp/library/system.windows.forms.richtextbox.fontheight%28v=vs.110%29.aspx
            this.FontHeight = height;
        }
    }
    public class Class_EtcLib
    {
        /// <summary>
        /// Shows one warning for every invalid character present and returns false if any was
        /// found; an empty string returns true.
        /// </summary>
        public static bool checkFileIllegalChar(string inStr, string CallerName)
        {
            bool ret = true;
            char[] invalidFileChars = System.IO.Path.GetInvalidFileNameChars();
            string strWk;
            foreach (char c in invalidFileChars)
            {
                if (!(inStr.IndexOf(c) < 0))
                {
                    ret = false;
                    strWk = c + " はファイル名やフォルダ名に使用できない文字です。";
                    MessageBox.Show(strWk, CallerName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            return ret;
        }

        public static string GetAddNoPath(string CheckPath)
        {
            // 既に存在する場合は(n)を付加
            string WaitPath = CheckPath;
            // Splits a name ending in "(digits)" into its base name and number, so an existing
            // "report(3)" leads to "report(4)", not "report(3)(1)".
            Regex regex = new Regex(@"^(?<name>.+)(\((?<no>[0-9]+)\))$", RegexOptions.Singleline);

            string dirPath = Path.GetDirectoryName(WaitPath);
            string extentionName = Path.GetExtension(WaitPath);
            // Each pass tries the next number while a file or folder exists at that path; "a.txt"
            // existing gives "a(1).txt", and if that exists too, "a(2).txt". It gives up after a
            // million tries and returns the last candidate.
            for (int j = 0; j < 1000000; j++)
            {
                if (File.Exists(WaitPath) || Directory.Exists(WaitPath))
                {
                    string fileNameNoExt = Path.GetFileNameWithoutExtension(WaitPath);
                    string AddNumber = "";
                    MatchCollection mc = regex.Matches(fileNameNoExt);
                    foreach (Match m in mc)
                    {
                        fileNameNoExt = m.Groups["name"].Value;
                        AddNumber = m.Groups["no"].Value;
                    } /* foreach */
                    int newAddNumber = 0;
                    if (AddNumber != "")
                    {
                        newAddNumber = int.Parse(AddNumber);
                    }
                    newAddNumber++;
                    WaitPath = Path.Combine(dirPath, fileNameNoExt + "(" + newAddNumber.ToString() + ")" + extentionName);
                }
                else { break; }
            }
            return WaitPath;
        }

        public static string GetAddNoFileName(string CheckFileName, string TargetPath)
        {
            return Path.GetFileName(GetAddNoPath(Path.Combine(TargetPath, CheckFileName)));
        }

        /// <summary>
        /// ファイルや URL を既定のアプリケーションで開く。Mono ではシェルで開けないので xdg-open に渡す。
        /// </summary>
        public static void ShellOpen(string PathOrUrl)
        {
            // The Mono.Runtime type exists only under Mono, where the path or URL is handed to
            // xdg-open.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Escapes backslashes and double quotes, then wraps the value in quotes so it
                // reaches xdg-open as a single argument.
                System.Diagnostics.Process.Start("xdg-open", "\"" + PathOrUrl.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
            }
            else
            {
                System.Diagnostics.Process.Start(PathOrUrl);
            }
        }
    }
}
