using System;
using System.IO;
using System.Windows.Forms;

namespace RensaVio
{
    partial class Form1
    {
        /// <summary>
        /// メインウインドウ、ツリー、リスト、画像プレビューの配置を設定
        /// </summary>
        /// <param name="inFormSplitStatus">それらの配置情報</param>
        private void ChangeTreeListSplitOrientaion(FormSplitStatus inFormSplitStatus)
        {
            int LeftMagin_TreeViewFolder;
            int TopMagin_TreeViewFolder;
            int LeftMagin_ListFolder;
            int TopMagin_ListFolder;

            // These four gaps must be read before the panels are cleared, because clearing
            // detaches both controls and leaves their Parent null. Each gap is the parent size
            // minus the control size, so it can be added back once the control is placed in its
            // new panel.
            LeftMagin_TreeViewFolder = treeView_Folder.Parent.Width - treeView_Folder.Width;
            TopMagin_TreeViewFolder = treeView_Folder.Parent.Height - treeView_Folder.Height;
            LeftMagin_ListFolder = listView_Folders.Parent.Width - listView_Folders.Width;
            TopMagin_ListFolder = listView_Folders.Parent.Height - listView_Folders.Height;

            TreeListSplitContainer.Panel1.Controls.Clear();
            TreeListSplitContainer.Panel2.Controls.Clear();

            try
            {
                // Panel1MinSize is dropped to 0 before Panel2MinSize is raised, so that the two
                // minimums together do not exceed the container while they change.
                TreeListSplitContainer.Panel1MinSize = 0;
                int PanelMin = 100;

                int ImageMapCompSize = TreeListSplitContainer.Size.Width;
                if (ImageMapCompSize > TreeListSplitContainer.Size.Height) ImageMapCompSize = TreeListSplitContainer.Size.Height;
                // Panel2MinSize throws if it plus the splitter does not fit in the container, so
                // the minimum shrinks for small containers. For example, a 300x80 container gives
                // 80, and since 77 <= 100 the minimum becomes 76.
                if ((ImageMapCompSize - 3) <= PanelMin) PanelMin = ImageMapCompSize - 4;

                TreeListSplitContainer.Panel2MinSize = PanelMin;
            }
            catch (Exception e)
            {
                LogOut.LogStringOut("Form1", "スプリッターパネル内各パネルのMinSizeの設定に失敗しました。 ExceptMsg:" + e.ToString()
                                                        + "TreeListSplitContainer.Size:" + TreeListSplitContainer.Size.ToString());

                SplitterData_logout(inFormSplitStatus);

                // If setting the minimums fails, both fall back to 0, and the orientation and
                // distance steps below still run.
                TreeListSplitContainer.Panel1MinSize = 0;
                TreeListSplitContainer.Panel2MinSize = 0;
            }

            // オライエンテーションと SplitterDistanceを設定する

            if (inFormSplitStatus.MainSplitOrientaion == System.Windows.Forms.Orientation.Horizontal)
                TreeListSplitContainer.Orientation = inFormSplitStatus.MainSplitHorizontal_TreeListSplitOrientaion;
            else
                TreeListSplitContainer.Orientation = inFormSplitStatus.MainSplitVertical_TreeListSplitOrientaion;

            // One of four stored distances is chosen from the pair of orientations. The main half
            // of that pair is read from MainSplitContainer itself, not from inFormSplitStatus, so
            // the main container must already have its orientation when this runs.
            if (TreeListSplitContainer.Orientation == System.Windows.Forms.Orientation.Horizontal)
            {
                // 分割方向が横スプリットならば、横スプリットの場合の数字を使用
                if (MainSplitContainer.Orientation == System.Windows.Forms.Orientation.Horizontal)
                {
                    try
                    {
                        // SplitterDistance throws when the stored value does not fit the current
                        // panel sizes. The error is logged and layout goes on with the distance
                        // the container already has.
                        TreeListSplitContainer.SplitterDistance = inFormSplitStatus.MainSplitHorizontal_TreeListSplitHorizontal_SplitterDistance;
                    }
                    catch (Exception e)
                    {
                        LogOut.LogStringOut("Form1", "TreeListSplitContainer.SplitterDistanceの設定に失敗しました。 ExceptMsg:" + e.ToString());

                        SplitterData_logout(inFormSplitStatus);
                    }
                }
                // 分割方向が横スプリットならば、縦スプリットの場合の数を使用
                else
                {
                    try
                    {
                        TreeListSplitContainer.SplitterDistance = inFormSplitStatus.MainSplitVertical_TreeListSplitHorizontal_SplitterDistance;
                    }
                    catch (Exception e)
                    {
                        LogOut.LogStringOut("Form1", "TreeListSplitContainer.SplitterDistanceの設定に失敗しました。 ExceptMsg:" + e.ToString());

                        SplitterData_logout(inFormSplitStatus);
                    }
                }

                // The controls are sized only after SplitterDistance is set, so the panel sizes
                // already reflect the new split. Each control keeps the same margin it had in its
                // old panel.
                treeView_Folder.Size = new System.Drawing.Size(TreeListSplitContainer.Panel1.Width - LeftMagin_TreeViewFolder, TreeListSplitContainer.Panel1.Height - TopMagin_TreeViewFolder);
                TreeListSplitContainer.Panel1.Controls.Add(treeView_Folder);

                listView_Folders.Size = new System.Drawing.Size(TreeListSplitContainer.Panel2.Width - LeftMagin_ListFolder, TreeListSplitContainer.Panel2.Height - TopMagin_ListFolder);
                TreeListSplitContainer.Panel2.Controls.Add(listView_Folders);
            }
            else // TreeListSplitContainer.Orientation == System.Windows.Forms.Orientation.Vertical
            {
                // 分割方向が縦スプリットならば、横スプリットの場合の数字を使用
                if (MainSplitContainer.Orientation == System.Windows.Forms.Orientation.Horizontal)
                {
                    try
                    {
                        TreeListSplitContainer.SplitterDistance = inFormSplitStatus.MainSplitHorizontal_TreeListSplitVertical_SplitterDistance;
                    }
                    catch (Exception e)
                    {
                        LogOut.LogStringOut("Form1", "TreeListSplitContainer.SplitterDistanceの設定に失敗しました。 ExceptMsg:" + e.ToString());

                        SplitterData_logout(inFormSplitStatus);
                    }
                }
                // 分割方向が縦スプリットならば、縦スプリットの場合の数を使用
                else
                {
                    try
                    {
                        TreeListSplitContainer.SplitterDistance = inFormSplitStatus.MainSplitVertical_TreeListSplitVertical_SplitterDistance;
                    }
                    catch (Exception e)
                    {
                        LogOut.LogStringOut("Form1", "TreeListSplitContainer.SplitterDistanceの設定に失敗しました。 ExceptMsg:" + e.ToString());

                        SplitterData_logout(inFormSplitStatus);
                    }
                }

                treeView_Folder.Size = new System.Drawing.Size(TreeListSplitContainer.Panel1.Width - LeftMagin_TreeViewFolder, TreeListSplitContainer.Panel1.Height - TopMagin_TreeViewFolder);
                TreeListSplitContainer.Panel1.Controls.Add(treeView_Folder);

                listView_Folders.Size = new System.Drawing.Size(TreeListSplitContainer.Panel2.Width - LeftMagin_ListFolder, TreeListSplitContainer.Panel2.Height - TopMagin_ListFolder);
                TreeListSplitContainer.Panel2.Controls.Add(listView_Folders);
            }

        }

