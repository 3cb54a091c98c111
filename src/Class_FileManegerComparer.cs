/*
 * Orders Class_FileJpgInfo items for a sort, using the sort type held in FileManegerSortType. On
 * each Compare call, that type decides three things: which key to take from each item as text
 * (name, folder, extension, size, a date, KeidoStr, IdoStr or address), the direction, and the
 * comparison mode. The two key strings go to the Class_CompareLib method for that mode. The result
 * is then negated for descending order. FileManegerSortType must be set before sorting, because
 * inOrder and inMode are rewritten on every call that has two non-null items.
 */
#region Using Directives

using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

#endregion

namespace RensaVio
{
	#region class FileManegerComparer

	/// <summary>
	/// Both arguments must be Class_FileJpgInfo instances or null; any other object makes the casts
	/// in Compare throw InvalidCastException.
	/// </summary>
	public class Class_FileManegerComparer : IComparer
	{
		/// <summary>
		/// Direction applied at the end of Compare. Each comparison of two non-null items sets it
		/// from the sort type, so a value set through Order lasts only until the next such call.
		/// </summary>
		private SortOrder inOrder;                   // ソート順
		/// <summary>
		/// Chooses which Class_CompareLib method compares the two key strings; like inOrder it is
		/// rewritten on each call.
		/// </summary>
		private Class_CompareLib.ComparerMode inMode;                   // ソートモード（型）

		/// <summary>
		/// Read by Compare to pick key, direction and mode; a value not handled in the switch
		/// reaches the default branch.
		/// </summary>
		public Class_FileManager.EnumSortType FileManegerSortType;      // Class_FileManeger.EnumSortTypeを取る

