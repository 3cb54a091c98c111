using System.Windows.Forms;
using System.Drawing;

namespace RensaVio
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.treeView_Folder = new System.Windows.Forms.TreeView();
            this.contextMenuStrip_treeViewFolders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Clear_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExcuteExplorer_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExcuteAplication_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listView_Folders = new System.Windows.Forms.ListView();
            this.contextMenuStrip_listViewFolders = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Open_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.View_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LargeIcon_ContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SmallIcon_ContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.List_ContexttoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Detail_ContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Thumbnail_ContextToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Sort_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.SortAscending_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SortDescending_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_underSortMenu = new System.Windows.Forms.ToolStripSeparator();
            this.ClipBoardCut_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClipBoardCopy_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClipBoardPaste_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClipBoardPasteShortCut_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CreateShortCut_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator_underPasteMenu = new System.Windows.Forms.ToolStripSeparator();
            this.DeleteFile_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Rename_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FolderCreate_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.AllSelect_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.EditTakeData_ListViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangeTakeDateTime_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ChangeTakeLatLng_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Classify_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.property_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExcutExplorer_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExcuteAplication_ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_DispFile = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_ListView = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel_Form1_BrowserArea = new System.Windows.Forms.Panel();
            this.MainSplitContainer = new System.Windows.Forms.SplitContainer();
            this.ImageMapSplitContainer = new System.Windows.Forms.SplitContainer();
            this.SelectedItem_pictureBox = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip_pictureBox = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.BmpCopy_on_picture_box_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.PictureEnlarge_OnPictureBox_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Property_on_picture_box_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExExplorer_OnPictureBox_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeListSplitContainer = new System.Windows.Forms.SplitContainer();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItem_File = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_openFile = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_openFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenInetHp_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ClearMenu_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_Export = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.Print_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TemplatePrint_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.終了XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Edit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditTakeData_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.AllSelect_toolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.Search_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReSearch_toolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.SearchResultSave_toolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.VToolStripMenuItem_View = new System.Windows.Forms.ToolStripMenuItem();
            this.LargeIcon_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SmallIcon_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.List_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Deatils_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Thumbnail_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.SortMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.OrderAscending_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OrderDescending_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.AreaArrange_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MainAreaArrange_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.ImageMapAreaArrange_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeListAreaArrange_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.Move_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NaviBack_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.NaviForward_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GotoParent_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Refresh_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.PictureRotateL_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PictureRotateR_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PictureEnlarge_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SlideShow_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Help_HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpPage_HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Knowledge_HtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.About_AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Tool_TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Config_CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetFavoriteKml_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExplorerMenu_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExcuteApliMenu_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_InPutLicenseKey = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.NaviBack_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.NaviForward_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.History_toolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.GotoParent_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.openFolder_toolStripDropDownButton = new System.Windows.Forms.ToolStripButton();
            this.openFile_toolStripDropDownButton = new System.Windows.Forms.ToolStripButton();
            this.OpenInetHp_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Clear_toolStripDropDownButton = new System.Windows.Forms.ToolStripButton();
            this.Print_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.EditTakeData_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Search_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PictureRotateL_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PictureRotateR_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.PictureEnlarge_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SlideShow_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.listView_Folders_toolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.largeIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.smallIconToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ThumbnailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AreaArrange_toolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.MainAreaArrange_ButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.ImageMapAreaArrange_ButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TreeListAreaArrange_ButtonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Refresh_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.Explorer_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.ExcuteAplication_toolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.Help_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.Config_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.SetFavoriteKml_toolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.toolTip_Guide = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip_TreeViewCategorySearch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearCategorySearch_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReSearch_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SearchResultSave_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip_TreeViewCategoryInetHp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearCategoryInetHp_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReRead_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExplorerCategoryInet_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.InfoPanel = new System.Windows.Forms.Panel();
            this.linkLabel_info = new System.Windows.Forms.LinkLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
            this.contextMenuStrip_treeViewFolders.SuspendLayout();
            this.contextMenuStrip_listViewFolders.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).BeginInit();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImageMapSplitContainer)).BeginInit();
            this.ImageMapSplitContainer.Panel1.SuspendLayout();
            this.ImageMapSplitContainer.Panel2.SuspendLayout();
            this.ImageMapSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelectedItem_pictureBox)).BeginInit();
            this.contextMenuStrip_pictureBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TreeListSplitContainer)).BeginInit();
            this.TreeListSplitContainer.Panel1.SuspendLayout();
            this.TreeListSplitContainer.Panel2.SuspendLayout();
            this.TreeListSplitContainer.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip_TreeViewCategorySearch.SuspendLayout();
            this.contextMenuStrip_TreeViewCategoryInetHp.SuspendLayout();
            this.InfoPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView_Folder
            // 
            this.treeView_Folder.BackColor = System.Drawing.Color.Gainsboro;
            this.treeView_Folder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView_Folder.ContextMenuStrip = this.contextMenuStrip_treeViewFolders;
            this.treeView_Folder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView_Folder.Location = new System.Drawing.Point(0, 0);
            this.treeView_Folder.Name = "treeView_Folder";
            this.treeView_Folder.Size = new System.Drawing.Size(208, 161);
            this.treeView_Folder.TabIndex = 0;
            this.treeView_Folder.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView_Folder_BeforeExpand);
            this.treeView_Folder.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_Folder_AfterSelect);
            this.treeView_Folder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_Folder_MouseDown);
            // 
            // contextMenuStrip_treeViewFolders
            // 
            this.contextMenuStrip_treeViewFolders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Clear_ToolStripMenuItem,
            this.ExcuteExplorer_ToolStripMenuItem,
            this.ExcuteAplication_ToolStripMenuItem});
            this.contextMenuStrip_treeViewFolders.Name = "contextMenuStrip_treeView";
            this.contextMenuStrip_treeViewFolders.Size = new System.Drawing.Size(178, 70);
            // 
            // Clear_ToolStripMenuItem
            // 
            this.Clear_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Clear_ToolStripMenuItem.Image")));
            this.Clear_ToolStripMenuItem.Name = "Clear_ToolStripMenuItem";
            this.Clear_ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.Clear_ToolStripMenuItem.Text = "消去(&C)";
            this.Clear_ToolStripMenuItem.Click += new System.EventHandler(this.click_clear_ToolStripMenuItem);
            // 
            // ExcuteExplorer_ToolStripMenuItem
            // 
            this.ExcuteExplorer_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ExcuteExplorer_ToolStripMenuItem.Image")));
            this.ExcuteExplorer_ToolStripMenuItem.Name = "ExcuteExplorer_ToolStripMenuItem";
            this.ExcuteExplorer_ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.ExcuteExplorer_ToolStripMenuItem.Text = "エクスプローラ(&E)";
            this.ExcuteExplorer_ToolStripMenuItem.Click += new System.EventHandler(this.Click_ExcuteExplorer_TreeviewToolStripMenuItem);
            // 
            // ExcuteAplication_ToolStripMenuItem
            // 
            this.ExcuteAplication_ToolStripMenuItem.Name = "ExcuteAplication_ToolStripMenuItem";
            this.ExcuteAplication_ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.ExcuteAplication_ToolStripMenuItem.Text = "外部アプリ(&A)";
            // 
            // listView_Folders
            // 
            this.listView_Folders.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.listView_Folders.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listView_Folders.ContextMenuStrip = this.contextMenuStrip_listViewFolders;
            this.listView_Folders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_Folders.FullRowSelect = true;
            this.listView_Folders.Location = new System.Drawing.Point(0, 0);
            this.listView_Folders.Margin = new System.Windows.Forms.Padding(0);
            this.listView_Folders.Name = "listView_Folders";
            this.listView_Folders.Size = new System.Drawing.Size(424, 161);
            this.listView_Folders.TabIndex = 0;
            this.listView_Folders.UseCompatibleStateImageBehavior = false;
            this.listView_Folders.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView_Folders_ColumnClick);
            this.listView_Folders.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged_listView_Folders);
            this.listView_Folders.Click += new System.EventHandler(this.Click_listView_Folders);
            this.listView_Folders.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.QueryConrinueDrag_listView_Folders);
            this.listView_Folders.DoubleClick += new System.EventHandler(this.listView_Folder_DoubleClick);
            this.listView_Folders.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView_Folders_KeyPress);
            this.listView_Folders.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDown_listView_Folders);
            this.listView_Folders.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_listView_Folders);
            this.listView_Folders.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUp_listView_Folders);
            // 
            // contextMenuStrip_listViewFolders
            // 
            this.contextMenuStrip_listViewFolders.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Open_toolStripMenuItem,
            this.toolStripSeparator13,
            this.View_toolStripMenuItem,
            this.Sort_toolStripMenuItem,
            this.toolStripSeparator_underSortMenu,
            this.ClipBoardCut_toolStripMenuItem,
            this.ClipBoardCopy_toolStripMenuItem,
            this.ClipBoardPaste_toolStripMenuItem,
            this.ClipBoardPasteShortCut_toolStripMenuItem,
            this.CreateShortCut_toolStripMenuItem,
            this.toolStripSeparator_underPasteMenu,
            this.DeleteFile_toolStripMenuItem,
            this.Rename_toolStripMenuItem,
            this.FolderCreate_toolStripMenuItem,
            this.toolStripSeparator14,
            this.AllSelect_toolStripMenuItem,
            this.toolStripSeparator18,
            this.EditTakeData_ListViewToolStripMenuItem,
            this.ChangeTakeDateTime_toolStripMenuItem,
            this.ChangeTakeLatLng_toolStripMenuItem,
            this.Classify_ToolStripMenuItem,
            this.toolStripSeparator23,
            this.property_ToolStripMenuItem,
            this.ExcutExplorer_ToolStripMenuItem,
            this.ExcuteAplication_ToolStripMenuItem1});
            this.contextMenuStrip_listViewFolders.Name = "contextMenuStrip_listViewFolders";
            this.contextMenuStrip_listViewFolders.Size = new System.Drawing.Size(239, 458);
            this.contextMenuStrip_listViewFolders.Opening += new System.ComponentModel.CancelEventHandler(this.Opening_contextMenuStrip_listViewFolders);
            // 
            // Open_toolStripMenuItem
            // 
            this.Open_toolStripMenuItem.Enabled = false;
            this.Open_toolStripMenuItem.Name = "Open_toolStripMenuItem";
            this.Open_toolStripMenuItem.ShortcutKeyDisplayString = "Enter";
            this.Open_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.Open_toolStripMenuItem.Text = "開く";
            this.Open_toolStripMenuItem.Click += new System.EventHandler(this.Click_Open_toolStripMenuItem);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(235, 6);
            // 
            // View_toolStripMenuItem
            // 
            this.View_toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LargeIcon_ContextToolStripMenuItem,
            this.SmallIcon_ContextToolStripMenuItem,
            this.List_ContexttoolStripMenuItem,
            this.Detail_ContextToolStripMenuItem,
            this.Thumbnail_ContextToolStripMenuItem});
            this.View_toolStripMenuItem.Name = "View_toolStripMenuItem";
            this.View_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.View_toolStripMenuItem.Text = "表示(&V)";
            // 
            // LargeIcon_ContextToolStripMenuItem
            // 
            this.LargeIcon_ContextToolStripMenuItem.Name = "LargeIcon_ContextToolStripMenuItem";
            this.LargeIcon_ContextToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.LargeIcon_ContextToolStripMenuItem.Text = "大きいアイコン(&G)";
            this.LargeIcon_ContextToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_LargeIcon);
            // 
            // SmallIcon_ContextToolStripMenuItem
            // 
            this.SmallIcon_ContextToolStripMenuItem.Name = "SmallIcon_ContextToolStripMenuItem";
            this.SmallIcon_ContextToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.SmallIcon_ContextToolStripMenuItem.Text = "小さいアイコン(&M)";
            this.SmallIcon_ContextToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_SmallIcon);
            // 
            // List_ContexttoolStripMenuItem
            // 
            this.List_ContexttoolStripMenuItem.Name = "List_ContexttoolStripMenuItem";
            this.List_ContexttoolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.List_ContexttoolStripMenuItem.Text = "一覧(&L)";
            this.List_ContexttoolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_List);
            // 
            // Detail_ContextToolStripMenuItem
            // 
            this.Detail_ContextToolStripMenuItem.Name = "Detail_ContextToolStripMenuItem";
            this.Detail_ContextToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.Detail_ContextToolStripMenuItem.Text = "詳細(&D)";
            this.Detail_ContextToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_Details);
            // 
            // Thumbnail_ContextToolStripMenuItem
            // 
            this.Thumbnail_ContextToolStripMenuItem.Name = "Thumbnail_ContextToolStripMenuItem";
            this.Thumbnail_ContextToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.Thumbnail_ContextToolStripMenuItem.Text = "サムネイル(&T)";
            this.Thumbnail_ContextToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_Thumbnail);
            // 
            // Sort_toolStripMenuItem
            // 
            this.Sort_toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator12,
            this.SortAscending_toolStripMenuItem,
            this.SortDescending_toolStripMenuItem});
            this.Sort_toolStripMenuItem.Name = "Sort_toolStripMenuItem";
            this.Sort_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.Sort_toolStripMenuItem.Text = "並べ替え(&O)";
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(116, 6);
            // 
            // SortAscending_toolStripMenuItem
            // 
            this.SortAscending_toolStripMenuItem.Name = "SortAscending_toolStripMenuItem";
            this.SortAscending_toolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.SortAscending_toolStripMenuItem.Text = "昇順(&A)";
            this.SortAscending_toolStripMenuItem.Click += new System.EventHandler(this.Click_OrderAscending_toolStripMenuItem);
            // 
            // SortDescending_toolStripMenuItem
            // 
            this.SortDescending_toolStripMenuItem.Name = "SortDescending_toolStripMenuItem";
            this.SortDescending_toolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.SortDescending_toolStripMenuItem.Text = "降順(&D)";
            this.SortDescending_toolStripMenuItem.Click += new System.EventHandler(this.Click_OrderDescending_toolStripMenuItem);
            // 
            // toolStripSeparator_underSortMenu
            // 
            this.toolStripSeparator_underSortMenu.Name = "toolStripSeparator_underSortMenu";
            this.toolStripSeparator_underSortMenu.Size = new System.Drawing.Size(235, 6);
            // 
            // ClipBoardCut_toolStripMenuItem
            // 
            this.ClipBoardCut_toolStripMenuItem.Enabled = false;
            this.ClipBoardCut_toolStripMenuItem.Name = "ClipBoardCut_toolStripMenuItem";
            this.ClipBoardCut_toolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.ClipBoardCut_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.ClipBoardCut_toolStripMenuItem.Text = "切り取り(&T)";
            this.ClipBoardCut_toolStripMenuItem.Click += new System.EventHandler(this.Click_ClipBoardCut_toolStripMenuItem);
            // 
            // ClipBoardCopy_toolStripMenuItem
            // 
            this.ClipBoardCopy_toolStripMenuItem.Enabled = false;
            this.ClipBoardCopy_toolStripMenuItem.Name = "ClipBoardCopy_toolStripMenuItem";
            this.ClipBoardCopy_toolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.ClipBoardCopy_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.ClipBoardCopy_toolStripMenuItem.Text = "コピー(&C)";
            this.ClipBoardCopy_toolStripMenuItem.Click += new System.EventHandler(this.Click_ClipBardCopy_toolStripMenuItem);
            // 
            // ClipBoardPaste_toolStripMenuItem
            // 
            this.ClipBoardPaste_toolStripMenuItem.Enabled = false;
            this.ClipBoardPaste_toolStripMenuItem.Name = "ClipBoardPaste_toolStripMenuItem";
            this.ClipBoardPaste_toolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.ClipBoardPaste_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.ClipBoardPaste_toolStripMenuItem.Text = "貼り付け(&P)";
            this.ClipBoardPaste_toolStripMenuItem.Click += new System.EventHandler(this.Click_ClipBoardPaste_toolStripMenuItem);
            // 
            // ClipBoardPasteShortCut_toolStripMenuItem
            // 
            this.ClipBoardPasteShortCut_toolStripMenuItem.Enabled = false;
            this.ClipBoardPasteShortCut_toolStripMenuItem.Name = "ClipBoardPasteShortCut_toolStripMenuItem";
            this.ClipBoardPasteShortCut_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.ClipBoardPasteShortCut_toolStripMenuItem.Text = "ショートカットの貼り付け(&S)";
            this.ClipBoardPasteShortCut_toolStripMenuItem.Click += new System.EventHandler(this.Click_ClipBoardPasteShortCut_toolStripMenuItem);
            // 
            // CreateShortCut_toolStripMenuItem
            // 
            this.CreateShortCut_toolStripMenuItem.Enabled = false;
            this.CreateShortCut_toolStripMenuItem.Name = "CreateShortCut_toolStripMenuItem";
            this.CreateShortCut_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.CreateShortCut_toolStripMenuItem.Text = "ショートカットの作成(&M)";
            this.CreateShortCut_toolStripMenuItem.Click += new System.EventHandler(this.Click_CreateShortCut_toolStripMenuItem);
            // 
            // toolStripSeparator_underPasteMenu
            // 
            this.toolStripSeparator_underPasteMenu.Name = "toolStripSeparator_underPasteMenu";
            this.toolStripSeparator_underPasteMenu.Size = new System.Drawing.Size(235, 6);
            // 
            // DeleteFile_toolStripMenuItem
            // 
            this.DeleteFile_toolStripMenuItem.Enabled = false;
            this.DeleteFile_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("DeleteFile_toolStripMenuItem.Image")));
            this.DeleteFile_toolStripMenuItem.Name = "DeleteFile_toolStripMenuItem";
            this.DeleteFile_toolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.DeleteFile_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.DeleteFile_toolStripMenuItem.Text = "削除(&D)";
            this.DeleteFile_toolStripMenuItem.Click += new System.EventHandler(this.Click_DeleteFile_toolStripMenuItem);
            // 
            // Rename_toolStripMenuItem
            // 
            this.Rename_toolStripMenuItem.Enabled = false;
            this.Rename_toolStripMenuItem.Name = "Rename_toolStripMenuItem";
            this.Rename_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.Rename_toolStripMenuItem.Text = "名前の変更(&M)";
            this.Rename_toolStripMenuItem.Click += new System.EventHandler(this.ClickRename_toolStripMenuItem);
            // 
            // FolderCreate_toolStripMenuItem
            // 
            this.FolderCreate_toolStripMenuItem.Enabled = false;
            this.FolderCreate_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("FolderCreate_toolStripMenuItem.Image")));
            this.FolderCreate_toolStripMenuItem.Name = "FolderCreate_toolStripMenuItem";
            this.FolderCreate_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.FolderCreate_toolStripMenuItem.Text = "フォルダの作成(&F)";
            this.FolderCreate_toolStripMenuItem.Click += new System.EventHandler(this.Click_FolderCreate_toolStripMenuItem);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(235, 6);
            // 
            // AllSelect_toolStripMenuItem
            // 
            this.AllSelect_toolStripMenuItem.Name = "AllSelect_toolStripMenuItem";
            this.AllSelect_toolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.AllSelect_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.AllSelect_toolStripMenuItem.Text = "すべて選択";
            this.AllSelect_toolStripMenuItem.Click += new System.EventHandler(this.Click_AllSelect_toolStripMenuItem);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            this.toolStripSeparator18.Size = new System.Drawing.Size(235, 6);
            // 
            // EditTakeData_ListViewToolStripMenuItem
            // 
            this.EditTakeData_ListViewToolStripMenuItem.Enabled = false;
            this.EditTakeData_ListViewToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("EditTakeData_ListViewToolStripMenuItem.Image")));
            this.EditTakeData_ListViewToolStripMenuItem.Name = "EditTakeData_ListViewToolStripMenuItem";
            this.EditTakeData_ListViewToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.EditTakeData_ListViewToolStripMenuItem.Text = "撮影データ設定変更(&H)";
            this.EditTakeData_ListViewToolStripMenuItem.Click += new System.EventHandler(this.Click_EditTakeData_ListViewToolStripMenuItem);
            // 
            // ChangeTakeDateTime_toolStripMenuItem
            // 
            this.ChangeTakeDateTime_toolStripMenuItem.Enabled = false;
            this.ChangeTakeDateTime_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ChangeTakeDateTime_toolStripMenuItem.Image")));
            this.ChangeTakeDateTime_toolStripMenuItem.Name = "ChangeTakeDateTime_toolStripMenuItem";
            this.ChangeTakeDateTime_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.ChangeTakeDateTime_toolStripMenuItem.Text = "撮影日時の一括変更(&L)";
            this.ChangeTakeDateTime_toolStripMenuItem.Click += new System.EventHandler(this.Click_ChangeTakeDateTime_toolStripMenuItem);
            // 
            // ChangeTakeLatLng_toolStripMenuItem
            // 
            this.ChangeTakeLatLng_toolStripMenuItem.Enabled = false;
            this.ChangeTakeLatLng_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ChangeTakeLatLng_toolStripMenuItem.Image")));
            this.ChangeTakeLatLng_toolStripMenuItem.Name = "ChangeTakeLatLng_toolStripMenuItem";
            this.ChangeTakeLatLng_toolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.ChangeTakeLatLng_toolStripMenuItem.Text = "撮影地点の一括変更(&G)";
            this.ChangeTakeLatLng_toolStripMenuItem.Click += new System.EventHandler(this.Click_ChangeTakeLatLng_toolStripMenuItem);
            // 
            // Classify_ToolStripMenuItem
            // 
            this.Classify_ToolStripMenuItem.Enabled = false;
            this.Classify_ToolStripMenuItem.Name = "Classify_ToolStripMenuItem";
            this.Classify_ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.Classify_ToolStripMenuItem.Text = "写真の分類整理(&B)";
            this.Classify_ToolStripMenuItem.Click += new System.EventHandler(this.Click_Classify_ToolStripMenuItem);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            this.toolStripSeparator23.Size = new System.Drawing.Size(235, 6);
            // 
            // property_ToolStripMenuItem
            // 
            this.property_ToolStripMenuItem.Enabled = false;
            this.property_ToolStripMenuItem.Name = "property_ToolStripMenuItem";
            this.property_ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.property_ToolStripMenuItem.Text = "プロパティ(&P)";
            this.property_ToolStripMenuItem.Click += new System.EventHandler(this.click_contextMenuStrip_listviewFolders_property);
            // 
            // ExcutExplorer_ToolStripMenuItem
            // 
            this.ExcutExplorer_ToolStripMenuItem.Enabled = false;
            this.ExcutExplorer_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ExcutExplorer_ToolStripMenuItem.Image")));
            this.ExcutExplorer_ToolStripMenuItem.Name = "ExcutExplorer_ToolStripMenuItem";
            this.ExcutExplorer_ToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
            this.ExcutExplorer_ToolStripMenuItem.Text = "エクスプローラ(&E)";
            this.ExcutExplorer_ToolStripMenuItem.Click += new System.EventHandler(this.Click_ExcuteExplorer_ListviewToolStripMenuItem);
            // 
            // ExcuteAplication_ToolStripMenuItem1
            // 
            this.ExcuteAplication_ToolStripMenuItem1.Enabled = false;
            this.ExcuteAplication_ToolStripMenuItem1.Name = "ExcuteAplication_ToolStripMenuItem1";
            this.ExcuteAplication_ToolStripMenuItem1.Size = new System.Drawing.Size(238, 22);
            this.ExcuteAplication_ToolStripMenuItem1.Text = "外部アプリ(&A)";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_DispFile,
            this.toolStripStatusLabel_ListView});
            this.statusStrip1.Location = new System.Drawing.Point(0, 467);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(644, 23);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = ".";
            // 
            // toolStripStatusLabel_DispFile
            // 
            this.toolStripStatusLabel_DispFile.Name = "toolStripStatusLabel_DispFile";
            this.toolStripStatusLabel_DispFile.Size = new System.Drawing.Size(13, 18);
            this.toolStripStatusLabel_DispFile.Text = "-";
            // 
            // toolStripStatusLabel_ListView
            // 
            this.toolStripStatusLabel_ListView.Name = "toolStripStatusLabel_ListView";
            this.toolStripStatusLabel_ListView.Size = new System.Drawing.Size(13, 18);
            this.toolStripStatusLabel_ListView.Text = "-";
            // 
            // panel_Form1_BrowserArea
            // 
            this.panel_Form1_BrowserArea.BackColor = System.Drawing.Color.LightGray;
            this.panel_Form1_BrowserArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Form1_BrowserArea.Location = new System.Drawing.Point(0, 0);
            this.panel_Form1_BrowserArea.Name = "panel_Form1_BrowserArea";
            this.panel_Form1_BrowserArea.Size = new System.Drawing.Size(314, 221);
            this.panel_Form1_BrowserArea.TabIndex = 0;
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MainSplitContainer.Location = new System.Drawing.Point(0, 49);
            this.MainSplitContainer.Name = "MainSplitContainer";
            this.MainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // MainSplitContainer.Panel1
            // 
            this.MainSplitContainer.Panel1.Controls.Add(this.ImageMapSplitContainer);
            // 
            // MainSplitContainer.Panel2
            // 
            this.MainSplitContainer.Panel2.Controls.Add(this.TreeListSplitContainer);
            this.MainSplitContainer.Size = new System.Drawing.Size(644, 396);
            this.MainSplitContainer.SplitterDistance = 227;
            this.MainSplitContainer.SplitterWidth = 2;
            this.MainSplitContainer.TabIndex = 2;
            this.MainSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitterMoved_MainSplitContainer);
            // 
            // ImageMapSplitContainer
            // 
            this.ImageMapSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImageMapSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ImageMapSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.ImageMapSplitContainer.Name = "ImageMapSplitContainer";
            // 
            // ImageMapSplitContainer.Panel1
            // 
            this.ImageMapSplitContainer.Panel1.Controls.Add(this.SelectedItem_pictureBox);
            // 
            // ImageMapSplitContainer.Panel2
            // 
            this.ImageMapSplitContainer.Panel2.Controls.Add(this.panel_Form1_BrowserArea);
            this.ImageMapSplitContainer.Size = new System.Drawing.Size(640, 223);
            this.ImageMapSplitContainer.SplitterDistance = 320;
            this.ImageMapSplitContainer.TabIndex = 0;
            this.ImageMapSplitContainer.TabStop = false;
            this.ImageMapSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitterMoved_ImageMapSplitContainer);
            // 
            // SelectedItem_pictureBox
            // 
            this.SelectedItem_pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SelectedItem_pictureBox.ContextMenuStrip = this.contextMenuStrip_pictureBox;
            this.SelectedItem_pictureBox.Location = new System.Drawing.Point(0, 0);
            this.SelectedItem_pictureBox.Name = "SelectedItem_pictureBox";
            this.SelectedItem_pictureBox.Size = new System.Drawing.Size(318, 221);
            this.SelectedItem_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.SelectedItem_pictureBox.TabIndex = 0;
            this.SelectedItem_pictureBox.TabStop = false;
            this.SelectedItem_pictureBox.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.QueryContinueDrag_SelectedItem_pictureBox);
            this.SelectedItem_pictureBox.DoubleClick += new System.EventHandler(this.DoubleClick_SelectedItem_pictureBox);
            this.SelectedItem_pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDown_SelectedItem_pictureBox);
            this.SelectedItem_pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MouseMove_SelectedItem_pictureBox);
            this.SelectedItem_pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MouseUp_SelectedItem_pictureBox);
            // 
            // contextMenuStrip_pictureBox
            // 
            this.contextMenuStrip_pictureBox.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BmpCopy_on_picture_box_ToolStripMenuItem,
            this.toolStripSeparator25,
            this.PictureEnlarge_OnPictureBox_ToolStripMenuItem,
            this.Property_on_picture_box_toolStripMenuItem,
            this.ExExplorer_OnPictureBox_ToolStripMenuItem,
            this.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem});
            this.contextMenuStrip_pictureBox.Name = "contextMenuStrip_pictureBox";
            this.contextMenuStrip_pictureBox.Size = new System.Drawing.Size(202, 120);
            // 
            // BmpCopy_on_picture_box_ToolStripMenuItem
            // 
            this.BmpCopy_on_picture_box_ToolStripMenuItem.Enabled = false;
            this.BmpCopy_on_picture_box_ToolStripMenuItem.Name = "BmpCopy_on_picture_box_ToolStripMenuItem";
            this.BmpCopy_on_picture_box_ToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.BmpCopy_on_picture_box_ToolStripMenuItem.Text = "画像のコピー(&C)";
            this.BmpCopy_on_picture_box_ToolStripMenuItem.Click += new System.EventHandler(this.Click_BmpCopy_ToolStripMenuItem);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            this.toolStripSeparator25.Size = new System.Drawing.Size(198, 6);
            // 
            // PictureEnlarge_OnPictureBox_ToolStripMenuItem
            // 
            this.PictureEnlarge_OnPictureBox_ToolStripMenuItem.Enabled = false;
            this.PictureEnlarge_OnPictureBox_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PictureEnlarge_OnPictureBox_ToolStripMenuItem.Image")));
            this.PictureEnlarge_OnPictureBox_ToolStripMenuItem.Name = "PictureEnlarge_OnPictureBox_ToolStripMenuItem";
            this.PictureEnlarge_OnPictureBox_ToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.PictureEnlarge_OnPictureBox_ToolStripMenuItem.Text = "フルスクリーン表示(&F)";
            this.PictureEnlarge_OnPictureBox_ToolStripMenuItem.Click += new System.EventHandler(this.Clicck_PictureEnlarge_OnPictureBox_ToolStripMenuItem);
            // 
            // Property_on_picture_box_toolStripMenuItem
            // 
            this.Property_on_picture_box_toolStripMenuItem.Enabled = false;
            this.Property_on_picture_box_toolStripMenuItem.Name = "Property_on_picture_box_toolStripMenuItem";
            this.Property_on_picture_box_toolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.Property_on_picture_box_toolStripMenuItem.Text = "プロパティ(&P)";
            this.Property_on_picture_box_toolStripMenuItem.Click += new System.EventHandler(this.Click_Property_on_picture_box_toolStripMenuItem);
            // 
            // ExExplorer_OnPictureBox_ToolStripMenuItem
            // 
            this.ExExplorer_OnPictureBox_ToolStripMenuItem.Enabled = false;
            this.ExExplorer_OnPictureBox_ToolStripMenuItem.Image = global::RensaVio.Properties.Resources.エクスプローラ32X32;
            this.ExExplorer_OnPictureBox_ToolStripMenuItem.Name = "ExExplorer_OnPictureBox_ToolStripMenuItem";
            this.ExExplorer_OnPictureBox_ToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.ExExplorer_OnPictureBox_ToolStripMenuItem.Text = "エクスプローラ(&E)";
            this.ExExplorer_OnPictureBox_ToolStripMenuItem.Click += new System.EventHandler(this.Click_ExExplorer_OnPictureBox_ToolStripMenuItem);
            // 
            // ExcuteApliMenu_OnPictureBox_ToolStripMenuItem
            // 
            this.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem.Enabled = false;
            this.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem.Name = "ExcuteApliMenu_OnPictureBox_ToolStripMenuItem";
            this.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem.Size = new System.Drawing.Size(201, 22);
            this.ExcuteApliMenu_OnPictureBox_ToolStripMenuItem.Text = "外部アプリ(&A)";
            // 
            // TreeListSplitContainer
            // 
            this.TreeListSplitContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TreeListSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeListSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.TreeListSplitContainer.Name = "TreeListSplitContainer";
            // 
            // TreeListSplitContainer.Panel1
            // 
            this.TreeListSplitContainer.Panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.TreeListSplitContainer.Panel1.Controls.Add(this.treeView_Folder);
            // 
            // TreeListSplitContainer.Panel2
            // 
            this.TreeListSplitContainer.Panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.TreeListSplitContainer.Panel2.Controls.Add(this.listView_Folders);
            this.TreeListSplitContainer.Size = new System.Drawing.Size(640, 163);
            this.TreeListSplitContainer.SplitterDistance = 210;
            this.TreeListSplitContainer.TabIndex = 1;
            this.TreeListSplitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.SplitterMoved_TreeListSplitContainer);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_File,
            this.Edit_ToolStripMenuItem,
            this.VToolStripMenuItem_View,
            this.Help_HToolStripMenuItem,
            this.Tool_TToolStripMenuItem,
            this.ToolStripMenuItem_InPutLicenseKey});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ShowItemToolTips = true;
            this.menuStrip1.Size = new System.Drawing.Size(644, 26);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ToolStripMenuItem_File
            // 
            this.ToolStripMenuItem_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_openFile,
            this.ToolStripMenuItem_openFolder,
            this.OpenInetHp_toolStripMenuItem,
            this.ClearMenu_ToolStripMenuItem,
            this.toolStripSeparator6,
            this.toolStripMenuItem_Export,
            this.toolStripSeparator22,
            this.Print_toolStripMenuItem,
            this.TemplatePrint_toolStripMenuItem,
            this.toolStripSeparator5,
            this.終了XToolStripMenuItem});
            this.ToolStripMenuItem_File.Name = "ToolStripMenuItem_File";
            this.ToolStripMenuItem_File.Size = new System.Drawing.Size(85, 22);
            this.ToolStripMenuItem_File.Text = "ファイル(&F)";
            // 
            // ToolStripMenuItem_openFile
            // 
            this.ToolStripMenuItem_openFile.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_openFile.Image")));
            this.ToolStripMenuItem_openFile.Name = "ToolStripMenuItem_openFile";
            this.ToolStripMenuItem_openFile.Size = new System.Drawing.Size(239, 22);
            this.ToolStripMenuItem_openFile.Text = "デジカメ(Jpeg)画像を開く(&O)";
            this.ToolStripMenuItem_openFile.Click += new System.EventHandler(this.Click_MenuItem_openFile);
            // 
            // ToolStripMenuItem_openFolder
            // 
            this.ToolStripMenuItem_openFolder.Image = ((System.Drawing.Image)(resources.GetObject("ToolStripMenuItem_openFolder.Image")));
            this.ToolStripMenuItem_openFolder.Name = "ToolStripMenuItem_openFolder";
            this.ToolStripMenuItem_openFolder.Size = new System.Drawing.Size(239, 22);
            this.ToolStripMenuItem_openFolder.Text = "フォルダを開く(&F)";
            this.ToolStripMenuItem_openFolder.Click += new System.EventHandler(this.Click_MenuItem_openFolder);
            // 
            // OpenInetHp_toolStripMenuItem
            // 
            this.OpenInetHp_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("OpenInetHp_toolStripMenuItem.Image")));
            this.OpenInetHp_toolStripMenuItem.Name = "OpenInetHp_toolStripMenuItem";
            this.OpenInetHp_toolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.OpenInetHp_toolStripMenuItem.Text = "インターネットHPを開く(&I)";
            this.OpenInetHp_toolStripMenuItem.Click += new System.EventHandler(this.Click_OpenInetHp_toolStripButtonOrMenu);
            // 
            // ClearMenu_ToolStripMenuItem
            // 
            this.ClearMenu_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ClearMenu_ToolStripMenuItem.Image")));
            this.ClearMenu_ToolStripMenuItem.Name = "ClearMenu_ToolStripMenuItem";
            this.ClearMenu_ToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.ClearMenu_ToolStripMenuItem.Text = "グループ消去(&C)";
            this.ClearMenu_ToolStripMenuItem.Click += new System.EventHandler(this.Click_MenuItem_deleteGroup);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(236, 6);
            // 
            // toolStripMenuItem_Export
            // 
            this.toolStripMenuItem_Export.Name = "toolStripMenuItem_Export";
            this.toolStripMenuItem_Export.Size = new System.Drawing.Size(239, 22);
            this.toolStripMenuItem_Export.Text = "エクスポート(&E)";
            this.toolStripMenuItem_Export.Click += new System.EventHandler(this.Click_toolStripMenuItem_Export);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            this.toolStripSeparator22.Size = new System.Drawing.Size(236, 6);
            // 
            // Print_toolStripMenuItem
            // 
            this.Print_toolStripMenuItem.Enabled = false;
            this.Print_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Print_toolStripMenuItem.Image")));
            this.Print_toolStripMenuItem.Name = "Print_toolStripMenuItem";
            this.Print_toolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.Print_toolStripMenuItem.Text = "印刷(&P)";
            this.Print_toolStripMenuItem.Click += new System.EventHandler(this.Click_printTollStripMenuItem);
            // 
            // TemplatePrint_toolStripMenuItem
            // 
            this.TemplatePrint_toolStripMenuItem.Enabled = false;
            this.TemplatePrint_toolStripMenuItem.Name = "TemplatePrint_toolStripMenuItem";
            this.TemplatePrint_toolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.TemplatePrint_toolStripMenuItem.Text = "テンプレート印刷(&T)";
            this.TemplatePrint_toolStripMenuItem.Click += new System.EventHandler(this.Click_TemplatePrint_toolStripMenuItem);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(236, 6);
            // 
            // 終了XToolStripMenuItem
            // 
            this.終了XToolStripMenuItem.Name = "終了XToolStripMenuItem";
            this.終了XToolStripMenuItem.Size = new System.Drawing.Size(239, 22);
            this.終了XToolStripMenuItem.Text = "終了(&X)";
            this.終了XToolStripMenuItem.Click += new System.EventHandler(this.Quit_ToolStripMenuItem);
            // 
            // Edit_ToolStripMenuItem
            // 
            this.Edit_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditTakeData_ToolStripMenuItem,
            this.toolStripSeparator19,
            this.AllSelect_toolStripMenu,
            this.toolStripSeparator20,
            this.Search_toolStripMenuItem,
            this.ReSearch_toolStripMenu,
            this.SearchResultSave_toolStripMenu});
            this.Edit_ToolStripMenuItem.Name = "Edit_ToolStripMenuItem";
            this.Edit_ToolStripMenuItem.Size = new System.Drawing.Size(61, 22);
            this.Edit_ToolStripMenuItem.Text = "編集(&E)";
            // 
            // EditTakeData_ToolStripMenuItem
            // 
            this.EditTakeData_ToolStripMenuItem.Enabled = false;
            this.EditTakeData_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("EditTakeData_ToolStripMenuItem.Image")));
            this.EditTakeData_ToolStripMenuItem.Name = "EditTakeData_ToolStripMenuItem";
            this.EditTakeData_ToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.EditTakeData_ToolStripMenuItem.Text = "撮影データ設定変更(&C)";
            this.EditTakeData_ToolStripMenuItem.Click += new System.EventHandler(this.Click_EditTakeData_ToolStripMenuItem);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            this.toolStripSeparator19.Size = new System.Drawing.Size(199, 6);
            // 
            // AllSelect_toolStripMenu
            // 
            this.AllSelect_toolStripMenu.Name = "AllSelect_toolStripMenu";
            this.AllSelect_toolStripMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control)));
            this.AllSelect_toolStripMenu.Size = new System.Drawing.Size(202, 22);
            this.AllSelect_toolStripMenu.Text = "すべて選択";
            this.AllSelect_toolStripMenu.Click += new System.EventHandler(this.Click_AllSelect_toolStripMenuItem);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            this.toolStripSeparator20.Size = new System.Drawing.Size(199, 6);
            // 
            // Search_toolStripMenuItem
            // 
            this.Search_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Search_toolStripMenuItem.Image")));
            this.Search_toolStripMenuItem.Name = "Search_toolStripMenuItem";
            this.Search_toolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.Search_toolStripMenuItem.Text = "写真検索(&S)";
            this.Search_toolStripMenuItem.Click += new System.EventHandler(this.Click_Search_toolStripMenuItem);
            // 
            // ReSearch_toolStripMenu
            // 
            this.ReSearch_toolStripMenu.Name = "ReSearch_toolStripMenu";
            this.ReSearch_toolStripMenu.Size = new System.Drawing.Size(202, 22);
            this.ReSearch_toolStripMenu.Text = "写真再検索(&R)";
            this.ReSearch_toolStripMenu.Click += new System.EventHandler(this.Click_ReSearch_toolStripMenu);
            // 
            // SearchResultSave_toolStripMenu
            // 
            this.SearchResultSave_toolStripMenu.Name = "SearchResultSave_toolStripMenu";
            this.SearchResultSave_toolStripMenu.Size = new System.Drawing.Size(202, 22);
            this.SearchResultSave_toolStripMenu.Text = "検索結果保存(&F)";
            this.SearchResultSave_toolStripMenu.Click += new System.EventHandler(this.Click_SearchResultSave_toolStripMenu);
            // 
            // VToolStripMenuItem_View
            // 
            this.VToolStripMenuItem_View.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LargeIcon_ToolStripMenuItem,
            this.SmallIcon_ToolStripMenuItem,
            this.List_ToolStripMenuItem,
            this.Deatils_ToolStripMenuItem,
            this.Thumbnail_ToolStripMenuItem,
            this.toolStripSeparator10,
            this.SortMenuItem,
            this.toolStripSeparator15,
            this.AreaArrange_toolStripMenuItem,
            this.toolStripSeparator9,
            this.Move_toolStripMenuItem,
            this.Refresh_ToolStripMenuItem,
            this.toolStripSeparator2,
            this.PictureRotateL_ToolStripMenuItem,
            this.PictureRotateR_ToolStripMenuItem,
            this.PictureEnlarge_ToolStripMenuItem,
            this.SlideShow_ToolStripMenuItem});
            this.VToolStripMenuItem_View.Name = "VToolStripMenuItem_View";
            this.VToolStripMenuItem_View.Size = new System.Drawing.Size(62, 22);
            this.VToolStripMenuItem_View.Text = "表示(&V)";
            // 
            // LargeIcon_ToolStripMenuItem
            // 
            this.LargeIcon_ToolStripMenuItem.Name = "LargeIcon_ToolStripMenuItem";
            this.LargeIcon_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.LargeIcon_ToolStripMenuItem.Text = "大きいアイコン(&G)";
            this.LargeIcon_ToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_LargeIcon);
            // 
            // SmallIcon_ToolStripMenuItem
            // 
            this.SmallIcon_ToolStripMenuItem.Name = "SmallIcon_ToolStripMenuItem";
            this.SmallIcon_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.SmallIcon_ToolStripMenuItem.Text = "小さいアイコン(&M)";
            this.SmallIcon_ToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_SmallIcon);
            // 
            // List_ToolStripMenuItem
            // 
            this.List_ToolStripMenuItem.Name = "List_ToolStripMenuItem";
            this.List_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.List_ToolStripMenuItem.Text = "一覧(&L)";
            this.List_ToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_List);
            // 
            // Deatils_ToolStripMenuItem
            // 
            this.Deatils_ToolStripMenuItem.Name = "Deatils_ToolStripMenuItem";
            this.Deatils_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.Deatils_ToolStripMenuItem.Text = "詳細(&D)";
            this.Deatils_ToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_Details);
            // 
            // Thumbnail_ToolStripMenuItem
            // 
            this.Thumbnail_ToolStripMenuItem.Name = "Thumbnail_ToolStripMenuItem";
            this.Thumbnail_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.Thumbnail_ToolStripMenuItem.Text = "サムネイル(&T)";
            this.Thumbnail_ToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_Thumbnail);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(222, 6);
            // 
            // SortMenuItem
            // 
            this.SortMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator11,
            this.OrderAscending_toolStripMenuItem,
            this.OrderDescending_ToolStripMenuItem});
            this.SortMenuItem.Name = "SortMenuItem";
            this.SortMenuItem.Size = new System.Drawing.Size(225, 22);
            this.SortMenuItem.Text = "並び替え(&O)";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(116, 6);
            // 
            // OrderAscending_toolStripMenuItem
            // 
            this.OrderAscending_toolStripMenuItem.Name = "OrderAscending_toolStripMenuItem";
            this.OrderAscending_toolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.OrderAscending_toolStripMenuItem.Text = "昇順(&A)";
            this.OrderAscending_toolStripMenuItem.Click += new System.EventHandler(this.Click_OrderAscending_toolStripMenuItem);
            // 
            // OrderDescending_ToolStripMenuItem
            // 
            this.OrderDescending_ToolStripMenuItem.Name = "OrderDescending_ToolStripMenuItem";
            this.OrderDescending_ToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.OrderDescending_ToolStripMenuItem.Text = "降順(&D)";
            this.OrderDescending_ToolStripMenuItem.Click += new System.EventHandler(this.Click_OrderDescending_toolStripMenuItem);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(222, 6);
            // 
            // AreaArrange_toolStripMenuItem
            // 
            this.AreaArrange_toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainAreaArrange_toolStripMenuItem,
            this.toolStripSeparator16,
            this.ImageMapAreaArrange_ToolStripMenuItem,
            this.TreeListAreaArrange_ToolStripMenuItem});
            this.AreaArrange_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("AreaArrange_toolStripMenuItem.Image")));
            this.AreaArrange_toolStripMenuItem.Name = "AreaArrange_toolStripMenuItem";
            this.AreaArrange_toolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.AreaArrange_toolStripMenuItem.Text = "エリア 配置変更(&A)";
            // 
            // MainAreaArrange_toolStripMenuItem
            // 
            this.MainAreaArrange_toolStripMenuItem.Name = "MainAreaArrange_toolStripMenuItem";
            this.MainAreaArrange_toolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.MainAreaArrange_toolStripMenuItem.Text = "メインエリア 配置変更(&M)";
            this.MainAreaArrange_toolStripMenuItem.Click += new System.EventHandler(this.Click_MainAreaArrange_toolStripMenuItem);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(228, 6);
            // 
            // ImageMapAreaArrange_ToolStripMenuItem
            // 
            this.ImageMapAreaArrange_ToolStripMenuItem.Name = "ImageMapAreaArrange_ToolStripMenuItem";
            this.ImageMapAreaArrange_ToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.ImageMapAreaArrange_ToolStripMenuItem.Text = "写真地図エリア 配置変更(&P)";
            this.ImageMapAreaArrange_ToolStripMenuItem.Click += new System.EventHandler(this.Click_ImageMapAreaArrange_ToolStripMenuItem);
            // 
            // TreeListAreaArrange_ToolStripMenuItem
            // 
            this.TreeListAreaArrange_ToolStripMenuItem.Name = "TreeListAreaArrange_ToolStripMenuItem";
            this.TreeListAreaArrange_ToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.TreeListAreaArrange_ToolStripMenuItem.Text = "グループエリア 配置変更(&G)";
            this.TreeListAreaArrange_ToolStripMenuItem.Click += new System.EventHandler(this.Click_TreeListAreaArrange_ToolStripMenuItem);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(222, 6);
            // 
            // Move_toolStripMenuItem
            // 
            this.Move_toolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NaviBack_toolStripMenuItem,
            this.NaviForward_toolStripMenuItem,
            this.GotoParent_toolStripMenuItem});
            this.Move_toolStripMenuItem.Name = "Move_toolStripMenuItem";
            this.Move_toolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.Move_toolStripMenuItem.Text = "移動(&O)";
            // 
            // NaviBack_toolStripMenuItem
            // 
            this.NaviBack_toolStripMenuItem.Enabled = false;
            this.NaviBack_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("NaviBack_toolStripMenuItem.Image")));
            this.NaviBack_toolStripMenuItem.Name = "NaviBack_toolStripMenuItem";
            this.NaviBack_toolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.NaviBack_toolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.NaviBack_toolStripMenuItem.Text = "前に戻る(&B)";
            this.NaviBack_toolStripMenuItem.Click += new System.EventHandler(this.Click_NaviBack_toolStripMenuItem);
            // 
            // NaviForward_toolStripMenuItem
            // 
            this.NaviForward_toolStripMenuItem.Enabled = false;
            this.NaviForward_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("NaviForward_toolStripMenuItem.Image")));
            this.NaviForward_toolStripMenuItem.Name = "NaviForward_toolStripMenuItem";
            this.NaviForward_toolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.NaviForward_toolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.NaviForward_toolStripMenuItem.Text = "次に進む(&F)";
            this.NaviForward_toolStripMenuItem.Click += new System.EventHandler(this.Click_NaviForward_toolStripMenuItem);
            // 
            // GotoParent_toolStripMenuItem
            // 
            this.GotoParent_toolStripMenuItem.Enabled = false;
            this.GotoParent_toolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("GotoParent_toolStripMenuItem.Image")));
            this.GotoParent_toolStripMenuItem.Name = "GotoParent_toolStripMenuItem";
            this.GotoParent_toolStripMenuItem.Size = new System.Drawing.Size(205, 22);
            this.GotoParent_toolStripMenuItem.Text = "一つ上の階層へ(&U)";
            this.GotoParent_toolStripMenuItem.Click += new System.EventHandler(this.Click_GotoParent_toolStripMenuItem);
            // 
            // Refresh_ToolStripMenuItem
            // 
            this.Refresh_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Refresh_ToolStripMenuItem.Image")));
            this.Refresh_ToolStripMenuItem.Name = "Refresh_ToolStripMenuItem";
            this.Refresh_ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.Refresh_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.Refresh_ToolStripMenuItem.Text = "最新の情報に更新(&V)";
            this.Refresh_ToolStripMenuItem.Click += new System.EventHandler(this.Click_Refresh_ToolStripMenuItem);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(222, 6);
            // 
            // PictureRotateL_ToolStripMenuItem
            // 
            this.PictureRotateL_ToolStripMenuItem.Enabled = false;
            this.PictureRotateL_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PictureRotateL_ToolStripMenuItem.Image")));
            this.PictureRotateL_ToolStripMenuItem.Name = "PictureRotateL_ToolStripMenuItem";
            this.PictureRotateL_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.PictureRotateL_ToolStripMenuItem.Text = "写真 左90°回転(&L)";
            this.PictureRotateL_ToolStripMenuItem.Click += new System.EventHandler(this.Click_PictureRotateL_ToolStripMenuItem);
            // 
            // PictureRotateR_ToolStripMenuItem
            // 
            this.PictureRotateR_ToolStripMenuItem.Enabled = false;
            this.PictureRotateR_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PictureRotateR_ToolStripMenuItem.Image")));
            this.PictureRotateR_ToolStripMenuItem.Name = "PictureRotateR_ToolStripMenuItem";
            this.PictureRotateR_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.PictureRotateR_ToolStripMenuItem.Text = "写真 右90°回転(&R)";
            this.PictureRotateR_ToolStripMenuItem.Click += new System.EventHandler(this.Click_PictureRotateR_ToolStripMenuItem);
            // 
            // PictureEnlarge_ToolStripMenuItem
            // 
            this.PictureEnlarge_ToolStripMenuItem.Enabled = false;
            this.PictureEnlarge_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("PictureEnlarge_ToolStripMenuItem.Image")));
            this.PictureEnlarge_ToolStripMenuItem.Name = "PictureEnlarge_ToolStripMenuItem";
            this.PictureEnlarge_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.PictureEnlarge_ToolStripMenuItem.Text = "写真フルスクリーン表示(&F)";
            this.PictureEnlarge_ToolStripMenuItem.Click += new System.EventHandler(this.Click_PictureEnlarge_ToolStripMenuItem);
            // 
            // SlideShow_ToolStripMenuItem
            // 
            this.SlideShow_ToolStripMenuItem.Enabled = false;
            this.SlideShow_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("SlideShow_ToolStripMenuItem.Image")));
            this.SlideShow_ToolStripMenuItem.Name = "SlideShow_ToolStripMenuItem";
            this.SlideShow_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.SlideShow_ToolStripMenuItem.Text = "スライドショー(&S)";
            this.SlideShow_ToolStripMenuItem.Click += new System.EventHandler(this.Click_SlideShow_ToolStripMenuItem);
            // 
            // Help_HToolStripMenuItem
            // 
            this.Help_HToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Help_HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpPage_HToolStripMenuItem,
            this.Knowledge_HtoolStripMenuItem,
            this.toolStripSeparator24,
            this.About_AToolStripMenuItem});
            this.Help_HToolStripMenuItem.Name = "Help_HToolStripMenuItem";
            this.Help_HToolStripMenuItem.Size = new System.Drawing.Size(75, 22);
            this.Help_HToolStripMenuItem.Text = "ヘルプ(&H)";
            // 
            // HelpPage_HToolStripMenuItem
            // 
            this.HelpPage_HToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("HelpPage_HToolStripMenuItem.Image")));
            this.HelpPage_HToolStripMenuItem.Name = "HelpPage_HToolStripMenuItem";
            this.HelpPage_HToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.HelpPage_HToolStripMenuItem.Text = "ヘルプページ(&H)";
            this.HelpPage_HToolStripMenuItem.Click += new System.EventHandler(this.Click_HelpPage_HToolStripMenuItem);
            // 
            // Knowledge_HtoolStripMenuItem
            // 
            this.Knowledge_HtoolStripMenuItem.Name = "Knowledge_HtoolStripMenuItem";
            this.Knowledge_HtoolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.Knowledge_HtoolStripMenuItem.Text = "活用のヒント(&K)";
            this.Knowledge_HtoolStripMenuItem.Click += new System.EventHandler(this.Click_Knowledge_HtoolStripMenuItem);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            this.toolStripSeparator24.Size = new System.Drawing.Size(199, 6);
            // 
            // About_AToolStripMenuItem
            // 
            this.About_AToolStripMenuItem.Name = "About_AToolStripMenuItem";
            this.About_AToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.About_AToolStripMenuItem.Text = "このソフトについて(&A)";
            this.About_AToolStripMenuItem.Click += new System.EventHandler(this.Click_OK_button_Form_About);
            // 
            // Tool_TToolStripMenuItem
            // 
            this.Tool_TToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Tool_TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Config_CToolStripMenuItem,
            this.SetFavoriteKml_ToolStripMenuItem,
            this.ExplorerMenu_ToolStripMenuItem,
            this.ExcuteApliMenu_ToolStripMenuItem});
            this.Tool_TToolStripMenuItem.Name = "Tool_TToolStripMenuItem";
            this.Tool_TToolStripMenuItem.Size = new System.Drawing.Size(74, 22);
            this.Tool_TToolStripMenuItem.Text = "ツール(&T)";
            // 
            // Config_CToolStripMenuItem
            // 
            this.Config_CToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("Config_CToolStripMenuItem.Image")));
            this.Config_CToolStripMenuItem.Name = "Config_CToolStripMenuItem";
            this.Config_CToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.Config_CToolStripMenuItem.Text = "設定(&C)";
            this.Config_CToolStripMenuItem.Click += new System.EventHandler(this.Click_Config_CToolStripMenuItem);
            // 
            // SetFavoriteKml_ToolStripMenuItem
            // 
            this.SetFavoriteKml_ToolStripMenuItem.Name = "SetFavoriteKml_ToolStripMenuItem";
            this.SetFavoriteKml_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.SetFavoriteKml_ToolStripMenuItem.Text = "オーバーレイKml/Kmz (&K)";
            this.SetFavoriteKml_ToolStripMenuItem.ToolTipText = "オーバーレイKml の設定";
            this.SetFavoriteKml_ToolStripMenuItem.Click += new System.EventHandler(this.Click_SetFavoriteKml_toolStripButton_MenuItem);
            // 
            // ExplorerMenu_ToolStripMenuItem
            // 
            this.ExplorerMenu_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ExplorerMenu_ToolStripMenuItem.Image")));
            this.ExplorerMenu_ToolStripMenuItem.Name = "ExplorerMenu_ToolStripMenuItem";
            this.ExplorerMenu_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ExplorerMenu_ToolStripMenuItem.Text = "エクスプローラ(&E)";
            this.ExplorerMenu_ToolStripMenuItem.Click += new System.EventHandler(this.Click_ExcuteExplorer_ListviewToolStripMenuItem);
            // 
            // ExcuteApliMenu_ToolStripMenuItem
            // 
            this.ExcuteApliMenu_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem});
            this.ExcuteApliMenu_ToolStripMenuItem.Name = "ExcuteApliMenu_ToolStripMenuItem";
            this.ExcuteApliMenu_ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.ExcuteApliMenu_ToolStripMenuItem.Text = "外部アプリ(&A)";
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Size = new System.Drawing.Size(99, 22);
            this.testToolStripMenuItem.Text = "test";
            // 
            // ToolStripMenuItem_InPutLicenseKey
            // 
            this.ToolStripMenuItem_InPutLicenseKey.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.ToolStripMenuItem_InPutLicenseKey.Name = "ToolStripMenuItem_InPutLicenseKey";
            this.ToolStripMenuItem_InPutLicenseKey.Size = new System.Drawing.Size(44, 22);
            this.ToolStripMenuItem_InPutLicenseKey.Text = "寄付";
            this.ToolStripMenuItem_InPutLicenseKey.ToolTipText = "動作用Webサーバーを維持するため寄付をお願いします。";
            this.ToolStripMenuItem_InPutLicenseKey.Visible = false;
            this.ToolStripMenuItem_InPutLicenseKey.Click += new System.EventHandler(this.Click_ToolStripMenuItem_InPutLicenseKey);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NaviBack_toolStripButton,
            this.NaviForward_toolStripButton,
            this.History_toolStripSplitButton,
            this.GotoParent_toolStripButton,
            this.toolStripSeparator27,
            this.openFolder_toolStripDropDownButton,
            this.openFile_toolStripDropDownButton,
            this.OpenInetHp_toolStripButton,
            this.Clear_toolStripDropDownButton,
            this.Print_toolStripButton,
            this.toolStripSeparator8,
            this.EditTakeData_toolStripButton,
            this.Search_toolStripButton,
            this.toolStripSeparator1,
            this.PictureRotateL_toolStripButton,
            this.PictureRotateR_toolStripButton,
            this.PictureEnlarge_toolStripButton,
            this.SlideShow_toolStripButton,
            this.toolStripSeparator3,
            this.listView_Folders_toolStripDropDownButton,
            this.AreaArrange_toolStripDropDownButton,
            this.Refresh_toolStripButton,
            this.toolStripSeparator26,
            this.toolStripSeparator4,
            this.Explorer_toolStripButton,
            this.ExcuteAplication_toolStripDropDownButton,
            this.toolStripSeparator7,
            this.Help_toolStripButton,
            this.Config_toolStripButton,
            this.SetFavoriteKml_toolStripButton,
            this.toolStripSeparator21});
            this.toolStrip1.Location = new System.Drawing.Point(0, 26);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(644, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // NaviBack_toolStripButton
            // 
            this.NaviBack_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NaviBack_toolStripButton.Enabled = false;
            this.NaviBack_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("NaviBack_toolStripButton.Image")));
            this.NaviBack_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NaviBack_toolStripButton.Name = "NaviBack_toolStripButton";
            this.NaviBack_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.NaviBack_toolStripButton.Text = "戻る";
            this.NaviBack_toolStripButton.Click += new System.EventHandler(this.Click_NaviBack_toolStripButton);
            // 
            // NaviForward_toolStripButton
            // 
            this.NaviForward_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.NaviForward_toolStripButton.Enabled = false;
            this.NaviForward_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("NaviForward_toolStripButton.Image")));
            this.NaviForward_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.NaviForward_toolStripButton.Name = "NaviForward_toolStripButton";
            this.NaviForward_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.NaviForward_toolStripButton.Text = "進む";
            this.NaviForward_toolStripButton.Click += new System.EventHandler(this.Click_NaviForward_toolStripButton);
            // 
            // History_toolStripSplitButton
            // 
            this.History_toolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.History_toolStripSplitButton.Enabled = false;
            this.History_toolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("History_toolStripSplitButton.Image")));
            this.History_toolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.History_toolStripSplitButton.Name = "History_toolStripSplitButton";
            this.History_toolStripSplitButton.Size = new System.Drawing.Size(16, 22);
            // 
            // GotoParent_toolStripButton
            // 
            this.GotoParent_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.GotoParent_toolStripButton.Enabled = false;
            this.GotoParent_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("GotoParent_toolStripButton.Image")));
            this.GotoParent_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.GotoParent_toolStripButton.Name = "GotoParent_toolStripButton";
            this.GotoParent_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.GotoParent_toolStripButton.Text = "上へ";
            this.GotoParent_toolStripButton.Click += new System.EventHandler(this.Click_GotoParent_toolStripButton);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            this.toolStripSeparator27.Size = new System.Drawing.Size(6, 25);
            // 
            // openFolder_toolStripDropDownButton
            // 
            this.openFolder_toolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openFolder_toolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("openFolder_toolStripDropDownButton.Image")));
            this.openFolder_toolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openFolder_toolStripDropDownButton.Name = "openFolder_toolStripDropDownButton";
            this.openFolder_toolStripDropDownButton.Size = new System.Drawing.Size(23, 22);
            this.openFolder_toolStripDropDownButton.Text = "openFolder_toolStripDropDownButton";
            this.openFolder_toolStripDropDownButton.ToolTipText = "フォルダを開く";
            this.openFolder_toolStripDropDownButton.Click += new System.EventHandler(this.Click_listView_Folders_ToolStrip_openFolder);
            // 
            // openFile_toolStripDropDownButton
            // 
            this.openFile_toolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.openFile_toolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("openFile_toolStripDropDownButton.Image")));
            this.openFile_toolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openFile_toolStripDropDownButton.Name = "openFile_toolStripDropDownButton";
            this.openFile_toolStripDropDownButton.Size = new System.Drawing.Size(23, 22);
            this.openFile_toolStripDropDownButton.Text = "openFile_toolStripDropDownButton";
            this.openFile_toolStripDropDownButton.ToolTipText = "デジカメ(Jpeg)画像を開く";
            this.openFile_toolStripDropDownButton.Click += new System.EventHandler(this.Click_listView_Folders_ToolStrip_openFile);
            // 
            // OpenInetHp_toolStripButton
            // 
            this.OpenInetHp_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.OpenInetHp_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("OpenInetHp_toolStripButton.Image")));
            this.OpenInetHp_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.OpenInetHp_toolStripButton.Name = "OpenInetHp_toolStripButton";
            this.OpenInetHp_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.OpenInetHp_toolStripButton.Text = "インターネットHPを開く";
            this.OpenInetHp_toolStripButton.Click += new System.EventHandler(this.Click_OpenInetHp_toolStripButtonOrMenu);
            // 
            // Clear_toolStripDropDownButton
            // 
            this.Clear_toolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Clear_toolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("Clear_toolStripDropDownButton.Image")));
            this.Clear_toolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Clear_toolStripDropDownButton.Name = "Clear_toolStripDropDownButton";
            this.Clear_toolStripDropDownButton.Size = new System.Drawing.Size(23, 22);
            this.Clear_toolStripDropDownButton.Text = "Delete_toolStripDropDownButton";
            this.Clear_toolStripDropDownButton.ToolTipText = "グループ消去";
            this.Clear_toolStripDropDownButton.Click += new System.EventHandler(this.Click_listView_Folders_ToolStrip_Delete);
            // 
            // Print_toolStripButton
            // 
            this.Print_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Print_toolStripButton.Enabled = false;
            this.Print_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Print_toolStripButton.Image")));
            this.Print_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Print_toolStripButton.Name = "Print_toolStripButton";
            this.Print_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.Print_toolStripButton.Text = "印刷";
            this.Print_toolStripButton.Click += new System.EventHandler(this.Click_Print_toolStripButton);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 25);
            // 
            // EditTakeData_toolStripButton
            // 
            this.EditTakeData_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditTakeData_toolStripButton.Enabled = false;
            this.EditTakeData_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("EditTakeData_toolStripButton.Image")));
            this.EditTakeData_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditTakeData_toolStripButton.Name = "EditTakeData_toolStripButton";
            this.EditTakeData_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.EditTakeData_toolStripButton.Text = "撮影データ設定変更";
            this.EditTakeData_toolStripButton.Click += new System.EventHandler(this.Click_EditTakeData_toolStripButton);
            // 
            // Search_toolStripButton
            // 
            this.Search_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Search_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Search_toolStripButton.Image")));
            this.Search_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Search_toolStripButton.Name = "Search_toolStripButton";
            this.Search_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.Search_toolStripButton.Text = "写真検索";
            this.Search_toolStripButton.Click += new System.EventHandler(this.Click_Search_toolStripMenuItem);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // PictureRotateL_toolStripButton
            // 
            this.PictureRotateL_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PictureRotateL_toolStripButton.Enabled = false;
            this.PictureRotateL_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("PictureRotateL_toolStripButton.Image")));
            this.PictureRotateL_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PictureRotateL_toolStripButton.Name = "PictureRotateL_toolStripButton";
            this.PictureRotateL_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.PictureRotateL_toolStripButton.Text = "toolStripButton1";
            this.PictureRotateL_toolStripButton.ToolTipText = "写真 左90°回転";
            this.PictureRotateL_toolStripButton.Click += new System.EventHandler(this.Click_PictureRotateL_toolStripButton);
            // 
            // PictureRotateR_toolStripButton
            // 
            this.PictureRotateR_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PictureRotateR_toolStripButton.Enabled = false;
            this.PictureRotateR_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("PictureRotateR_toolStripButton.Image")));
            this.PictureRotateR_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PictureRotateR_toolStripButton.Name = "PictureRotateR_toolStripButton";
            this.PictureRotateR_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.PictureRotateR_toolStripButton.Text = "toolStripButton2";
            this.PictureRotateR_toolStripButton.ToolTipText = "写真 右90°回転";
            this.PictureRotateR_toolStripButton.Click += new System.EventHandler(this.Click_PictureRotateR_toolStripButton);
            // 
            // PictureEnlarge_toolStripButton
            // 
            this.PictureEnlarge_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.PictureEnlarge_toolStripButton.Enabled = false;
            this.PictureEnlarge_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("PictureEnlarge_toolStripButton.Image")));
            this.PictureEnlarge_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PictureEnlarge_toolStripButton.Name = "PictureEnlarge_toolStripButton";
            this.PictureEnlarge_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.PictureEnlarge_toolStripButton.Text = "写真フルスクリーン表示";
            this.PictureEnlarge_toolStripButton.Click += new System.EventHandler(this.Click_PictureEnlarge_toolStripButton);
            // 
            // SlideShow_toolStripButton
            // 
            this.SlideShow_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SlideShow_toolStripButton.Enabled = false;
            this.SlideShow_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("SlideShow_toolStripButton.Image")));
            this.SlideShow_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SlideShow_toolStripButton.Name = "SlideShow_toolStripButton";
            this.SlideShow_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.SlideShow_toolStripButton.Text = "スライドショー";
            this.SlideShow_toolStripButton.Click += new System.EventHandler(this.Click_SlideShow_toolStripButton);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // listView_Folders_toolStripDropDownButton
            // 
            this.listView_Folders_toolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.listView_Folders_toolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.largeIconToolStripMenuItem,
            this.smallIconToolStripMenuItem,
            this.listToolStripMenuItem,
            this.detailsToolStripMenuItem,
            this.ThumbnailToolStripMenuItem});
            this.listView_Folders_toolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("listView_Folders_toolStripDropDownButton.Image")));
            this.listView_Folders_toolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.listView_Folders_toolStripDropDownButton.Name = "listView_Folders_toolStripDropDownButton";
            this.listView_Folders_toolStripDropDownButton.Size = new System.Drawing.Size(29, 22);
            this.listView_Folders_toolStripDropDownButton.Text = "toolStripDropDownButton1";
            this.listView_Folders_toolStripDropDownButton.ToolTipText = "リスト表示";
            // 
            // largeIconToolStripMenuItem
            // 
            this.largeIconToolStripMenuItem.Name = "largeIconToolStripMenuItem";
            this.largeIconToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.largeIconToolStripMenuItem.Text = "大きいアイコン(&G)";
            this.largeIconToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_LargeIcon);
            // 
            // smallIconToolStripMenuItem
            // 
            this.smallIconToolStripMenuItem.Name = "smallIconToolStripMenuItem";
            this.smallIconToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.smallIconToolStripMenuItem.Text = "小さいアイコン(&M)";
            this.smallIconToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_SmallIcon);
            // 
            // listToolStripMenuItem
            // 
            this.listToolStripMenuItem.Name = "listToolStripMenuItem";
            this.listToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.listToolStripMenuItem.Text = "一覧(&L)";
            this.listToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_List);
            // 
            // detailsToolStripMenuItem
            // 
            this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
            this.detailsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.detailsToolStripMenuItem.Text = "詳細(&D)";
            this.detailsToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_Details);
            // 
            // ThumbnailToolStripMenuItem
            // 
            this.ThumbnailToolStripMenuItem.Name = "ThumbnailToolStripMenuItem";
            this.ThumbnailToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ThumbnailToolStripMenuItem.Text = "サムネイル(&T)";
            this.ThumbnailToolStripMenuItem.Click += new System.EventHandler(this.Click_listView_Folders_ToolStripMenuItem_Thumbnail);
            // 
            // AreaArrange_toolStripDropDownButton
            // 
            this.AreaArrange_toolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AreaArrange_toolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MainAreaArrange_ButtonToolStripMenuItem,
            this.toolStripSeparator17,
            this.ImageMapAreaArrange_ButtonToolStripMenuItem,
            this.TreeListAreaArrange_ButtonToolStripMenuItem});
            this.AreaArrange_toolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("AreaArrange_toolStripDropDownButton.Image")));
            this.AreaArrange_toolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AreaArrange_toolStripDropDownButton.Name = "AreaArrange_toolStripDropDownButton";
            this.AreaArrange_toolStripDropDownButton.Size = new System.Drawing.Size(29, 22);
            this.AreaArrange_toolStripDropDownButton.Text = "エリア 配置変更";
            // 
            // MainAreaArrange_ButtonToolStripMenuItem
            // 
            this.MainAreaArrange_ButtonToolStripMenuItem.Name = "MainAreaArrange_ButtonToolStripMenuItem";
            this.MainAreaArrange_ButtonToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.MainAreaArrange_ButtonToolStripMenuItem.Text = "メインエリア 配置変更(&M)";
            this.MainAreaArrange_ButtonToolStripMenuItem.Click += new System.EventHandler(this.Click_MainAreaArrange_toolStripMenuItem);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            this.toolStripSeparator17.Size = new System.Drawing.Size(228, 6);
            // 
            // ImageMapAreaArrange_ButtonToolStripMenuItem
            // 
            this.ImageMapAreaArrange_ButtonToolStripMenuItem.Name = "ImageMapAreaArrange_ButtonToolStripMenuItem";
            this.ImageMapAreaArrange_ButtonToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.ImageMapAreaArrange_ButtonToolStripMenuItem.Text = "写真地図エリア 配置変更(&P)";
            this.ImageMapAreaArrange_ButtonToolStripMenuItem.Click += new System.EventHandler(this.Click_ImageMapAreaArrange_ToolStripMenuItem);
            // 
            // TreeListAreaArrange_ButtonToolStripMenuItem
            // 
            this.TreeListAreaArrange_ButtonToolStripMenuItem.Name = "TreeListAreaArrange_ButtonToolStripMenuItem";
            this.TreeListAreaArrange_ButtonToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.TreeListAreaArrange_ButtonToolStripMenuItem.Text = "グループエリア 配置変更(&G)";
            this.TreeListAreaArrange_ButtonToolStripMenuItem.Click += new System.EventHandler(this.Click_TreeListAreaArrange_ToolStripMenuItem);
            // 
            // Refresh_toolStripButton
            // 
            this.Refresh_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Refresh_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Refresh_toolStripButton.Image")));
            this.Refresh_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Refresh_toolStripButton.Name = "Refresh_toolStripButton";
            this.Refresh_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.Refresh_toolStripButton.Text = "最新の情報に更新";
            this.Refresh_toolStripButton.Click += new System.EventHandler(this.Click_Refresh_toolStripButton);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            this.toolStripSeparator26.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // Explorer_toolStripButton
            // 
            this.Explorer_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Explorer_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Explorer_toolStripButton.Image")));
            this.Explorer_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Explorer_toolStripButton.Name = "Explorer_toolStripButton";
            this.Explorer_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.Explorer_toolStripButton.Text = "エクスプローラ";
            this.Explorer_toolStripButton.Click += new System.EventHandler(this.Click_ExcuteExplorer_ListviewToolStripMenuItem);
            // 
            // ExcuteAplication_toolStripDropDownButton
            // 
            this.ExcuteAplication_toolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ExcuteAplication_toolStripDropDownButton.Image = ((System.Drawing.Image)(resources.GetObject("ExcuteAplication_toolStripDropDownButton.Image")));
            this.ExcuteAplication_toolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ExcuteAplication_toolStripDropDownButton.Name = "ExcuteAplication_toolStripDropDownButton";
            this.ExcuteAplication_toolStripDropDownButton.Size = new System.Drawing.Size(81, 22);
            this.ExcuteAplication_toolStripDropDownButton.Text = "外部アプリ";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
            // 
            // Help_toolStripButton
            // 
            this.Help_toolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Help_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Help_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Help_toolStripButton.Image")));
            this.Help_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Help_toolStripButton.Name = "Help_toolStripButton";
            this.Help_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.Help_toolStripButton.Text = "toolStripButton1";
            this.Help_toolStripButton.ToolTipText = "ヘルプページ";
            this.Help_toolStripButton.Click += new System.EventHandler(this.Click_Help_toolStripButton);
            // 
            // Config_toolStripButton
            // 
            this.Config_toolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.Config_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.Config_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Config_toolStripButton.Image")));
            this.Config_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Config_toolStripButton.Name = "Config_toolStripButton";
            this.Config_toolStripButton.Size = new System.Drawing.Size(23, 22);
            this.Config_toolStripButton.Text = "設定";
            this.Config_toolStripButton.Click += new System.EventHandler(this.Click_Config_toolStripButton);
            // 
            // SetFavoriteKml_toolStripButton
            // 
            this.SetFavoriteKml_toolStripButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.SetFavoriteKml_toolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.SetFavoriteKml_toolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("SetFavoriteKml_toolStripButton.Image")));
            this.SetFavoriteKml_toolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SetFavoriteKml_toolStripButton.Name = "SetFavoriteKml_toolStripButton";
            this.SetFavoriteKml_toolStripButton.Size = new System.Drawing.Size(35, 22);
            this.SetFavoriteKml_toolStripButton.Text = "Kml";
            this.SetFavoriteKml_toolStripButton.ToolTipText = "オーバーレイKml/Kmz の設定";
            this.SetFavoriteKml_toolStripButton.Click += new System.EventHandler(this.Click_SetFavoriteKml_toolStripButton_MenuItem);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            this.toolStripSeparator21.Size = new System.Drawing.Size(6, 25);
            // 
            // toolTip_Guide
            // 
            this.toolTip_Guide.IsBalloon = true;
            // 
            // contextMenuStrip_TreeViewCategorySearch
            // 
            this.contextMenuStrip_TreeViewCategorySearch.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearCategorySearch_ToolStripMenuItem,
            this.ReSearch_ToolStripMenuItem,
            this.SearchResultSave_ToolStripMenuItem});
            this.contextMenuStrip_TreeViewCategorySearch.Name = "contextMenuStripTreeViewSearch";
            this.contextMenuStrip_TreeViewCategorySearch.Size = new System.Drawing.Size(131, 70);
            // 
            // clearCategorySearch_ToolStripMenuItem
            // 
            this.clearCategorySearch_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("clearCategorySearch_ToolStripMenuItem.Image")));
            this.clearCategorySearch_ToolStripMenuItem.Name = "clearCategorySearch_ToolStripMenuItem";
            this.clearCategorySearch_ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.clearCategorySearch_ToolStripMenuItem.Text = "消去(&C)";
            this.clearCategorySearch_ToolStripMenuItem.Click += new System.EventHandler(this.Click_ClearCategorySearch_ToolStripMenuItem);
            // 
            // ReSearch_ToolStripMenuItem
            // 
            this.ReSearch_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ReSearch_ToolStripMenuItem.Image")));
            this.ReSearch_ToolStripMenuItem.Name = "ReSearch_ToolStripMenuItem";
            this.ReSearch_ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.ReSearch_ToolStripMenuItem.Text = "再検索(&R)";
            this.ReSearch_ToolStripMenuItem.Click += new System.EventHandler(this.Click_ReSearch_ToolStripMenuItem);
            // 
            // SearchResultSave_ToolStripMenuItem
            // 
            this.SearchResultSave_ToolStripMenuItem.Name = "SearchResultSave_ToolStripMenuItem";
            this.SearchResultSave_ToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
            this.SearchResultSave_ToolStripMenuItem.Text = "保存(&F)";
            this.SearchResultSave_ToolStripMenuItem.Click += new System.EventHandler(this.Click_SearchResultSave_ToolStripMenuItem);
            // 
            // contextMenuStrip_TreeViewCategoryInetHp
            // 
            this.contextMenuStrip_TreeViewCategoryInetHp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearCategoryInetHp_ToolStripMenuItem,
            this.ReRead_toolStripMenuItem,
            this.ExplorerCategoryInet_ToolStripMenuItem});
            this.contextMenuStrip_TreeViewCategoryInetHp.Name = "contextMenuStripTreeViewSearch";
            this.contextMenuStrip_TreeViewCategoryInetHp.Size = new System.Drawing.Size(178, 70);
            // 
            // clearCategoryInetHp_ToolStripMenuItem
            // 
            this.clearCategoryInetHp_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("clearCategoryInetHp_ToolStripMenuItem.Image")));
            this.clearCategoryInetHp_ToolStripMenuItem.Name = "clearCategoryInetHp_ToolStripMenuItem";
            this.clearCategoryInetHp_ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.clearCategoryInetHp_ToolStripMenuItem.Text = "消去(&C)";
            this.clearCategoryInetHp_ToolStripMenuItem.Click += new System.EventHandler(this.Click_ClearCategoryInetHp_ToolStripMenuItem);
            // 
            // ReRead_toolStripMenuItem
            // 
            this.ReRead_toolStripMenuItem.Name = "ReRead_toolStripMenuItem";
            this.ReRead_toolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.ReRead_toolStripMenuItem.Text = "再読み込み(&R)";
            this.ReRead_toolStripMenuItem.Click += new System.EventHandler(this.Click_ReRead_toolStripMenuItem);
            // 
            // ExplorerCategoryInet_ToolStripMenuItem
            // 
            this.ExplorerCategoryInet_ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ExplorerCategoryInet_ToolStripMenuItem.Image")));
            this.ExplorerCategoryInet_ToolStripMenuItem.Name = "ExplorerCategoryInet_ToolStripMenuItem";
            this.ExplorerCategoryInet_ToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.ExplorerCategoryInet_ToolStripMenuItem.Text = "エクスプローラ(&E)";
            this.ExplorerCategoryInet_ToolStripMenuItem.Click += new System.EventHandler(this.Click_ExcuteExplorer_TreeviewToolStripMenuItem);
            // 
            // InfoPanel
            // 
            this.InfoPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.InfoPanel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.InfoPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.InfoPanel.Controls.Add(this.linkLabel_info);
            this.InfoPanel.Location = new System.Drawing.Point(0, 446);
            this.InfoPanel.Name = "InfoPanel";
            this.InfoPanel.Size = new System.Drawing.Size(641, 20);
            this.InfoPanel.TabIndex = 5;
            // 
            // linkLabel_info
            // 
            this.linkLabel_info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel_info.AutoSize = true;
            this.linkLabel_info.Font = new System.Drawing.Font("MS UI Gothic", 3F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.linkLabel_info.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel_info.LinkColor = System.Drawing.SystemColors.ControlText;
            this.linkLabel_info.Location = new System.Drawing.Point(274, 2);
            this.linkLabel_info.Name = "linkLabel_info";
            this.linkLabel_info.Size = new System.Drawing.Size(8, 4);
            this.linkLabel_info.TabIndex = 2;
            this.linkLabel_info.TabStop = true;
            this.linkLabel_info.Text = "- -";
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.Tick_timer1);
            // 
            // directorySearcher1
            // 
            this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 490);
            this.Controls.Add(this.MainSplitContainer);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.InfoPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "_";
            this.Activated += new System.EventHandler(this.Activated_Form1);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.ResizeEnd += new System.EventHandler(this.ResizeEnd_Form1);
            this.SizeChanged += new System.EventHandler(this.SizeChanged_Form1);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
            this.contextMenuStrip_treeViewFolders.ResumeLayout(false);
            this.contextMenuStrip_listViewFolders.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MainSplitContainer)).EndInit();
            this.MainSplitContainer.ResumeLayout(false);
            this.ImageMapSplitContainer.Panel1.ResumeLayout(false);
            this.ImageMapSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ImageMapSplitContainer)).EndInit();
            this.ImageMapSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SelectedItem_pictureBox)).EndInit();
            this.contextMenuStrip_pictureBox.ResumeLayout(false);
            this.TreeListSplitContainer.Panel1.ResumeLayout(false);
            this.TreeListSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TreeListSplitContainer)).EndInit();
            this.TreeListSplitContainer.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip_TreeViewCategorySearch.ResumeLayout(false);
            this.contextMenuStrip_TreeViewCategoryInetHp.ResumeLayout(false);
            this.InfoPanel.ResumeLayout(false);
            this.InfoPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_treeViewFolders;
        private System.Windows.Forms.ToolStripMenuItem Clear_ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_listViewFolders;
        private System.Windows.Forms.ToolStripMenuItem LargeIcon_ContextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SmallIcon_ContextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem List_ContexttoolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Detail_ContextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Thumbnail_ContextToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Sort_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SortAscending_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SortDescending_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClipBoardCut_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClipBoardCopy_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClipBoardPaste_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ClipBoardPasteShortCut_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem CreateShortCut_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteFile_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Rename_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FolderCreate_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AllSelect_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Edit_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AllSelect_toolStripMenu;
        private System.Windows.Forms.ToolStripMenuItem Search_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem VToolStripMenuItem_View;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_File;
        private System.Windows.Forms.ToolStripMenuItem LargeIcon_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SmallIcon_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem List_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Deatils_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Thumbnail_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_openFile;
        private System.Windows.Forms.ToolStripMenuItem ClearMenu_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_openFolder;
        private System.Windows.Forms.ToolStripMenuItem 終了XToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Panel panel_Form1_BrowserArea;
        private System.Windows.Forms.ToolStripMenuItem SortMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OrderAscending_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem OrderDescending_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AreaArrange_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SearchResultSave_toolStripMenu;
        private System.Windows.Forms.ToolStripMenuItem ReSearch_toolStripMenu;
        private System.Windows.Forms.ToolStripMenuItem Move_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NaviBack_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem NaviForward_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem GotoParent_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Help_HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpPage_HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem About_AToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_DispFile;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_ListView;
        private System.Windows.Forms.ToolStripMenuItem View_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PictureRotateL_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PictureRotateR_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Config_CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Tool_TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Open_toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Refresh_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_Export;
        private System.Windows.Forms.SplitContainer MainSplitContainer;
        private System.Windows.Forms.SplitContainer ImageMapSplitContainer;
        private TreeView treeView_Folder;
        private System.Windows.Forms.SplitContainer TreeListSplitContainer;
        private ListView listView_Folders;
        private MenuStrip menuStrip1;
        private PictureBox SelectedItem_pictureBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_pictureBox;
        private ToolStrip toolStrip1;
        private ToolStripButton Refresh_toolStripButton;
        private ToolStripButton Explorer_toolStripButton;
        private ToolStripDropDownButton listView_Folders_toolStripDropDownButton;
        private ToolStripDropDownButton AreaArrange_toolStripDropDownButton;
        private ToolStripMenuItem ToolStripMenuItem_InPutLicenseKey;
        ToolTip toolTip_Guide;
        private ToolStripMenuItem Print_toolStripMenuItem;
        private ToolStripMenuItem PictureEnlarge_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton NaviBack_toolStripButton;
        private System.Windows.Forms.ToolStripButton NaviForward_toolStripButton;
        private System.Windows.Forms.ToolStripSplitButton History_toolStripSplitButton;
        private System.Windows.Forms.ToolStripButton GotoParent_toolStripButton;
        private System.Windows.Forms.ToolStripMenuItem Knowledge_HtoolStripMenuItem;
        private System.Windows.Forms.ToolStripButton Search_toolStripButton;
        private System.Windows.Forms.ToolStripButton Help_toolStripButton;
        private System.Windows.Forms.ToolStripButton Config_toolStripButton;
        private System.Windows.Forms.ToolStripButton PictureRotateL_toolStripButton;
        private System.Windows.Forms.ToolStripButton PictureRotateR_toolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_underPasteMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator_underSortMenu;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem largeIconToolStripMenuItem;
        private ToolStripMenuItem smallIconToolStripMenuItem;
        private ToolStripMenuItem listToolStripMenuItem;
        private ToolStripMenuItem detailsToolStripMenuItem;
        private ToolStripMenuItem ThumbnailToolStripMenuItem;
        private ToolStripMenuItem MainAreaArrange_toolStripMenuItem;
        private ToolStripMenuItem MainAreaArrange_ButtonToolStripMenuItem;
        private ToolStripMenuItem ImageMapAreaArrange_ToolStripMenuItem;
        private ToolStripMenuItem ImageMapAreaArrange_ButtonToolStripMenuItem;
        private ToolStripMenuItem TreeListAreaArrange_ButtonToolStripMenuItem;
        private ToolStripMenuItem TreeListAreaArrange_ToolStripMenuItem;
        private ToolStripMenuItem OpenInetHp_toolStripMenuItem;
        private ToolStripButton OpenInetHp_toolStripButton;
        private ToolStripDropDownButton ExcuteAplication_toolStripDropDownButton;
        private ToolStripMenuItem ExcuteAplication_ToolStripMenuItem;
        private ToolStripMenuItem ExcuteAplication_ToolStripMenuItem1;
        private ToolStripMenuItem ExplorerMenu_ToolStripMenuItem;
        private ToolStripMenuItem ExcuteApliMenu_ToolStripMenuItem;
        private ToolStripMenuItem testToolStripMenuItem;
        private ToolStripMenuItem property_ToolStripMenuItem;
        private ToolStripMenuItem ExcutExplorer_ToolStripMenuItem;
        private ToolStripMenuItem Property_on_picture_box_toolStripMenuItem;
        private ContextMenuStrip contextMenuStrip_TreeViewCategorySearch;
        private ToolStripMenuItem ReSearch_ToolStripMenuItem;
        private ToolStripMenuItem clearCategorySearch_ToolStripMenuItem;
        private ToolStripMenuItem SearchResultSave_ToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip_TreeViewCategoryInetHp;
        private ToolStripMenuItem clearCategoryInetHp_ToolStripMenuItem;
        private ToolStripMenuItem ReRead_toolStripMenuItem;
        private ToolStripMenuItem ExplorerCategoryInet_ToolStripMenuItem;
        private ToolStripButton SlideShow_toolStripButton;
        private ToolStripMenuItem SlideShow_ToolStripMenuItem;
        private Panel InfoPanel;
        private LinkLabel linkLabel_info;
        private Timer timer1;
        private ToolStripMenuItem SetFavoriteKml_ToolStripMenuItem;
        private ToolStripButton SetFavoriteKml_toolStripButton;
        private ToolStripMenuItem TemplatePrint_toolStripMenuItem;
        private ToolStripMenuItem ExcuteExplorer_ToolStripMenuItem;
        private ToolStripMenuItem ExExplorer_OnPictureBox_ToolStripMenuItem;
        private ToolStripMenuItem ExcuteApliMenu_OnPictureBox_ToolStripMenuItem;
        private ToolStripMenuItem PictureEnlarge_OnPictureBox_ToolStripMenuItem;
        private ToolStripMenuItem BmpCopy_on_picture_box_ToolStripMenuItem;
        private ToolStripButton Print_toolStripButton;
        private ToolStripButton Clear_toolStripDropDownButton;
        private ToolStripButton openFolder_toolStripDropDownButton;
        private ToolStripButton openFile_toolStripDropDownButton;
        private ToolStripButton EditTakeData_toolStripButton;
        private ToolStripButton PictureEnlarge_toolStripButton;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem EditTakeData_ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem EditTakeData_ListViewToolStripMenuItem;
        private ToolStripMenuItem ChangeTakeDateTime_toolStripMenuItem;
        private ToolStripMenuItem ChangeTakeLatLng_toolStripMenuItem;
        private ToolStripMenuItem Classify_ToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripSeparator toolStripSeparator17;
        private ToolStripSeparator toolStripSeparator18;
        private ToolStripSeparator toolStripSeparator19;
        private ToolStripSeparator toolStripSeparator20;
        private ToolStripSeparator toolStripSeparator21;
        ToolStripSeparator toolStripSeparator22;
        ToolStripSeparator toolStripSeparator23;
        ToolStripSeparator toolStripSeparator24;
        ToolStripSeparator toolStripSeparator25;
        ToolStripSeparator toolStripSeparator26;
        ToolStripSeparator toolStripSeparator27;
        private System.DirectoryServices.DirectorySearcher directorySearcher1;
   }
}