        /// <summary>
        /// スプリットのスプリットバー移動後のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">スプリットバーマウスイベント引数</param>
        private void SplitterMoved_MainSplitContainer(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            // The distance is stored in the slot for the current main orientation, so each
            // arrangement keeps its own splitter position.
            if (MainSplitContainer.Orientation == System.Windows.Forms.Orientation.Horizontal)
                NowFormSplitStatus.MainSplitHorizontal_SplitterDistance = MainSplitContainer.SplitterDistance;
            else
                NowFormSplitStatus.MainSplitVertical_SplitterDistance = MainSplitContainer.SplitterDistance;
        }

        /// <summary>
        /// ツリー・リストスプリットのスプリットバー移動後のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">スプリットバーマウスイベント引数</param>
        private void SplitterMoved_TreeListSplitContainer(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            // There are four slots, one for each combination of main and tree-list orientation.
            // They match the four values read back in ChangeTreeListSplitOrientaion.
            if (MainSplitContainer.Orientation == System.Windows.Forms.Orientation.Horizontal)
            {
                if (TreeListSplitContainer.Orientation == System.Windows.Forms.Orientation.Horizontal)
                    NowFormSplitStatus.MainSplitHorizontal_TreeListSplitHorizontal_SplitterDistance = TreeListSplitContainer.SplitterDistance;
                else
                    NowFormSplitStatus.MainSplitHorizontal_TreeListSplitVertical_SplitterDistance = TreeListSplitContainer.SplitterDistance;
            }
            else
            {
                if (TreeListSplitContainer.Orientation == System.Windows.Forms.Orientation.Horizontal)
                    NowFormSplitStatus.MainSplitVertical_TreeListSplitHorizontal_SplitterDistance = TreeListSplitContainer.SplitterDistance;
                else
                    NowFormSplitStatus.MainSplitVertical_TreeListSplitVertical_SplitterDistance = TreeListSplitContainer.SplitterDistance;
            }
        }