		//
		// プロパティ
		//
		public SortOrder Order
		{
			get { return inOrder; }
			set { inOrder = value; }
		}
		//
		// IComparerメンバの実装
		//
		public int Compare(object x, object y)
		{
			// Stays 0 when either item is null, so a null item compares equal to anything;
			// negating 0 for descending order leaves it 0.
			int res = 0;
			string inStr0 = "", inStr1 = "";
			// A plain cast: null passes through as null, while an object of another type throws.
			Class_FileJpgInfo FileJpgInfo0 = (Class_FileJpgInfo)x;
			Class_FileJpgInfo FileJpgInfo1 = (Class_FileJpgInfo)y;

			if (FileJpgInfo0 != null && FileJpgInfo1 != null)
			{
				//// Class_FileManegerの列見出しをクリックしたときの設定値入力
				switch (FileManegerSortType)
				{
					// Only the first item's FileLocation picks the source, and the same member is
					// then read from both items. For a location that is neither Disk nor Inet,
					// both keys keep their starting values. The location-based cases below follow
					// this same pattern.
					case Class_FileManager.EnumSortType.FileName:
						inStr0 = "";
						inStr1 = "";
						if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
						{
							inStr0 = FileJpgInfo0.FileInfo.Name;
							inStr1 = FileJpgInfo1.FileInfo.Name;
						}
						else if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
						{
							inStr0 = FileJpgInfo0.UriInfo.UriData.OriginalString;
							inStr1 = FileJpgInfo1.UriInfo.UriData.OriginalString;
						}
						// Each ascending/reverse pair of sort types differs only in the direction
						// set here.
						inOrder = SortOrder.Ascending;
						inMode = Class_CompareLib.ComparerMode.String;
						break;

					case Class_FileManager.EnumSortType.FileNameReverse:
						inStr0 = "";
						inStr1 = "";
						if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
						{
							inStr0 = FileJpgInfo0.FileInfo.Name;
							inStr1 = FileJpgInfo1.FileInfo.Name;
						}
						else if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
						{
							inStr0 = FileJpgInfo0.UriInfo.UriData.OriginalString;
							inStr1 = FileJpgInfo1.UriInfo.UriData.OriginalString;
						}
						inOrder = SortOrder.Descending;
						inMode = Class_CompareLib.ComparerMode.String;
						break;

					case Class_FileManager.EnumSortType.LastWriteTime:
						// Starting key for both items, so when the location is neither Disk nor
						// Inet the two dates are identical.
						inStr0 = Form1.InitData.Dt.initDateTime.ToString();
						inStr1 = Form1.InitData.Dt.initDateTime.ToString();
						if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
						{
							// Dates become text with the current culture's default DateTime format
							// and reach Compare_DateTime as strings.
							inStr0 = FileJpgInfo0.FileInfo.LastWriteTime.ToString();
							inStr1 = FileJpgInfo1.FileInfo.LastWriteTime.ToString();
						}
						else if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
						{
							inStr0 = FileJpgInfo0.UriInfo.LastWriteTime.ToString();
							inStr1 = FileJpgInfo1.UriInfo.LastWriteTime.ToString();
						}
						inOrder = SortOrder.Ascending;
						inMode = Class_CompareLib.ComparerMode.DateTime;
						break;

					case Class_FileManager.EnumSortType.LastWriteTimeReverse:
						inStr0 = Form1.InitData.Dt.initDateTime.ToString();
						inStr1 = Form1.InitData.Dt.initDateTime.ToString();
						if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
						{
							inStr0 = FileJpgInfo0.FileInfo.LastWriteTime.ToString();
							inStr1 = FileJpgInfo1.FileInfo.LastWriteTime.ToString();
						}
						else if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
						{
							inStr0 = FileJpgInfo0.UriInfo.LastWriteTime.ToString();
							inStr1 = FileJpgInfo1.UriInfo.LastWriteTime.ToString();
						}
						inOrder = SortOrder.Descending;
						inMode = Class_CompareLib.ComparerMode.DateTime;
						break;

					// Shot dates come from JpgInfo whatever the FileLocation is.
					case Class_FileManager.EnumSortType.TakeTime:
						inStr0 = FileJpgInfo0.JpgInfo.TakeDate.ToString();
						inStr1 = FileJpgInfo1.JpgInfo.TakeDate.ToString();
						inOrder = SortOrder.Ascending;
						inMode = Class_CompareLib.ComparerMode.DateTime;
						break;

					case Class_FileManager.EnumSortType.TakeTimeReverse:
						inStr0 = FileJpgInfo0.JpgInfo.TakeDate.ToString();
						inStr1 = FileJpgInfo1.JpgInfo.TakeDate.ToString();
						inOrder = SortOrder.Descending;
						inMode = Class_CompareLib.ComparerMode.DateTime;
						break;

				    // FromWest compares KeidoStr in Keido mode ascending; FromEast uses the same
				    // keys descending.
				    case Class_FileManager.EnumSortType.FromWest:
						inStr0 = FileJpgInfo0.JpgInfo.KeidoStr;
						inStr1 = FileJpgInfo1.JpgInfo.KeidoStr;
						inOrder = SortOrder.Ascending;
						inMode = Class_CompareLib.ComparerMode.Keido;
						break;

					case Class_FileManager.EnumSortType.FromEast:
						inStr0 = FileJpgInfo0.JpgInfo.KeidoStr;
						inStr1 = FileJpgInfo1.JpgInfo.KeidoStr;
						inOrder = SortOrder.Descending;
						inMode = Class_CompareLib.ComparerMode.Keido;
						break;

					// Same pattern for IdoStr: FromSouth ascending, FromNorth descending, both in
					// Ido mode.
					case Class_FileManager.EnumSortType.FromSouth:
						inStr0 = FileJpgInfo0.JpgInfo.IdoStr;
						inStr1 = FileJpgInfo1.JpgInfo.IdoStr;
						inOrder = SortOrder.Ascending;
						inMode = Class_CompareLib.ComparerMode.Ido;
						break;

					case Class_FileManager.EnumSortType.FromNorth:
						inStr0 = FileJpgInfo0.JpgInfo.IdoStr;
						inStr1 = FileJpgInfo1.JpgInfo.IdoStr;
						inOrder = SortOrder.Descending;
						inMode = Class_CompareLib.ComparerMode.Ido;
						break;

					case Class_FileManager.EnumSortType.FolderName:
						inStr0 = "";
						inStr1 = "";
						if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
						{
							inStr0 = FileJpgInfo0.FileInfo.DirectoryName;
							inStr1 = FileJpgInfo1.FileInfo.DirectoryName;
						}
						else if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
						{
							inStr0 = FileJpgInfo0.UriInfo.ParentUri.OriginalString;
							inStr1 = FileJpgInfo1.UriInfo.ParentUri.OriginalString;
						}
						inOrder = SortOrder.Ascending;
						inMode = Class_CompareLib.ComparerMode.String;
						break;

					case Class_FileManager.EnumSortType.FolderNameReverse:
						inStr0 = "";
						inStr1 = "";
						if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
						{
							inStr0 = FileJpgInfo0.FileInfo.DirectoryName;
							inStr1 = FileJpgInfo1.FileInfo.DirectoryName;
						}
						else if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
						{
							inStr0 = FileJpgInfo0.UriInfo.ParentUri.OriginalString;
							inStr1 = FileJpgInfo1.UriInfo.ParentUri.OriginalString;
						}
						inOrder = SortOrder.Descending;
						inMode = Class_CompareLib.ComparerMode.String;
						break;

					// Disk items use FileInfo.Extension, which includes the leading dot (for
					// example ".jpg"), while Inet items use JpgInfo.FileTypeStr.
					case Class_FileManager.EnumSortType.FileType:
						inStr0 = "";
						inStr1 = "";
						if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
						{
							inStr0 = FileJpgInfo0.FileInfo.Extension;
							inStr1 = FileJpgInfo1.FileInfo.Extension;
						}
						else if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
						{
							inStr0 = FileJpgInfo0.JpgInfo.FileTypeStr;
							inStr1 = FileJpgInfo1.JpgInfo.FileTypeStr;
						}
						inOrder = SortOrder.Ascending;
						inMode = Class_CompareLib.ComparerMode.String;
						break;

					case Class_FileManager.EnumSortType.FileTypeReverse:
						inStr0 = "";
						inStr1 = "";
						if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
						{
							inStr0 = FileJpgInfo0.FileInfo.Extension;
							inStr1 = FileJpgInfo1.FileInfo.Extension;
						}
						else if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
						{
							inStr0 = FileJpgInfo0.JpgInfo.FileTypeStr;
							inStr1 = FileJpgInfo1.JpgInfo.FileTypeStr;
						}
						inOrder = SortOrder.Descending;
						inMode = Class_CompareLib.ComparerMode.String;
						break;

					// Keys start as "0" so that items at other locations tie. Disk reads
					// FileInfo.Length in bytes and Inet reads UriInfo.Length; both reach
					// Compare_Integer as text, for example "2048" against "512".
					case Class_FileManager.EnumSortType.FileSize:
						inStr0 = 0.ToString();
						inStr1 = 0.ToString();
						if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
						{
							inStr0 = FileJpgInfo0.FileInfo.Length.ToString();
							inStr1 = FileJpgInfo1.FileInfo.Length.ToString();
						}
						else if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
						{
							inStr0 = FileJpgInfo0.UriInfo.Length.ToString();
							inStr1 = FileJpgInfo1.UriInfo.Length.ToString();
						}
						inOrder = SortOrder.Ascending;
						inMode = Class_CompareLib.ComparerMode.Integer;
						break;

					case Class_FileManager.EnumSortType.FileSizeReverse:
						inStr0 = 0.ToString();
						inStr1 = 0.ToString();
						if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
						{
							inStr0 = FileJpgInfo0.FileInfo.Length.ToString();
							inStr1 = FileJpgInfo1.FileInfo.Length.ToString();
						}
						else if (FileJpgInfo0.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
						{
							inStr0 = FileJpgInfo0.UriInfo.Length.ToString();
							inStr1 = FileJpgInfo1.UriInfo.Length.ToString();
						}
						inOrder = SortOrder.Descending;
						inMode = Class_CompareLib.ComparerMode.Integer;
						break;

					// Address text is compared in String mode with no location check.
					case Class_FileManager.EnumSortType.TakePositon:
						inStr0 = FileJpgInfo0.JpgInfo.Address;
						inStr1 = FileJpgInfo1.JpgInfo.Address;
						inOrder = SortOrder.Ascending;
						inMode = Class_CompareLib.ComparerMode.String;
						break;

					case Class_FileManager.EnumSortType.TakePositonReverse:
						inStr0 = FileJpgInfo0.JpgInfo.Address;
						inStr1 = FileJpgInfo1.JpgInfo.Address;
						inOrder = SortOrder.Descending;
						inMode = Class_CompareLib.ComparerMode.String;
						break;

					// An unlisted sort type logs, shows a message box, and falls back to empty
					// keys in String mode. Because this runs inside Compare, it repeats on every
					// comparison of non-null items during one sort.
					default:
						Form1.LogOut.LogStringOut("Class_FileManeger", "Compareで不明なソートタイプが指定された");
						System.Windows.Forms.MessageBox.Show("Compareで不明なソートタイプです");
						inStr0 = "";
						inStr1 = "";
						inOrder = SortOrder.Ascending;
						inMode = Class_CompareLib.ComparerMode.String;
						break;
				}

				// 対象データのソート
				switch (inMode)
				{
					// Each mode hands both key strings to its own Class_CompareLib method; only
					// the sign of res is used after this.
					case Class_CompareLib.ComparerMode.String:
						res = Class_CompareLib.Compare_String(inStr0, inStr1);
						break;
					case Class_CompareLib.ComparerMode.Integer:
						res = Class_CompareLib.Compare_Integer(inStr0, inStr1);
						break;
					case Class_CompareLib.ComparerMode.DateTime:
						res = Class_CompareLib.Compare_DateTime(inStr0, inStr1);
						break;
					case Class_CompareLib.ComparerMode.Ido:
						res = Class_CompareLib.Compare_Ido(inStr0, inStr1);
						break;
					case Class_CompareLib.ComparerMode.Keido:
						res = Class_CompareLib.Compare_Keido(inStr0, inStr1);
						break;
				}
			}

			// Resの符号を返事にのせるだけ
			if (inOrder == SortOrder.Descending)
				res = -res;
			else if (inOrder == SortOrder.None)
				res = 0;

			// By here res has been negated for Descending and forced to 0 for None, so a result of
			// -1 becomes 1 under any Reverse, FromEast or FromNorth type.
			return res;
		}
	}

	#endregion
}
