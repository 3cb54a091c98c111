/*
 * Builds the application-launch drop-downs from configured application data and starts the chosen
 * application on the tree's right-clicked folder or on the selected list items. It also opens the
 * shooting-data edit dialog for the picture box's JPEG item. Column clicks and the sort menus all
 * go through Sort_listView_Folders. That method changes the shared comparer in CategoryManager,
 * re-sorts listView_Folders, then updates nowListSortType and the menu checkmarks in that order.
 * FormSplitChange rebuilds the nested split-container layout from a FormSplitStatus: it moves the
 * image/map and tree/list containers between the main panels, then lays out each nested container
 * and resizes the browser.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace RensaVio
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds all five application drop-downs from scratch. Each holds one entry per enabled
        /// application, then a separator, then a "設定(&amp;C)" settings item whose &amp;C makes C
        /// its keyboard mnemonic. If no application is enabled, each drop-down holds only the
        /// separator and the settings item.
        /// </summary>
        void AddApliItem_to_ToolStripMenu()
        {
            // Clearing first lets this method be called again after the application list changes
            // without duplicating entries.
            this.ExcuteAplication_ToolStripMenuItem.DropDownItems.Clear();
            this.ExcuteAplication_ToolStripMenuItem1.DropDownItems.Clear();
            this.ExcuteAplication_toolStripDropDownButton.DropDownItems.Clear();
            this.ExcuteApliMenu_ToolStripMenuItem.DropDownItems.Clear();
            this.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem.DropDownItems.Clear();

            foreach (Class_ToolStripMenuItemWithApliCont.AplicationData aplicationData in
                                                                     InitData.Dt.AplicationDataArray)
            {
                // Entries whose RegistEanble is false get no menu item in any of the five
                // drop-downs.
                if (aplicationData.RegistEanble == true)
                {
                    Class_ToolStripMenuItemWithApliCont menuItem;
                    // A separate item is built for each drop-down because a WinForms ToolStripItem
                    // can belong to only one item collection at a time. Adding the same instance
                    // to a second drop-down would take it out of the first.
                    menuItem = new Class_ToolStripMenuItemWithApliCont
                                            (aplicationData,
                                             Class_ToolStripMenuItemWithApliCont.enumParent.TreeView);
                    // Every item shares one click handler; the enumParent value passed to the
                    // constructor is what tells that handler which target path to launch on.
                    menuItem.Click += new EventHandler(Click_ExcuteApli_ToolStripMenuItem);
                    this.ExcuteAplication_ToolStripMenuItem.DropDownItems.Add(menuItem);

                    // The ListView-tagged copy makes the handler launch once per selected list
                    // item rather than on the tree node.
                    Class_ToolStripMenuItemWithApliCont menuItem1;
                    menuItem1 = new Class_ToolStripMenuItemWithApliCont
                                            (aplicationData,
                                             Class_ToolStripMenuItemWithApliCont.enumParent.ListView);
                    menuItem1.Click += new EventHandler(Click_ExcuteApli_ToolStripMenuItem);
                    this.ExcuteAplication_ToolStripMenuItem1.DropDownItems.Add(menuItem1);

                    // The toolbar button and the two remaining menus are tagged PicutureBox; the
                    // click handler treats that tag exactly like ListView, so these also act on
                    // the list selection.
                    Class_ToolStripMenuItemWithApliCont menuItem3 =
                                            new Class_ToolStripMenuItemWithApliCont
                                            (aplicationData,
                                             Class_ToolStripMenuItemWithApliCont.enumParent.PicutureBox);
                    menuItem3.Click += new EventHandler(Click_ExcuteApli_ToolStripMenuItem);
                    this.ExcuteAplication_toolStripDropDownButton.DropDownItems.Add(menuItem3);

                    Class_ToolStripMenuItemWithApliCont menuItem4 =
                                            new Class_ToolStripMenuItemWithApliCont
                                            (aplicationData,
                                             Class_ToolStripMenuItemWithApliCont.enumParent.PicutureBox);
                    menuItem4.Click += new EventHandler(Click_ExcuteApli_ToolStripMenuItem);
                    ExcuteApliMenu_ToolStripMenuItem.DropDownItems.Add(menuItem4);

                    Class_ToolStripMenuItemWithApliCont menuItem5 =
                                            new Class_ToolStripMenuItemWithApliCont
                                            (aplicationData,
                                             Class_ToolStripMenuItemWithApliCont.enumParent.PicutureBox);
                    menuItem5.Click += new EventHandler(Click_ExcuteApli_ToolStripMenuItem);
                    ExcuteApliMenu_OnPictureBox_ToolStripMenuItem.DropDownItems.Add(menuItem5);
                }
            }
            // Separators need their own instances for the same single-owner reason as the menu
            // items.
            ToolStripSeparator separator1 = new ToolStripSeparator();
            this.ExcuteAplication_ToolStripMenuItem.DropDownItems.Add(separator1);
            ToolStripSeparator separator2 = new ToolStripSeparator();
            this.ExcuteAplication_ToolStripMenuItem1.DropDownItems.Add(separator2);
            ToolStripSeparator separator3 = new ToolStripSeparator();
            this.ExcuteAplication_toolStripDropDownButton.DropDownItems.Add(separator3);
            ToolStripSeparator separator4 = new ToolStripSeparator();
            this.ExcuteApliMenu_ToolStripMenuItem.DropDownItems.Add(separator4);
            ToolStripSeparator separator5 = new ToolStripSeparator();
            this.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem.DropDownItems.Add(separator5);

            // All five settings items are wired to the same handler and carry the same text.
            ToolStripMenuItem SetItem = new ToolStripMenuItem();
            SetItem.Text = "設定(&C)";
            SetItem.Click += new EventHandler(Click_SetApli_ListView_TreeView_ToolStripMenuItem);
            this.ExcuteAplication_ToolStripMenuItem.DropDownItems.Add(SetItem);

            ToolStripMenuItem SetItem1 = new ToolStripMenuItem();
            SetItem1.Text = "設定(&C)";
            SetItem1.Click += new EventHandler(Click_SetApli_ListView_TreeView_ToolStripMenuItem);
            this.ExcuteAplication_ToolStripMenuItem1.DropDownItems.Add(SetItem1);

            ToolStripMenuItem SetItem3 = new ToolStripMenuItem();
            SetItem3.Text = "設定(&C)";
            SetItem3.Click += new EventHandler(Click_SetApli_ListView_TreeView_ToolStripMenuItem);
            this.ExcuteAplication_toolStripDropDownButton.DropDownItems.Add(SetItem3);

            ToolStripMenuItem SetItem4 = new ToolStripMenuItem();
            SetItem4.Text = "設定(&C)";
            SetItem4.Click += new EventHandler(Click_SetApli_ListView_TreeView_ToolStripMenuItem);
            this.ExcuteApliMenu_ToolStripMenuItem.DropDownItems.Add(SetItem4);

            ToolStripMenuItem SetItem5 = new ToolStripMenuItem();
            SetItem5.Text = "設定(&C)";
            SetItem5.Click += new EventHandler(Click_SetApli_ListView_TreeView_ToolStripMenuItem);
            this.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem.DropDownItems.Add(SetItem5);

        }

        /// <summary>
        /// Chooses the launch target from the clicked item's ItemParent. TreeView launches once
        /// with the right-clicked node's RealFullPath and does nothing when no node has been
        /// right-clicked. ListView and PicutureBox launch once per selected list item with its
        /// FileDirFullName, so an empty selection launches nothing.
        /// </summary>
        void Click_ExcuteApli_ToolStripMenuItem(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException unless this handler is only attached to
            // Class_ToolStripMenuItemWithApliCont items, as AddApliItem_to_ToolStripMenu does.
            Class_ToolStripMenuItemWithApliCont menuItem = (Class_ToolStripMenuItemWithApliCont)sender;
            if (menuItem.ItemParent == Class_ToolStripMenuItemWithApliCont.enumParent.TreeView)
            {
                if (treeView_Folder_RightMouseSelectedNode != null)
                {
                    Class_ToolStripMenuItemWithApliCont.StartApli
                                            (treeView_Folder_RightMouseSelectedNode.RealFullPath,
                                             menuItem.ItemAplicationData);
                }
            }
            else if (menuItem.ItemParent == Class_ToolStripMenuItemWithApliCont.enumParent.ListView ||
                     menuItem.ItemParent == Class_ToolStripMenuItemWithApliCont.enumParent.PicutureBox)
            {
                // Each selected item is cast to Class_ListViewItemWithInfo, so listView_Folders
                // must hold only items of that type.
                foreach (ListViewItem item in this.listView_Folders.SelectedItems)
                {
                    Class_ToolStripMenuItemWithApliCont.StartApli
                            (((Class_ListViewItemWithInfo)item)
                                                        .FileDirFullName,
                             menuItem.ItemAplicationData);
                }
            }
        }

        void Click_Explorer_toolStripButton(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The toolbar button and the menu item below both route to the same dialog helper, so
        /// their behaviour cannot drift apart.
        /// </summary>
        void Click_EditTakeData_toolStripButton(object sender, EventArgs e)
        {
            Open_Form_EditTakeData_Dialog();
        }

        void Click_EditTakeData_ToolStripMenuItem(object sender, EventArgs e)
        {
            Open_Form_EditTakeData_Dialog();
        }

        /// <summary>
        /// Opens the edit dialog only for the item currently shown in the picture box, and only
        /// when that item's FlType is exactly "jpg". The comparison is a case-sensitive ordinal
        /// string equality, so "JPG" is rejected. Any other case shows an information message and
        /// opens nothing.
        /// </summary>
        private void Open_Form_EditTakeData_Dialog()
        {
            // The && short-circuits, so FileJpgInfo is never read when no item is targeted.
            if (SelectedItem_pictureBox_TargetListViewItem != null && SelectedItem_pictureBox_TargetListViewItem.FileJpgInfo.JpgInfo.FlType == "jpg")
            {

                Form_EditTakeData form = new Form_EditTakeData(SelectedItem_pictureBox_TargetListViewItem.FileJpgInfo);
                // The dialog is sized to 95% of the main form, truncated to whole pixels. For
                // example, a form 1200 by 850 gives a dialog 1140 by 807.
                form.Width = (int)(this.Width * 0.95);
                form.Height = (int)(this.Height * 0.95);
                form.ShowDialog();

                // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
                // disposed here explicitly after the modal call returns.
                form.Dispose();
            }else
            {
                MessageBox.Show("撮影データ設定変更の対象外です。", this.Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// A header click passes the clicked column index, so it changes only the sort column and
        /// keeps the current order.
        /// </summary>
        void listView_Folders_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            Sort_listView_Folders(e.Column);
        }

        void Click_SortMenuItem(object sender, EventArgs e)
        {
            // The menu item's displayed Text is the key into columnName_dic. Text that is not
            // exactly a key throws KeyNotFoundException.
            Sort_listView_Folders(CategoryManager.columnName_dic[((ToolStripItem)sender).Text]);
        }

        /// <summary>
        /// -1 and -2 are sentinels that Sort_listView_Folders reads as "set order", never as column
        /// indexes.
        /// </summary>
        void Click_OrderAscending_toolStripMenuItem(object sender, EventArgs e)
        {
            Sort_listView_Folders(-1);
        }

        void Click_OrderDescending_toolStripMenuItem(object sender, EventArgs e)
        {
            Sort_listView_Folders(-2);
        }
        /// <summary>
        /// A sentinel changes only the comparer's Order and keeps its Column; any other value
        /// changes only the Column and keeps the Order. For example, clicking column 3 while
        /// descending sorts column 3 descending. Sort() then re-sorts with the list's current
        /// sorter. After that the two sync calls bring nowListSortType and the menu checkmarks in
        /// line with the comparer that was just changed.
        /// </summary>
        private void Sort_listView_Folders(int SortColumNo)
        {
            if (SortColumNo == -1)
            {
                CategoryManager.listViewItemComparer.Order = SortOrder.Ascending;
            }
            else if (SortColumNo == -2)
            {
                CategoryManager.listViewItemComparer.Order = SortOrder.Descending;
            }
            else
            {
                CategoryManager.listViewItemComparer.Column = SortColumNo;
            }
            this.listView_Folders.Sort();

            Set_nowListSortType(CategoryManager.listViewItemComparer);
            Dsp_menuSortType(CategoryManager.listViewItemComparer);
        }

        /// <summary>
        /// Maps the comparer's column and order to a Class_FileManager.EnumSortType stored in
        /// nowListSortType. The branches are tested top to bottom, and each reads columnName_dic by
        /// title with the indexer. Every title tested before the folder-name branch must therefore
        /// be a key, or KeyNotFoundException is thrown before later branches are reached.
        /// </summary>
        public void Set_nowListSortType(class_ListViewItemComparer inlistViewItemComparer)
        {
            if (inlistViewItemComparer.Column == CategoryManager.columnName_dic
                                                        [Class_CategoryManager.TitleFileName])
            {
                if (inlistViewItemComparer.Order == SortOrder.Ascending)
                {
                    nowListSortType = Class_FileManager.EnumSortType.FileName;
                }
                else
                {
                    nowListSortType = Class_FileManager.EnumSortType.FileNameReverse;
                }
            }
            else if (inlistViewItemComparer.Column == CategoryManager.columnName_dic
                                                        [Class_CategoryManager.TitleTakeDateTime])
            {
                if (inlistViewItemComparer.Order == SortOrder.Ascending)
                {
                    nowListSortType = Class_FileManager.EnumSortType.TakeTime;
                }
                else
                {
                    nowListSortType = Class_FileManager.EnumSortType.TakeTimeReverse;
                }
            }
            else if (inlistViewItemComparer.Column == CategoryManager.columnName_dic
                                                        [Class_CategoryManager.TitleIdo])
            {
                // TitleIdo maps ascending to FromSouth and descending to FromNorth.
                if (inlistViewItemComparer.Order == SortOrder.Ascending)
                {
                    nowListSortType = Class_FileManager.EnumSortType.FromSouth;
                }
                else
                {
                    nowListSortType = Class_FileManager.EnumSortType.FromNorth;
                }
            }
            else if (inlistViewItemComparer.Column == CategoryManager.columnName_dic
                                                        [Class_CategoryManager.TitleKeido])
            {
                // TitleKeido maps ascending to FromWest and descending to FromEast.
                if (inlistViewItemComparer.Order == SortOrder.Ascending)
                {
                    nowListSortType = Class_FileManager.EnumSortType.FromWest;
                }
                else
                {
                    nowListSortType = Class_FileManager.EnumSortType.FromEast;
                }
            }
            else if (inlistViewItemComparer.Column == CategoryManager.columnName_dic
                                                        [Class_CategoryManager.TitleLastWriteTime])
            {
                if (inlistViewItemComparer.Order == SortOrder.Ascending)
                {
                    nowListSortType = Class_FileManager.EnumSortType.LastWriteTime;
                }
                else
                {
                    nowListSortType = Class_FileManager.EnumSortType.LastWriteTimeReverse;
                }
            }
            else if (inlistViewItemComparer.Column == CategoryManager.columnName_dic
                                                        [Class_CategoryManager.TitleType])
            {
                if (inlistViewItemComparer.Order == SortOrder.Ascending)
                {
                    nowListSortType = Class_FileManager.EnumSortType.FileType;
                }
                else
                {
                    nowListSortType = Class_FileManager.EnumSortType.FileTypeReverse;
                }
            }
            else if (inlistViewItemComparer.Column == CategoryManager.columnName_dic
                                                        [Class_CategoryManager.TitleTakePositon])
            {
                if (inlistViewItemComparer.Order == SortOrder.Ascending)
                {
                    nowListSortType = Class_FileManager.EnumSortType.TakePositon;
                }
                else
                {
                    nowListSortType = Class_FileManager.EnumSortType.TakePositonReverse;
                }
            }
            else if (inlistViewItemComparer.Column == CategoryManager.columnName_dic
                                                        [Class_CategoryManager.TitleSize])
            {
                if (inlistViewItemComparer.Order == SortOrder.Ascending)
                {
                    nowListSortType = Class_FileManager.EnumSortType.FileSize;
                }
                else
                {
                    nowListSortType = Class_FileManager.EnumSortType.FileSizeReverse;
                }
            }
            else if (CategoryManager.columnName_dic.ContainsKey(Class_CategoryManager.TitleFolderName)
                    && inlistViewItemComparer.Column == CategoryManager.columnName_dic
                                                        [Class_CategoryManager.TitleFolderName])
            {
                // Only the folder-name column is checked with ContainsKey first, so a column set
                // without it still falls through to the marker test.
                if (inlistViewItemComparer.Order == SortOrder.Ascending)
                {
                    nowListSortType = Class_FileManager.EnumSortType.FolderName;
                }
                else
                {
                    nowListSortType = Class_FileManager.EnumSortType.FolderNameReverse;
                }
            }
            else if (inlistViewItemComparer.Column == CategoryManager.columnName_dic
                                                        [Class_CategoryManager.TitleMarker])
            {
                // The marker column reuses SelectTimeListSortType. Ascending takes it unchanged;
                // descending takes its paired opposite. For example, FromEast becomes FromWest and
                // TakeTimeReverse becomes TakeTime.
                if (inlistViewItemComparer.Order == SortOrder.Ascending)
                {
                    nowListSortType = SelectTimeListSortType;
                }else
                {
                    switch (SelectTimeListSortType)
                    {
                        case Class_FileManager.EnumSortType.TakeTime:
                            nowListSortType = Class_FileManager.EnumSortType.TakeTimeReverse;
                            break;
                        case Class_FileManager.EnumSortType.TakeTimeReverse:
                            nowListSortType = Class_FileManager.EnumSortType.TakeTime;
                            break;
                        case Class_FileManager.EnumSortType.FromEast:
                            nowListSortType = Class_FileManager.EnumSortType.FromWest;
                            break;
                        case Class_FileManager.EnumSortType.FromWest:
                            nowListSortType = Class_FileManager.EnumSortType.FromEast;
                            break;
                        case Class_FileManager.EnumSortType.FromSouth:
                            nowListSortType = Class_FileManager.EnumSortType.FromNorth;
                            break;
                        case Class_FileManager.EnumSortType.FromNorth:
                            nowListSortType = Class_FileManager.EnumSortType.FromSouth;
                            break;
                        case Class_FileManager.EnumSortType.FileName:
                            nowListSortType = Class_FileManager.EnumSortType.FileNameReverse;
                            break;
                        case Class_FileManager.EnumSortType.FileNameReverse:
                            nowListSortType = Class_FileManager.EnumSortType.FileName;
                            break;
                        case Class_FileManager.EnumSortType.LastWriteTime:
                            nowListSortType = Class_FileManager.EnumSortType.LastWriteTimeReverse;
                            break;
                        case Class_FileManager.EnumSortType.LastWriteTimeReverse:
                            nowListSortType = Class_FileManager.EnumSortType.LastWriteTime;
                            break;
                        case Class_FileManager.EnumSortType.FolderName:
                            nowListSortType = Class_FileManager.EnumSortType.FolderNameReverse;
                            break;
                        case Class_FileManager.EnumSortType.FolderNameReverse:
                            nowListSortType = Class_FileManager.EnumSortType.FolderName;
                            break;
                        case Class_FileManager.EnumSortType.FileType:
                            nowListSortType = Class_FileManager.EnumSortType.FileTypeReverse;
                            break;
                        case Class_FileManager.EnumSortType.FileTypeReverse:
                            nowListSortType = Class_FileManager.EnumSortType.FileType;
                            break;
                        case Class_FileManager.EnumSortType.TakePositon:
                            nowListSortType = Class_FileManager.EnumSortType.TakePositonReverse;
                            break;
                        case Class_FileManager.EnumSortType.TakePositonReverse:
                            nowListSortType = Class_FileManager.EnumSortType.TakePositon;
                            break;
                        case Class_FileManager.EnumSortType.FileSize:
                            nowListSortType = Class_FileManager.EnumSortType.FileSizeReverse;
                            break;
                        case Class_FileManager.EnumSortType.FileSizeReverse:
                            nowListSortType = Class_FileManager.EnumSortType.FileSize;
                            break;
                        // A type with no pair shows a message and logs it, leaving nowListSortType
                        // at its previous value.
                        default:
                            MessageBox.Show("マーカーによるソートで、不明なソートタイプです");
                            LogOut.LogStringOut("Form1", "ListView 上のマーカーによるソートで、不明なソートタイプ");
                            break;
                    }
                }
            }
            else
            {
                // An unrecognised column is logged and then treated as a file-name sort in the
                // comparer's current order.
                LogOut.LogStringOut("Form1", "ListView 上の操作で不明なソートタイプが指定された");

                if (inlistViewItemComparer.Order == SortOrder.Ascending)
                {
                    nowListSortType = Class_FileManager.EnumSortType.FileName;
                }
                else
                {
                    nowListSortType = Class_FileManager.EnumSortType.FileNameReverse;
                }
            }
        }

        /// <summary>
        /// Moves the checkmarks in both sort menus to the comparer's column and order. Each loop
        /// unchecks only the first (Items.Count minus the init count) entries and leaves the
        /// trailing fixed entries alone. For example, 12 items with an init count of 4 unchecks
        /// indices 0 to 7. The column is then checked by using Column directly as a menu index, so
        /// menu positions must match list column indexes. The items at those positions must be
        /// ToolStripMenuItem, or the casts throw.
        /// </summary>
        public void Dsp_menuSortType(class_ListViewItemComparer inlistViewItemComparer)
        {
            int i;
            for (i = 0; i < SortMenuItem.DropDown.Items.Count - initSortMenuItem_Count ; i++)
            {
                ((ToolStripMenuItem)SortMenuItem.DropDown.Items[i]).Checked = false;
            }
            for (i = 0; i < Sort_toolStripMenuItem.DropDown.Items.Count - initSort_toolStripMenuItem_DropDownItems_Count; i++)
            {
                ((ToolStripMenuItem)Sort_toolStripMenuItem.DropDown.Items[i]).Checked = false;
            }

            ((ToolStripMenuItem)SortMenuItem.DropDown.Items[inlistViewItemComparer.Column]).Checked = true;
            ((ToolStripMenuItem)Sort_toolStripMenuItem.DropDown.Items[inlistViewItemComparer.Column]).Checked = true;
            // Both pairs of order items are updated together. When Order is SortOrder.None,
            // neither branch runs and all four keep their previous checkmarks.
            if (inlistViewItemComparer.Order == SortOrder.Ascending)
            {
                this.OrderAscending_toolStripMenuItem.Checked = true;
                this.SortAscending_toolStripMenuItem.Checked = true;
                this.OrderDescending_ToolStripMenuItem.Checked = false;
                this.SortDescending_toolStripMenuItem.Checked = false;

            }
            else if (inlistViewItemComparer.Order == SortOrder.Descending)
            {
                this.OrderAscending_toolStripMenuItem.Checked = false;
                this.SortAscending_toolStripMenuItem.Checked = false;
                this.OrderDescending_ToolStripMenuItem.Checked = true;
                this.SortDescending_toolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Rebuilds the main split layout for inFormSplitStatus and returns that same status.
        /// Horizontal puts ImageMapSplitContainer in Panel1 and TreeListSplitContainer in Panel2;
        /// vertical swaps them. Each container keeps the gap it had to its old parent. That gap is
        /// measured here before the move and subtracted from the new panel's size. For example, an
        /// old parent 800 wide holding a container 790 wide gives a gap of 10, so a new panel 500
        /// wide sizes it to 490.
        /// </summary>
        private FormSplitStatus FormSplitChange(FormSplitStatus inFormSplitStatus)
        {
            int mainBrowserContainerWidth = ImageMapSplitContainer.Parent.Width - ImageMapSplitContainer.Width;
            int mainBrowserContainerHeight = ImageMapSplitContainer.Parent.Height - ImageMapSplitContainer.Height;
            int treeViewContainerWidth = TreeListSplitContainer.Parent.Width - TreeListSplitContainer.Width;
            int treeViewContainerHeight = TreeListSplitContainer.Parent.Height - TreeListSplitContainer.Height;

            // Both panels are emptied so each container can be re-added to whichever panel the new
            // orientation assigns it.
            this.MainSplitContainer.Panel1.Controls.Clear();
            this.MainSplitContainer.Panel2.Controls.Clear();

            int min_panelSize_2;
            int target_size;
            try
            {
                // Panel1 may shrink to nothing. Panel2 gets at least 100 pixels unless the
                // container's smaller side minus 3 is 100 or less; then it gets that side minus 4.
                // For example, a 90 by 400 container gives 87, which is at most 100, so the
                // minimum becomes 86.
                this.MainSplitContainer.Panel1MinSize = 0;
                min_panelSize_2 = 100;
                target_size = this.MainSplitContainer.Size.Width;
                if (target_size > this.MainSplitContainer.Size.Height)
                {
                    target_size = this.MainSplitContainer.Size.Height;
                }
                if(target_size-3 <= min_panelSize_2)
                {
                    min_panelSize_2 = target_size-4;
                }
                this.MainSplitContainer.Panel2MinSize = min_panelSize_2;
            }
            catch (Exception Ex)
            {
                // If a minimum size is rejected by the SplitContainer, the failure and the current
                // splits are logged and both minimums are zeroed so the splitter distances below
                // can still be applied.
                LogOut.LogStringOut("Form1", "スプリッターパネル内各パネルのMinSizeの設定に失敗しました。 ExceptMsg:" + Ex.ToString() + "MainSplitContainer.Size:" + this.MainSplitContainer.Size.ToString());
                SplitterData_logout(inFormSplitStatus);
                this.MainSplitContainer.Panel1MinSize = 0;
                this.MainSplitContainer.Panel2MinSize = 0;

            }

            // Orientation is set before SplitterDistance because the distance is measured along
            // the current orientation. The status therefore keeps a separate stored distance for
            // each orientation.
            this.MainSplitContainer.Orientation = inFormSplitStatus.MainSplitOrientaion;
            if (this.MainSplitContainer.Orientation == Orientation.Horizontal)
            {
                try
                {
                    // A distance the container rejects is only logged; the splitter stays where
                    // the orientation change left it and layout continues.
                    this.MainSplitContainer.SplitterDistance = inFormSplitStatus.MainSplitHorizontal_SplitterDistance;
                }
                catch (Exception Ex)
                {
                    LogOut.LogStringOut("Form1", "MainSplitContainer.SplitterDistanceの設定に失敗しました。 ExceptMsg:" + Ex.ToString());
                    SplitterData_logout(inFormSplitStatus);
                }

                // Sizing reads Panel1's size after the splitter moved, so the order of setting the
                // distance and then sizing matters here.
                this.ImageMapSplitContainer.Size = new Size(this.MainSplitContainer.Panel1.Width - mainBrowserContainerWidth,
                                                            this.MainSplitContainer.Panel1.Height - mainBrowserContainerHeight);
                this.MainSplitContainer.Panel1.Controls.Add(this.ImageMapSplitContainer);

                this.TreeListSplitContainer.Size = new Size(this.MainSplitContainer.Panel2.Width - treeViewContainerWidth,
                                                            this.MainSplitContainer.Panel2.Height - treeViewContainerHeight);
                this.MainSplitContainer.Panel2.Controls.Add(TreeListSplitContainer);


            }
            else
            {
                try
                {
                    this.MainSplitContainer.SplitterDistance = inFormSplitStatus.MainSplitVertical_SplitterDistance;
                }
                catch (Exception Ex)
                {
                    LogOut.LogStringOut("Form1", "MainSplitContainer.SplitterDistanceの設定に失敗しました。 ExceptMsg:" + Ex.ToString());
                    SplitterData_logout(inFormSplitStatus);
                }

                this.TreeListSplitContainer.Size = new Size(this.MainSplitContainer.Panel1.Width - treeViewContainerWidth,
                                                            this.MainSplitContainer.Panel1.Height - treeViewContainerHeight);
                this.MainSplitContainer.Panel1.Controls.Add(this.TreeListSplitContainer);


                this.ImageMapSplitContainer.Size = new Size(this.MainSplitContainer.Panel2.Width - mainBrowserContainerWidth,
                                                            this.MainSplitContainer.Panel2.Height - mainBrowserContainerHeight);
                this.MainSplitContainer.Panel2.Controls.Add(ImageMapSplitContainer);

            }
            // The nested containers are laid out only after they sit in their final main panels.
            // Their own size arithmetic reads their parent and child sizes, so running them
            // earlier would use stale sizes. The browser is resized last.
            ChangeImageMapSplitOrientaion(inFormSplitStatus);
            ChangeTreeListSplitOrientaion(inFormSplitStatus);
            MainBrowser.ResizeBrowser();
            FormSplitStatus retFormSplitStatus = new FormSplitStatus();
            retFormSplitStatus = inFormSplitStatus;
            return retFormSplitStatus;
        }

        /// <summary>
        /// Applies the same minimum-size, splitter and gap-preserving resize steps to
        /// ImageMapSplitContainer. SelectedItem_pictureBox always goes in Panel1 and
        /// panel_Form1_BrowserArea in Panel2. The orientation comes from one of two stored values,
        /// chosen by the main orientation. The splitter distance comes from one of four stored
        /// values, chosen by the main orientation together with this container's own orientation.
        /// </summary>
        private void ChangeImageMapSplitOrientaion(FormSplitStatus inFormSplitStatus)
        {
            
            // Each child's gap to its current parent is captured before the panels are cleared, so
            // the gap survives the move.
            int SelectedItem_pictureBox_parentWidth = SelectedItem_pictureBox.Parent.Width - SelectedItem_pictureBox.Width;
            int SelectedItem_pictureBox_parentHeight = SelectedItem_pictureBox.Parent.Height - SelectedItem_pictureBox.Height;

            int panel_Form1_BrowserAreaParentWidth = panel_Form1_BrowserArea.Parent.Width - panel_Form1_BrowserArea.Width;
            int panel_Form1_BrowserAreaParentHeight = panel_Form1_BrowserArea.Parent.Height - panel_Form1_BrowserArea.Height;

            this.ImageMapSplitContainer.Panel1.Controls.Clear();
            this.ImageMapSplitContainer.Panel2.Controls.Clear();

            int min_panelSize_2;
            int target_size;
            try
            {
                // Same rule as the main container: Panel2 keeps 100 pixels unless the smaller side
                // minus 3 is at most 100. On failure both minimums fall back to zero.
                this.ImageMapSplitContainer.Panel1MinSize = 0;
                min_panelSize_2 = 100;
                target_size = this.ImageMapSplitContainer.Size.Width;
                if(target_size > this.ImageMapSplitContainer.Size.Height)
                {
                    target_size = this.ImageMapSplitContainer.Size.Height;
                }
                if (target_size - 3 <= min_panelSize_2)
                {
                    min_panelSize_2 = target_size - 4;
                }
                this.ImageMapSplitContainer.Panel2MinSize = min_panelSize_2;
            }
            catch (Exception Ex)
            {
                LogOut.LogStringOut("Form1", "スプリッターパネル内各パネルのMinSizeの設定に失敗しました。 ExceptMsg:" + Ex.ToString() + "ImageMapSplitContainer.Size:" + this.ImageMapSplitContainer.Size.ToString());
                SplitterData_logout(inFormSplitStatus);
                this.ImageMapSplitContainer.Panel1MinSize = 0;
                this.ImageMapSplitContainer.Panel2MinSize = 0;
            }

            // The main orientation is read from the status here but from MainSplitContainer below.
            // These agree because FormSplitChange sets MainSplitContainer.Orientation from the
            // same status before calling this method.
            if (inFormSplitStatus.MainSplitOrientaion == Orientation.Horizontal)
            {
                this.ImageMapSplitContainer.Orientation = inFormSplitStatus.MainSplitHorizontal_ImageMapSplitOrientaion;
            }
            else
            {
                this.ImageMapSplitContainer.Orientation = inFormSplitStatus.MainSplitVertical_ImageMapSplitOrientaion;
            }

            // Both orientation branches place and size the children identically; they differ only
            // in which stored splitter distance is applied.
            if (this.ImageMapSplitContainer.Orientation == Orientation.Horizontal)
            {
                if (this.MainSplitContainer.Orientation == Orientation.Horizontal)
                {
                    try
                    {
                        this.ImageMapSplitContainer.SplitterDistance
                            = inFormSplitStatus.MainSplitHorizontal_ImageMapSplitHorizontal_SplitterDistance;
                    }
                    catch (Exception Ex)
                    {
                        LogOut.LogStringOut("Form1", "ImageMapSplitContainer.SplitterDistanceの設定に失敗しました。 ExceptMsg:" + Ex.ToString());
                        SplitterData_logout(inFormSplitStatus);
                    }
                }
                else
                {
                    try
                    {
                        this.ImageMapSplitContainer.SplitterDistance
                            = inFormSplitStatus.MainSplitVertical_ImageMapSplitHorizontal_SplitterDistance;
                    }
                    catch (Exception Ex)
                    {
                        LogOut.LogStringOut("Form1", "ImageMapSplitContainer.SplitterDistanceの設定に失敗しました。 ExceptMsg:" + Ex.ToString());
                        SplitterData_logout(inFormSplitStatus);
                    }
                }
                // The picture box is sized to Panel1 minus its saved gap after the splitter
                // distance is applied, so it fills the resized panel.
                this.SelectedItem_pictureBox.Size = new Size(this.ImageMapSplitContainer.Panel1.Width - SelectedItem_pictureBox_parentWidth,
                                                            this.ImageMapSplitContainer.Panel1.Height - SelectedItem_pictureBox_parentHeight);
                this.ImageMapSplitContainer.Panel1.Controls.Add(this.SelectedItem_pictureBox);
                this.panel_Form1_BrowserArea.Size = new Size(this.ImageMapSplitContainer.Panel2.Width - panel_Form1_BrowserAreaParentWidth,
                                                            this.ImageMapSplitContainer.Panel2.Height - panel_Form1_BrowserAreaParentHeight);

                this.ImageMapSplitContainer.Panel2.Controls.Add(this.panel_Form1_BrowserArea);

            }
            else
            {
                if (this.MainSplitContainer.Orientation == Orientation.Horizontal)
                {
                    try
                    {
                        this.ImageMapSplitContainer.SplitterDistance
                            = inFormSplitStatus.MainSplitHorizontal_ImageMapSplitVertical_SplitterDistance;
                    }
                    catch (Exception Ex)
                    {
                        LogOut.LogStringOut("Form1", "ImageMapSplitContainer.SplitterDistanceの設定に失敗しました。 ExceptMsg:" + Ex.ToString());
                        SplitterData_logout(inFormSplitStatus);
                    }
                }
                else
                {
                    try
                    {
                        this.ImageMapSplitContainer.SplitterDistance
                            = inFormSplitStatus.MainSplitVertical_ImageMapSplitVertical_SplitterDistance;
                    }
                    catch (Exception Ex)
                    {
                        LogOut.LogStringOut("Form1", "ImageMapSplitContainer.SplitterDistanceの設定に失敗しました。 ExceptMsg:" + Ex.ToString());
                        SplitterData_logout(inFormSplitStatus);
                    }
                }

                // As in the horizontal branch, sizing happens after the distance is set, so the
                // children match the panels' final sizes.
                this.SelectedItem_pictureBox.Size = new Size(this.ImageMapSplitContainer.Panel1.Width - SelectedItem_pictureBox_parentWidth,
                                                            this.ImageMapSplitContainer.Panel1.Height - SelectedItem_pictureBox_parentHeight);
                this.ImageMapSplitContainer.Panel1.Controls.Add(this.SelectedItem_pictureBox);
                this.panel_Form1_BrowserArea.Size = new Size(this.ImageMapSplitContainer.Panel2.Width - panel_Form1_BrowserAreaParentWidth,
                                                            this.ImageMapSplitContainer.Panel2.Height - panel_Form1_BrowserAreaParentHeight);
                this.ImageMapSplitContainer.Panel2.Controls.Add(this.panel_Form1_BrowserArea);

            }
        }

    }
}