        /// <summary>
        /// 画像、リストスプリットのスプリットバー移動後のイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">スプリットバーマウスイベント引数</param>
        private void SplitterMoved_ImageMapSplitContainer(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            // There are four slots, one for each combination of main and image-preview
            // orientation.
            if (MainSplitContainer.Orientation == System.Windows.Forms.Orientation.Horizontal)
            {
                if (ImageMapSplitContainer.Orientation == System.Windows.Forms.Orientation.Horizontal)
                    NowFormSplitStatus.MainSplitHorizontal_ImageMapSplitHorizontal_SplitterDistance = ImageMapSplitContainer.SplitterDistance;
                else
                    NowFormSplitStatus.MainSplitHorizontal_ImageMapSplitVertical_SplitterDistance = ImageMapSplitContainer.SplitterDistance;
            }
            else
            {
                if (ImageMapSplitContainer.Orientation == System.Windows.Forms.Orientation.Horizontal)
                    NowFormSplitStatus.MainSplitVertical_ImageMapSplitHorizontal_SplitterDistance = ImageMapSplitContainer.SplitterDistance;
                else
                    NowFormSplitStatus.MainSplitVertical_ImageMapSplitVertical_SplitterDistance = ImageMapSplitContainer.SplitterDistance;
            }
        }


        /// <summary>
        /// メインウインドウマップ全体の分割方向の変更をするイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Click_MainAreaArrange_toolStripMenuItem(object sender, EventArgs e)
        {
            FormSplitStatus inFormSplitStatus = new FormSplitStatus();

            inFormSplitStatus = NowFormSplitStatus;

            if (NowFormSplitStatus.MainSplitOrientaion == System.Windows.Forms.Orientation.Horizontal)
                inFormSplitStatus.MainSplitOrientaion = System.Windows.Forms.Orientation.Vertical;
            else
                inFormSplitStatus.MainSplitOrientaion = System.Windows.Forms.Orientation.Horizontal;

            NowFormSplitStatus = FormSplitChange(inFormSplitStatus);

        }

        /// <summary>
        /// 画像プレビュー・リストスプリットの分割方向の変更をするイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Click_ImageMapAreaArrange_ToolStripMenuItem(object sender, EventArgs e)
        {
            FormSplitStatus inFormSplitStatus = new FormSplitStatus();

            inFormSplitStatus = NowFormSplitStatus;

            if (NowFormSplitStatus.MainSplitOrientaion == System.Windows.Forms.Orientation.Horizontal)
            {
                if (NowFormSplitStatus.MainSplitHorizontal_ImageMapSplitOrientaion == System.Windows.Forms.Orientation.Horizontal)
                    inFormSplitStatus.MainSplitHorizontal_ImageMapSplitOrientaion = System.Windows.Forms.Orientation.Vertical;
                else
                    inFormSplitStatus.MainSplitHorizontal_ImageMapSplitOrientaion = System.Windows.Forms.Orientation.Horizontal;
            }
            else
            {
                if (NowFormSplitStatus.MainSplitVertical_ImageMapSplitOrientaion == System.Windows.Forms.Orientation.Horizontal)
                    inFormSplitStatus.MainSplitVertical_ImageMapSplitOrientaion = System.Windows.Forms.Orientation.Vertical;
                else
                    inFormSplitStatus.MainSplitVertical_ImageMapSplitOrientaion = System.Windows.Forms.Orientation.Horizontal;
            }

            NowFormSplitStatus = FormSplitChange(inFormSplitStatus);
        }

