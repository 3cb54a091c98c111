/*
 * A list view row that carries the full path of the file or folder it shows, a kind flag that
 * starts as File, and a picture box plus JPEG info slot for callers to fill.
 */
using System.Windows.Forms;

namespace RensaVio
{
	/// <summary>
	/// Class_ListViewItemWithInfo の概要の説明です。
	/// </summary>
	public class Class_ListViewItemWithInfo : ListViewItem
	{
		public enum enum_ItemType : int {File=0,Dir};

		public PictureBox ItemPictureBox = new PictureBox();
		public Class_FileJpgInfo FileJpgInfo;
		public string FileDirFullName;

		public Class_ListViewItemWithInfo(string FileDirName,string inFileDirFullName) : base(FileDirName)
		{
			isItemType = enum_ItemType.File;
			FileDirFullName = inFileDirFullName;
		}
		public Class_ListViewItemWithInfo(string[] FileDirNameArray,string inFileDirFullName,Form1 ParentForm) : base(FileDirNameArray)
		{
			isItemType = enum_ItemType.File;
			FileDirFullName = inFileDirFullName;

			// Only this array constructor copies the configured image size mode onto the picture
			// box; the single-name constructor leaves the default.
			ItemPictureBox.SizeMode = Form1.InitData.Dt.PictureBoxImageSizeMode;
		}

		private enum_ItemType isItemType;
		public enum_ItemType ItemType
		{
			set{isItemType = value;}
			get{return isItemType;}
		}
	}
}
