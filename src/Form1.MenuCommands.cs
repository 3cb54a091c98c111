/*
 * Handles the main window's menu, toolbar and context-menu commands: opening files, shortcuts and
 * folders as groups in treeView_Folder, removing top-level groups, rotating, enlarging and
 * printing the shown picture, slide shows, refreshing a group, and editing the registered
 * application list. A background thread walks listView_Folders and hands each index back to the UI
 * thread to load its thumbnail, and threadCancelRequest stops it. When the form is activated, the
 * selected group is checked against the disk and refreshed if anything changed, and any queued
 * command lines from another instance are then taken up. treeView_Folder_MouseDown records the
 * right-clicked node, and the tree context-menu handlers act on that node.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Management;
using System.Web;
using System.Windows.Forms;
using System.Security;
using System.Security.Principal;
using System.Threading;
using System.Text.RegularExpressions;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;

namespace RensaVio
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// ファイルを開く
		/// </summary>
		private void OpenFile()
		{
			// The dialog starts in the configured start folder, and nothing is added unless the
			// user confirms with OK.
			var fileDialog = new OpenFileDialog();
			fileDialog.InitialDirectory = InitData.Dt.StartFolderPath;
			// Three filter entries: camera JPEGs, internet shortcuts with either of two
			// extensions, and all files.
			fileDialog.Filter = "デジカメJpeg画像(*.jpg)|*.jpg|インターネットショートカット(*.url;*.website)|*.url;*.website|全てのファイル (*.*)|*";
			
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				// The pattern used next accepts a path whose first two characters are any
				// character and a colon (C:\a.jpg), or that starts with a single slash; a UNC path
				// such as \\server\share\a.jpg fails it and is refused with a hint to map a drive.
				LogOut.LogStringOut("Form1", fileDialog.FileName.ToString());
				//Windowsパス形式の先頭にドライブ名がある
				if (Regex.IsMatch(fileDialog.FileName, "^(.:|/(?!/))"))
				{
					//ファイルが存在
					if (File.Exists(fileDialog.FileName) == true)
					{
						// tn stays null when the add call returns null, and then the tree
						// selection and focus are left as they were.
						class_TreeNodeWithInfo tn;
						//インターネットのショートカットを開いた
						if (Array.IndexOf(Class_InitData.UrlLinkExtensionType, Path.GetExtension(fileDialog.FileName).ToLower()) >= 0)
						{
							// The extension is lowercased before the lookup in
							// Class_InitData.UrlLinkExtensionType, so A.URL is treated the same as
							// a.url and goes through openInetShortCut instead of the plain file
							// path.
							tn = openInetShortCut(fileDialog.FileName);
						}
						//通常ファイルもしくはWindowsショートカット
						else
						{
							//CategoryManagerにjpgファイル追加要求
							tn = CategoryManager.addFileDirCategory(fileDialog.FileName, class_TreeNodeWithInfo.enum_CategoryType.File);
						}

						//追加ノードが空ではない
						if (tn != null)
						{
							//treeView_Folderのカレントノードに
							treeView_Folder.SelectedNode = tn;
							//treeView_Folderにフォーカスを移動する
							treeView_Folder.Focus();
						}
					}
					//指定ファイルは存在しない
					else
					{
						// A file that vanished between the dialog closing and the File.Exists
						// check ends up here, logged and reported.
						LogOut.LogStringOut("Form1", "指定ファイルは存在しない:" + fileDialog.FileName );
						MessageBox.Show(fileDialog.FileName + " が見つかりません");
					}
				}
				//Windowsパス形式の先頭にドライブ名がない
				else
				{
					// Reached for a path that does not start with a drive letter, for example a
					// network path.
					LogOut.LogStringOut("Form1", "コマンドライン指定の最初がドライブ名ではない" + fileDialog.FileName);
					MessageBox.Show(fileDialog.FileName + " は読み込めません。ネットワークパスの場合は、ドライブ設定してください。");
				}
			}
			
			//ダイアログを破棄する
			fileDialog.Dispose();
		}






		/// <summary>
		/// [フォルダを開く]-[Ctrl+O]からのクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_MenuItem_openFolder(object sender, EventArgs e)
		{
			// The menu command and the list-view context command share openFolder, so both behave
			// the same.
			openFolder();
		}
		
		/// <summary>
		/// listView_FoldersのToolStripメニュー：[新規フォルダグループ]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_listView_Folders_ToolStrip_openFolder(object sender, EventArgs e)
		{
			openFolder();
		}
		

		

		/// <summary>
		/// フォルダを開く
		/// </summary>
		private void openFolder()
		{
			// The try block covers everything from creating the dialog to disposing of it; any
			// exception is logged and shown in full rather than escaping the menu handler.
			try
			{
				var folderDialog = new FolderBrowserDialog();

				folderDialog.Description = "フォルダを開く";
				folderDialog.ShowNewFolderButton = false;
				// The dialog opens on the configured start folder, and creating new folders from
				// it is turned off.
				folderDialog.SelectedPath = InitData.Dt.StartFolderPath;
				
				if (folderDialog.ShowDialog() == DialogResult.OK)
				{
					LogOut.LogStringOut("Form1", folderDialog.SelectedPath.ToString());

					//Windowsパス形式の先頭にドライブ名がある
					if (Regex.IsMatch(folderDialog.SelectedPath, "^(.:|/(?!/))"))
					{
						// Directory.Exists is also false for a drive that is not ready, so that
						// case shares the same "not ready" message.
						if (Directory.Exists(folderDialog.SelectedPath) == true)
						{
							//CategoryManagerにフォルダ追加要求
							class_TreeNodeWithInfo tn = CategoryManager.addFileDirCategory(folderDialog.SelectedPath, class_TreeNodeWithInfo.enum_CategoryType.Dir);
		
							//追加ノードが空ではない
							if (tn != null)
							{
								//treeView_Folderのカレントノードに
								treeView_Folder.SelectedNode = tn;
								//treeView_Folderにフォーカスを移動する
								treeView_Folder.Focus();
							}
						}
						//指定フォルダは存在しない
						else
						{
							LogOut.LogStringOut("Form1", "指定フォルダは存在しないまたは準備ができていない:" + folderDialog.SelectedPath );
							MessageBox.Show(folderDialog.SelectedPath + " の準備ができていません。");
						}
					}
					//Windowsパス形式の先頭にドライブ名がない
					else
					{
						LogOut.LogStringOut("Form1", "コマンドライン指定の最初がドライブ名ではない" + folderDialog.SelectedPath);
						MessageBox.Show(folderDialog.SelectedPath + " は読み込めません。ネットワークパスの場合は、ドライブ設定してください。");
					}
				}

				//ダイアログを破棄する
				folderDialog.Dispose();
			}
			catch (Exception ex)
			{
				// ex.ToString() carries the stack trace, and the same text goes both to the log
				// and to the message box.
				LogOut.LogStringOut("Form1", "フォルダ開く処理で失敗しました。 ExceptMsg:" + ex.ToString());
				MessageBox.Show(" フォルダ開く処理で失敗しました。" + System.Environment.NewLine + " ExceptMsg:" + ex.ToString());
			}
		}

		
		
		
		
		/// <summary>
		/// [グループを消去]-[Ctrl+D]からのクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_MenuItem_deleteGroup(object sender, EventArgs e)
		{
			//クリアモード(通常は選択ノードをクリアする)
			ClearCategory((class_TreeNodeWithInfo)treeView_Folder.SelectedNode );
		}
		
		/// <summary>
		/// listView_FoldersのToolStripメニュー：[フォルダを克リア]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_listView_Folders_ToolStrip_Delete(object sender, EventArgs e)
		{
			//クリアモード(通常は選択ノードをクリアする)
			ClearCategory((class_TreeNodeWithInfo)treeView_Folder.SelectedNode );
		}	
		
		
		/// <summary>
		/// カーソルで示した位置のノードと、コンテキストメニューの設定
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void treeView_Folder_MouseDown(object sender, MouseEventArgs e)
		{
			//クリック終了後には、nullになっていなければならない
			treeView_Folder_RightMouseSelectedNode = null;
			//クリック終了後には、nullになっていなければならない
			treeView_Folder.ContextMenuStrip = null;
		
			//右ボタンだったら ノードをカーソル指定位置のものが変更になっているか追求
			if ( e.Button == MouseButtons.Right)
			{
    			// GetNodeAt returns null on empty space below the nodes, so a right-click there
    			// leaves both the node and the context menu null. The cast expects every tree node
    			// to be a class_TreeNodeWithInfo.
    			treeView_Folder_RightMouseSelectedNode = (class_TreeNodeWithInfo)treeView_Folder.GetNodeAt(e.X, e.Y);
			}
			//トレビュー右クリックでノードを指定していた
			if (treeView_Folder_RightMouseSelectedNode != null)
			{
				// The context menu is chosen by the node's category. Search, Dir/File and InetHp
				// each get their own strip; any other type gets none, because ContextMenuStrip was
				// reset to null above.
				if (treeView_Folder_RightMouseSelectedNode.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
				{
					treeView_Folder.ContextMenuStrip = contextMenuStrip_TreeViewCategorySearch;
				}
				else if ( treeView_Folder_RightMouseSelectedNode.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir ||  treeView_Folder_RightMouseSelectedNode.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File )
				{
					treeView_Folder.ContextMenuStrip = contextMenuStrip_treeViewFolders;
				}
				else if (treeView_Folder_RightMouseSelectedNode.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
				{
					treeView_Folder.ContextMenuStrip = contextMenuStrip_TreeViewCategoryInetHp;
				}
			}
		}	
		

		
		/// <summary>
		/// [第１階層フォルダを消去]-[Ctrl+D]からのクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void click_clear_ToolStripMenuItem(object sender , EventArgs e)
		{
			//トレビュー右クリックでノードを指定していた
			if (treeView_Folder_RightMouseSelectedNode != null)
			{
				//クリアモード(通常は選択ノードをクリアする)
				ClearCategory(treeView_Folder_RightMouseSelectedNode);
			}
		}			
		
		/// <summary>
		/// カテゴリ消去
		/// </summary>
		private void ClearCategory(class_TreeNodeWithInfo ClearTnode)
		{
			// Both tree-menu handlers pass SelectedNode, which is null when nothing is selected,
			// so this guard makes those commands do nothing in that case.
			if (ClearTnode == null)
			{
				return;
			}
			//階層チェック
			if (ClearTnode.Level == 0)
			{
				//ユーザー確認
				if (MessageBox.Show("選択したグループ 「" + ClearTnode.Text + "」 を消去して良いですか？\n\nディスクから削除されるわけではありません", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question , MessageBoxDefaultButton.Button2 , MessageBoxOptions.RightAlign) == DialogResult.Yes)
				{
					//カテゴリメニューから消去
					LogOut.LogStringOut("Form1", "treeView_Folderから" + ClearTnode.Text + "を消去した");
					// This removes the group only from the tree; per the prompt, nothing is
					// deleted from disk. The dialog defaults to No (Button2), so pressing Enter
					// keeps the group.
					RemoveTreeNode(ClearTnode);
				}
			}
			else
			{
				// Only level-0 nodes (whole groups) can be cleared; any child node is refused with
				// this message.
				MessageBox.Show("グループに含まれるフォルダなどを個別に消去することはできません");
			}
		}

		/// <summary>
		/// ツリーからノードを消去する。選択ノードだった時は、Windows のツリーと同じく隣のノード（次、なければ前、なければ親）を選択する
		/// </summary>
		private void RemoveTreeNode(TreeNode inNode)
		{
			// The neighbour has to be taken before Remove, because a detached node no longer has
			// siblings or a parent. The next sibling is preferred, then the previous one, then the
			// parent; for the only top-level node all three are null and nothing is selected.
			TreeNode Neighbour = inNode.NextNode ?? inNode.PrevNode ?? inNode.Parent;
			bool WasSelected = treeView_Folder.SelectedNode == inNode;
			inNode.Remove();
			// A neighbour is only forced when the removed node was the selected one and TreeView
			// did not already move the selection somewhere itself.
			if (WasSelected && treeView_Folder.SelectedNode == null)
			{
				treeView_Folder.SelectedNode = Neighbour;
			}
		}








		/// <summary>
		/// スレッド起動
		/// </summary>
		public void ThreadStart(ListView TargetListView)
		{
			//引数をメンバーにわたす
			threadTargetListView = TargetListView;
			//初めにはキャンセル指定は無効
			threadCancelRequest = false;
			//スレッドを生成
			ThumbnailAddThread = new System.Threading.Thread(ExcuteFunction);
			//バックグランドスレッドにする
			ThumbnailAddThread.IsBackground = true;
			//スレッドを起動
			ThumbnailAddThread.Start();
		}
		
		
		/// <summary>
		/// スレッド停止指示
		/// </summary>
		public void ThreadStopWait()
		{
			//キャンセル指示
			LogOut.LogStringOut("Form1 ThreadExcute", "中止要求");
			// Only sets the flag; the worker stops before the next item and an item already
			// handed to the UI thread is skipped, so this does not wait.
			threadCancelRequest = true;
		}	












		/// <summary>
		/// Runs on the thread started by ThreadStart. It does no list work itself: for each index
		/// it blocks on Invoke until SetThumbnailFunction has finished that item on the UI thread,
		/// so items are processed one at a time and in order.
		/// </summary>
		private void ExcuteFunction()
		{
			// ExcuteFlg is true only while this loop is running.
			ExcuteFlg = true;
			SetThumbnailDelegate MyDelegateVar = new SetThumbnailDelegate(SetThumbnailFunction);
			
			// Items.Count is re-read on every pass, so the loop follows the list if it shrinks
			// while the worker runs.
			for (int LoopCounter = 0; LoopCounter < threadTargetListView.Items.Count; LoopCounter++)
			{
				//キャンセル確認
				if (threadCancelRequest == true)
				{
					LogOut.LogStringOut("Form1 ThreadExcute", "スレッド中止");
					// The cancel flag is checked only between items, so an item already passed to
					// Invoke is finished or skipped by SetThumbnailFunction's own check.
					break;
				}


				//別スレッドからのコントロールと値の取得 Listview アイコン起動
				threadTargetListView.Invoke(MyDelegateVar , LoopCounter );
			}

			// Cleared on both normal completion and cancellation, since the break leads here too.
			ExcuteFlg = false;
		}


		/// <summary>
		/// 所属スレッドが紛らわしいので別関数に切り出し
		/// </summary>
		private void SetThumbnailFunction(int num)
		{
			// Rechecked on the UI thread because the list may have been cleared or cancelled
			// between the worker's loop test and this call. For example, with Count now 3, an
			// index of 5 returns without doing anything.
			if (threadCancelRequest || num >= threadTargetListView.Items.Count)
			{
				return;
			}
			Class_ListViewItemWithInfo LVitem = (Class_ListViewItemWithInfo)threadTargetListView.Items[num];


			// The type of a shortcut's target wins over the shortcut file's own, so a link to a
			// JPEG still gets a thumbnail.
			string FlTyep = LVitem.FileJpgInfo.JpgInfo.FlType;
			//ショートカットがあればショートカットの年代を取得
			if (LVitem.FileJpgInfo.LinkJpgInfo != null)
			{
				FlTyep = LVitem.FileJpgInfo.LinkJpgInfo.FlType;
			}
			
			
			//jpgファイルと確認されたファイルで、さらにクリップボードがダミーのでないものはサムネイルを取得	
			if (LVitem.ItemType == Class_ListViewItemWithInfo.enum_ItemType.File && FlTyep != "Non" )
			{
				// The thumbnail has to be set on FileJpgInfo first, because the next call adds it
				// to the list view's image list.
				class_JpgInfo.SetThumbnail(LVitem.FileJpgInfo , InitData);
				
				//リストのイメージリストにインデックスを取得し、追加
				Class_CategoryManager.setThumbnailIcon_imagelist(LVitem.FileJpgInfo, CategoryManager.imageListThumbnail_ListViewCategory);
			}
		}

		

		
		
		/// <summary>
		/// について
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_OK_button_Form_About(object sender, EventArgs e)
		{
			//about画面表示
			Form_About AboutDialog = new Form_About(InitData);
			// Shown modally, so the main form waits until the About box is closed.
			AboutDialog.ShowDialog();
		}		
		
		
		
		
		/// <summary>
		/// 設定変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_Config_CToolStripMenuItem(object sender, EventArgs e)
		{
			// The menu item and the toolbar button both open the same configuration dialog.
			Show_Form_Config_Dialog();	
		}
		
		
		/// <summary>
		/// コンフィグダイアログのオープン
		/// </summary>
		private void Show_Form_Config_Dialog()
		{
			//コンフィグ画面表示
			Form_Config ConfigDialog = new Form_Config(InitData , this);
			//ダイアログ表示
			ConfigDialog.ShowDialog();
		}
		
		
		
		/// <summary>
		/// Close raises the form's normal closing events, as the window's close button would.
		/// </summary>
		private void Quit_ToolStripMenuItem(object sender, EventArgs e)
		{
			Close();
		}
		
		

		

		/// <summary>Form1 Load時の処理。</summary>
		private void Form1_Load(object sender, System.EventArgs e)
		{
			
		}
		
		/// <summary>
		/// ウィンドウサイズ変更終わり
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ResizeEnd_Form1(object sender, EventArgs e)
		{
			//通常のサイズならば
			if (WindowState == FormWindowState.Normal)
			{
				// Only the size in the Normal state is kept, so maximizing or minimizing never
				// overwrites the stored restore size.
				NormalWindowWidth = this.Width;
				NormalWindowHeight = this.Height;
			}
		}
		
		
		
		
		/// <summary>
		/// ToolStrip画像左回転
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_PictureRotateL_toolStripButton(object sender, EventArgs e)
		{
			// Left rotation is Rotate270FlipNone, that is 270 degrees clockwise; right rotation
			// below is Rotate90FlipNone.
			RotatePicture(RotateFlipType.Rotate270FlipNone);
		}		
		
		/// <summary>
		/// ToolStrip画像右回転
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_PictureRotateR_toolStripButton(object sender, EventArgs e)
		{
			RotatePicture(RotateFlipType.Rotate90FlipNone);
		}
		
		/// <summary>
		/// ToolStripメニュー画像左回転
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_PictureRotateL_ToolStripMenuItem(object sender, EventArgs e)
		{
			RotatePicture(RotateFlipType.Rotate270FlipNone);
		}
		
		/// <summary>
		/// ToolStripメニュー画像右回転
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_PictureRotateR_ToolStripMenuItem(object sender, EventArgs e)
		{
			RotatePicture(RotateFlipType.Rotate90FlipNone);
		}



		
		/// <summary>
		/// Turns the shown picture and, for pictures on disk, steps the stored orientation value in
		/// the same direction so that it matches what is on screen. Internet items are only turned
		/// on screen.
		/// </summary>
		private void RotatePicture(RotateFlipType inRotateFlipType)
		{
			//画像があれば
			if (SelectedItem_pictureBox.Image != null)
			{
				//回転 (a copy is turned: turning the drawn image in place crashes libgdiplus)
				Bitmap turned = new Bitmap(SelectedItem_pictureBox.Image);
				// RotateFlip changes the bitmap in place; the new bitmap then replaces the picture
				// box image.
				turned.RotateFlip(inRotateFlipType);
				SelectedItem_pictureBox.Image = turned;
				//画面を変更
				SelectedItem_pictureBox.Refresh();
				

				//ListView上の情報を書き換えに（表示中の画像の項目）
				var ListViewItemInfo = SelectedItem_pictureBox_TargetListViewItem;


				//インターネット指定ならここで終わり
				if (ListViewItemInfo.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
				{
					// For internet pictures only the displayed copy is turned, and no orientation
					// value is changed.
					return;
				}



				//写真の方向値タグを変える
				if (inRotateFlipType == RotateFlipType.Rotate90FlipNone)
				{
					// A 90-degree turn steps the value through two four-step cycles: 1→6→3→8→1 and
					// 2→7→4→5→2. For example, 6 becomes 3. Values outside 1–8 are left as they
					// are.
					switch (ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation)
					{
						case 1:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 6;
							break;
						case 2:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 7;
							break;
						case 3:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 8;
							break;
						case 4:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 5;
							break;
						case 5:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 2;
							break;
						case 6:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 3;
							break;
						case 7:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 4;
							break;
						case 8:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 1;
							break;
					}
				}
				else if(inRotateFlipType == RotateFlipType.Rotate270FlipNone)
				{
					// This is the reverse of the 90-degree table: 1→8→3→6→1 and 2→5→4→7→2. A left
					// turn followed by a right turn therefore restores the starting value (1→8,
					// then 8→1).
					switch (ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation)
					{
						case 1:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 8;
							break;
						case 2:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 5;
							break;
						case 3:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 6;
							break;
						case 4:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 7;
							break;
						case 5:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 4;
							break;
						case 6:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 1;
							break;
						case 7:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 2;
							break;
						case 8:
							ListViewItemInfo.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation = 3;
							break;
					}
				}
				else
				{
					// Only the two rotations above are handled. Any other value still turned the
					// displayed image, but leaves the orientation unchanged.
					MessageBox.Show("未対応の画像回転");
					LogOut.LogStringOut("Form1", "未対応の画像回転の指定");
				}
			}
		}
		


		/// <summary>
		/// 所定位置にファイルがあるか
		/// </summary>
		public static bool FileDirExistCheck(string file_FullPath)
		{
			//指定された位置にファイルがある
			if (File.Exists(file_FullPath))
			{
				// True for an existing file or an existing folder. Only when neither exists does
				// the user see a message, so callers need not report the miss again.
				return true;
			}
			else
			{
				//指定された位置がフォルダでもない	
				if (Directory.Exists(file_FullPath) == false)
				{
					// This message box is a side effect of the check; RefreshTreeNode and the
					// Explorer command rely on it to tell the user about the miss.
					MessageBox.Show("指定されたファイルやフォルダが見つかりません。削除された可能性があります。\n" + file_FullPath);
					LogOut.LogStringOut("Form1", "指定されたファイルやフォルダが見つかりません。削除された可能性があります。" + file_FullPath);
					return false;
				}
				//指定された位置にフォルダがある
				else
				{
					return true;
				}
			}
		}
		
		

		
		/// <summary>
		/// ToolStrip画像の拡大表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_PictureEnlarge_toolStripButton(object sender, EventArgs e)
		{
			showPictureEnlarge_Dialog();
		}


		/// <summary>
		/// ToolStripメニュー画像の拡大表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_PictureEnlarge_ToolStripMenuItem(object sender, EventArgs e)
		{
			showPictureEnlarge_Dialog();
		}

		
		/// <summary>
		/// 選択画像のダブルクリック処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DoubleClick_SelectedItem_pictureBox(object sender, EventArgs e)
		{
			showPictureEnlarge_Dialog();
		}
		
		
		/// <summary>
		/// 選択画像の拡大表示
		/// </summary>
		private void showPictureEnlarge_Dialog()
		{
			// fileJpgInfo is null only when no list item is shown, and the check below keeps that
			// case from being dereferenced.
			Class_FileJpgInfo fileJpgInfo = SelectedItem_pictureBox_TargetListViewItem != null ? SelectedItem_pictureBox_TargetListViewItem.FileJpgInfo : null;

			//情報がある＆イメージでない
			if (SelectedItem_pictureBox_TargetListViewItem != null )
			{

				//ファイル情報の方で年代を確認
				var FlTyep = fileJpgInfo.JpgInfo.FlType;
				//ショートカットがあればショートカットの年代を取得
				if ( fileJpgInfo.LinkJpgInfo != null )
				{
					FlTyep = fileJpgInfo.LinkJpgInfo.FlType;
				}
				
				// An item whose type (or whose shortcut target's type) is "Non" is not a viewable
				// picture, so no enlargement opens.
				if (FlTyep != "Non")
				{
						// The main window is hidden while the modal enlargement dialog is open,
						// and it is shown again after ShowDialog returns.
						this.Hide();
						//イメージ拡大ダイアログ表示
						Form_PictureEnlarge ImageEnlargeDialog = new Form_PictureEnlarge(fileJpgInfo);
						//ダイアログ表示
						ImageEnlargeDialog.ShowDialog();
						this.Show();
				}
			}
		}
		


		
		/// <summary>
		/// ヘルプを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_HelpPage_HToolStripMenuItem(object sender, EventArgs e)
		{
			// The help address comes from the settings and is opened through the shell; the
			// toolbar button below does the same.
			Class_EtcLib.ShellOpen(InitData.Dt.HelpUrl);
		}

		
		/// <summary>
		/// ToolStrip ヘルプを開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_Help_toolStripButton(object sender, EventArgs e)
		{
			Class_EtcLib.ShellOpen(InitData.Dt.HelpUrl);
		}
		



		
		/// <summary>
		/// スライドショーを行う
		/// </summary>
		private void showSlideShow_Dialog()
		{
			// A slide show needs a selected group, because its name is passed to the dialog.
			if (treeView_Folder.SelectedNode == null)
			{
				return;
			}
			// The slide show gets the file manager and the selected group's display text. The main
			// form is hidden until the modal dialog closes.
			this.Hide();
			//スライドショー表示
			Form_PictureEnlarge SlideShowDialog = new Form_PictureEnlarge(CategoryManager.FileManeger , treeView_Folder.SelectedNode.Text);
			//ダイアログ表示
			SlideShowDialog.ShowDialog();
			this.Show();
		}


		/// <summary>
		/// ツールバー：[スライドショー実行]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_SlideShow_toolStripButton(object sender, EventArgs e)
		{
			showSlideShow_Dialog();
		}

		
		/// <summary>
		/// ToolStripメニュー：[スライドショー実行]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_SlideShow_ToolStripMenuItem(object sender, EventArgs e)
		{
			showSlideShow_Dialog();
		}
		
		

		/// <summary>
		/// 設定変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_Config_toolStripButton(object sender, EventArgs e)
		{
			Show_Form_Config_Dialog();
		}
		
		
		
		
		/// <summary>
		/// 印刷プレビューを行う
		/// </summary>
		private void Click_Print_toolStripButton(object sender, EventArgs e)
		{
			showPrintPreview_Dialog();
		}
		/// <summary>
		/// プレビューダイアログを表示する
		/// </summary>
		private void showPrintPreview_Dialog()
		{
			// Nothing to print unless a list item is currently shown in the picture box.
			if (SelectedItem_pictureBox_TargetListViewItem == null)
			{
				return;
			}
			//時間がかかる
			this.Cursor = Cursors.WaitCursor;
			//フォームを利用不可にする
			this.Enabled = false;
			
			// The form is disabled with a wait cursor while the preview is built; both are
			// restored after the modal preview closes.
			Class_FileJpgInfo fileJpgInfo;
			if (SelectedItem_pictureBox_TargetListViewItem.FileJpgInfo.LinkFileInfo != null)
			{
				// For a shortcut, a fresh Class_FileJpgInfo is built from the link's target path,
				// so the preview uses the target's data, while the image passed in is still the
				// one shown in the picture box.
				fileJpgInfo = new Class_FileJpgInfo(SelectedItem_pictureBox_TargetListViewItem.FileJpgInfo.LinkFileInfo.FullName ,InitData);
			}
			else
			{
				fileJpgInfo = SelectedItem_pictureBox_TargetListViewItem.FileJpgInfo;
			}
			
			//印刷プレビュー表示
			Form_PrintPreview PrintPreviewDialog = new Form_PrintPreview(SelectedItem_pictureBox.Image, fileJpgInfo);
			//ダイアログ表示
			PrintPreviewDialog.ShowDialog();
			
			//フォームを利用可能に戻す
			this.Enabled = true;
			//カーソルを戻す
			this.Cursor = Cursors.Default;

		}


		/// <summary>
		/// 印刷プレビューを行う
		/// </summary>
		private void Click_printTollStripMenuItem(object sender, EventArgs e)
		{
			showPrintPreview_Dialog();
		}			
		
		
		
		
		
		/// <summary>
		/// ToolStrip更新
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_Refresh_toolStripButton(object sender, EventArgs e)
		{
			// A null SelectedNode passes through, and RefreshTreeNode ignores it.
			RefreshTreeNode((class_TreeNodeWithInfo)treeView_Folder.SelectedNode);
		}		
		
		/// <summary>
		/// ToolStripメニュー：[更新]
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_Refresh_ToolStripMenuItem(object sender, EventArgs e)
		{
			RefreshTreeNode((class_TreeNodeWithInfo)treeView_Folder.SelectedNode);
		}
		
		
		
		/// <summary>
		/// 表示を更新する
		/// </summary>
		/// <param name="inTreeView_FolderSelectedNode">再表示するノード</param>
		private void RefreshTreeNode(class_TreeNodeWithInfo inTreeView_FolderSelectedNode)
		{	
			// Activated_Form1 is detached for the length of the refresh, so that activation during
			// it, for example when a message box closes, does not start the change check while the
			// node is being rebuilt. It is attached again at the end.
			if (inTreeView_FolderSelectedNode != null)
			{
				//アクティベイト処理行うと動作がおかしくなる
				Activated -= new EventHandler(Activated_Form1);
				

				//フォルダか検索結果か
				if (inTreeView_FolderSelectedNode.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File || inTreeView_FolderSelectedNode.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
				{
					//ディレクトリーまたはファイルがかき消えたchk
					if ( FileDirExistCheck(inTreeView_FolderSelectedNode.RealFullPath) == false )
					{
						//ツリーから除外
						RemoveTreeNode( inTreeView_FolderSelectedNode );
					}
					else
					{
						//削除
						inTreeView_FolderSelectedNode.Nodes.Clear();
						// The children are cleared and SubNodeAdded is reset together, so
						// addSubNode2childNode treats the node as never filled and rebuilds its
						// subtree from disk.
						inTreeView_FolderSelectedNode.SubNodeAdded = false;
						
						//表示
						CategoryManager.addSubNode2childNode(inTreeView_FolderSelectedNode);
						
						//そのフォルダ以下を「更新(非表示に)」
						CollapseRecursive( inTreeView_FolderSelectedNode );
						
						//ノードを選択し、ノードに登録されているフォルダ、ファイルの一覧の項目数を、リストビュータイトルに表示
						SelectTreeViewFolderNode_DispListView((class_TreeNodeWithInfo)inTreeView_FolderSelectedNode , listView_Folders.Items.IndexOf(listView_Folders.FocusedItem));
					}
				}
				//検索か
				else if (inTreeView_FolderSelectedNode.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
				{
					//ノードを選択し、ノードに登録されているフォルダ、ファイルの一覧の項目数を、リストビュータイトルに表示
					SelectTreeViewFolderNode_DispListView((class_TreeNodeWithInfo)inTreeView_FolderSelectedNode , listView_Folders.Items.IndexOf(listView_Folders.FocusedItem));
				}
				//インターネットか
				else if (inTreeView_FolderSelectedNode.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
				{
					//ノードを選択し、ノードに登録されているフォルダ、ファイルの一覧の項目数を、リストビュータイトルに表示
					SelectTreeViewFolderNode_DispListView((class_TreeNodeWithInfo)inTreeView_FolderSelectedNode , listView_Folders.Items.IndexOf(listView_Folders.FocusedItem));
				}
				

				//アクティベイト処理
				Activated += new EventHandler(Activated_Form1);
			}
		}
		
		
		/// <summary>
		/// ツリービューノードを再表示する
		/// </summary>
		public void RefreshTreeNodeBySelected()
		{
			// For callers outside this file, such as the configuration dialog that receives this
			// form: it refreshes whichever node is selected at the time of the call.
			RefreshTreeNode((class_TreeNodeWithInfo)treeView_Folder.SelectedNode);
		}
		
		
		
		
		/// <summary>再帰呼び出し用に定義 private でメンバーに追加してしまふとTreeViewで定義のものを呼び出しcollapse(畳み込む)する</summary>
		private void CollapseRecursive(TreeNode inTonde)
		{
			// The node is collapsed before its children, working down through the whole subtree,
			// so nothing below the refreshed node stays expanded.
			inTonde.Collapse();
			foreach (TreeNode childNode in inTonde.Nodes)
			{
				CollapseRecursive(childNode);
			}
		}



		/// <summary>
		/// フォームが指定された場合、使用可能になります
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Activated_Form1(object sender, EventArgs e)
		{
			// The check below runs only while ActivatedCheckExcute is true. Each branch that finds
			// a change clears it first, so the message box and refresh it triggers do not set off
			// the same check again.
			LogOut.LogStringOut("Form1", "Form1 が Activated");
			
			if (ActivatedCheckExcute)
			{
				//選択ノード
				class_TreeNodeWithInfo tni = (class_TreeNodeWithInfo)treeView_Folder.SelectedNode;
				
				// With no selected group there is nothing to compare, and the queued command lines
				// further down are not processed on this activation either.
				if( tni == null )
				{
					return;
				}
				
				//ファイル
				if (tni.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
				{
					//ディレクトリーまたはファイルがかき消えたchk
					if ( File.Exists(tni.RealFullPath) == false )
					{
						// The selected group's own file is gone. The refresh that follows removes
						// the node through FileDirExistCheck and RemoveTreeNode.
						ActivatedCheckExcute = false;
						LogOut.LogStringOut("Form1", "選択されたグループに該当するファイルが見つからない" + tni.RealFullPath);
						MessageBox.Show("選択されたグループに該当するファイルが削除または名前変更されました。");
						RefreshTreeNode(tni);
						return;
					}					
				}
				//フォルダ
				else if (tni.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
				{
					//ディレクトリーまたはファイルがかき消えたchk
					if ( Directory.Exists(tni.RealFullPath) == false )
					{
						ActivatedCheckExcute = false;
						LogOut.LogStringOut("Form1", "選択されたグループに該当するフォルダが見つからない" + tni.RealFullPath);
						MessageBox.Show("選択されたグループに該当するフォルダが削除または名前変更されました。");
						RefreshTreeNode(tni);
						return;
					}					
				}
				
				
				
				//リストビューの状態をリストビューアイテムの情報と比べる
				if (tni.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir || tni.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File || tni.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
				{
					// The counters feed the summary message: changed write time, changed size,
					// missing entries, and new entries in a folder group. Any one of them sets
					// flg02_modifyExistFlg.
					bool flg02_modifyExistFlg = false;
					int flg03_modifyCounter = 0;
					int flg04_lengthModifyCounter = 0;
					int flg05_deleteCounter = 0;
					//ファイルがなくならず、ファイル書き込み日付が変わった場合
					List<FileInfo> tmpFileInfoList = new List<FileInfo>();
					foreach (Class_ListViewItemWithInfo litem in listView_Folders.Items)
					{
						// Both the item's own file and, for a shortcut, its target are checked, so
						// a change to either one counts.
						tmpFileInfoList.Add(litem.FileJpgInfo.FileInfo);
						if (litem.FileJpgInfo.LinkFileInfo != null)
						{
							tmpFileInfoList.Add(litem.FileJpgInfo.LinkFileInfo);
						}
					}
					
					foreach (FileInfo tmpFileInfo in tmpFileInfoList)
					{
						//存在している
						if (File.Exists(tmpFileInfo.FullName))
						{
							// A new FileInfo is read for the current size. The stored FileInfo
							// holds the values it read earlier, which is why comparing the two
							// reveals a change. One file can add to both the date and the size
							// counters.
							FileInfo tmpCheckFileInfo = new FileInfo(tmpFileInfo.FullName);
							//書き込み日付が違う
							if (File.GetLastWriteTime(tmpFileInfo.FullName) != tmpFileInfo.LastWriteTime)
							{
								ActivatedCheckExcute = false;
								LogOut.LogStringOut("Form1", "グループ内 listViewItem のファイルが更新（書き込み日付が変わった）:" + tmpFileInfo.FullName);
								flg02_modifyExistFlg = true;
								flg03_modifyCounter++;
							}
							//サイズが違う
							if (tmpCheckFileInfo.Length != tmpFileInfo.Length)
							{
								ActivatedCheckExcute = false;
								LogOut.LogStringOut("Form1", "グループ内 listViewItem のファイルが更新（サイズが変わった）:" + tmpFileInfo.FullName);
								flg02_modifyExistFlg = true;
								flg04_lengthModifyCounter++;
							}
						}
						//存在していない
						else
						{
							//存在もしていない
							if (Directory.Exists(tmpFileInfo.FullName) == false)
							{
								// An entry counts as deleted only when it is neither a file nor a
								// folder, so folder items in the list are not counted as missing.
								ActivatedCheckExcute = false;
								LogOut.LogStringOut("Form1", "グループ内 listViewItem のファイルまたはフォルダが削除または名前変更されました:" + tmpFileInfo.FullName);
								flg02_modifyExistFlg = true;
								flg05_deleteCounter++;
							}
						}
					}


				
					//フォルダが増えているか札
					int flg06_addCounter = 0;
					// New entries are searched for only in folder groups. GetSubDirs collects the
					// subfolders within tni.GroupSubLevel levels into DirectoryInfoList, and
					// collects the folders one level further into NextSearchDirectoryInfoList.
					if (tni.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
					{
						DirectoryInfo filedirData = new DirectoryInfo(tni.RealFullPath);
						//階層とか気にせずに、サブフォルダからファイルを取得
						List<DirectoryInfo> DirectoryInfoList = new List<DirectoryInfo>();
						//次捜してよいフォルダは、最終階層フォルダのサブフォルダのみ
						List<DirectoryInfo> NextSearchDirectoryInfoList = new List<DirectoryInfo>();
						//カテゴリマネージャークラスで、指定階層に応じてサブフォルダを得るプログラム
						Class_CategoryManager.GetSubDirs(filedirData , tni.GroupSubLevel ,0 , ref DirectoryInfoList , ref NextSearchDirectoryInfoList );
						
						
						//検索対象フォルダにあるファイル
						try
						{
							//FileInfoリスト
							List<FileInfo> fileInfo = new List<FileInfo>();
							// Files of the group folder itself and of each collected subfolder are
							// gathered and compared with the list items by full path.
							fileInfo.AddRange(filedirData.GetFiles());
							
							//ファイル情報にファイルを追加
							foreach (DirectoryInfo TmpDir in DirectoryInfoList)
							{
									fileInfo.AddRange(TmpDir.GetFiles());
							}
							//リストビューアイテムの内容と確認
							foreach (FileInfo TmpFileinfoSearchMatch in fileInfo)
							{
								//隠しファイルか環境設定値で隠しファイルを検索に含める場合
								FileAttributes TmpfileAttributes = File.GetAttributes(TmpFileinfoSearchMatch.FullName);
								
								// Hidden files are skipped unless DispHiddenFile is set, matching
								// what the list shows, so a hidden file does not count as new when
								// it is not shown.
								if ((TmpfileAttributes & FileAttributes.Hidden) != FileAttributes.Hidden  || InitData.Dt.DispHiddenFile)
								{
									bool flg07_matchFlg = false;
										foreach (Class_ListViewItemWithInfo litem in listView_Folders.Items)
										{
											//同じファイル名がそのリストボックスにある
											if (litem.FileJpgInfo.FileInfo.FullName == TmpFileinfoSearchMatch.FullName)
											{
												// This is a linear scan per file, so the cost grows
												// with files × items. The path comparison is an
												// exact, case-sensitive string match.
												flg07_matchFlg = true;
											}
										}
										//リストビューにないファイルを発見した場合
										if (flg07_matchFlg == false)
										{
											flg02_modifyExistFlg = true;
											flg06_addCounter++;
										}
								}
							}
						}
						//フォルダを主体に確認
						catch (Exception ex)
						{
							LogOut.LogStringOut("Form1", "変更の監視でファイルリストが読めない:" + tni.RealFullPath + " ExceptMsg:" + ex.ToString());
						}
						
						
						
						//検索対象フォルダにあるフォルダ
						try
						{
							//DirectoryInfoリスト
							List<DirectoryInfo> SerchTargetDirInfoList = new List<DirectoryInfo>();
							// Both the subfolders and the next-level folders are checked, because
							// those next-level folders can appear as items in the list. A failure
							// here is logged like the file pass above, and the count gathered so
							// far is kept.
							SerchTargetDirInfoList.AddRange(DirectoryInfoList);
							SerchTargetDirInfoList.AddRange(NextSearchDirectoryInfoList);
							//ファイル情報にファイルを追加
							foreach (DirectoryInfo TmpSearchTargetDir in SerchTargetDirInfoList)
							{
								//隠しファイルか環境設定値で隠しファイルを検索に含める場合
								FileAttributes TmpfileAttributes = File.GetAttributes(TmpSearchTargetDir.FullName);
								
								if ((TmpfileAttributes & FileAttributes.Hidden) != FileAttributes.Hidden  || InitData.Dt.DispHiddenFile)
								{
									bool flg08_matchFlg = false;
									foreach (Class_ListViewItemWithInfo litem in listView_Folders.Items)
									{
										//同じファイル名がそのリストボックスにある
										if (litem.FileJpgInfo.FileInfo.FullName == TmpSearchTargetDir.FullName)
										{
											flg08_matchFlg = true;
										}
									}
									//リストビューにないファイルを発見したら
									if (flg08_matchFlg == false)
									{
										flg02_modifyExistFlg = true;
										flg06_addCounter++;
									}
								}
							}
						}
						//フォルダを主体に確認
						catch (Exception ex)
						{
							LogOut.LogStringOut("Form1", "変更の監視でサブフォルダが読めない:" + tni.RealFullPath + " ExceptMsg:" + ex.ToString());
						}						
					}
					
					
					//何かよくない変更だった
					if (flg02_modifyExistFlg == true)
					{
						// All counters are reported in one message, then the group is refreshed
						// and the rest of the activation work is skipped.
						ActivatedCheckExcute = false;
						string MsgData = "グループ内のファイルまたはフォルダに変更がありました。";
						MsgData += "\n\n書き込み日付が変わったファイルまたはフォルダ:" + flg03_modifyCounter.ToString() + "個";
						MsgData += "\n\nサイズが変わったファイルまたはフォルダ:" + flg04_lengthModifyCounter.ToString() + "個";
						MsgData += "\n\n削除または名前変更ファイルまたはフォルダ:" + flg05_deleteCounter.ToString() + "個";
						MsgData += "\n\n追加されたファイルまたはフォルダ:" + flg06_addCounter.ToString() + "個";
						MessageBox.Show(MsgData , "変更発見" ,MessageBoxButtons.OK , MessageBoxIcon.Information);
						RefreshTreeNode(tni);
						return;
					}
				}
				
				
				//最後に表示していたイメージボックスのイメージを変える			
				if (SelectedItem_pictureBox_TargetListViewItem != null)
				{
					//ファイル情報を設定する
					SetInfoPanelPostData(SelectedItem_pictureBox_TargetListViewItem.FileJpgInfo.JpgInfo);
				}
				
				
				//不明な起動指示はない
				bool x = false;
				// The lock is taken with the ref-bool overload, and the finally block releases it
				// only if it was really acquired. The queue is copied and cleared under the lock,
				// so each queued argument is handled once.
				Monitor.Enter(syncObject_StartupNextInstanceCmdline , ref x);
				try
				{
					if (StartupNextInstanceCmdline.Count > 0)
					{
						int i = 0;
						// Index 0 may hold an option starting with -a; when it does, i moves to 1,
						// so the file, folder and URL arguments are read from there on.
						string[] tmpCommandLineArray = StartupNextInstanceCmdline.ToArray();
						StartupNextInstanceCmdline.Clear();

						
						//スタートアップ別インスタンスコマンドライン引数取得 　＠＠別メソッドにスタートアップ別インスタンスコマンドライン引数する　＠＠閉じたときに、リストビューへ処理がいっている為。＠＠一応、別インスタンス＝別にしてみるけど＠＠
						//-aで始まるオプションをコマンドライン上から検出
						struct_CmdLineOption tmCmdLineOption = Check_CmdLineOption(tmpCommandLineArray, i);
						//一個進める
						if (tmCmdLineOption.ExistCmdLineOpt) { i++; }
						
						//Categorys(初期フォルダ）を取得
						string[] AddCategorysTmp = Get_AddCategorys_inCmdLine(tmpCommandLineArray , i);
			
						if (AddCategorysTmp.Length > 0)
						{
							// A null node is passed, so AddTnode_inCmdLine decides on its own
							// where the new groups go.
							class_TreeNodeWithInfo ContractionTreeNode = null;
							//指定したファイル、フォルダ、URLの表示追加
							AddTnode_inCmdLine(ContractionTreeNode, AddCategorysTmp);
						}
					}
				}
				finally
				{
					if (x) Monitor.Exit(syncObject_StartupNextInstanceCmdline);
				}
			}
		}
		
		

		
		/// <summary>
		/// 設定変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_SetAplication_ToolStripMenuItem(object sender, EventArgs e)
		{
			Open_Form_SetAplication_Dialog();
		}
		
		
		private void Open_Form_SetAplication_Dialog()
		{
			//アプリケーション登録ウィンドウ表示
			Form_SetAplication SetAplicationDialog = new Form_SetAplication();
			// The dialog edits the current array. After OK, only the entries marked RegistEanble
			// are packed to the front of a new array of the same length.
			SetAplicationDialog.ForSetAplicationDataArray = InitData.Dt.AplicationDataArray;
			//お気に入り情報を作成
			if (SetAplicationDialog.ShowDialog() == DialogResult.OK)
			{
				//情報配列を作成
				//感情情報配列を初期化
				Class_ToolStripMenuItemWithApliCont.AplicationData[] saveApliBuf = new Class_ToolStripMenuItemWithApliCont.AplicationData[InitData.Dt.AplicationDataArray.Length];
				// Every slot starts in its initialised state, so slots past the last enabled entry
				// hold empty data rather than null.
				Class_ToolStripMenuItemWithApliCont.InitAplicationData(ref saveApliBuf);
				//登録するものだけになるための配列番号と登録用配列番号
				int j = 0;
				//入力ダイアログの配列数繰り返し
				for (int i = 0; i < SetAplicationDialog.ForSetAplicationDataArray.Length; i++)
				{
					//配列情報が有効である場合
					if (SetAplicationDialog.ForSetAplicationDataArray[i].RegistEanble == true)
					{
						//配列情報が有効な数を出しておいて入力ダイアログの情報を感情用配列へ
						//さらに、拡張子（ファイルの種類）ごとにコンテキストメニューを判別する
						saveApliBuf[j] = SetAplicationDialog.ForSetAplicationDataArray[i];
						// j counts only enabled entries. For example, with entries 0 and 3 enabled
						// out of five, saveApliBuf[0]=entry 0, saveApliBuf[1]=entry 3, and slots
						// 2–4 stay initialised.
						j++;
					}
				}
				//情報入れ替え
				InitData.Dt.AplicationDataArray = saveApliBuf;
				
				//下の方のに並びにメニューを追加
				AddApliItem_to_ToolStripMenu();
			}
			// The dialog is disposed whether or not OK was pressed.
			SetAplicationDialog.Dispose();
		}
		
		
		/// <summary>
		/// エクスプローラーを開く（対象はツリービュー）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_ExcuteExplorer_TreeviewToolStripMenuItem(object sender, EventArgs e)
		{
			//トレビュー右クリックでノードを指定していた
			if (treeView_Folder_RightMouseSelectedNode != null)
			{
				if (treeView_Folder_RightMouseSelectedNode.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
				{
					// An internet node has no disk path, so its page URL is opened through the
					// shell instead of in Explorer.
					Class_GetInterNetData.InterNetData tmpInetData = treeView_Folder_RightMouseSelectedNode.InterNetData;
					string tmpUrlWork = tmpInetData.PageData.Url;
					Class_EtcLib.ShellOpen(tmpUrlWork);
				}
				else
				{
					// Other node types open their real full path in Explorer.
					Class_ToolStripMenuItemWithApliCont.OpenByExplorer(treeView_Folder_RightMouseSelectedNode.RealFullPath);
				}
			}
		}
		
		/// <summary>
		/// エクスプローラーを開く（対象はリストビュー）
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_ExcuteExplorer_ListviewToolStripMenuItem(object sender, EventArgs e)
		{
			//リストビューで選択しているすべてのアイテムに対して
			foreach (ListViewItem item in listView_Folders.SelectedItems)
			{
				// Internet items open their original URL through the shell, and disk items open in
				// Explorer.
				if (((Class_ListViewItemWithInfo)item).FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
				{
					string tmpUrlWork = ((Class_ListViewItemWithInfo)item).FileJpgInfo.UriInfo.UriData.OriginalString;
					Class_EtcLib.ShellOpen(tmpUrlWork);
				}
				else if (((Class_ListViewItemWithInfo)item).FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
				{
					string tmpDirFullName = ((Class_ListViewItemWithInfo)item).FileDirFullName;
					//指定値のチェック
					if (FileDirExistCheck(tmpDirFullName) == false)
					{
						// A missing disk item has already been reported by FileDirExistCheck and
						// is skipped, and the next selected item is tried.
						continue;
					}
					
					Class_ToolStripMenuItemWithApliCont.OpenByExplorer(tmpDirFullName);
				}
				// The loop ends after the first item that is opened or has an unrecognised
				// location, so a multi-selection opens at most one entry.
				break;
			}
		}

		/// <summary>
		/// 設定変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Click_SetApli_ListView_TreeView_ToolStripMenuItem(object sender , EventArgs e )
		{
			// The list and tree context menus open the same application-registration dialog as the
			// main menu.
			Open_Form_SetAplication_Dialog();
		}
	}
}