        /// <summary>
        /// ツリー・リストスプリットの分割方向の変更をするイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Click_TreeListAreaArrange_ToolStripMenuItem(object sender, EventArgs e)
        {
            FormSplitStatus inFormSplitStatus = new FormSplitStatus();

            inFormSplitStatus = NowFormSplitStatus;

            if (NowFormSplitStatus.MainSplitOrientaion == System.Windows.Forms.Orientation.Horizontal)
            {
                if (NowFormSplitStatus.MainSplitHorizontal_TreeListSplitOrientaion == System.Windows.Forms.Orientation.Horizontal)
                    inFormSplitStatus.MainSplitHorizontal_TreeListSplitOrientaion = System.Windows.Forms.Orientation.Vertical;
                else
                    inFormSplitStatus.MainSplitHorizontal_TreeListSplitOrientaion = System.Windows.Forms.Orientation.Horizontal;
            }
            else
            {
                if (NowFormSplitStatus.MainSplitVertical_TreeListSplitOrientaion == System.Windows.Forms.Orientation.Horizontal)
                    inFormSplitStatus.MainSplitVertical_TreeListSplitOrientaion = System.Windows.Forms.Orientation.Vertical;
                else
                    inFormSplitStatus.MainSplitVertical_TreeListSplitOrientaion = System.Windows.Forms.Orientation.Horizontal;
            }

            NowFormSplitStatus = FormSplitChange(inFormSplitStatus);
        }


        /// <summary>
        /// 検索ボタンクリックで、検索を実行する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">マウスイベント引数</param>
        private void Click_Search_toolStripMenuItem(object sender, EventArgs e)
        {

            // The default search covers only the start folder and .jpg files. These become the
            // dialog's initial conditions.
            Form_Search.SearchCondition searchConditionObj = new Form_Search.SearchCondition(false);
            searchConditionObj.SearchFolders.Add(InitData.Dt.StartFolderPath);
            searchConditionObj.SearchImageTypes.Add(".jpg");

            ExcuteSearch(searchConditionObj);

        }

        /// <summary>
        /// treeのカテゴリー項目を右クリックしたときのメニューの内来ワークによる絞り込みのクリアイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Click_ClearCategorySearch_ToolStripMenuItem(object sender, EventArgs e)
        {
            if (treeView_Folder_RightMouseSelectedNode != null)
                ClearCategory(treeView_Folder_RightMouseSelectedNode);
        }

        /// <summary>
        /// treeのカテゴリー項目を右クリックしたときのメニューから再検索するイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Click_ReSearch_ToolStripMenuItem(object sender, EventArgs e)
        {
            if (treeView_Folder_RightMouseSelectedNode != null)
            {
                ExcuteSearch(treeView_Folder_RightMouseSelectedNode.SearchConditionEx);
            }

        }

        /// <summary>
        /// ツリーの選択項目の検索を再実行するイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Click_ReSearch_toolStripMenu(object sender, EventArgs e)
        {
            if (treeView_Folder.SelectedNode != null)
            {
                // This cast requires every node in treeView_Folder to be a class_TreeNodeWithInfo.
                ExcuteSearch(((class_TreeNodeWithInfo)treeView_Folder.SelectedNode).SearchConditionEx);
            }
        }

