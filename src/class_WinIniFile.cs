/*
 * Looks up one key in one section of an INI-style text file by scanning all of its lines on each
 * call.
 */
using System;
using System.IO;
using System.Text;

namespace RensaVio
{
	/// <summary>
	/// INI形式のファイル（インターネットショートカット .url / .website など）からキーの値を読む
	/// </summary>
	/// <remarks>
	/// Win32 の GetPrivateProfileString は使わず、ファイルを直接読んで探す。
	/// セクション名・キー名の大文字小文字は区別しない。
	/// </remarks>
	public class class_WinIniFile
	{
		/// <summary>読み込むファイルのパス</summary>
		private string IniFilePath;

		public class_WinIniFile(string inIniFilePath)
		{
			IniFilePath = inIniFilePath;
		}

		/// <summary>
		/// [inSection] の inKey=値 の値を返す。見つからなければ空文字。ファイルが読めなければ例外。
		/// </summary>
		public string ReadString(string inSection, string inKey)
		{
			// Stays null until the first header, so keys placed before any section are never
			// matched.
			string nowSection = null;
			// BOMがあればその文字コード、無ければ既定の文字コード（WindowsではANSI）で読む
			foreach (string line in File.ReadAllLines(IniFilePath, Encoding.Default))
			{
				string workLine = line.Trim();
				if (workLine.StartsWith("[") && workLine.EndsWith("]"))
				{
					// セクションの開始
					nowSection = workLine.Substring(1, workLine.Length - 2).Trim();
					continue;
				}
				if (nowSection == null || string.Compare(nowSection, inSection, StringComparison.OrdinalIgnoreCase) != 0)
				{
					continue;
				}
				int equalPos = workLine.IndexOf('=');
				// equalPos > 0 skips lines with no '=' and lines with an empty key. For "Name =
				// abc" under a matching header, the key is "Name" and the trimmed value "abc" is
				// returned. If a section or key repeats, the first match in file order wins.
				if (equalPos > 0 && string.Compare(workLine.Substring(0, equalPos).Trim(), inKey, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return workLine.Substring(equalPos + 1).Trim();
				}
			}
			return "";
		}
	}
}
