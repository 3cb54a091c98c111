/*
 * Shows a dialog for reviewing and rewriting the capture date and time stored in the Exif data of
 * the JPEG files selected in the caller's list view. When the form is first shown, it builds one
 * grid row per selected JPEG, and a hidden column keeps each row's position in that list view's
 * SelectedItems, so later handlers look the item up again by that position. The radio buttons and
 * up-down controls only update two fields, the mode and the span, which the auto-set button reads
 * to fill the "new date" column. The execute button rewrites each checked file through a backup
 * copy, then locks the dialog so that only Finish remains. Finish refreshes the caller's tree and
 * closes the dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace RensaVio
{
	public class Form_ChangeTakeDateTime : Form
	{
		#region メンバー変数

		/// <summary>
		/// Current auto-set mode. The radio button handlers write it and
		/// Click_AutoTakeDateSet_button reads it.
		/// </summary>
		private Form_ChangeTakeDateTime.enumAutoTakeDateSetMode AutoTakeDateSetModeDt;

		/// <summary>
		/// Span and direction used by the "same time span" mode. Its members are passed by ref to
		/// the up-down helpers, which write straight into this field, so it must stay a field and
		/// not a copy.
		/// </summary>
		private Form_ChangeTakeDateTime.Spantime SpantimeDt = new Form_ChangeTakeDateTime.Spantime(0);

		/// <summary>
		/// Cast to Form1 when Finish is clicked, so a caller of any other form type gets an
		/// InvalidCastException at that point.
		/// </summary>
		private Form CallerForm;

		private Dictionary<string, string> AutoRenameSeparatorMenu = new Dictionary<string, string>();

		/// <summary>
		/// The constructor replaces this with the caller's list view. Grid rows refer into that
		/// list view's SelectedItems by position.
		/// </summary>
		private ListView listView_Folders = new ListView();

		private class_ListViewItemComparer listViewItemComparer = new class_ListViewItemComparer();

		public string AutoRenameSeparator_sp = "sp";

		public string AutoRenameSeparator_non = "non";

		/// <summary>
		/// These column indexes must follow the order of Columns.AddRange in InitializeComponent,
		/// because the row array built in Shown is filled by them.
		/// </summary>
		private int ExcuteCheckColumn_dataGridView = 0;

		private int ImageColumn_dataGridView = 1;

		private int FileNameColumn_dataGridView = 2;

		private int OrignalTakeDateColumn_dataGridView = 3;

		private int ArrowColumn_dataGridView = 4;

		private int DistTakeDateColumn_dataGridView = 5;

		private int FolderColumn_dataGridView = 6;

		/// <summary>
		/// The hidden column holds the SelectedItems position as a string. It is read back with
		/// int.Parse.
		/// </summary>
		private int SelectedItems_Index_dataGridView = 7;

		private Button button_Finish;

		private Button button_Cancel;

		private DataGridView ChangeTakeDate_dataGridView;

		private ToolTip toolTip1;

		private Button AutoTakeDateSet_button;

		private Button ChangeTakeDate_Excute_button;

		private ContextMenuStrip AllCheck_OnOff_contextMenuStrip;

		private ToolStripMenuItem All_OnToolStripMenuItem;

		private ToolStripMenuItem All_OffToolStripMenuItem;

		private ContextMenuStrip EditStart_contextMenuStrip;

		private ToolStripMenuItem EditBegin_toolStripMenuItem;

		private GroupBox groupBox1;

		private Label label2;

		private RadioButton radioButton_SameTimeSpan;

		private DateTimePicker dateTimePicker_TakeDate;

		private DomainUpDown domainUpDown_DaySpan;

		private DomainUpDown domainUpDown_MinSpan;

		private DomainUpDown domainUpDown_HourSpan;

		private RadioButton radioButton_AllSameTime;

		private GroupBox groupBox_TimeSpan;

		private RadioButton radioButton_DecrementTimeSpan;

		private RadioButton radioButton_IncrementTimeSpan;

		private Label label4;

		private DomainUpDown domainUpDown_SecSpan;

		private Label label3;

		private Label label1;

		private RadioButton radioButton_DeleteTime;

		private Label label5;

		private CheckBox ChangeFileCreateDate_checkBox;

		private CheckBox ChangeFileWriteDate_checkBox;

		private RadioButton radioButton_FromWriteDate;

		private RadioButton radioButton_FromCreateDate;


		private DataGridViewCheckBoxColumn Column_ExcuteCheck;

		private DataGridViewImageColumn Column_ImageIcon;

		private DataGridViewTextBoxColumn Column_FileName;

		private DataGridViewTextBoxColumn Column_OriginName;

		private DataGridViewTextBoxColumn Column_ArrowStr;

		private DataGridViewTextBoxColumn Column_DistinName;

		private DataGridViewTextBoxColumn Column_FolderPath;

		private DataGridViewTextBoxColumn SelectedItems_Index_Column;

		#endregion

		/// <summary>
		/// Stores the caller's list view and form for use by the Shown, auto-set, execute and
		/// Finish handlers.
		/// </summary>
		public Form_ChangeTakeDateTime (ListView inListView_Folders, Form inCallerForm)
		{
			InitializeComponent();
			CallerForm = inCallerForm;
			listView_Folders = inListView_Folders;
		}

		/// <summary>
		/// Setting Checked on the radio buttons fires their CheckedChanged handlers, which set the
		/// direction and mode as well.
		/// </summary>
		private void Load_Form_ChangeTakeDateTime(object sender, EventArgs e)
		{
			this.radioButton_IncrementTimeSpan.Checked = true;
			this.SpantimeDt.plus = true;
			this.radioButton_SameTimeSpan.Checked = true;
			this.AutoTakeDateSetModeDt = Form_ChangeTakeDateTime.enumAutoTakeDateSetMode.SameTimeSpan;
			string str = "";
			// Items are added largest first, so the value of item i is Count - 1 - i. Here index
			// 999 holds "0 日間", so each control starts at zero, matching SpantimeDt.
			for (int i = 999; i >= 0; i--) 
			{
				str = i.ToString() + " 日間";
				this.domainUpDown_DaySpan.Items.Add(str);
			}
			domainUpDown_DaySpan.SelectedIndex = 999;
			for (int i = 23; i >= 0; i--) 
			{
				str = i.ToString() + " 時間";
				domainUpDown_HourSpan.Items.Add(str);
			}
			domainUpDown_HourSpan.SelectedIndex = 23;
			for (int i = 59; i >= 0; i--) 
			{
				str = i.ToString() + " 分間";
				this.domainUpDown_MinSpan.Items.Add(str);
			}
			domainUpDown_MinSpan.SelectedIndex = 59;
			for (int i = 59; i >= 0; i--) 
			{
				str = i.ToString() + " 秒間";
				this.domainUpDown_SecSpan.Items.Add(str);
			}
			domainUpDown_SecSpan.SelectedIndex = 59;
		}

		/// <summary>
		/// Only items whose type is "jpg" get a row. Other items are listed in a message. A JPEG
		/// with no capture date keeps an empty original column, and its new-date column is
		/// prefilled with the file's last write time.
		/// </summary>
		private void Shown_Form_ChangeTakeDateTime(object sender, EventArgs e)
		{
			string UnSupportFiles = "";
			string NoTakeDateFiles = "";
			for (int i = 0; i < listView_Folders.SelectedItems.Count; i++) 
			{
				Class_ListViewItemWithInfo ListView_SelectedItems_ListViewItemWithInfo = (Class_ListViewItemWithInfo) this.listView_Folders.SelectedItems[i];
				if (ListView_SelectedItems_ListViewItemWithInfo.FileJpgInfo.JpgInfo.FlType != "jpg") 
				{
					UnSupportFiles = UnSupportFiles + "　 " + ListView_SelectedItems_ListViewItemWithInfo.FileJpgInfo.FileInfo.Name + "\n";
				}
				else
				{
					string TakeDate = ListView_SelectedItems_ListViewItemWithInfo.FileJpgInfo.JpgInfo.TakeDateStr;
					string DistDate = TakeDate;
					if (DistDate == "") 
					{
						DistDate = ListView_SelectedItems_ListViewItemWithInfo.FileJpgInfo.FileInfo.LastWriteTime.ToString();
						NoTakeDateFiles = NoTakeDateFiles + " 　" + ListView_SelectedItems_ListViewItemWithInfo.FileJpgInfo.FileInfo.Name + "\n";
					}
					// Strips the selection marker from the image key to find the plain icon in the
					// small image list.
					string imageKey = ListView_SelectedItems_ListViewItemWithInfo.ImageKey.Replace("_selected_", "");
					object[] RowValues = new object[8];
					RowValues[this.ExcuteCheckColumn_dataGridView] = true;
					RowValues[this.ImageColumn_dataGridView] = this.listView_Folders.SmallImageList.Images[this.listView_Folders.SmallImageList.Images.IndexOfKey(imageKey)];
					RowValues[this.FileNameColumn_dataGridView] = ListView_SelectedItems_ListViewItemWithInfo.FileJpgInfo.FileInfo.Name;
					RowValues[this.OrignalTakeDateColumn_dataGridView] = TakeDate;
					RowValues[this.ArrowColumn_dataGridView] = "→";
					RowValues[this.DistTakeDateColumn_dataGridView] = DistDate;
					RowValues[this.FolderColumn_dataGridView] = ListView_SelectedItems_ListViewItemWithInfo.FileJpgInfo.FileInfo.DirectoryName;
					// i counts every selected item, including skipped ones. For example, with
					// [a.png, b.jpg] selected, b.jpg's row stores "1", which still points at
					// b.jpg.
					RowValues[this.SelectedItems_Index_dataGridView] = i.ToString();
					this.ChangeTakeDate_dataGridView.Rows.Add(RowValues);
				}
			}
			this.ChangeTakeDate_dataGridView.AutoResizeColumn(this.OrignalTakeDateColumn_dataGridView);
			string UnSupportFiles_Msg = "";
			if (UnSupportFiles != "") 
			{
				UnSupportFiles_Msg = "次のファイルとフォルダは、撮影日時を設定できませんので除外しました。\n" + UnSupportFiles;
			}
			string NoTake_Msg = "";
			if (NoTakeDateFiles != "") 
			{
				NoTake_Msg = "次のファイルは、撮影日時がありませんでしたので、ファイル更新時刻で代用しました。\n" + NoTakeDateFiles;
			}
			// Both notices are joined, so at most one message box appears.
			string ExportMsg = UnSupportFiles_Msg + NoTake_Msg;
			if (ExportMsg != "") 
			{
				MessageBox.Show(ExportMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Finish starts disabled in the designer and is enabled only after an execute run. The
		/// dialog is hidden before the caller refreshes and is then closed.
		/// </summary>
		private void Click_button_Fisnish(object sender, EventArgs e)
		{
			Hide();
			((Form1)CallerForm).RefreshTreeNodeBySelected();
			Close();
		}

		private void Click_button_Cancel(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Checks only the new-date column while it is being edited. An empty string is accepted
		/// and means that the Exif data is removed. Any other text must parse with
		/// DateTime.TryParse in the current culture.
		/// </summary>
		private void CellValidating_ChangeTakeDate_dataGridView(object sender, DataGridViewCellValidatingEventArgs e)
		{
			DataGridView dgv = (DataGridView)sender;

			//行追加マスの場合、行追加編集では処理しない
			if (e.RowIndex == dgv.NewRowIndex)
			{
				return;
			}

			//編集済みのセルでなければ、処理しない (a cell not in edit mode; Mono never reports it dirty here)
			if (!dgv.IsCurrentCellInEditMode)
			{
				return;
			}

			//検査するセルが変更後の撮影日時列ならば
			if (e.ColumnIndex == this.DistTakeDateColumn_dataGridView)
			{
				bool valid = true;
				string str = e.FormattedValue.ToString();
				//ここから入力値検査を行う
				DateTime newDate = Form1.InitData.Dt.initDateTime;
				if (str != "") 
				{
					if (! DateTime.TryParse(str, out newDate)) 
					{
						valid = false;
						string errStr = "日時の入力形式が正しくありません。西暦/月/日 時:分:秒 で設定してください。";
						dgv.Rows[e.RowIndex].ErrorText = errStr;
						MessageBox.Show(errStr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
				//異常な値の場合
				if (!valid)
				{
					//編集をキャンセルする
					dgv.CancelEdit();
					//この値を保つ
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Runs once a cell has passed validation, so any error text left from a rejected attempt
		/// is removed.
		/// </summary>
		private void CellValidated_ChangeTakeDate_dataGridView(object sender, DataGridViewCellEventArgs e)
		{
			//エラー文字列を消去する
			DataGridView dgv = (DataGridView)sender;
			dgv.Rows[e.RowIndex].ErrorText = null;
		}

		/// <summary>
		/// Processes checked rows one file at a time. New Exif bytes are built first from the
		/// current file. The file is then moved to a backup path, and ReplaceExif writes a new file
		/// at the original path from the backup. The original creation time is put back, and the
		/// optional file-time overrides are applied. Errors in one file are reported and do not
		/// stop the loop.
		/// </summary>
		private void Click_ChangeTakeDate_Excute_button(object sender, EventArgs e)
		{
			Cursor DefaultCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			this.Enabled = false;
			ArrayList FailedList = new ArrayList();//最終処理結果の通知用リスト
			foreach (DataGridViewRow dgvr in ChangeTakeDate_dataGridView.Rows)
			{
				// Shown puts true in every row's check cell, so the cast always has a value to
				// read.
				if ((bool)dgvr.Cells[ExcuteCheckColumn_dataGridView].Value) 
				{
					string newTakeDateStr = (string)dgvr.Cells[DistTakeDateColumn_dataGridView].Value;
					if (newTakeDateStr == null) 
					{
						newTakeDateStr = "";
					}
					// Looks up the list view item again from the stored position instead of
					// relying on the row's position in the grid.
					int ListView_SelectedItems_Index = int.Parse((string)dgvr.Cells[SelectedItems_Index_dataGridView].Value);
					Class_ListViewItemWithInfo ListView_SelectedItems_ListViewItemWithInfo = (Class_ListViewItemWithInfo) this.listView_Folders.SelectedItems[ListView_SelectedItems_Index];
					string FilePathStr = ListView_SelectedItems_ListViewItemWithInfo.FileJpgInfo.FileInfo.FullName;
					try 
					{
						// Stays null when the date is being deleted. That branch passes its own
						// empty array instead.
						byte[] ModifyData = null;
						if (newTakeDateStr != "") 
						{
							//ファイル更新時刻は別途調整する
							if (! Class_BitmapFileCont.GetDataTakeDateTimeModifiedExif(ref ModifyData, FilePathStr, DateTime.Parse(newTakeDateStr)))
							{
								Form1.LogOut.LogStringOut("Form_EditTakeData", "変更後のExifデータを取得調整できない" + FilePathStr);
								MessageBox.Show("データ変更後の撮影データ(Exif)を取得できませんでした", "撮影データ設定変更", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								// Skips the file before anything is moved, so the file on disk is
								// left untouched.
								continue;
							}
						}
						//EXIF書換に際し、ファイルパスは変わらないので、一旦バックアップファイルに移動して対応
						string BuckupFilePath = Class_BitmapFileCont.BackUpFilePath(FilePathStr);
						// Read before the move, because the rewritten file gets a new creation
						// time.
						DateTime OrignalFileCreateDate = System.IO.File.GetCreationTime(FilePathStr);
						bool OLchangeResult = false;
						string ErrMsg = "";
						try
						{
							System.IO.File.Move(FilePathStr, BuckupFilePath);
							//EXIF削除は、元Exifサイズを0として置き換えて実行
							if (newTakeDateStr == "")
							{
								byte[] EmptyModifyData = new byte[0];
								OLchangeResult = Class_BitmapFileCont.ReplaceExif(BuckupFilePath, FilePathStr, EmptyModifyData);
								System.IO.File.SetCreationTime(FilePathStr, OrignalFileCreateDate);//戻し作業
							}
							else
							{
								OLchangeResult = Class_BitmapFileCont.ReplaceExif(BuckupFilePath, FilePathStr, ModifyData);
								System.IO.File.SetCreationTime(FilePathStr, OrignalFileCreateDate);//EXIF差替え時にファイル作成日時が変わったので、戻し作業
								// The file-time overrides apply only when a new date is given.
								// Deleting the date leaves only the restored creation time.
								if (ChangeFileCreateDate_checkBox.Checked) 
								{
									System.IO.File.SetCreationTime(FilePathStr, DateTime.Parse(newTakeDateStr));
								}
								if (ChangeFileWriteDate_checkBox.Checked) 
								{
									System.IO.File.SetLastWriteTime(FilePathStr, DateTime.Parse(newTakeDateStr));
								}
							}
						}
						catch (Exception ex)
						{
							OLchangeResult = false;
							ErrMsg = " ExceptMsg:" + ex.ToString();
						}
						// Covers both a false result from ReplaceExif and an exception caught just
						// above. The backup is moved back to the original name and the creation
						// time is restored.
						if (! OLchangeResult) 
						{
							Form1.LogOut.LogStringOut("Form_EditTakeData", "Exif データを変更した後の置き換えに失敗した" + ErrMsg);
							MessageBox.Show("撮影データ(Exif)の変更に失敗しました" + ErrMsg, "撮影データ設定変更", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							System.IO.File.Move(BuckupFilePath, FilePathStr);//ファイル名をもとへ戻す
							System.IO.File.SetCreationTime(FilePathStr, OrignalFileCreateDate);
						}
					}
					catch (Exception ex)
					{
						// Each failure is stored as a two-element array of path and requested
						// date, which the summary loop below reads.
						string[] FailedMsg = new string[]{FilePathStr, newTakeDateStr};
						FailedList.Add(FailedMsg);
						Form1.LogOut.LogStringOut("Form_ChangeTakeData", "撮影日時変更に失敗:" + FailedMsg.ToString() + " ExceptMsg:" + ex.ToString());
					}
				}
			}
			string NotifyStr = "";
			if (FailedList.Count > 0) 
			{
				NotifyStr = "撮影日時変更が終了しましたが、変更に失敗したファイルがあります。";
				foreach (string[] FailedItems in FailedList)
				{
					NotifyStr = NotifyStr + "\n" + FailedItems[0] + " の " + FailedItems[1] + " への変更";
				}
				MessageBox.Show(NotifyStr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			else
			{
				NotifyStr = "撮影日時変更が終了しました。";
				MessageBox.Show(NotifyStr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			// The dialog becomes one-shot: execute and Cancel are disabled, and Finish is the only
			// way out.
			this.Enabled = true;
			Cursor.Current = DefaultCursor;
			button_Cancel.Enabled = false;
			ChangeTakeDate_Excute_button.Enabled = false;
			button_Finish.Enabled = true;
		}

		/// <summary>
		/// The menu is attached to several grid columns. Whichever column was clicked, it moves the
		/// current cell to the new-date cell of the same row and opens it for editing. Passing
		/// false to BeginEdit leaves the text unselected.
		/// </summary>
		private void Click_EditBegin_toolStripMenuItem(object sender, EventArgs e)
		{
			if (EditStart_contextMenuStrip.SourceControl.Name == ChangeTakeDate_dataGridView.Name) 
			{
				int DistinationColumns_Index = this.DistTakeDateColumn_dataGridView;
				int SelectedRow = this.ChangeTakeDate_dataGridView.CurrentCell.RowIndex;
				this.ChangeTakeDate_dataGridView.CurrentCell = this.ChangeTakeDate_dataGridView.Rows[SelectedRow].Cells[DistinationColumns_Index];
				this.ChangeTakeDate_dataGridView.BeginEdit(false);
			}
		}

		/// <summary>
		/// Only the span controls belong to this mode, so they are enabled only while it is
		/// selected.
		/// </summary>
		private void CheckChanged_radioButton_SameTimeSpan(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked) 
			{
				this.groupBox_TimeSpan.Enabled = true;
				this.AutoTakeDateSetModeDt = Form_ChangeTakeDateTime.enumAutoTakeDateSetMode.SameTimeSpan;
			}
			else
			{
				this.groupBox_TimeSpan.Enabled = false;
			}
		}

		/// <summary>
		/// The date picker starts disabled in the designer and is enabled only while this mode is
		/// selected.
		/// </summary>
		private void CheckChanged_radioButton_AllSameTime(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked) 
			{
				this.dateTimePicker_TakeDate.Enabled = true;
				this.AutoTakeDateSetModeDt = Form_ChangeTakeDateTime.enumAutoTakeDateSetMode.AllSameTime;
			}
			else
			{
				this.dateTimePicker_TakeDate.Enabled = false;
			}
		}

		/// <summary>
		/// This mode and the next two have no controls of their own, so they only record the mode.
		/// </summary>
		private void CheckChanged_radioButton_FromCreateDate(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked) 
			{
				this.AutoTakeDateSetModeDt = Form_ChangeTakeDateTime.enumAutoTakeDateSetMode.FielCreateTime;
			}
		}

		private void CheckChanged_radioButton_FromWriteDate(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked) 
			{
				this.AutoTakeDateSetModeDt = Form_ChangeTakeDateTime.enumAutoTakeDateSetMode.FileWriteTime;
			}
		}

		private void CheckedChanged_radioButton_DeleteTime(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked) 
			{
				this.AutoTakeDateSetModeDt = Form_ChangeTakeDateTime.enumAutoTakeDateSetMode.DeleteTime;
			}
		}

		private void Leave_domainUpDown_DaySpan(object sender, EventArgs e)
		{
			Leave_domainUpDown_TimeSpan ((DomainUpDown)sender, ref SpantimeDt.days);
		}

		/// <summary>
		/// Reads the first run of digits and minus signs from the typed text. For example, hours "5
		/// 時間" gives 5, and because Count is 24 the control selects index 18 and the span becomes
		/// 5. Text that does not parse, or a value outside 0 to Count - 1 such as "30" for hours or
		/// "-3", puts the control back on the value already stored.
		/// </summary>
		private void Leave_domainUpDown_TimeSpan(DomainUpDown senderDomainUpDown, ref int targetSpantime)
		{
			bool TakeNumberSuccess = false;
			string ST = senderDomainUpDown.Text;
			int Number = -999;
			MatchCollection MCol = new Regex(@"[\d-]+").Matches(ST);
			if (MCol.Count > 0) 
			{
				string ST_Match = MCol[0].Value;
				if (int.TryParse (ST_Match, System.Globalization.NumberStyles.AllowLeadingSign, null, out Number)) 
				{
					if (Number >= 0 && Number < senderDomainUpDown.Items.Count) 
					{
						TakeNumberSuccess = true;
					}
				}
			}
			if (TakeNumberSuccess)
			{
				// Setting SelectedIndex also fires SelectedItemChanged, which stores the same
				// value, and the text is then rewritten in its standard form.
				senderDomainUpDown.SelectedIndex = senderDomainUpDown.Items.Count - Number - 1;
				senderDomainUpDown.Text = senderDomainUpDown.Items[senderDomainUpDown.SelectedIndex].ToString();
				targetSpantime = senderDomainUpDown.Items.Count - senderDomainUpDown.SelectedIndex - 1;
			}
			else
			{
				senderDomainUpDown.SelectedIndex = senderDomainUpDown.Items.Count - targetSpantime - 1;
				senderDomainUpDown.Text = senderDomainUpDown.Items[senderDomainUpDown.SelectedIndex].ToString();
			}
		}

		private void SelectedItemChanged_domainUpDown_DaySpan(object sender, EventArgs e)
		{
			SelectedItemChanged_domainUpDown_timeSpan ((DomainUpDown)sender, ref SpantimeDt.days);
		}
		
		/// <summary>
		/// Turns the selected index back into its number, using value = Count - index - 1. An index
		/// of -1, meaning no item is selected, leaves the stored value as it was.
		/// </summary>
		private void SelectedItemChanged_domainUpDown_timeSpan(DomainUpDown senderDomainUpDown, ref int targetSpantime)
		{
			int SelectedIndex = senderDomainUpDown.SelectedIndex;
			if (SelectedIndex >= 0) 
			{
				targetSpantime = (senderDomainUpDown.Items.Count - SelectedIndex) - 1;
			}
		}
		
		private void SlectedItemChanged_domainUpDown_HourSpan(object sender, EventArgs e)
		{
			SelectedItemChanged_domainUpDown_timeSpan((DomainUpDown)sender, ref SpantimeDt.hours);
		}

		private void Leave__domainUpDown_HourSpan(object sender, EventArgs e)
		{
			Leave_domainUpDown_TimeSpan((DomainUpDown)sender, ref SpantimeDt.hours);
		}

		private void SelectedItemChanged_domainUpDown_MinSpan(object sender, EventArgs e)
		{
			SelectedItemChanged_domainUpDown_timeSpan ((DomainUpDown)sender, ref SpantimeDt.minutes);
		}
		
		private void Leave_domainUpDown_MinSpan(object sender, EventArgs e)
		{
			Leave_domainUpDown_TimeSpan ((DomainUpDown)sender, ref SpantimeDt.minutes);
		}
		
		private void SelectedItemChanged_domainUpDown_SecSpan(object sender, EventArgs e)
		{
			SelectedItemChanged_domainUpDown_timeSpan((DomainUpDown)sender, ref SpantimeDt.Seconds);
		}
		
		private void Leave__domainUpDown_SecSpan(object sender, EventArgs e)
		{
			Leave_domainUpDown_TimeSpan((DomainUpDown)sender, ref SpantimeDt.Seconds);
		}
		
		/// <summary>
		/// Switching between the two direction buttons fires both handlers, and both leave plus
		/// consistent with the checked button.
		/// </summary>
		private void CheckChanged_radioButton_IncrementTimeSpan(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked) 
			{
				this.SpantimeDt.plus = true;
			}
			else
			{
				this.SpantimeDt.plus = false;
			}
		}
		
		private void CheckChanged_radioButton_DecrementTimeSpan(object sender, EventArgs e)
		{
			if (((RadioButton)sender).Checked) 
			{
				this.SpantimeDt.plus = false;
			}
			else
			{
				this.SpantimeDt.plus = true;
			}
		}

		/// <summary>
		/// Fills the new-date column of every row, checked or not. The span in seconds for 1 day, 2
		/// hours, 3 minutes and 4 seconds is ((1*24+2)*60+3)*60+4 = 93784. The largest span, 999
		/// days plus 23:59:59, is 86399999, which fits in an int.
		/// </summary>
		private void Click_AutoTakeDateSet_button(object sender, EventArgs e)
		{
			int Timespan_Sec = ((((this.SpantimeDt.days * 24) + this.SpantimeDt.hours) * 60) + this.SpantimeDt.minutes) * 60 + this.SpantimeDt.Seconds;
			if (this.SpantimeDt.plus != true) 
			{
				Timespan_Sec *= -1;
			}
			foreach (DataGridViewRow dgvr in ChangeTakeDate_dataGridView.Rows)
			{
				string TakeDateStr = ""; 
				int ListView_SelectedItems_Index = int.Parse((string)dgvr.Cells[SelectedItems_Index_dataGridView].Value);
				Class_ListViewItemWithInfo ListView_SelectedItems_ListViewItemWithInfo = (Class_ListViewItemWithInfo) this.listView_Folders.SelectedItems[ListView_SelectedItems_Index];
				DateTime OrginTakeDate = ListView_SelectedItems_ListViewItemWithInfo.FileJpgInfo.JpgInfo.TakeDate;
				// Equality with this initial value marks a file that has no capture date. Such a
				// file falls back to its last write time, as in Shown.
				if (OrginTakeDate == Form1.InitData.Dt.initDateTime) 
				{
					OrginTakeDate = ListView_SelectedItems_ListViewItemWithInfo.FileJpgInfo.FileInfo.LastWriteTime;
				}
				switch (this.AutoTakeDateSetModeDt) {
					case Form_ChangeTakeDateTime.enumAutoTakeDateSetMode.SameTimeSpan:
						TakeDateStr = OrginTakeDate.AddSeconds(Timespan_Sec).ToString();
						break;
					case Form_ChangeTakeDateTime.enumAutoTakeDateSetMode.AllSameTime:
						TakeDateStr = this.dateTimePicker_TakeDate.Value.ToString();
						break;
					case Form_ChangeTakeDateTime.enumAutoTakeDateSetMode.FielCreateTime:
						TakeDateStr = ListView_SelectedItems_ListViewItemWithInfo.FileJpgInfo.FileInfo.CreationTime.ToString();
						break;
					case Form_ChangeTakeDateTime.enumAutoTakeDateSetMode.FileWriteTime:
						TakeDateStr = ListView_SelectedItems_ListViewItemWithInfo.FileJpgInfo.FileInfo.LastWriteTime.ToString();
						break;
					// An empty value makes the execute step remove the Exif data instead of
					// replacing the date.
					case Form_ChangeTakeDateTime.enumAutoTakeDateSetMode.DeleteTime:
						TakeDateStr = "";
						break;
					default:
						TakeDateStr = "";
						MessageBox.Show("不明な撮影日時の自動設定タイプです", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						break;
				}
				dgvr.Cells[DistTakeDateColumn_dataGridView].Value = TakeDateStr;
			}
		}

		/// <summary>
		/// Selects the image cell next to the check cell and deselects the check cell before
		/// writing each value. With MultiSelect off, only one cell stays selected.
		/// Click_All_OnToolStripMenuItem does the same thing but writes true.
		/// </summary>
		private void Click_All_OffToolStripMenuItem(object sender, EventArgs e)
		{
			int Column_ExcuteCheck_Index = this.ExcuteCheckColumn_dataGridView;
			for (int I = 0; I < this.ChangeTakeDate_dataGridView.Rows.Count; I++) 
			{
				this.ChangeTakeDate_dataGridView.Rows[I].Cells[Column_ExcuteCheck_Index + 1].Selected = true;
				this.ChangeTakeDate_dataGridView.Rows[I].Cells[Column_ExcuteCheck_Index].Selected = false;
				this.ChangeTakeDate_dataGridView.Rows[I].Cells[Column_ExcuteCheck_Index].Value = false;
			}
		}

		private void Click_All_OnToolStripMenuItem(object sender, EventArgs e)
		{
			int Column_ExcuteCheck_Index = this.ExcuteCheckColumn_dataGridView;
			for (int I = 0; I < this.ChangeTakeDate_dataGridView.Rows.Count; I++) 
			{
				this.ChangeTakeDate_dataGridView.Rows[I].Cells[Column_ExcuteCheck_Index + 1].Selected = true;
				this.ChangeTakeDate_dataGridView.Rows[I].Cells[Column_ExcuteCheck_Index].Selected = false;
				this.ChangeTakeDate_dataGridView.Rows[I].Cells[Column_ExcuteCheck_Index].Value = true;
			}
		}

		#region Windows フォーム デザイナで生成されたコード

		private IContainer components = null;

		/// <summary>
		/// Releases the designer components, such as the tooltip and the context menus, when the
		/// form is disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the controls and wires the event handlers. The column order given to
		/// Columns.AddRange is the order that the index fields at the top of the class rely on.
		/// </summary>
		private void InitializeComponent()
		{

			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form_ChangeTakeDateTime));
			this.button_Finish = new Button();
			this.button_Cancel = new Button();
			this.ChangeTakeDate_dataGridView = new DataGridView();
			this.Column_ExcuteCheck = new DataGridViewCheckBoxColumn();
			this.AllCheck_OnOff_contextMenuStrip = new ContextMenuStrip(this.components);
			this.All_OnToolStripMenuItem = new ToolStripMenuItem();
			this.All_OffToolStripMenuItem = new ToolStripMenuItem();
			this.Column_ImageIcon = new DataGridViewImageColumn();
			this.EditStart_contextMenuStrip = new ContextMenuStrip(this.components);
			this.EditBegin_toolStripMenuItem = new ToolStripMenuItem();
			this.Column_FileName = new DataGridViewTextBoxColumn();
			this.Column_OriginName = new DataGridViewTextBoxColumn();
			this.Column_ArrowStr = new DataGridViewTextBoxColumn();
			this.Column_DistinName = new DataGridViewTextBoxColumn();
			this.Column_FolderPath = new DataGridViewTextBoxColumn();
			this.SelectedItems_Index_Column = new DataGridViewTextBoxColumn();
			this.toolTip1 = new ToolTip(this.components);
			this.AutoTakeDateSet_button = new Button();
			this.ChangeTakeDate_Excute_button = new Button();
			this.label2 = new Label();
			this.groupBox1 = new GroupBox();
			this.radioButton_FromWriteDate = new RadioButton();
			this.radioButton_FromCreateDate = new RadioButton();
			this.radioButton_DeleteTime = new RadioButton();
			this.radioButton_AllSameTime = new RadioButton();
			this.groupBox_TimeSpan = new GroupBox();
			this.domainUpDown_HourSpan = new DomainUpDown();
			this.radioButton_DecrementTimeSpan = new RadioButton();
			this.domainUpDown_DaySpan = new DomainUpDown();
			this.radioButton_IncrementTimeSpan = new RadioButton();
			this.domainUpDown_MinSpan = new DomainUpDown();
			this.label4 = new Label();
			this.domainUpDown_SecSpan = new DomainUpDown();
			this.label3 = new Label();
			this.label1 = new Label();
			this.dateTimePicker_TakeDate = new DateTimePicker();
			this.radioButton_SameTimeSpan = new RadioButton();
			this.label5 = new Label();
			this.ChangeFileCreateDate_checkBox = new CheckBox();
			this.ChangeFileWriteDate_checkBox = new CheckBox();
			((ISupportInitialize)(this.ChangeTakeDate_dataGridView)).BeginInit();
			this.AllCheck_OnOff_contextMenuStrip.SuspendLayout();
			this.EditStart_contextMenuStrip.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox_TimeSpan.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_Finish
			// 
			this.button_Finish.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.button_Finish.DialogResult = DialogResult.OK;
			this.button_Finish.Enabled = false;
			this.button_Finish.Location = new Point(422, 477);
			this.button_Finish.Name = "button_Finish";
			this.button_Finish.Size = new Size(65, 25);
			this.button_Finish.TabIndex = 7;
			this.button_Finish.Text = "完了";
			this.button_Finish.UseVisualStyleBackColor = true;
			this.button_Finish.Click += new EventHandler(this.Click_button_Fisnish);
			// 
			// button_Cancel
			// 
			this.button_Cancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.button_Cancel.Location = new Point(493, 477);
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.Size = new Size(65, 25);
			this.button_Cancel.TabIndex = 8;
			this.button_Cancel.Text = "キャンセル";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new EventHandler(this.Click_button_Cancel);
			// 
			// ChangeTakeDate_dataGridView
			// 
			this.ChangeTakeDate_dataGridView.AllowUserToAddRows = false;
			this.ChangeTakeDate_dataGridView.AllowUserToDeleteRows = false;
			this.ChangeTakeDate_dataGridView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
						| AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.ChangeTakeDate_dataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.ChangeTakeDate_dataGridView.BackgroundColor = SystemColors.ControlLight;
			this.ChangeTakeDate_dataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
			this.ChangeTakeDate_dataGridView.ColumnHeadersHeight = 20;
			this.ChangeTakeDate_dataGridView.Columns.AddRange(new DataGridViewColumn[] {
			this.Column_ExcuteCheck,
			this.Column_ImageIcon,
			this.Column_FileName,
			this.Column_OriginName,
			this.Column_ArrowStr,
			this.Column_DistinName,
			this.Column_FolderPath,
			this.SelectedItems_Index_Column});
			this.ChangeTakeDate_dataGridView.Location = new Point(12, 35);
			this.ChangeTakeDate_dataGridView.MultiSelect = false;
			this.ChangeTakeDate_dataGridView.Name = "ChangeTakeDate_dataGridView";
			this.ChangeTakeDate_dataGridView.RowHeadersVisible = false;
			this.ChangeTakeDate_dataGridView.RowTemplate.Height = 21;
			this.ChangeTakeDate_dataGridView.Size = new Size(546, 113);
			this.ChangeTakeDate_dataGridView.TabIndex = 1;
			this.ChangeTakeDate_dataGridView.CellValidated += new DataGridViewCellEventHandler(this.CellValidated_ChangeTakeDate_dataGridView);
			this.ChangeTakeDate_dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.CellValidating_ChangeTakeDate_dataGridView);
			// 
			// Column_ExcuteCheck
			// 
			this.Column_ExcuteCheck.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.Column_ExcuteCheck.ContextMenuStrip = this.AllCheck_OnOff_contextMenuStrip;
			this.Column_ExcuteCheck.HeaderText = "実行";
			this.Column_ExcuteCheck.Name = "Column_ExcuteCheck";
			this.Column_ExcuteCheck.Resizable = DataGridViewTriState.False;
			this.Column_ExcuteCheck.Width = 38;
			// 
			// AllCheck_OnOff_contextMenuStrip
			// 
			this.AllCheck_OnOff_contextMenuStrip.Items.AddRange(new ToolStripItem[] {
			this.All_OnToolStripMenuItem,
			this.All_OffToolStripMenuItem});
			this.AllCheck_OnOff_contextMenuStrip.Name = "Rename_dataGridView_contextMenuStrip";
			this.AllCheck_OnOff_contextMenuStrip.Size = new System.Drawing.Size(162, 48);
			// 
			// All_OnToolStripMenuItem
			// 
			this.All_OnToolStripMenuItem.Name = "All_OnToolStripMenuItem";
			this.All_OnToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
			this.All_OnToolStripMenuItem.Text = "チェックをすべてON";
			this.All_OnToolStripMenuItem.Click += new EventHandler(this.Click_All_OnToolStripMenuItem);
			// 
			// All_OffToolStripMenuItem
			// 
			this.All_OffToolStripMenuItem.Name = "All_OffToolStripMenuItem";
			this.All_OffToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
			this.All_OffToolStripMenuItem.Text = "チェックをすべてOFF";
			this.All_OffToolStripMenuItem.Click += new EventHandler(this.Click_All_OffToolStripMenuItem);
			// 
			// Column_ImageIcon
			// 
			this.Column_ImageIcon.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Column_ImageIcon.ContextMenuStrip = this.EditStart_contextMenuStrip;
			this.Column_ImageIcon.HeaderText = "";
			this.Column_ImageIcon.Name = "Column_ImageIcon";
			this.Column_ImageIcon.ReadOnly = true;
			this.Column_ImageIcon.Resizable = DataGridViewTriState.False;
			this.Column_ImageIcon.Width = 5;
			// 
			// EditStart_contextMenuStrip
			// 
			this.EditStart_contextMenuStrip.Items.AddRange(new ToolStripItem[] {
			this.EditBegin_toolStripMenuItem});
			this.EditStart_contextMenuStrip.Name = "Rename_dataGridView_contextMenuStrip";
			this.EditStart_contextMenuStrip.Size = new System.Drawing.Size(189, 26);
			// 
			// EditBegin_toolStripMenuItem
			// 
			this.EditBegin_toolStripMenuItem.Name = "EditBegin_toolStripMenuItem";
			this.EditBegin_toolStripMenuItem.Size = new System.Drawing.Size(188, 22);
			this.EditBegin_toolStripMenuItem.Text = "変更後の撮影日時編集";
			this.EditBegin_toolStripMenuItem.Click += new EventHandler(this.Click_EditBegin_toolStripMenuItem);
			// 
			// Column_FileName
			// 
			this.Column_FileName.HeaderText = "ファイルの名前";
			this.Column_FileName.Name = "Column_FileName";
			this.Column_FileName.ReadOnly = true;
			// 
			// Column_OriginName
			// 
			this.Column_OriginName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Column_OriginName.ContextMenuStrip = this.EditStart_contextMenuStrip;
			this.Column_OriginName.HeaderText = "元の撮影日時";
			this.Column_OriginName.Name = "Column_OriginName";
			this.Column_OriginName.ReadOnly = true;
			// 
			// Column_ArrowStr
			// 
			this.Column_ArrowStr.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Column_ArrowStr.ContextMenuStrip = this.EditStart_contextMenuStrip;
			this.Column_ArrowStr.HeaderText = "";
			this.Column_ArrowStr.Name = "Column_ArrowStr";
			this.Column_ArrowStr.ReadOnly = true;
			this.Column_ArrowStr.Resizable = DataGridViewTriState.False;
			this.Column_ArrowStr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column_ArrowStr.Width = 5;
			// 
			// Column_DistinName
			// 
			this.Column_DistinName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Column_DistinName.ContextMenuStrip = this.EditStart_contextMenuStrip;
			this.Column_DistinName.HeaderText = "変更後の撮影日時";
			this.Column_DistinName.Name = "Column_DistinName";
			this.Column_DistinName.Width = 124;
			// 
			// Column_FolderPath
			// 
			this.Column_FolderPath.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column_FolderPath.ContextMenuStrip = this.EditStart_contextMenuStrip;
			this.Column_FolderPath.HeaderText = "ファイルの場所";
			this.Column_FolderPath.Name = "Column_FolderPath";
			this.Column_FolderPath.ReadOnly = true;
			// 
			// SelectedItems_Index_Column
			// 
			this.SelectedItems_Index_Column.HeaderText = "SelectedItems_Index";
			this.SelectedItems_Index_Column.Name = "SelectedItems_Index_Column";
			this.SelectedItems_Index_Column.ReadOnly = true;
			this.SelectedItems_Index_Column.Resizable = DataGridViewTriState.False;
			this.SelectedItems_Index_Column.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.SelectedItems_Index_Column.Visible = false;
			// 
			// AutoTakeDateSet_button
			// 
			this.AutoTakeDateSet_button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.AutoTakeDateSet_button.Location = new Point(448, 210);
			this.AutoTakeDateSet_button.Name = "AutoTakeDateSet_button";
			this.AutoTakeDateSet_button.Size = new Size(65, 25);
			this.AutoTakeDateSet_button.TabIndex = 7;
			this.AutoTakeDateSet_button.Text = "設定実行";
			this.toolTip1.SetToolTip(this.AutoTakeDateSet_button, "変更後の撮影日時自動設定を実行します。");
			this.AutoTakeDateSet_button.UseVisualStyleBackColor = true;
			this.AutoTakeDateSet_button.Click += new EventHandler(this.Click_AutoTakeDateSet_button);
			// 
			// ChangeTakeDate_Excute_button
			// 
			this.ChangeTakeDate_Excute_button.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.ChangeTakeDate_Excute_button.Location = new Point(470, 173);
			this.ChangeTakeDate_Excute_button.Name = "ChangeTakeDate_Excute_button";
			this.ChangeTakeDate_Excute_button.Size = new Size(88, 25);
			this.ChangeTakeDate_Excute_button.TabIndex = 5;
			this.ChangeTakeDate_Excute_button.Text = "変更実行";
			this.toolTip1.SetToolTip(this.ChangeTakeDate_Excute_button, "実行チェックのついたファイルの撮影日時変更を実行します。");
			this.ChangeTakeDate_Excute_button.UseVisualStyleBackColor = true;
			this.ChangeTakeDate_Excute_button.Click += new EventHandler(this.Click_ChangeTakeDate_Excute_button);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 14);
			this.label2.Name = "label2";
			this.label2.Size = new Size(123, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "変更後の撮影日時設定";
			this.toolTip1.SetToolTip(this.label2, "変更後の名前は直接編集する(マウス右メニュー）か自動設定できます。");
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.radioButton_FromWriteDate);
			this.groupBox1.Controls.Add(this.radioButton_FromCreateDate);
			this.groupBox1.Controls.Add(this.radioButton_DeleteTime);
			this.groupBox1.Controls.Add(this.radioButton_AllSameTime);
			this.groupBox1.Controls.Add(this.groupBox_TimeSpan);
			this.groupBox1.Controls.Add(this.dateTimePicker_TakeDate);
			this.groupBox1.Controls.Add(this.radioButton_SameTimeSpan);
			this.groupBox1.Controls.Add(this.AutoTakeDateSet_button);
			this.groupBox1.FlatStyle = FlatStyle.Flat;
			this.groupBox1.Location = new Point(22, 218);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(536, 246);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "変更後の撮影日時自動設定";
			// 
			// radioButton_FromWriteDate
			// 
			this.radioButton_FromWriteDate.AutoSize = true;
			this.radioButton_FromWriteDate.Location = new Point(4, 180);
			this.radioButton_FromWriteDate.Name = "radioButton_FromWriteDate";
			this.radioButton_FromWriteDate.Size = new Size(155, 16);
			this.radioButton_FromWriteDate.TabIndex = 5;
			this.radioButton_FromWriteDate.TabStop = true;
			this.radioButton_FromWriteDate.Text = "ファイル更新日時に合わせる";
			this.radioButton_FromWriteDate.UseVisualStyleBackColor = true;
			this.radioButton_FromWriteDate.CheckedChanged += new EventHandler(this.CheckChanged_radioButton_FromWriteDate);
			// 
			// radioButton_FromCreateDate
			// 
			this.radioButton_FromCreateDate.AutoSize = true;
			this.radioButton_FromCreateDate.Location = new Point(4, 150);
			this.radioButton_FromCreateDate.Name = "radioButton_FromCreateDate";
			this.radioButton_FromCreateDate.Size = new Size(155, 16);
			this.radioButton_FromCreateDate.TabIndex = 4;
			this.radioButton_FromCreateDate.TabStop = true;
			this.radioButton_FromCreateDate.Text = "ファイル作成日時に合わせる";
			this.radioButton_FromCreateDate.UseVisualStyleBackColor = true;
			this.radioButton_FromCreateDate.CheckedChanged += new EventHandler(this.CheckChanged_radioButton_FromCreateDate);
			// 
			// radioButton_DeleteTime
			// 
			this.radioButton_DeleteTime.AutoSize = true;
			this.radioButton_DeleteTime.Location = new Point(4, 210);
			this.radioButton_DeleteTime.Name = "radioButton_DeleteTime";
			this.radioButton_DeleteTime.Size = new Size(247, 16);
			this.radioButton_DeleteTime.TabIndex = 6;
			this.radioButton_DeleteTime.TabStop = true;
			this.radioButton_DeleteTime.Text = "撮影日時を削除（他の撮影データも同時削除）";
			this.radioButton_DeleteTime.UseVisualStyleBackColor = true;
			this.radioButton_DeleteTime.CheckedChanged += new EventHandler(this.CheckedChanged_radioButton_DeleteTime);
			// 
			// radioButton_AllSameTime
			// 
			this.radioButton_AllSameTime.AutoSize = true;
			this.radioButton_AllSameTime.Location = new Point(4, 120);
			this.radioButton_AllSameTime.Name = "radioButton_AllSameTime";
			this.radioButton_AllSameTime.Size = new Size(116, 16);
			this.radioButton_AllSameTime.TabIndex = 2;
			this.radioButton_AllSameTime.TabStop = true;
			this.radioButton_AllSameTime.Text = "同じ日時にあわせる";
			this.radioButton_AllSameTime.UseVisualStyleBackColor = true;
			this.radioButton_AllSameTime.CheckedChanged += new EventHandler(this.CheckChanged_radioButton_AllSameTime);
			// 
			// groupBox_TimeSpan
			// 
			this.groupBox_TimeSpan.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
						| AnchorStyles.Right)));
			this.groupBox_TimeSpan.Controls.Add(this.domainUpDown_HourSpan);
			this.groupBox_TimeSpan.Controls.Add(this.radioButton_DecrementTimeSpan);
			this.groupBox_TimeSpan.Controls.Add(this.domainUpDown_DaySpan);
			this.groupBox_TimeSpan.Controls.Add(this.radioButton_IncrementTimeSpan);
			this.groupBox_TimeSpan.Controls.Add(this.domainUpDown_MinSpan);
			this.groupBox_TimeSpan.Controls.Add(this.label4);
			this.groupBox_TimeSpan.Controls.Add(this.domainUpDown_SecSpan);
			this.groupBox_TimeSpan.Controls.Add(this.label3);
			this.groupBox_TimeSpan.Controls.Add(this.label1);
			this.groupBox_TimeSpan.Location = new Point(126, 28);
			this.groupBox_TimeSpan.Name = "groupBox_TimeSpan";
			this.groupBox_TimeSpan.Size = new Size(359, 76);
			this.groupBox_TimeSpan.TabIndex = 1;
			this.groupBox_TimeSpan.TabStop = false;
			this.groupBox_TimeSpan.Text = "時間幅";
			// 
			// domainUpDown_HourSpan
			// 
			this.domainUpDown_HourSpan.Location = new Point(109, 18);
			this.domainUpDown_HourSpan.Name = "domainUpDown_HourSpan";
			this.domainUpDown_HourSpan.Size = new Size(63, 19);
			this.domainUpDown_HourSpan.TabIndex = 2;
			this.domainUpDown_HourSpan.Text = "00 時間";
			this.domainUpDown_HourSpan.TextAlign = HorizontalAlignment.Right;
			this.domainUpDown_HourSpan.SelectedItemChanged += new EventHandler(this.SlectedItemChanged_domainUpDown_HourSpan);
			this.domainUpDown_HourSpan.Leave += new EventHandler(this.Leave__domainUpDown_HourSpan);
			// 
			// radioButton_DecrementTimeSpan
			// 
			this.radioButton_DecrementTimeSpan.AutoSize = true;
			this.radioButton_DecrementTimeSpan.Location = new Point(152, 46);
			this.radioButton_DecrementTimeSpan.Name = "radioButton_DecrementTimeSpan";
			this.radioButton_DecrementTimeSpan.Size = new Size(108, 16);
			this.radioButton_DecrementTimeSpan.TabIndex = 8;
			this.radioButton_DecrementTimeSpan.TabStop = true;
			this.radioButton_DecrementTimeSpan.Text = "こ時間幅だけ戻す";
			this.radioButton_DecrementTimeSpan.UseVisualStyleBackColor = true;
			this.radioButton_DecrementTimeSpan.CheckedChanged += new EventHandler(this.CheckChanged_radioButton_DecrementTimeSpan);
			// 
			// domainUpDown_DaySpan
			// 
			this.domainUpDown_DaySpan.Location = new Point(16, 18);
			this.domainUpDown_DaySpan.Name = "domainUpDown_DaySpan";
			this.domainUpDown_DaySpan.Size = new Size(70, 19);
			this.domainUpDown_DaySpan.TabIndex = 0;
			this.domainUpDown_DaySpan.Text = "000 日間";
			this.domainUpDown_DaySpan.TextAlign = HorizontalAlignment.Right;
			this.domainUpDown_DaySpan.SelectedItemChanged += new EventHandler(this.SelectedItemChanged_domainUpDown_DaySpan);
			this.domainUpDown_DaySpan.Leave += new EventHandler(this.Leave_domainUpDown_DaySpan);
			// 
			// radioButton_IncrementTimeSpan
			// 
			this.radioButton_IncrementTimeSpan.AutoSize = true;
			this.radioButton_IncrementTimeSpan.Location = new Point(29, 46);
			this.radioButton_IncrementTimeSpan.Name = "radioButton_IncrementTimeSpan";
			this.radioButton_IncrementTimeSpan.Size = new Size(117, 16);
			this.radioButton_IncrementTimeSpan.TabIndex = 7;
			this.radioButton_IncrementTimeSpan.TabStop = true;
			this.radioButton_IncrementTimeSpan.Text = "こ時間幅だけ進める";
			this.radioButton_IncrementTimeSpan.UseVisualStyleBackColor = true;
			this.radioButton_IncrementTimeSpan.CheckedChanged += new EventHandler(this.CheckChanged_radioButton_IncrementTimeSpan);
			// 
			// domainUpDown_MinSpan
			// 
			this.domainUpDown_MinSpan.Location = new Point(196, 18);
			this.domainUpDown_MinSpan.Name = "domainUpDown_MinSpan";
			this.domainUpDown_MinSpan.Size = new Size(63, 19);
			this.domainUpDown_MinSpan.TabIndex = 4;
			this.domainUpDown_MinSpan.Text = "00 分間";
			this.domainUpDown_MinSpan.TextAlign = HorizontalAlignment.Right;
			this.domainUpDown_MinSpan.SelectedItemChanged += new EventHandler(this.SelectedItemChanged_domainUpDown_MinSpan);
			this.domainUpDown_MinSpan.Leave += new EventHandler(this.Leave_domainUpDown_MinSpan);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(262, 21);
			this.label4.Name = "label4";
			this.label4.Size = new Size(17, 12);
			this.label4.TabIndex = 5;
			this.label4.Text = "＋";
			// 
			// domainUpDown_SecSpan
			// 
			this.domainUpDown_SecSpan.Location = new Point(281, 18);
			this.domainUpDown_SecSpan.Name = "domainUpDown_SecSpan";
			this.domainUpDown_SecSpan.Size = new Size(63, 19);
			this.domainUpDown_SecSpan.TabIndex = 6;
			this.domainUpDown_SecSpan.Text = "00 秒間";
			this.domainUpDown_SecSpan.TextAlign = HorizontalAlignment.Right;
			this.domainUpDown_SecSpan.SelectedItemChanged += new EventHandler(this.SelectedItemChanged_domainUpDown_SecSpan);
			this.domainUpDown_SecSpan.Leave += new EventHandler(this.Leave__domainUpDown_SecSpan);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(176, 21);
			this.label3.Name = "label3";
			this.label3.Size = new Size(17, 12);
			this.label3.TabIndex = 3;
			this.label3.Text = "＋";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(89, 21);
			this.label1.Name = "label1";
			this.label1.Size = new Size(17, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "＋";
			// 
			// dateTimePicker_TakeDate
			// 
			this.dateTimePicker_TakeDate.CustomFormat = "yyyy年 MM月 dd日 HH時 mm分 ss秒";
			this.dateTimePicker_TakeDate.Enabled = false;
			this.dateTimePicker_TakeDate.Format = DateTimePickerFormat.Custom;
			this.dateTimePicker_TakeDate.Location = new Point(142, 120);
			this.dateTimePicker_TakeDate.Name = "dateTimePicker_TakeDate";
			this.dateTimePicker_TakeDate.Size = new Size(211, 19);
			this.dateTimePicker_TakeDate.TabIndex = 3;
			this.dateTimePicker_TakeDate.Value = new DateTime(2001, 1, 1, 0, 0, 0, 0);
			// 
			// radioButton_SameTimeSpan
			// 
			this.radioButton_SameTimeSpan.AutoSize = true;
			this.radioButton_SameTimeSpan.Location = new Point(4, 50);
			this.radioButton_SameTimeSpan.Name = "radioButton_SameTimeSpan";
			this.radioButton_SameTimeSpan.Size = new Size(114, 16);
			this.radioButton_SameTimeSpan.TabIndex = 0;
			this.radioButton_SameTimeSpan.TabStop = true;
			this.radioButton_SameTimeSpan.Text = "同じ時間幅の増減";
			this.radioButton_SameTimeSpan.UseVisualStyleBackColor = true;
			this.radioButton_SameTimeSpan.CheckedChanged += new EventHandler(this.CheckChanged_radioButton_SameTimeSpan);
			// 
			// label5
			// 
			this.label5.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.label5.AutoSize = true;
			this.label5.Location = new Point(206, 153);
			this.label5.Name = "label5";
			this.label5.Size = new Size(352, 12);
			this.label5.TabIndex = 2;
			this.label5.Text = "変更後の撮影日時が空欄の場合、他の撮影データも同時削除されます。";
			this.label5.TextAlign = ContentAlignment.TopRight;
			// 
			// ChangeFileCreateDate_checkBox
			// 
			this.ChangeFileCreateDate_checkBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.ChangeFileCreateDate_checkBox.AutoSize = true;
			this.ChangeFileCreateDate_checkBox.Location = new Point(12, 178);
			this.ChangeFileCreateDate_checkBox.Name = "ChangeFileCreateDate_checkBox";
			this.ChangeFileCreateDate_checkBox.Size = new Size(213, 16);
			this.ChangeFileCreateDate_checkBox.TabIndex = 3;
			this.ChangeFileCreateDate_checkBox.Text = "ファイル作成日時を撮影日時に合わせる";
			this.ChangeFileCreateDate_checkBox.UseVisualStyleBackColor = true;
			// 
			// ChangeFileWriteDate_checkBox
			// 
			this.ChangeFileWriteDate_checkBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.ChangeFileWriteDate_checkBox.AutoSize = true;
			this.ChangeFileWriteDate_checkBox.Location = new Point(239, 178);
			this.ChangeFileWriteDate_checkBox.Name = "ChangeFileWriteDate_checkBox";
			this.ChangeFileWriteDate_checkBox.Size = new Size(213, 16);
			this.ChangeFileWriteDate_checkBox.TabIndex = 4;
			this.ChangeFileWriteDate_checkBox.Text = "ファイル更新日時を撮影日時に合わせる";
			this.ChangeFileWriteDate_checkBox.UseVisualStyleBackColor = true;
			// 
			// Form_ChangeTakeDateTime
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(570, 512);
			this.ControlBox = false;
			this.Controls.Add(this.ChangeFileWriteDate_checkBox);
			this.Controls.Add(this.ChangeFileCreateDate_checkBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.ChangeTakeDate_dataGridView);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_Finish);
			this.Controls.Add(this.ChangeTakeDate_Excute_button);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_ChangeTakeDateTime";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "撮影日時の一括変更";
			this.Load += new EventHandler(this.Load_Form_ChangeTakeDateTime);
			this.Shown += new EventHandler(this.Shown_Form_ChangeTakeDateTime);
			((ISupportInitialize)(this.ChangeTakeDate_dataGridView)).EndInit();
			this.AllCheck_OnOff_contextMenuStrip.ResumeLayout(false);
			this.EditStart_contextMenuStrip.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox_TimeSpan.ResumeLayout(false);
			this.groupBox_TimeSpan.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// Holds the mutable span parts and the direction. The constructor sets all four parts to
		/// the given value and plus to true, so new Spantime(0) means "advance by zero".
		/// </summary>
		private struct Spantime
		{
			public bool plus;
			public int days;
			public int hours;
			public int minutes;
			public int Seconds;
			public Spantime(int InitSpan)
			{
				this.plus = true;
				this.days = InitSpan;
				this.hours = InitSpan;
				this.minutes = InitSpan;
				this.Seconds = InitSpan;
			}
		}

		/// <summary>
		/// Each value is set by one radio button handler. The auto-set switch handles all five, so
		/// its default branch is reached only by a value not listed here.
		/// </summary>
		private enum enumAutoTakeDateSetMode
		{
			SameTimeSpan,
			AllSameTime,
			DeleteTime,
			FielCreateTime,
			FileWriteTime
		}
	}
}