        /// <summary>
        /// 検索実行
        /// </summary>
        /// <param name="inSearchCondition">検索条件</param>
        private void ExcuteSearch(Form_Search.SearchCondition inSearchCondition)
        {
            Form_Search frm_Search = new Form_Search(this);

            frm_Search.SearchConditionData = inSearchCondition;

            if (frm_Search.ShowDialog() == DialogResult.OK)
            {
                // No tree node is added when the dialog is cancelled or returns no results.
                if (frm_Search.ResultFileJpgInfoArray.Count > 0)
                {
                    System.Collections.Generic.List<string> pathNameArray = new System.Collections.Generic.List<string>();
                    foreach (Class_FileJpgInfo inf in frm_Search.ResultFileJpgInfoArray)
                    {
                        pathNameArray.Add(inf.FileInfo.FullName);
                    }

                    // 同じ名前の検索があった場合、SearchResultに番号を付加して区別する
                    System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("^" + InitData.Dt.SerarchResultGroupName + "-(\\d+)$");
                    // The new number is one more than the highest existing one. For example, nodes
                    // "-1" and "-3" give 4, and with no matching nodes it is 1.
                    int serarchNum = 1;

                    foreach (TreeNode tni in treeView_Folder.Nodes)
                    {
                        System.Text.RegularExpressions.Match m = reg.Match(tni.Name);

                        if (m.Success)
                        {
                            int nu = int.Parse(m.Groups[1].Value);
                            if (nu >= serarchNum)
                                serarchNum = nu + 1;
                        }

                    }

                    class_TreeNodeWithInfo trNode = CategoryManager.addSearchedCategory(InitData.Dt.SerarchResultGroupName + "-" + serarchNum.ToString(), class_TreeNodeWithInfo.enum_CategoryType.Search, frm_Search.SearchConditionData, pathNameArray);
                    treeView_Folder.SelectedNode = trNode;
                }
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // on every path.
            frm_Search.Dispose();
        }

        /// <summary>
        /// リスト画面で、[Ctrl]+[A]を押したとき表示されているファイルのすべてを選択する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Click_AllSelect_toolStripMenuItem(object sender, EventArgs e)
        {
            if (listView_Folders.Items.Count > 0)
            {
                listView_Folders.BeginUpdate();

                // Each Selected change raises SelectedIndexChanged. The debounce timer turns these
                // into one update, and BeginUpdate avoids one repaint per item.
                foreach (ListViewItem Item in listView_Folders.Items) Item.Selected = true;

                listView_Folders.EndUpdate();
            }

            listView_Folders.Focus();
        }

        /// <summary>
        /// ファイル名の変更機能を実行する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickRename_toolStripMenuItem(object sender, EventArgs e)
        {
            Form_FileRename frm_FileRename = new Form_FileRename(listView_Folders, this);

            if (frm_FileRename.ShowDialog() == DialogResult.OK)
            {
            }

            frm_FileRename.Dispose();
        }

        /// <summary>
        /// ごみ箱へ移動機能を実行する
        /// </summary>
        /// <param name="sender">イベント発生オジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Click_DeleteFile_toolStripMenuItem(object sender, EventArgs e)
        {
            // ファイルを削除するか確認ダイアログを表示する
            int ShowMaxCount = 4; // 確認ダイアログに表示する件数
            string ConfirmMessage = "";
            // Names are listed only when at most four items are selected. For example, with 3
            // selected the message shows three names and then the count. With 10 selected it shows
            // only the count.
            if (listView_Folders.SelectedItems.Count <= ShowMaxCount)
            {
                for (int i = 0; i < listView_Folders.SelectedItems.Count; i++)
                {
                    ConfirmMessage += ((Class_ListViewItemWithInfo)listView_Folders.SelectedItems[i]).FileJpgInfo.FileInfo.Name + "\n";
                }
                ConfirmMessage += "\nこれら";
            }
            ConfirmMessage += listView_Folders.SelectedItems.Count.ToString() + "個のファイルやフォルダをゴミ箱に移動します";

            if (MessageBox.Show(ConfirmMessage, "削除確認",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            string pathName = "";
            string tmpFileName = "";

            Form_WaitProgressBar frm_WaitProgressBar = new Form_WaitProgressBar();
            frm_WaitProgressBar.Owner = this;
            frm_WaitProgressBar.Text = "ゴミ箱へ移動";
            frm_WaitProgressBar.MainMsg = "ファイルやフォルダをゴミ箱へ移動しています。";
            frm_WaitProgressBar.ProgressMax = listView_Folders.SelectedItems.Count;
            frm_WaitProgressBar.ProgressMin = 0;
            frm_WaitProgressBar.ProgressStep = 1;
            frm_WaitProgressBar.ProgressValue = 0;
            // The main form stays disabled while the modeless progress window runs. Input that
            // DoEvents dispatches during the loop therefore cannot start other commands on this
            // form.
            this.Enabled = false;
            frm_WaitProgressBar.Show();

            try
            {
                // SelectedItems is not refreshed inside this loop. The list is only rebuilt by
                // RefreshTreeNode at the end, so indexes stay stable while items are moved.
                for (int i = 0; i < listView_Folders.SelectedItems.Count; i++)
                {
                    // Abort is checked before each item, and items already moved stay in the
                    // recycle bin.
                    if (frm_WaitProgressBar.IsAborting) break;

                    pathName = ((Class_ListViewItemWithInfo)listView_Folders.SelectedItems[i]).FileJpgInfo.FileInfo.FullName;
                    tmpFileName = ((Class_ListViewItemWithInfo)listView_Folders.SelectedItems[i]).FileJpgInfo.FileInfo.Name;

                    frm_WaitProgressBar.SubMsg = tmpFileName;
                    frm_WaitProgressBar.ProgressMsg = (i + 1).ToString() + "/" + frm_WaitProgressBar.ProgressMax.ToString();

                    // メッセージキューを処理
                    // Thread.Sleep()などを実行するとBackcolorとTextが更新されるタイミングが遅くなるため、
                    // 強制的に更新させる
                    Application.DoEvents();

                    if (System.IO.File.Exists(pathName))
                    {
                        // Any exception from a single item, including one thrown from the shell's
                        // error dialog, jumps to the catch below. The remaining selected items are
                        // then not processed.
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile(pathName, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                    }
                    else if (System.IO.Directory.Exists(pathName))
                    {
                        Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(pathName, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin);
                    }
                    else
                    {
                        // A path that is neither a file nor a directory only warns. The progress
                        // bar still steps, so the count stays aligned.
                        MessageBox.Show(tmpFileName + "が見つかりませんでした。",
                                        "削除", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    frm_WaitProgressBar.PerformStep();
                }

                if (frm_WaitProgressBar.DialogResult == DialogResult.Abort)
                {
                    frm_WaitProgressBar.SubMsg = "ゴミ箱への移動を中断しました。";
                    MessageBox.Show("ゴミ箱への移動を中断しました。",
                                        "ゴミ箱へ移動", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    frm_WaitProgressBar.SubMsg = "ゴミ箱への移動が終了しました。";
                    frm_WaitProgressBar.ProgressMsg = frm_WaitProgressBar.ProgressMax.ToString() + "/" + frm_WaitProgressBar.ProgressMax.ToString();
                }

            }
            catch (Exception exp)
            {
                frm_WaitProgressBar.SubMsg = "ゴミ箱への移動中にエラーが発生しました。 ExceptMsg:" + exp.ToString();
                MessageBox.Show(tmpFileName + "のゴミ箱への移動中にエラーが発生しました。 ExceptMsg:" + exp.ToString(),
                                        "ゴミ箱へ移動", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // メッセージキューを処理
            // Thread.Sleep()などを実行するとBackcolorとTextが更新されるタイミングが遅くなるため、
            // 強制的に更新させる
            Application.DoEvents();
            // 完了表示の間1.5秒待機
            System.Threading.Thread.Sleep(1500);

            frm_WaitProgressBar.Close();
            this.Enabled = true;

            // The tree node is refreshed after the progress window closes so that removed items
            // disappear from the list.
            RefreshTreeNode((class_TreeNodeWithInfo)treeView_Folder.SelectedNode);
        }

        /// <summary>
        /// 選択された画像ファイルイメージを、クリップボードにビットマップでコピーする
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Click_BmpCopy_ToolStripMenuItem(object sender, EventArgs e)
        {
            // 画像情報をクリップボードにコピーする
            Clipboard.SetDataObject(SelectedItem_pictureBox.Image);
        }

        /// <summary>
        /// リストの選択された項目をファイルドロップ形式でクリップボードへコピーする
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Click_ClipBardCopy_toolStripMenuItem(object sender, EventArgs e)
        {
            string[] files = new string[listView_Folders.SelectedItems.Count];

            for (int num = 0; num < listView_Folders.SelectedItems.Count; num++)
            {
                string pathName = ((Class_ListViewItemWithInfo)listView_Folders.SelectedItems[num]).FileJpgInfo.FileInfo.FullName;
                files[num] = pathName;
            }

            // FileDrop holds full paths, and an empty selection gives an empty array.
            IDataObject data = new DataObject(DataFormats.FileDrop, files);

            // "Preferred DropEffect" is read as a 4-byte little-endian DragDropEffects value.
            // Copy(1) | Link(4) = 5 fits in the first byte, and the other three bytes are zero.
            byte[] bytes = new Byte[] { (byte)(DragDropEffects.Copy | DragDropEffects.Link), 0, 0, 0 };
            MemoryStream stream = new MemoryStream(bytes);

            data.SetData("Preferred DropEffect", stream);

            Clipboard.SetDataObject(data);
        }

        /// <summary>
        /// リストの選択された項目をファイルドロップ形式で切り取る
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Click_ClipBoardCut_toolStripMenuItem(object sender, EventArgs e)
        {
            string[] files = new string[listView_Folders.SelectedItems.Count];

            for (int num = 0; num < listView_Folders.SelectedItems.Count; num++)
            {
                string pathName = ((Class_ListViewItemWithInfo)listView_Folders.SelectedItems[num]).FileJpgInfo.FileInfo.FullName;
                files[num] = pathName;
            }

            IDataObject data = new DataObject(DataFormats.FileDrop, files);

            // Move is 2, which marks the clipboard contents as a cut, so a shell paste moves the
            // files instead of copying them.
            byte[] bytes = new Byte[] { (byte)DragDropEffects.Move, 0, 0, 0 };
            MemoryStream stream = new MemoryStream(bytes);

            data.SetData("Preferred DropEffect", stream);

            Clipboard.SetDataObject(data);
        }

        /// <summary>
        /// 右クリックのメニューを開く時、メニューの項目をツリーやリストで選択された状態にそって有効・無効化する
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Opening_contextMenuStrip_listViewFolders(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (listView_Folders.SelectedItems.Count > 0)
            {
                Rename_toolStripMenuItem.Enabled = true;
                ChangeTakeDateTime_toolStripMenuItem.Enabled = true;
                ChangeTakeLatLng_toolStripMenuItem.Enabled = true;
                Classify_ToolStripMenuItem.Enabled = true;
                DeleteFile_toolStripMenuItem.Enabled = true;
                ClipBoardCopy_toolStripMenuItem.Enabled = true;
                CreateShortCut_toolStripMenuItem.Enabled = true;
                ClipBoardCut_toolStripMenuItem.Enabled = true;
                Open_toolStripMenuItem.Enabled = true;
                property_ToolStripMenuItem.Enabled = true;
                ExcutExplorer_ToolStripMenuItem.Enabled = true;
                ExcuteAplication_ToolStripMenuItem1.Enabled = true;
                EditTakeData_ListViewToolStripMenuItem.Enabled = true;
            }
            else
            {
                Rename_toolStripMenuItem.Enabled = false;
                ChangeTakeDateTime_toolStripMenuItem.Enabled = false;
                ChangeTakeLatLng_toolStripMenuItem.Enabled = false;
                Classify_ToolStripMenuItem.Enabled = false;
                DeleteFile_toolStripMenuItem.Enabled = false;
                ClipBoardCopy_toolStripMenuItem.Enabled = false;
                CreateShortCut_toolStripMenuItem.Enabled = false;
                ClipBoardCut_toolStripMenuItem.Enabled = false;
                Open_toolStripMenuItem.Enabled = false;
                property_ToolStripMenuItem.Enabled = false;
                ExcutExplorer_ToolStripMenuItem.Enabled = false;
                ExcuteAplication_ToolStripMenuItem1.Enabled = false;
                EditTakeData_ListViewToolStripMenuItem.Enabled = false;
            }

            // Paste, paste-shortcut and folder creation start disabled. They are re-enabled below
            // only for a Dir node, and stay disabled when no tree node is selected.
            ClipBoardPaste_toolStripMenuItem.Enabled = false;
            ClipBoardPasteShortCut_toolStripMenuItem.Enabled = false;
            FolderCreate_toolStripMenuItem.Enabled = false;

            // 非表示の候補は、初期時非表示に設定しておき、
            // 表示に設定するときのみ表示に変更する。
            // まるで、逆のようなことを行っているが、表示に関わる機能と実装は分けて使いたい為。
            // また、設定が多すぎて１個消し忘れると、思いもよらない動きをすることがあるため。
            Rename_toolStripMenuItem.Visible = true;
            // All items are made visible first, and the InetHp branch hides them again. Every item
            // hidden there must also be reset here, or it stays hidden for later openings.
            ChangeTakeDateTime_toolStripMenuItem.Visible = true;
            ChangeTakeLatLng_toolStripMenuItem.Visible = true;
            Classify_ToolStripMenuItem.Visible = true;
            EditTakeData_ListViewToolStripMenuItem.Visible = true;
            DeleteFile_toolStripMenuItem.Visible = true;
            ClipBoardCopy_toolStripMenuItem.Visible = true;
            CreateShortCut_toolStripMenuItem.Visible = true;
            ClipBoardCut_toolStripMenuItem.Visible = true;
            Open_toolStripMenuItem.Visible = true;
            ExcuteAplication_ToolStripMenuItem1.Visible = true;
            toolStripSeparator_underPasteMenu.Visible = true;
            toolStripSeparator_underSortMenu.Visible = true;
            ClipBoardPaste_toolStripMenuItem.Visible = true;
            ClipBoardPasteShortCut_toolStripMenuItem.Visible = true;
            FolderCreate_toolStripMenuItem.Visible = true;


            // With no tree node selected, the menu keeps the selection-based enables set above and
            // the default visibility.
            if (treeView_Folder.SelectedNode == null) return;

            if (((class_TreeNodeWithInfo)treeView_Folder.SelectedNode).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
            {

                if (Clipboard.ContainsFileDropList() == true)
                {
                    ClipBoardPaste_toolStripMenuItem.Enabled = true;

                    DragDropEffects preferred = GetPreferredDropEffect(Clipboard.GetDataObject());

                    // Paste-as-shortcut is enabled only for the exact Copy|Link value written by
                    // the copy command. A cut (Move) or a plain copy from elsewhere leaves it
                    // disabled.
                    if (preferred == (DragDropEffects.Copy | DragDropEffects.Link))
                        ClipBoardPasteShortCut_toolStripMenuItem.Enabled = true;
                }

                FolderCreate_toolStripMenuItem.Enabled = true;
            }
            else if (((class_TreeNodeWithInfo)treeView_Folder.SelectedNode).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
            {
            }
            else if (((class_TreeNodeWithInfo)treeView_Folder.SelectedNode).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
            {
            }
            else if (((class_TreeNodeWithInfo)treeView_Folder.SelectedNode).CategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
            {
                Rename_toolStripMenuItem.Visible = false;
                ChangeTakeDateTime_toolStripMenuItem.Visible = false;
                ChangeTakeLatLng_toolStripMenuItem.Visible = false;
                Classify_ToolStripMenuItem.Visible = false;
                DeleteFile_toolStripMenuItem.Visible = false;
                ClipBoardCopy_toolStripMenuItem.Visible = false;
                CreateShortCut_toolStripMenuItem.Visible = false;
                ClipBoardCut_toolStripMenuItem.Visible = false;
                Open_toolStripMenuItem.Visible = false;
                ExcuteAplication_ToolStripMenuItem1.Visible = false;
                toolStripSeparator_underPasteMenu.Visible = false;
                toolStripSeparator_underSortMenu.Visible = false;
                ClipBoardPaste_toolStripMenuItem.Visible = false;
                ClipBoardPasteShortCut_toolStripMenuItem.Visible = false;
                FolderCreate_toolStripMenuItem.Visible = false;

                EditTakeData_ListViewToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// リストの選択アイテムの変更をしたときのイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void SelectedIndexChanged_listView_Folders(object sender, EventArgs e)
        {
            // ListができているのにSelectedProcessが処理されていない。
            // たびたび間違った情報を表示する現象があるので、改善のため、
            // IndexChancgeイベント後、200ミリ秒後に動いて処理するよう変更した。
            ListView_SelectedIndexChanged_Timer.Stop();
            // Each selection change restarts the 200 ms timer. A burst of changes, such as Ctrl+A
            // selecting every item, is therefore handled once after it settles.
            ListView_SelectedIndexChanged_Timer.Interval = 200;
            ListView_SelectedIndexChanged_Timer.Start();
        }

        /// <summary>
        /// リストの選択アイテムの変更をしたときのイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ListView_SelectedIndexChanged_process(object sender, EventArgs e)
        {
            // The timer is stopped first so it fires only once per burst of changes.
            ListView_SelectedIndexChanged_Timer.Stop();

            if (listView_Folders.SelectedItems.Count > 0)
            {
                // 右クリックで選択された項目が選択状態であれば、その項目をターゲットにする
                if (clickedItemIndex >= 0 && clickedItemIndex < listView_Folders.Items.Count
                    && listView_Folders.Items[clickedItemIndex].Selected)
                {
                    CategoryManager.ListViewItem_selected((Class_ListViewItemWithInfo)listView_Folders.Items[clickedItemIndex]);
                }
                else
                {
                    CategoryManager.ListViewItem_selected((Class_ListViewItemWithInfo)listView_Folders.SelectedItems[0]);
                }

                // The index is cleared after use so a later, non-right-click selection does not
                // reuse it.
                clickedItemIndex = -1;
            }

            showStatusBarListViewText(this);
        }

        /// <summary>
        /// 右クリックメニューから貼り付けをのイベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Click_ClipBoardPaste_toolStripMenuItem(object sender, EventArgs e)
        {
            // This relies on a Dir node being selected, which is the only case in which the
            // opening handler enables this item.
            PasteFiles(((class_TreeNodeWithInfo)treeView_Folder.SelectedNode).RealFullPath);

            // ツリーノードの更新
            RefreshTreeNode((class_TreeNodeWithInfo)treeView_Folder.SelectedNode);
        }
    }
}
