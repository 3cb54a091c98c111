/*
 * Handles part of the main form's file and command-line work: pasting clipboard files, dragging
 * items out, menu commands, and turning startup arguments into tree categories. A paste reads the
 * clipboard's FileDrop paths and the "Preferred DropEffect" byte to choose copy or move. It then
 * works through the items one by one behind a modal progress window, asking before it overwrites
 * anything. Dragging out of the picture box and the list view shares the mouseDownPoint field,
 * which the down, move and up handlers set, test and clear in that order. Command-line handling
 * first reads an optional "/BLPN" switch argument, then takes the remaining arguments as paths.
 */
namespace RensaVio {
	using Microsoft.VisualBasic.FileIO;
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using System.Threading;
	using System.Text.RegularExpressions;



	public partial class Form1 : System.Windows.Forms.Form {


		/// <summary>クリップボードからフォルダを読み込む</summary>
		/// <param name="destDir">ペースト先のフォルダ</param>
		private void PasteFiles(string destDir) {
			// Nothing happens unless the clipboard holds a FileDrop list, so text or an image on
			// the clipboard makes the paste a no-op.
			System.Windows.Forms.IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
			if ((data != null) && data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) {
				string[] sourcePaths = (string[])data.GetData(System.Windows.Forms.DataFormats.FileDrop);
				// The preferred effect picks copy or move. A value of Copy|Link (5) means copy and
				// Move (2) means move. None, or any other value, keeps the copy defaults set just
				// below.
				System.Windows.Forms.DragDropEffects effect = GetPreferredDropEffect(data);
				bool moveFlag = false;
				string effectName = "コピー";
				if (effect == (System.Windows.Forms.DragDropEffects.Copy | System.Windows.Forms.DragDropEffects.Link)) {
					moveFlag = false;
					effectName = "コピー";
				} else if (effect == System.Windows.Forms.DragDropEffects.Move) {
					moveFlag = true;
					effectName = "移動";
				}


				//プログレスバーを前面表示
				Form_WaitProgressBar waitBar = new Form_WaitProgressBar();
				waitBar.Owner = this;
				waitBar.Text = "ファイルやフォルダの貼り付け";
				waitBar.MainMsg = "ファイルやフォルダを" + effectName + "しています。";
				// The progress range is the number of top-level items, so a folder counts as one
				// step no matter how many files it holds.
				waitBar.ProgressMax = sourcePaths.Length;
				waitBar.ProgressMin = 0;
				waitBar.ProgressStep = 1;
				waitBar.ProgressValue = 0;

				// The main form is disabled while the modeless wait bar is shown, so the user
				// cannot start other work during the paste. It is enabled again after the wait bar
				// closes, whether or not the paste failed.
				this.Enabled = false;
				waitBar.Show();


				// These are declared outside the try so the catch block can name the item that
				// failed. The two "always overwrite" answers are also kept for the whole paste and
				// are not reset per item.
				string NowSourcePath = "";
				bool AlwayOverWriteFile = false;
				bool AlwayOverWriteDirectory = false;
				try {
					bool AbortFlg = false;
					for (int i = 0; i < sourcePaths.Length; i++) {
						NowSourcePath = sourcePaths[i];
						// The wait bar's abort is checked only between items, so an item already
						// being copied runs to the end before the loop stops.
						if (waitBar.IsAborting == true) {
							break;
						}
						string itemName = Path.GetFileName(NowSourcePath);
						string destPath = Path.Combine(destDir, itemName);
						// The parent folder is compared to destDir as plain strings. For example,
						// "C:\Pics\a.jpg" pasted into "C:\Pics" matches and is renamed "a -
						// コピー.jpg" before going through Class_EtcLib.GetAddNoPath.
						if (Path.GetDirectoryName(NowSourcePath) == destDir) {
							if (moveFlag) {
								MessageBox.Show("ファイルやフォルダを同じフォルダ内に移動することはできません。", "ファイルやフォルダの貼り付け", MessageBoxButtons.OK, MessageBoxIcon.Warning);
								// The throw ends the whole loop through the catch below, which
								// shows a second message naming this item, and no later items are
								// pasted.
								throw new System.ArgumentOutOfRangeException("Move to same diectory");
							}
							//同じフォルダにコピーする場合は-コピー付でリネーム
							itemName = Path.GetFileNameWithoutExtension(itemName) + " - コピー" + Path.GetExtension(itemName);
							destPath = Path.Combine(destDir, itemName);
							destPath = Class_EtcLib.GetAddNoPath(destPath);
						}
						waitBar.SubMsg = itemName;
						waitBar.ProgressMsg = (i + 1).ToString() + "/" + waitBar.ProgressMax.ToString();
						// DoEvents lets the wait bar repaint and take an abort click, because the
						// copying runs on the UI thread.
						Application.DoEvents();
						if (File.Exists(NowSourcePath)) {
							//ファイルをコピーする
							bool CopyFlag = true;
							// Once the user has picked "always" (Ignore), later name clashes for
							// files skip the dialog and overwrite. Folders have their own flag.
							if (System.IO.File.Exists(destPath) && (AlwayOverWriteFile == false)) {
								//コピー先に同じ名前のファイルが存在していたとき
								//まず、上書きするかどうかダイアログ
								Form_OverWriteConfirm dlg = new Form_OverWriteConfirm(Form_OverWriteConfirm.enumType.File, NowSourcePath, destPath);
								// Yes overwrites this item only. Ignore overwrites and stops
								// asking for files. Cancel skips this item and ends the paste
								// after it. Any other result skips just this item and goes on.
								switch (dlg.ShowDialog()) {
									case System.Windows.Forms.DialogResult.Yes:
										CopyFlag = true;
										break;
									case System.Windows.Forms.DialogResult.Ignore:
										CopyFlag = true;
										AlwayOverWriteFile = true; //常に上書き
										break;
									case System.Windows.Forms.DialogResult.Cancel:
										CopyFlag = false;
										AbortFlg = true;
										break; //中断
									default:
										CopyFlag = false;
										break;
								}
								dlg.Dispose();
							}
							if (CopyFlag == true) {
								// ファイルをコピーする
								System.IO.File.Copy(NowSourcePath, destPath, true);
								//移動なら移動元を削除
								if (moveFlag) {
									// A move is done as a copy with overwrite followed by a delete
									// of the source. The source is removed only after the copy
									// call returns without an exception.
									System.IO.File.Delete(NowSourcePath);
								}
							}

						} else if (Directory.Exists(NowSourcePath)) {
							bool CopyFlag = true;
							if (System.IO.Directory.Exists(destPath) && (AlwayOverWriteDirectory == false)) {
								//まず、上書きするかどうかダイアログ
								Form_OverWriteConfirm dlg = new Form_OverWriteConfirm(Form_OverWriteConfirm.enumType.Directory, NowSourcePath, destPath);
								switch (dlg.ShowDialog()) {
									case System.Windows.Forms.DialogResult.Yes:
										CopyFlag = true;
										break;
									case System.Windows.Forms.DialogResult.Ignore:
										CopyFlag = true;
										AlwayOverWriteDirectory = true;
										break;
									case System.Windows.Forms.DialogResult.Cancel:
										CopyFlag = false;

										AbortFlg = true;
										break;
									default:
										CopyFlag = false;
										break;
								}
								dlg.Dispose();
							}
							if (CopyFlag == true) {
								// フォルダをコピーする
								FileSystem.CopyDirectory(NowSourcePath, destPath,
								UIOption.OnlyErrorDialogs, UICancelOption.DoNothing);
								//移動なら移動元を削除
								if (moveFlag) {
									// The moved folder is deleted permanently, not sent to the
									// recycle bin.
									FileSystem.DeleteDirectory(NowSourcePath, UIOption.OnlyErrorDialogs, RecycleOption.DeletePermanently);
								}
							}
						} else {
							// A path that is neither a file nor a folder, such as one deleted
							// since it was copied, gives a warning but does not stop the loop.
							MessageBox.Show(NowSourcePath + "が見つかりませんでした。", "ファイルやフォルダの貼り付け", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						// The Cancel answer stops the loop before PerformStep, so the bar stays on
						// the item where the user stopped.
						if (AbortFlg) {
							break;
						}
						waitBar.PerformStep();
					}
					// When the overwrite dialog ended the paste, neither the abort message nor the
					// completion message is shown.
					if (!AbortFlg) {
						//キャンセルは、ここに来た時には、既にDialogResult=Abortになってるのでこうしてる
						if (waitBar.DialogResult == System.Windows.Forms.DialogResult.Abort) {
							waitBar.SubMsg = effectName + "が中断しました。";
							MessageBox.Show(effectName + "を中断しました。", "ファイルやフォルダの貼り付け", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						} else {
							waitBar.SubMsg = effectName + "が終了しました。";
							// The counter is forced to "n/n" because, for a paste that finished
							// normally, the last text written inside the loop already showed n/n.
							// This sets it again together with the completion message.
							waitBar.ProgressMsg = waitBar.ProgressMax.ToString() + "/" + waitBar.ProgressMax.ToString();
						}
					}

				} catch (Exception excep) {
					// excep.ToString() includes the stack trace, so both the wait bar and the
					// message box show the full exception text.
					waitBar.SubMsg = NowSourcePath + "の" + effectName + "中にエラーが発生しました ExceptMsg:" + excep.ToString();
					MessageBox.Show(NowSourcePath + "の" + effectName + "中にエラーが発生しました ExceptMsg:" + excep.ToString(), "ファイルやフォルダの貼り付け", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				Application.DoEvents();
				// The wait bar stays up for 1.5 seconds with its final message before closing, and
				// the form stays disabled for that time.
				System.Threading.Thread.Sleep(1500);
				waitBar.Close();
				this.Enabled = true;
				// The selected tree node is refreshed, not the node for destDir, so the view
				// updates only when destDir is the folder on show.
				RefreshTreeNode((class_TreeNodeWithInfo)this.treeView_Folder.SelectedNode);
			}
		}



		/// <summary>移動の場合はDragDropEffects.Move、コピーの場合はDragDropEffects.Copyが得られる</summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static DragDropEffects GetPreferredDropEffect(System.Windows.Forms.IDataObject data) {
			// None is returned when the data object is null or lacks the "Preferred DropEffect"
			// format. PasteFiles then copies, and PasteShortCutFiles does nothing.
			System.Windows.Forms.DragDropEffects dde = System.Windows.Forms.DragDropEffects.None;
			if (data != null) {
				// The format is read as a MemoryStream and only its first byte is used, which
				// holds the low bits of the effect value.
				System.IO.MemoryStream ms = (System.IO.MemoryStream)data.GetData("Preferred DropEffect");
				if (ms != null)
					dde = (System.Windows.Forms.DragDropEffects)ms.ReadByte();
			}
			return dde;
		}

		private void MouseUp_SelectedItem_pictureBox(
System.Object sender,
System.Windows.Forms.MouseEventArgs e) {
			// Releasing the button clears the pending drag, so a later move without a new press
			// does not start one.
			this.mouseDownPoint = Point.Empty;
		}

		private void MouseMove_SelectedItem_pictureBox(
System.Object sender,
System.Windows.Forms.MouseEventArgs e) {

			// Point.Empty means no left-button press is pending. Only MouseDown sets a real point.
			if (this.mouseDownPoint != Point.Empty) {
				//ドラッグのしきい値を決定する
				Rectangle moveRange = new Rectangle(
				   mouseDownPoint.X - SystemInformation.DragSize.Width / 2,
				   mouseDownPoint.Y - SystemInformation.DragSize.Height / 2,
				   SystemInformation.DragSize.Width,
				   SystemInformation.DragSize.Height);
				if (!moveRange.Contains(e.X, e.Y)) {
					// Without an image there is nothing to drag, and mouseDownPoint stays set, so
					// later moves test the threshold again.
					if (this.SelectedItem_pictureBox.Image != null) {
						//ドラッグを開始する
						this.SelectedItem_pictureBox.DoDragDrop(this.SelectedItem_pictureBox.Image, System.Windows.Forms.DragDropEffects.All);
						//初期化する
						this.mouseDownPoint = Point.Empty;
					}
				}
			}
		}


		private void MouseDown_SelectedItem_pictureBox(
			System.Object sender,
			System.Windows.Forms.MouseEventArgs e) {

			// Only the left button arms a drag, while right-button presses clear it. The list view
			// handlers below follow the same rule with the same shared field.
			if (e.Button == System.Windows.Forms.MouseButtons.Left) {
				//選択エリア
				this.mouseDownPoint = new Point(e.X, e.Y);
			} else {
				//選択しない
				this.mouseDownPoint = Point.Empty;
			}
		}


		/// <summary>
		/// Bit 2 of KeyState is the right mouse button, so pressing it during a left-button drag
		/// cancels the drop.
		/// </summary>
		private void QueryContinueDrag_SelectedItem_pictureBox(
   System.Object sender,
   System.Windows.Forms.QueryContinueDragEventArgs e) {

			//右ボタン判定
			if ((e.KeyState & 2) == 2) {
				//ドラッグ中止
				e.Action = System.Windows.Forms.DragAction.Cancel;
			}
		}
		private void MouseDown_listView_Folders(
			System.Object sender,
			System.Windows.Forms.MouseEventArgs e) {
			if (e.Button == System.Windows.Forms.MouseButtons.Left) {
				//選択エリア
				this.mouseDownPoint = new Point(e.X, e.Y);
			} else {
				//選択しない
				this.mouseDownPoint = Point.Empty;
			}
		}
		private void MouseUp_listView_Folders(
	System.Object sender,
	System.Windows.Forms.MouseEventArgs e) {
			this.mouseDownPoint = Point.Empty;
		}
		private void MouseMove_listView_Folders(
			System.Object sender,
			System.Windows.Forms.MouseEventArgs e) {
			//マウスの左ボタンが押下されているか調べる
			if (this.mouseDownPoint != Point.Empty) {
				//ドラッグのしきい値を決定する
				Rectangle moveRange = new Rectangle(
				   mouseDownPoint.X - SystemInformation.DragSize.Width / 2,
				   mouseDownPoint.Y - SystemInformation.DragSize.Height / 2,
				   SystemInformation.DragSize.Width,
				   SystemInformation.DragSize.Height);
				// The list-view drag uses the same centered threshold box as the picture box.
				if (!moveRange.Contains(e.X, e.Y)) {
					ListView lv = (ListView)sender;
					//選択されているアイテムがない時は実行しない。Copy or Moveのどちらかでファイル決め打ちのため。
					if (lv.SelectedItems.Count < 1) {
						// This returns without clearing mouseDownPoint, so the check runs again on
						// each further move until the button is released.
						return;
					}
					string[] DraggingFileNames = new string[lv.SelectedItems.Count];
					for (int i = 0; i < lv.SelectedItems.Count; i++) {
						// Each selected item is cast to Class_ListViewItemWithInfo, and its full
						// path goes into a FileDrop list, the same format PasteFiles reads from
						// the clipboard.
						DraggingFileNames[i] = ((Class_ListViewItemWithInfo)lv.SelectedItems[i]).FileDirFullName;
					}
					System.Windows.Forms.DataObject dragData = new System.Windows.Forms.DataObject(System.Windows.Forms.DataFormats.FileDrop, DraggingFileNames);
					// The drop target may choose copy, move or link. DoDragDrop blocks until the
					// drop ends, and the pending point is cleared only after that.
					System.Windows.Forms.DragDropEffects dde = lv.DoDragDrop(dragData,
					(System.Windows.Forms.DragDropEffects.Copy | System.Windows.Forms.DragDropEffects.Move | System.Windows.Forms.DragDropEffects.Link));
					//初期化する
					this.mouseDownPoint = Point.Empty;
				}

			}
		}
		/// <summary>
		/// Bit 2 of KeyState is the right mouse button, as in the picture-box handler.
		/// </summary>
		private void QueryConrinueDrag_listView_Folders(
			System.Object sender,
			System.Windows.Forms.QueryContinueDragEventArgs e) {

			//右ボタン判定
			if ((e.KeyState & 2) == 2) {
				//ドラッグ中止
				e.Action = System.Windows.Forms.DragAction.Cancel;
			}
		}


		/// <summary>
		/// treeView_FolderのContextMenuStripから呼ばれたインターネットキャッシュクリア
		/// </summary>
		private void Click_ClearCategoryInetHp_ToolStripMenuItem(object sender, EventArgs e) {
			// Uses the node last right-clicked in the tree, not the selected node, because the
			// context menu applies to that node.
			if (treeView_Folder_RightMouseSelectedNode != null) {
				ClearCategory(treeView_Folder_RightMouseSelectedNode);
			}
		}

		/// <summary>
		/// 再読み込みボタン実行
		/// </summary>
		private void Click_ReRead_toolStripMenuItem(object sender, EventArgs e) {
			if (treeView_Folder_RightMouseSelectedNode != null) {
				// The page is reopened from the URL stored with the node. Selection moves to the
				// node returned only when OpenInternetCategory gives one back.
				Class_GetInterNetData.InterNetData ied = treeView_Folder_RightMouseSelectedNode.InterNetData;
				string InetUrl = ied.PageData.Url;
				class_TreeNodeWithInfo NewTnod = OpenInternetCategory(InetUrl);
				if (NewTnod != null) {
					treeView_Folder.SelectedNode = NewTnod;
					treeView_Folder.Focus();
				}
			}
		}

		/// <summary>
		/// インターネットフォルダ、ホームページ開くメニュー
		/// </summary>
		private void Click_OpenInetHp_toolStripButtonOrMenu(object sender, EventArgs e) {
			//URLを入力させるためのダイアログを表示する
			Form_GetUrlStringPath getUrlStringDialog = new Form_GetUrlStringPath();
			// The history list is handed to the dialog, so whatever the dialog does with it
			// happens to this form's list.
			getUrlStringDialog.GetStringPath_History = this.InetHpUrl_History;
			if (getUrlStringDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				//入力された文字列を表示する
				class_TreeNodeWithInfo NewTnod = OpenInternetCategory(getUrlStringDialog.GetPath);
				if (NewTnod != null) {
					treeView_Folder.SelectedNode = NewTnod;
					treeView_Folder.Focus();
				}
			}
			getUrlStringDialog.Dispose();
		}
		/// <summary>
		/// フォルダ作成メニュー
		/// </summary>
		private void Click_FolderCreate_toolStripMenuItem(object sender, EventArgs e) {
			//作成先フォルダ名を入力させるためのダイアログを表示する
			Form_GetFolderNameString getFolderNameStringDialog = new Form_GetFolderNameString();
			getFolderNameStringDialog.GetString_History = FolderCreateName_History;
			if (getFolderNameStringDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				//入力された文字列を表示する
				string NewFolder = getFolderNameStringDialog.GetString;
				// IndexOf keeps the name history free of duplicates. A name is added even if
				// creating the folder then fails.
				if (FolderCreateName_History.IndexOf(NewFolder) < 0) {
					FolderCreateName_History.Add(NewFolder); //登録
				}
				// The parent folder is the RealFullPath of the selected tree node, which must be a
				// class_TreeNodeWithInfo.
				if (MakeFolder(NewFolder, ((class_TreeNodeWithInfo)treeView_Folder.SelectedNode).RealFullPath)) {
					//フォルダ生成が成功なら
					RefreshTreeNode((class_TreeNodeWithInfo)treeView_Folder.SelectedNode);
				}
			}
			getFolderNameStringDialog.Dispose();
		}
		///<summary>フォルダ生成処理</summary>
		private bool MakeFolder(string FolderName, string parentPath) {
			bool sts = false;
			// The path is built by joining with a backslash. For example, "C:\Photos" and "Trip"
			// give "C:\Photos\Trip".
			string FolderNameFullPath = parentPath + @"\" + FolderName;
			try {
				// Both files and folders are checked, because a folder cannot be created where a
				// file of that name exists.
				if (Directory.Exists(FolderNameFullPath) || File.Exists(FolderNameFullPath)) {//存在してる時
					MessageBox.Show(FolderNameFullPath + " は同じ名前のファイルやフォルダが存在しているため、作成できません。", "フォルダの作成", MessageBoxButtons.OK, MessageBoxIcon.Error);
				} else {
					DirectoryInfo info = Directory.CreateDirectory(FolderNameFullPath);
					sts = true;
				}
			} catch (Exception e) {
				// Any failure, such as a bad name or no access, is logged and shown, and the
				// method returns false, so the caller skips the refresh.
				LogOut.LogStringOut("Form1", "フォルダを作成できませんでした。:" + FolderNameFullPath + " ExceptMsg:" + e.ToString());
				MessageBox.Show("フォルダを作成できませんでした。:" + FolderNameFullPath + " ExceptMsg:" + e.ToString(), "フォルダの作成", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return sts;

		}

		/// <summary>
		/// お気に入りKML設定ボタン押下
		/// </summary>
		private void Click_SetFavoriteKml_toolStripButton_MenuItem(object sender, EventArgs e) {
			Form_SetFavoriteKml frm = new Form_SetFavoriteKml();
			frm.KmlUrl_History = FavoriteKmlUrl_History;
			// The history and the KML layer change only on OK. The map reloads the whole
			// kmlDataArray from the settings, not just the URLs the dialog returned.
			if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
				FavoriteKmlUrl_History = frm.KmlUrl_History;
				MainBrowser.SetKmlLayer(Form1.InitData.Dt.kmlDataArray);
			}
		}



		/// <summary>
		/// JpgInfoFileManager内の画像ファイルデータと地図辞書データを元々の表示状態に戻す
		/// </summary>
		public void CleanJpgInfoFileManager(bool Remove_in_NoDrive) {
			// The folder data table is cleaned before the tree's group sub-levels are listed, and
			// both get the same drive flag.
			JpgInfoFileManager.CleanFolderDataTable(Remove_in_NoDrive);
			class_TreeNodeWithInfo.ListFolderGroupSubLevel(Remove_in_NoDrive);
		}
		/// <summary>
		/// 画面スプリット情報をログ出力する
		/// </summary>
		/// <param name="inFormSplitStatus"></param>
		private void SplitterData_logout(FormSplitStatus inFormSplitStatus) {
			// The live state of the three split containers is logged first, followed by the saved
			// split settings, so the two can be compared in the log.
			LogOut.LogStringOut("Form1", "MainSplitContainer.Orientation:" + MainSplitContainer.Orientation.ToString());
			LogOut.LogStringOut("Form1", "MainSplitContainer.Size:" + MainSplitContainer.Size.ToString());
			LogOut.LogStringOut("Form1", "MainSplitContainer.SplitterDistance:" + MainSplitContainer.SplitterDistance.ToString());
			LogOut.LogStringOut("Form1", "MainSplitContainer.Panel1MinSize:" + MainSplitContainer.Panel1MinSize.ToString());
			LogOut.LogStringOut("Form1", "MainSplitContainer.Panel2MinSize:" + MainSplitContainer.Panel2MinSize.ToString());
			LogOut.LogStringOut("Form1", "TreeListSplitContainer.Orientation:" + TreeListSplitContainer.Orientation.ToString());
			LogOut.LogStringOut("Form1", "TreeListSplitContainer.Size:" + TreeListSplitContainer.Size.ToString());
			LogOut.LogStringOut("Form1", "TreeListSplitContainer.SplitterDistance:" + TreeListSplitContainer.SplitterDistance.ToString());
			LogOut.LogStringOut("Form1", "TreeListSplitContainer.Panel1MinSize:" + TreeListSplitContainer.Panel1MinSize.ToString());
			LogOut.LogStringOut("Form1", "TreeListSplitContainer.Panel2MinSize:" + TreeListSplitContainer.Panel2MinSize.ToString());
			LogOut.LogStringOut("Form1", "ImageMapSplitContainer.Orientation:" + ImageMapSplitContainer.Orientation.ToString());
			LogOut.LogStringOut("Form1", "ImageMapSplitContainer.Size:" + ImageMapSplitContainer.Size.ToString());
			LogOut.LogStringOut("Form1", "ImageMapSplitContainer.SplitterDistance:" + ImageMapSplitContainer.SplitterDistance.ToString());
			LogOut.LogStringOut("Form1", "ImageMapSplitContainer.Panel1MinSize:" + ImageMapSplitContainer.Panel1MinSize.ToString());
			LogOut.LogStringOut("Form1", "ImageMapSplitContainer.Panel2MinSize:" + ImageMapSplitContainer.Panel2MinSize.ToString());

			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitHorizontal_ImageMapSplitHorizontal_SplitterDistance:" + inFormSplitStatus.MainSplitHorizontal_ImageMapSplitHorizontal_SplitterDistance.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitHorizontal_ImageMapSplitOrientaion:" + inFormSplitStatus.MainSplitHorizontal_ImageMapSplitOrientaion.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitHorizontal_ImageMapSplitVertical_SplitterDistance:" + inFormSplitStatus.MainSplitHorizontal_ImageMapSplitVertical_SplitterDistance.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitHorizontal_SplitterDistance:" + inFormSplitStatus.MainSplitHorizontal_SplitterDistance.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitHorizontal_TreeListSplitHorizontal_SplitterDistance:" + inFormSplitStatus.MainSplitHorizontal_TreeListSplitHorizontal_SplitterDistance.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitHorizontal_TreeListSplitOrientaion:" + inFormSplitStatus.MainSplitHorizontal_TreeListSplitOrientaion.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitHorizontal_TreeListSplitVertical_SplitterDistance:" + inFormSplitStatus.MainSplitHorizontal_TreeListSplitVertical_SplitterDistance.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitOrientaion:" + inFormSplitStatus.MainSplitOrientaion.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitVertical_ImageMapSplitHorizontal_SplitterDistance:" + inFormSplitStatus.MainSplitVertical_ImageMapSplitHorizontal_SplitterDistance.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitVertical_ImageMapSplitOrientaion:" + inFormSplitStatus.MainSplitVertical_ImageMapSplitOrientaion.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitVertical_ImageMapSplitVertical_SplitterDistance:" + inFormSplitStatus.MainSplitVertical_ImageMapSplitVertical_SplitterDistance.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitVertical_SplitterDistance:" + inFormSplitStatus.MainSplitVertical_SplitterDistance.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitVertical_TreeListSplitHorizontal_SplitterDistance:" + inFormSplitStatus.MainSplitVertical_TreeListSplitHorizontal_SplitterDistance.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitVertical_TreeListSplitOrientaion:" + inFormSplitStatus.MainSplitVertical_TreeListSplitOrientaion.ToString());
			LogOut.LogStringOut("Form1", "inFormSplitStatus MainSplitVertical_TreeListSplitVertical_SplitterDistance:" + inFormSplitStatus.MainSplitVertical_TreeListSplitVertical_SplitterDistance.ToString());

		}

		///<summary>エクスポートボタンを押して、ファイルリスト関連出力押して、イベント</summary>
		void Click_toolStripMenuItem_Export(object sender, EventArgs e) {
			Form_SetExportAndPrintTemplate dlg = new Form_SetExportAndPrintTemplate(this, Form_SetExportAndPrintTemplate.enum_FormTarget.Export, CategoryManager.FileManeger);
			dlg.ShowDialog();
			dlg.Dispose();
		}
		///<summary>撮影日変更メニュー</summary>
		void Click_ChangeTakeDateTime_toolStripMenuItem(object sender, EventArgs e) {
			Form_ChangeTakeDateTime fm = new Form_ChangeTakeDateTime(this.listView_Folders, this);
			if (fm.ShowDialog() == DialogResult.OK) {

			}
			fm.Dispose();
		}


		///<summary>撮影位置変更メニュー</summary>
		void Click_ChangeTakeLatLng_toolStripMenuItem(object sender, EventArgs e) {
			Form_ChangeTakeLatLng fm = new Form_ChangeTakeLatLng(this.listView_Folders, this);
			if (fm.ShowDialog() == DialogResult.OK) {

			}
			fm.Dispose();
		}

		/// <summary>
		/// infoPanelに表示データを送信する
		/// </summary>
		private static void SetInfoPanelPostData(class_JpgInfo inJpgInfo) {

			// A new PostData is built for each call from the photo's maker, coordinates and
			// address, along with the printer in the settings. Setted marks it as filled in.
			Class_InfoPanel_Manager.PostData PostData;
			PostData = new Class_InfoPanel_Manager.PostData();
			PostData.Printer = InitData.Dt.UsePrinter;
			PostData.CameraMaker = inJpgInfo.CameraMaker;
			PostData.Lat = inJpgInfo.IdoValue;
			PostData.Lng = inJpgInfo.KeidoValue;
			PostData.Adderss = inJpgInfo.Address;
			PostData.Setted = true;
			// Assigning SendPostData is what passes the data to the info panel manager.
			MainInfoPanelManager.SendPostData = PostData;
		}
		/// <summary>
		/// 画面サイズが変わったら
		/// </summary>
		private void SizeChanged_Form1(object sender, EventArgs e) {
			// Layout is reset only when the window is not minimized, and only after the info panel
			// manager exists, since resize events can come before it is created.
			if (this.WindowState != System.Windows.Forms.FormWindowState.Minimized) {
				if (MainInfoPanelManager != null) {
					MainInfoPanelManager.ControlPosiotionReset();
				}
			}
		}


		///<summary>使い方メニュー</summary>
		void Click_Knowledge_HtoolStripMenuItem(object sender, EventArgs e) {
			Class_EtcLib.ShellOpen(InitData.Dt.KnowledgeUrl);
		}
		/// <summary>
		/// 実際にある物理ファイルのプロパティを表示させる
		/// </summary>
		private void Click_Property_on_picture_box_toolStripMenuItem(object sender, EventArgs e) {
			// SelectedItem_pictureBox_TargetListViewItem must be set before this menu is used. The
			// dialog is given that item's FileJpgInfo.
			Form_FileProperty dlg = new Form_FileProperty(SelectedItem_pictureBox_TargetListViewItem.FileJpgInfo);
			dlg.ShowDialog();
			dlg.Dispose();
		}
		/// <summary>
		/// 実際にある物理ファイルを開く
		/// </summary>
		private void Click_ExExplorer_OnPictureBox_ToolStripMenuItem(object sender, EventArgs e) {
			// Internet images open their original URI in the shell. Disk images open in Explorer
			// only if FileDirExistCheck finds the path. Any other location does nothing.
			if (SelectedItem_pictureBox_TargetListViewItem.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet) {
				//ネットの場合
				string NowOnPictureUri = SelectedItem_pictureBox_TargetListViewItem.FileJpgInfo.UriInfo.UriData.OriginalString;
				Class_EtcLib.ShellOpen(NowOnPictureUri);

			} else if (SelectedItem_pictureBox_TargetListViewItem.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk) {
				//ネットじゃない場合
				string NowOnPictureFullPath = SelectedItem_pictureBox_TargetListViewItem.FileDirFullName;
				if (FileDirExistCheck(NowOnPictureFullPath) == true) {
					//メニューフォルダ等が外付けHD等で存在していたら
					Class_ToolStripMenuItemWithApliCont.OpenByExplorer(NowOnPictureFullPath);
				}
			}
		}

		/// <summary>テンプレート印刷メニュー</summary>
		void Click_TemplatePrint_toolStripMenuItem(object sender, EventArgs e) {
			Form_SetExportAndPrintTemplate dlg = new Form_SetExportAndPrintTemplate(this, Form_SetExportAndPrintTemplate.enum_FormTarget.Print, CategoryManager.FileManeger);
			dlg.ShowDialog();
			dlg.Dispose();
		}

		/// <summary>
		/// コマンドラインオプションのチェック
		/// </summary>
		private Form1.struct_CmdLineOption Check_CmdLineOption(string[] args, int inArgs_AddCategorysStart) {
			// The struct starts with every flag false, so with no switch argument the caller gets
			// no options set.
			Form1.struct_CmdLineOption CmdLineOpt = new Form1.struct_CmdLineOption(false);
			// Options are read only when there are at least two arguments, and only from the
			// argument at inArgs_AddCategorysStart when it is "/" followed by the letters B, L, P, N
			// alone, so a path such as "/home/me" is not an option. Letters are matched in either
			// case, so "/bL" sets both B and L.
			if (args.Length > 1) {
				// Precondition: inArgs_AddCategorysStart must be a valid index into args when
				// there are two or more arguments.
				if (Regex.IsMatch(args[inArgs_AddCategorysStart], "^/[BLPN]+$", RegexOptions.IgnoreCase)) {
					// The leading slash is dropped, so "/np" leaves "np", which sets OptN and
					// OptP. The letter order and repeats do not matter.
					string OptStr = args[inArgs_AddCategorysStart].Substring(1, args[inArgs_AddCategorysStart].Length - 1);
					CmdLineOpt.ExistCmdLineOpt = true;
					if ((OptStr.Contains("B") == true) || (OptStr.Contains("b") == true)) {
						CmdLineOpt.OptB = true;
					}
					if ((OptStr.Contains("L") == true) || (OptStr.Contains("l") == true)) {
						CmdLineOpt.OptL = true;
					}
					if ((OptStr.Contains("P") == true) || (OptStr.Contains("p") == true)) {
						CmdLineOpt.OptP = true;
					}
					if ((OptStr.Contains("N") == true) || (OptStr.Contains("n") == true)) {
						CmdLineOpt.OptN = true;
					}
				}
			}
			return CmdLineOpt;
		}
		/// <summary>
		/// コマンドラインパラメータから、追加するカテゴリを配列で返す
		/// </summary>
		private string[] Get_AddCategorys_inCmdLine(string[] inArgs, int inArgs_AddCategorysStart) {
			// The tail of the argument array from the start index is copied. With 4 arguments and
			// a start of 2, the result holds args[2] and args[3]. A start equal to the length
			// gives an empty array.
			string[] CmdLineParaArray = new string[(inArgs.Length - inArgs_AddCategorysStart)];
			for (int i = 0; i < (inArgs.Length - inArgs_AddCategorysStart); i++) {
				CmdLineParaArray[i] = inArgs[i + inArgs_AddCategorysStart];
			}
			return CmdLineParaArray;
		}
		/// <summary>
		/// コマンドラインパラメータから、treeNode設定
		/// </summary>
		private void AddTnode_inCmdLine(class_TreeNodeWithInfo InAddedTnode, string[] inArgs_AddCategorys) {
			int FirsrNodeCount = 0;
			for (int i = 0; i < inArgs_AddCategorys.Length; i++) {
				// The node is reset for each argument, so a failed path never reuses the node from
				// the path before it.
				InAddedTnode = null;
				// Extensions are lower-cased before lookup, so they match only entries stored in
				// lower case in the extension lists.
				string itemNaraFileFullPath = inArgs_AddCategorys[i];
				// Only paths starting with a drive letter and colon or a single "/" are accepted; UNC paths are
				// rejected and the user is asked to map a drive instead.
				if (Regex.IsMatch(itemNaraFileFullPath, @"^(.:|/(?!/))")) {
					//最初がドライブ名から始まるフォルダなら
					if (Array.IndexOf(Class_InitData.UrlLinkExtensionType, Path.GetExtension(itemNaraFileFullPath).ToLower()) >= 0) {
						//指定のたものがURLlinkだった場合
						InAddedTnode = this.openInetShortCut(itemNaraFileFullPath);
					} else {
						//URLlinkじゃなかった場合
						string LinkDataHiddenPath = itemNaraFileFullPath;
						// A shortcut is resolved to its target, and the target's path, not the
						// link's, becomes the category. Other paths are used as given.
						if (Array.IndexOf(Class_InitData.LinkExtensionType, Path.GetExtension(itemNaraFileFullPath).ToLower()) >= 0) {
							//指定のものが通常のリンクだった場合
							LinkDataHiddenPath = WinApi.Get_IWshShortcut_Class(itemNaraFileFullPath).TargetPath;
						}
						// A file becomes a File category and a folder becomes a Dir category. A
						// path that is neither is logged and reported, and the next argument is
						// handled.
						if (System.IO.File.Exists(LinkDataHiddenPath)) {
							//ファイルが存在していたら
							InAddedTnode = CategoryManager.addFileDirCategory(LinkDataHiddenPath, class_TreeNodeWithInfo.enum_CategoryType.File);
						} else {
							if (System.IO.Directory.Exists(LinkDataHiddenPath)) {
								//フォルダが存在していたら
								InAddedTnode = CategoryManager.addFileDirCategory(LinkDataHiddenPath, class_TreeNodeWithInfo.enum_CategoryType.Dir);
							} else {
								LogOut.LogStringOut("Form1", "コマンドライン指定は存在しない:" + LinkDataHiddenPath);
								MessageBox.Show(LinkDataHiddenPath + " が見つかりません", "コマンドライン指定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
					}
				} else {
					LogOut.LogStringOut("Form1", "コマンドライン指定の最初がドライブ名ではない" + itemNaraFileFullPath);
					MessageBox.Show(itemNaraFileFullPath + " は読み込めません。ネットワークパスの場合は、ドライブ設定してください。", "コマンドライン指定", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				//コマンドラインで最初に指定されたディレクトリを追加していた場合
				if (InAddedTnode != null) {
					// FirsrNodeCount counts only paths that produced a node, so the first one that
					// succeeds is selected, even if earlier arguments failed.
					if (FirsrNodeCount == 0) {
						//指定されたディレクトリは強制選択する
						treeView_Folder.SelectedNode = InAddedTnode;
						treeView_Folder.Focus();
					}
					FirsrNodeCount++;
				}
			}
		}
		///<summary>ファイル分類メニュー</summary>
		void Click_Classify_ToolStripMenuItem(object sender, EventArgs e) {
			Form_FileClassify dlg = new Form_FileClassify(this.listView_Folders, this);
			// Only the first entry of FileClassfyDataArray is edited, and it is written back only
			// on OK.
			dlg.ClassfyData = InitData.Dt.FileClassfyDataArray[0];
			if (dlg.ShowDialog() == DialogResult.OK) {
				InitData.Dt.FileClassfyDataArray[0] = dlg.ClassfyData;
			}
			dlg.Dispose();
		}




		private void Tick_timer1(object sender, EventArgs e) {
			// Each tick writes to the log, refreshes the info panel text, then updates the
			// internet time display.
			LogOut.LogStringOut("Form1", "タイマー処理の実行");
			//情報表示テキスト更新
			MainInfoPanelManager.Refresh(false);


			//インターネット時間表示更新
			InfoIE.ShowInterval();
		}


		/// <summary>
		/// 全体のフォルダ表示分け変更の変更処理の接続
		///  GroupSubLevel_ToolStripNumericUpDownで呼ばれる変更時
		/// </summary>
		private void ValueChanged_GroupSubLevel_ToolStripNumericUpDown(object sender, System.EventArgs e) {
			// Restarting the 800 ms timer on each change debounces the control. Three quick clicks
			// within 800 ms give one regroup with the final value.
			this.ValueChanged_GroupSubLevel_ToolStripNumericUpDown_Timer.Stop();
			this.ValueChanged_GroupSubLevel_ToolStripNumericUpDown_Timer.Interval = 800;
			this.ValueChanged_GroupSubLevel_ToolStripNumericUpDown_Timer.Start();
		}
		private void ValueChanged_GroupSubLevel_ToolStripNumericUpDown_process(object sender, EventArgs e) {
			//タイマー終了
			this.ValueChanged_GroupSubLevel_ToolStripNumericUpDown_Timer.Stop();
			((class_TreeNodeWithInfo)treeView_Folder.SelectedNode).SetGroupSubLevel((int)GroupSubLevel_ToolStripNumericUpDown.Value);
			RefreshTreeNode((class_TreeNodeWithInfo)treeView_Folder.SelectedNode);
		}




		///<summary>
		///ファイル一覧 から 撮影時
		///刻印変更を開くメニューボタン押下
		///</summary>
		void Click_EditTakeData_ListViewToolStripMenuItem(object sender, EventArgs e) {
			Open_Form_EditTakeData_Dialog();
		}
		///<summary>
		///ファイル一覧 から
		///で開く メニューボタン押下
		///</summary>
		void Click_Open_toolStripMenuItem(object sender, EventArgs e) {
			do_listViewFolders_doubleclick_enter();
		}
		///<summary>
		///クリックした時、フォーカスのあるアイテムの位置を覚えておく
		///</summary>
		void Click_listView_Folders(object sender, EventArgs e) {
			ListView NowListView = (ListView)sender;
			// This assumes the list view has a focused item when clicked. Its index is kept in
			// clickedItemIndex for the other list-view handlers.
			this.clickedItemIndex = NowListView.FocusedItem.Index;
		}


		///<summary>ファイル一覧 から 対象ピクチャボックス内で画像メニューで「原寸で見る」ボタンを押す</summary>
		private void Clicck_PictureEnlarge_OnPictureBox_ToolStripMenuItem(object sender, EventArgs e) {
			showPictureEnlarge_Dialog();
		}

		/// <summary>クリップボードのファイルのショートカットを貼り付ける</summary>
		private void Click_ClipBoardPasteShortCut_toolStripMenuItem(object sender, EventArgs e) {
			// The target is the selected node's real path. The node is refreshed here as well as
			// inside PasteShortCutFiles, so a successful paste causes two refreshes.
			PasteShortCutFiles((((class_TreeNodeWithInfo)treeView_Folder.SelectedNode).RealFullPath));
			RefreshTreeNode((class_TreeNodeWithInfo)treeView_Folder.SelectedNode);
		}


		/// <summary>クリップボードからリンクを作成して読み込みます</summary>
		/// <param name="destDir">リンクを貼り付けるフォルダ</param>
		private void PasteShortCutFiles(string destDir) {
			System.Windows.Forms.IDataObject data = System.Windows.Forms.Clipboard.GetDataObject();
			if ((data != null) && data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) {
				System.Windows.Forms.DragDropEffects effect = GetPreferredDropEffect(data);
				// Links are made only when the clipboard's preferred effect is Copy|Link (5). A
				// Move (cut) or missing effect leaves the clipboard alone with no message.
				if (effect == (System.Windows.Forms.DragDropEffects.Copy | System.Windows.Forms.DragDropEffects.Link)) {
					// ActivatedCheckExcute is turned off while the shortcuts are created and for
					// the 1.5 second pause after, then turned back on before the form is enabled
					// and the tree refreshed.
					this.ActivatedCheckExcute = false;
					this.Enabled = false;
					string[] sourcePaths = (string[])data.GetData(System.Windows.Forms.DataFormats.FileDrop);
					CreateShotCUt(sourcePaths, destDir);
					Application.DoEvents();
					System.Threading.Thread.Sleep(1500);
					this.ActivatedCheckExcute = true;
					this.Enabled = true;
					RefreshTreeNode((class_TreeNodeWithInfo)treeView_Folder.SelectedNode);
				}
			}
		}
	}

}
