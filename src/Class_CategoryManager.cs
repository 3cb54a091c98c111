/*
 * Drives a category TreeView and a file ListView on the main form, and links list items to map
 * markers in the browser. Root categories of four kinds (Dir, File, Search, InetHp) are added as
 * class_TreeNodeWithInfo nodes with icons held in a tree image list; Dir nodes get their subfolder
 * children later, through addSubNode. Loading a node with addListView clears the list, rebuilds
 * columnName_dic and the headers for that category type, and installs a sorter chosen from
 * Form1.nowListSortType. It then gathers the node's files, fills the large, small and thumbnail
 * image lists, and adds one item per file plus folder items. Files with coordinates are numbered
 * into MarkerItemTbl as they are added; ListViewItem_selected, SelectItemByMarker, SetAddress and
 * GetMarkerBaloonContent use that table to turn marker indexes into list items. Every column
 * lookup goes through columnName_dic, so columnName_dicNo must run before headers, comparers or
 * subitems are built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Web;
using System.Windows.Forms;

namespace RensaVio
{
    /// <summary>
    /// One instance serves one TreeView, one ListView and one owner form, all handed to the
    /// constructor. The list-side state (FileManeger, MarkerItemTbl, listViewItemComparer,
    /// BeforeSelectedItem) describes only the node that addListView loaded last, and each new load
    /// replaces it.
    /// </summary>
    public class Class_CategoryManager
    {
        /// <summary>
        /// Each title string serves as the header text and also as the key into columnName_dic,
        /// columnNameAlignt_dic and columnNameCompare_dic. Two titles with equal text would collide
        /// in those dictionaries.
        /// </summary>
        public static string TitleFileName = "名前";
        public static string TitleFolderName = "場所";
        public static string TitleMarker = "マーカー";
        public static string TitleType = "タイプ";
        public static string TitleTakeDateTime = "撮影日時";
        public static string TitleTakePositon = "撮影地点";
        public static string TitleIdo = "緯度";
        public static string TitleKeido = "経度";
        public static string TitleSize = "サイズ";
        public static string TitleLastWriteTime = "ファイル更新日時";
        /// <summary>
        /// Fixes the column order. For Dir, Search and InetHp each title's subitem index equals its
        /// position here, from TitleFileName at 0 to TitleLastWriteTime at 9. For File the
        /// TitleFolderName entry is dropped and every later title moves down by one. Static
        /// initializers run in textual order, so the array holds the title values that exist when
        /// it is built; reassigning a title field later does not change it.
        /// </summary>
        public static string[] columnName_list = new string[] { TitleFileName,TitleFolderName,TitleMarker,TitleType,TitleTakeDateTime,TitleTakePositon,TitleIdo,TitleKeido,TitleSize,TitleLastWriteTime };

        /// <summary>
        /// Bound once in the constructor and used by every tree method below; the manager does not
        /// create the control itself.
        /// </summary>
        private TreeView TreeViewCategory;
        private ListView ListViewCategory;
        private Form1 ParentForm;

        /// <summary>
        /// Tree icons come in pairs under the keys "&lt;CategoryType&gt;/&lt;lowercased name&gt;"
        /// and "selected/&lt;CategoryType&gt;/&lt;lowercased name&gt;", added by
        /// setTreeViewIcon_imagelist. Node ImageKey and SelectedImageKey must be built the same way
        /// to resolve.
        /// </summary>
        private System.Windows.Forms.ImageList imageList_TreeViewCategory = new System.Windows.Forms.ImageList();
        /// <summary>
        /// The large, small and thumbnail lists share one key scheme from setFileIcon_imagelist,
        /// and each key has a "_selected_" twin. addListView empties them at the start of each
        /// load, so keys resolve only against the node currently shown.
        /// </summary>
        private System.Windows.Forms.ImageList imageListLarge_ListViewCategory = new System.Windows.Forms.ImageList();
        private System.Windows.Forms.ImageList imageListSmall_ListViewCategory = new System.Windows.Forms.ImageList();
        /// <summary>
        /// Public, and its keys follow the pattern that the static setThumbnailIcon_imagelist looks
        /// up: "/" plus the full path or URL, and "_selected_" plus that key.
        /// </summary>
        public System.Windows.Forms.ImageList imageListThumbnail_ListViewCategory = new System.Windows.Forms.ImageList();

        /// <summary>
        /// Pixel sizes as {width, height}. LargeIconSize is also passed to createThumbnail when a
        /// big icon is turned into a thumbnail placeholder.
        /// </summary>
        private int[] SmallIconSize = new int[] { 16, 16 };
        private int[] LargeIconSize = new int[] { 32, 32 };
        public Class_BrowserManger MainBrowser;
        /// <summary>
        /// Rebuilt on every addListView call from the current sort type; assigned as the ListView's
        /// ListViewItemSorter and passed to the form's sort menu.
        /// </summary>
        public class_ListViewItemComparer listViewItemComparer;
        /// <summary>
        /// Manager of the most recently loaded list; the same object is also stored on the tree
        /// node as tn.FileManager.
        /// </summary>
        public Class_FileManager FileManeger;
        /// <summary>
        /// One-shot flag. SelectItemByMarker sets it so that the next ListViewItem_selected does
        /// not send the marker number back to the browser; ListViewItem_selected clears it after
        /// skipping one send.
        /// </summary>
        private bool ItemSelectFromBrowser;
        /// <summary>
        /// Allocated in addItem2ListView with one slot per file. Its first entries hold the item
        /// names ("F_" plus position) of files that have coordinates, in listing order: index k
        /// belongs to the item that shows marker number k+1. Remaining slots stay null. Browser
        /// calls pass these zero-based indexes in as strings.
        /// </summary>
        private string[] MarkerItemTbl;
        /// <summary>
        /// The item whose ImageKey currently carries the "_selected_" prefix; ListViewItem_selected
        /// strips the prefix from it when another item is chosen.
        /// </summary>
        private Class_ListViewItemWithInfo BeforeSelectedItem;
        
        /// <summary>
        /// ChangeListViewType maps each value to a View and to menu index 0 to 4 in this declared
        /// order, so reordering values shifts which menu item gets checked.
        /// </summary>
        public enum enum_listViewType
        {
            small,
            large,
            list,
            detail,
            thumbnail
        } ;
        
        /// <summary>
        /// Maps a column title to its subitem index for the category type last passed to
        /// columnName_dicNo. For File, TitleFolderName is not removed and keeps its earlier index,
        /// so code for File avoids reading or writing that entry.
        /// </summary>
        public Dictionary<string, int> columnName_dic = new Dictionary<string, int>();
        /// <summary>
        /// Alignment and comparer mode per title, filled by columnNameAlignt_Compare. They do not
        /// depend on category type; the File-specific ordering is applied later, when arrays are
        /// built from columnName_list.
        /// </summary>
        private Dictionary<string, HorizontalAlignment> columnNameAlignt_dic = new Dictionary<string, HorizontalAlignment>();
        private Dictionary<string, Class_CompareLib.ComparerMode> columnNameCompare_dic = new Dictionary<string, Class_CompareLib.ComparerMode>();

        /// <summary>
        /// The order of steps matters. Image sizes are set before the lists are attached to the
        /// controls. columnName_dicNo runs before makeColumnHeader because makeColumnHeader reads
        /// the alignments that columnName_dicNo fills. Form1.InitData.Dt must already be loaded,
        /// since the thumbnail size is read from it. The list starts with Dir columns and no items.
        /// </summary>
        public Class_CategoryManager(Form1 inForm,TreeView In_TreeView,ListView In_ListView,Class_BrowserManger inMainBrowser)
        {
            ParentForm = inForm;
            MainBrowser = inMainBrowser;

            #region その他初期化
            imageListLarge_ListViewCategory.ImageSize = new System.Drawing.Size(LargeIconSize[0], LargeIconSize[1]);
            imageListSmall_ListViewCategory.ImageSize = new System.Drawing.Size(SmallIconSize[0], SmallIconSize[1]);
            // The thumbnail size comes from the settings; every image placed in this list is later
            // scaled to it, and stored at 16-bit colour depth.
            imageListThumbnail_ListViewCategory.ImageSize = new System.Drawing.Size(Form1.InitData.Dt.thumbnailSize[0], Form1.InitData.Dt.thumbnailSize[1]);
            imageListThumbnail_ListViewCategory.ColorDepth = ColorDepth.Depth16Bit;
            imageList_TreeViewCategory.ImageSize = new System.Drawing.Size(SmallIconSize[0], SmallIconSize[1]);

            TreeViewCategory = In_TreeView;
            TreeViewCategory.ImageList = imageList_TreeViewCategory;

            ListViewCategory = In_ListView;
            ListViewCategory.SmallImageList = imageListSmall_ListViewCategory;
            ListViewCategory.LargeImageList = imageListLarge_ListViewCategory;
            // Tooltips show the multi-line ToolTipText that addItem2ListView and SetAddress build
            // for each item.
            ListViewCategory.ShowItemToolTips = true;
            ItemSelectFromBrowser = false;
            #endregion

            // Builds the Dir column map first, so that makeColumnHeader on the next lines finds
            // every alignment and index it needs.
            columnName_dicNo(class_TreeNodeWithInfo.enum_CategoryType.Dir);
            ListViewCategory.Clear();
            makeColumnHeader(ListViewCategory,class_TreeNodeWithInfo.enum_CategoryType.Dir);
            // setTreeViewIcon_imagelist maps "//" to the system folder, which yields the keys
            // "Dir///" and "selected/Dir///". AddSubDirTnode gives subfolder nodes the
            // SelectedImageKey "selected/Dir///", which resolves to this entry.
            setTreeViewIcon_imagelist(@"//", class_TreeNodeWithInfo.enum_CategoryType.Dir);
        }

        /// <summary>
        /// Adds a root Dir or File category. Duplicates are detected by Name among the root nodes
        /// only (searchAllChildren false); a duplicate is logged, reported in a warning box, and
        /// null is returned, so callers must handle null.
        /// </summary>
        public class_TreeNodeWithInfo addFileDirCategory(string CategoryName, class_TreeNodeWithInfo.enum_CategoryType CategoryType)
        {
            if (TreeViewCategory.Nodes.Find(CategoryName, false).Length > 0)
            {
                Form1.LogOut.LogStringOut("Class_CategoryManager", "同じカテゴリがある:" + CategoryName);
                MessageBox.Show("追加されたグループは、既に存在しています。", "グループの追加", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            class_TreeNodeWithInfo Node = new class_TreeNodeWithInfo(CategoryName);
            setTreeViewIcon_imagelist(CategoryName, CategoryType);
            Node.Name = CategoryName;
            // Keys are lowercased to match the keys that setTreeViewIcon_imagelist builds from
            // NodeName.ToLower(). Example: CategoryName "C:\Photos" with Dir gives "Dir/c:\photos"
            // and "selected/Dir/c:\photos".
            Node.ImageKey = CategoryType.ToString() + "/" + CategoryName.ToLower();
            Node.SelectedImageKey = @"selected/"+CategoryType.ToString() + "/" + CategoryName.ToLower() ;
            Node.RootNode = true;
            Node.CategoryType = CategoryType;
            TreeViewCategory.Nodes.Add(Node);
            // Shows only the last path segment. For a drive root such as "C:\", GetFileName
            // returns "", so the text falls back to the root "C:\".
            Node.Text = System.IO.Path.GetFileName(CategoryName);
            if (Node.Text == "") { Node.Text = System.IO.Path.GetPathRoot(CategoryName); }
            Node.InitGroupSubLevel();
            // Only Dir roots get their first level of subfolders at once; deeper levels are filled
            // when addSubNode runs on a parent.
            if (Node.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
            {
                AddSubfolder2Tnode(Node);
            }

            return Node;
        }
        /// <summary>
        /// Adds one child node per immediate subfolder of RealFullPath, sorted by Name with
        /// string.CompareTo. A folder that does not exist adds nothing. An exception from
        /// GetDirectories, or from AddSubDirTnode's attribute read, ends the loop: folders after
        /// that point are not added, and the error is only logged.
        /// </summary>
        private void AddSubfolder2Tnode(class_TreeNodeWithInfo inTnode)
        {
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(inTnode.RealFullPath);
            if (di.Exists)
            {
                try
                {
                    System.IO.DirectoryInfo[] dira = di.GetDirectories();
                    // Sorts by the folder name alone, so the tree order does not depend on the
                    // order in which the file system returns folders.
                    Array.Sort(dira, delegate(DirectoryInfo a, DirectoryInfo b) { return (a.Name.CompareTo(b.Name)); });
                    foreach (System.IO.DirectoryInfo dir in dira)
                    {
                        AddSubDirTnode(dir, inTnode);
                    }
                }
                catch (Exception ex)
                {
                    Form1.LogOut.LogStringOut("Class_CategoryManager", "サブフォルダが読めない:" + inTnode.RealFullPath + " ExceptMsg:" + ex.ToString());
                }
            }
        }
        /// <summary>
        /// Builds and attaches one subfolder node. It returns null when the folder is hidden and
        /// DispHiddenFile is off, or when node creation throws. GetAttributes runs outside the try,
        /// so a failure there reaches the caller.
        /// </summary>
        public class_TreeNodeWithInfo AddSubDirTnode(DirectoryInfo dir,class_TreeNodeWithInfo inTargetNode)
        {
            class_TreeNodeWithInfo retTn=null;
            //ディレクトリが隠し属性の場合
            var attribute = System.IO.File.GetAttributes(dir.FullName);
            // Bitwise test: the folder is shown when the Hidden bit is clear, or when the settings
            // ask for hidden files.
            if ((attribute & FileAttributes.Hidden) != FileAttributes.Hidden || Form1.InitData.Dt.DispHiddenFile)
            {
                try
                {
                    retTn = new class_TreeNodeWithInfo(dir.FullName);
                    retTn.Text = dir.Name;
                    retTn.ImageKey = "//";
                    retTn.CategoryType = class_TreeNodeWithInfo.enum_CategoryType.Dir;
                    retTn.SelectedImageKey = "selected/" + retTn.CategoryType.ToString() + "///";
                    retTn.InitGroupSubLevel();
                    inTargetNode.Nodes.Add(retTn);
                    // The parent is flagged SubNodeAdded only after a child is actually attached.
                    // A folder with no visible subfolders therefore stays unflagged, and
                    // addSubNode2childNode will scan it again on later calls.
                    inTargetNode.CategoryType = class_TreeNodeWithInfo.enum_CategoryType.Dir;
                    inTargetNode.SubNodeAdded = true;
                    inTargetNode.InitGroupSubLevel();
                }
                catch (Exception e) 
                {
                    Form1.LogOut.LogStringOut("Class_CategoryManager", "サブフォルダが読めない:" + dir.FullName + " ExceptMsg:" + e.ToString());
                }
            }
            return retTn;
        }

        /// <summary>
        /// Adds a search result root. No file system access happens here; the search condition and
        /// the list of result paths are stored on the node, and addListView reads FilesArray later
        /// to build the list. Duplicate names are detected and refused the same way as in
        /// addFileDirCategory.
        /// </summary>
        public class_TreeNodeWithInfo addSearchedCategory(string CategoryName, class_TreeNodeWithInfo.enum_CategoryType CategoryType, Form_Search.SearchCondition inSearchCondition, List<string> inFilesArray)
        {
            if (GetTreeViewCategoryNodeByCategoryName(CategoryName) != null)
            {
                Form1.LogOut.LogStringOut("Class_CategoryManager", "同じカテゴリがある:" + CategoryName);
                MessageBox.Show("追加されたグループは、既に存在しています。", "グループの追加", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            class_TreeNodeWithInfo Node = new class_TreeNodeWithInfo(CategoryName);
            setTreeViewIcon_imagelist(CategoryName, CategoryType);
            Node.Name = CategoryName;
            Node.ImageKey = CategoryType.ToString() + "/" + CategoryName;
            Node.SelectedImageKey = @"selected/" + CategoryType.ToString() + "/" + CategoryName;
            Node.RootNode = true;
            Node.CategoryType = CategoryType;
            TreeViewCategory.Nodes.Add(Node);
            Node.Text = CategoryName;
            Node.SearchConditionEx = inSearchCondition;
            Node.FilesArray = inFilesArray;
            Node.InitGroupSubLevel();

            return Node;
        }

        /// <summary>
        /// Adds a root for a fetched web page tree. Unlike the other adders, it offers replacement
        /// on a duplicate: Yes removes the first root with that name and continues, No returns
        /// null. The icon is keyed by the root page Url rather than by CategoryName.
        /// </summary>
        public class_TreeNodeWithInfo addInetHpCategory(string CategoryName, class_TreeNodeWithInfo.enum_CategoryType CategoryType, Class_GetInterNetData.InterNetData RootInterNetData)
        {
            if (TreeViewCategory.Nodes.Find(CategoryName, false).Length > 0)
            {
                Form1.LogOut.LogStringOut("Class_CategoryManager", "同じカテゴリがある:" + CategoryName);
                DialogResult dr = MessageBox.Show("追加されたグループは、既に存在しています。新しいグループに置き換えますか？", "グループの追加", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    TreeViewCategory.Nodes.Find(CategoryName, false)[0].Remove();
                }
                else
                {
                    return null;
                }
            }

            class_TreeNodeWithInfo Node = new class_TreeNodeWithInfo(CategoryName);
            Node.InterNetData = RootInterNetData;
            // The icon key uses the page URL, so two categories built from the same URL share one
            // tree icon pair.
            setTreeViewIcon_imagelist(RootInterNetData.PageData.Url, CategoryType);
            Node.Name = CategoryName;
            Node.ImageKey = CategoryType.ToString() + "/" + RootInterNetData.PageData.Url;
            Node.SelectedImageKey = @"selected/" + CategoryType.ToString() + "/" + RootInterNetData.PageData.Url;
            Node.RootNode = true;
            Node.CategoryType = CategoryType;
            TreeViewCategory.Nodes.Add(Node);
            Node.Text = CategoryName;
            Node.InitGroupSubLevel();

            return Node;
        }

        /// <summary>
        /// For a Dir node, makes sure each direct child has its own subfolders loaded, so the
        /// children can show expand glyphs one level ahead. The cast throws if the node is not a
        /// class_TreeNodeWithInfo.
        /// </summary>
        public void addSubNode(TreeNode Node)
        {
            class_TreeNodeWithInfo Tnode = (class_TreeNodeWithInfo)Node;
            if (Tnode.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
            {
                foreach (class_TreeNodeWithInfo childNode in Tnode.Nodes)
                {
                    addSubNode2childNode(childNode);
                }
            }
        }
        /// <summary>
        /// Skips children already flagged SubNodeAdded, so repeated expansion does not add
        /// duplicate subfolder nodes below them.
        /// </summary>
        public void addSubNode2childNode(class_TreeNodeWithInfo childNode)
        {
            if (!childNode.SubNodeAdded)
            {
                if (childNode.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir) AddSubfolder2Tnode(childNode);
            }
        }

        /// <summary>
        /// Adds a normal and a selected icon for a tree node. Dir and File use the icon that
        /// GetApliIcon returns for the path, with "//" standing for the system folder. Search uses
        /// the embedded search image. InetHp uses the icon for a temp file name derived from the
        /// URL. The selected variant is drawn by makeSelectedIcon with a 4-pixel red pen. Any other
        /// category type adds nothing.
        /// </summary>
        private void setTreeViewIcon_imagelist(string NodeName, class_TreeNodeWithInfo.enum_CategoryType inCategoryType)
        {
            System.Drawing.Icon GetIcon_Dir = SystemIcons.WinLogo;
            Pen selectedPen = new Pen(Brushes.Red, 4f);//選択
            string nodeNameKey = NodeName.ToLower();
            string dir;
            if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir
                || inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
            {
                dir = NodeName;
                if (NodeName == @"//")
                {
                    // "//" is not a real path, so the system folder is used to obtain a
                    // folder-style icon for the shared subfolder key.
                    dir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
                }
                else
                {
                    dir = NodeName;
                }
                if (!imageList_TreeViewCategory.Images.ContainsKey(nodeNameKey))
                {
                    GetIcon_Dir = Form1.WinApi.GetApliIcon(dir, (int)Form1.WinAPIclass.IconSize.Small);
                    imageList_TreeViewCategory.Images.Add(inCategoryType.ToString() + "/" + nodeNameKey,GetIcon_Dir);
                    GetIcon_Dir = Form1.WinApi.GetApliIcon(dir, (int)Form1.WinAPIclass.IconSize.SmallSelect);
                    imageList_TreeViewCategory.Images.Add("selected/" + inCategoryType.ToString() + "/" + nodeNameKey, Class_ImageConverter.makeSelectedIcon(GetIcon_Dir.ToBitmap(), selectedPen));
                }
            }
            else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
            {
                if (!imageList_TreeViewCategory.Images.ContainsKey(nodeNameKey))
                {
                    imageList_TreeViewCategory.Images.Add(inCategoryType.ToString() + "/" + nodeNameKey, RensaVio.Properties.Resources.searchIconPng);
                    imageList_TreeViewCategory.Images.Add("selected/" + inCategoryType.ToString() + "/" + nodeNameKey, Class_ImageConverter.makeSelectedIcon(RensaVio.Properties.Resources.searchIconPng, selectedPen));
                }
            }
            else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
            {
                if (!imageList_TreeViewCategory.Images.ContainsKey(nodeNameKey))
                {
                    // Asks for the temp file name tied to the URL and takes its icon, so a web
                    // page gets the icon that belongs to its local copy.
                    dir = Form1.GetFileStreamOfInetData.GetTempFileName(nodeNameKey);
                    GetIcon_Dir = Form1.WinApi.GetApliIcon(dir, (int)Form1.WinAPIclass.IconSize.Small);
                    imageList_TreeViewCategory.Images.Add(inCategoryType.ToString() + "/" + nodeNameKey, GetIcon_Dir);
                    GetIcon_Dir = Form1.WinApi.GetApliIcon(dir, (int)Form1.WinAPIclass.IconSize.SmallSelect);
                    imageList_TreeViewCategory.Images.Add("selected/" + inCategoryType.ToString() + "/" + nodeNameKey, Class_ImageConverter.makeSelectedIcon(GetIcon_Dir.ToBitmap(), selectedPen));
                }
            }
        }

        /// <summary>
        /// Loads the list for a tree node and returns false when the item cap
        /// Form1.InitData.Dt.MaxListviewItemNo was reached or some web images could not be wrapped;
        /// otherwise true. Steps: clear list and image lists, rebuild column map and headers,
        /// install a sorter, fill the list by category type, and store the file manager on the
        /// node.
        /// </summary>
        public bool addListView(TreeNode Node)
        {
            class_TreeNodeWithInfo tn;
            tn = (class_TreeNodeWithInfo)Node;

            Class_FileJpgInfo[] fileArray;
            bool ret = true; 

            // Clear removes the columns as well as the items, which is why makeColumnHeader runs
            // again below.
            ListViewCategory.Clear();

            // Disposes the old icons before clearing, so images from the previously shown node do
            // not stay allocated.
            for (int i = 0; i < this.imageListSmall_ListViewCategory.Images.Count; i++)
            {
                this.imageListSmall_ListViewCategory.Images[i].Dispose();
            }
            this.imageListSmall_ListViewCategory.Images.Clear();

            for (int i = 0; i < this.imageListSmall_ListViewCategory.Images.Count; i++)
            {
                this.imageListLarge_ListViewCategory.Images[i].Dispose();
            }
            this.imageListLarge_ListViewCategory.Images.Clear();

            for (int i = 0; i < this.imageListSmall_ListViewCategory.Images.Count; i++)
            {
                this.imageListThumbnail_ListViewCategory.Images[i].Dispose();
            }
            this.imageListThumbnail_ListViewCategory.Images.Clear();

            // Must precede the sorter block: every columnName_dic lookup below depends on the
            // category type, because File drops the folder column and shifts later indexes by one.
            columnName_dicNo(tn.CategoryType);
            makeColumnHeader(ListViewCategory,tn.CategoryType);
            int inItemOrder;
            SortOrder inSortOrder;
            Class_CompareLib.ComparerMode CompareMode;
            // Each sort type selects a column, a direction and a comparer mode. Example: FromEast
            // gives the TitleKeido index (7 for Dir, 6 for File), Descending, mode Keido.
            // FileNameReverse gives index 0, Descending, String.
            if (Form1.nowListSortType == Class_FileManager.EnumSortType.LastWriteTime)
            {//更新日時                
                inItemOrder = columnName_dic[TitleLastWriteTime];
                inSortOrder = SortOrder.Ascending;
                CompareMode = Class_CompareLib.ComparerMode.DateTime;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.LastWriteTimeReverse)
            {//更新日時逆
                inItemOrder = columnName_dic[TitleLastWriteTime];
                inSortOrder = SortOrder.Descending;
                CompareMode = Class_CompareLib.ComparerMode.DateTime;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.TakeTime)
            {//撮影時間
                inItemOrder = columnName_dic[TitleTakeDateTime];
                inSortOrder = SortOrder.Ascending;
                CompareMode = Class_CompareLib.ComparerMode.DateTime;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.TakeTimeReverse)
            {//撮影時間逆
                inItemOrder = columnName_dic[TitleTakeDateTime];
                inSortOrder = SortOrder.Descending;
                CompareMode = Class_CompareLib.ComparerMode.DateTime;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.FileName)
            {//ファイル名
                inItemOrder = columnName_dic[TitleFileName];
                inSortOrder = SortOrder.Ascending;
                CompareMode = Class_CompareLib.ComparerMode.String;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.FileNameReverse)
            {//ファイル名逆
                inItemOrder = columnName_dic[TitleFileName];
                inSortOrder = SortOrder.Descending;
                CompareMode = Class_CompareLib.ComparerMode.String;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.FromWest)
            {//経度(西から)
                inItemOrder = columnName_dic[TitleKeido];
                inSortOrder = SortOrder.Ascending;
                CompareMode = Class_CompareLib.ComparerMode.Keido;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.FromEast)
            {//経度(東から)
                inItemOrder = columnName_dic[TitleKeido];
                inSortOrder = SortOrder.Descending;
                CompareMode = Class_CompareLib.ComparerMode.Keido;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.FromSouth)
            {//緯度（南から）
                inItemOrder = columnName_dic[TitleIdo];
                inSortOrder = SortOrder.Ascending;
                CompareMode = Class_CompareLib.ComparerMode.Ido;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.FromNorth)
            {//緯度（北から）
                inItemOrder = columnName_dic[TitleIdo];
                inSortOrder = SortOrder.Descending;
                CompareMode = Class_CompareLib.ComparerMode.Ido;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.FileType)
            {//a - z
                inItemOrder = columnName_dic[TitleType];
                inSortOrder = SortOrder.Ascending;
                CompareMode = Class_CompareLib.ComparerMode.String;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.FileTypeReverse)
            {//z - a
                inItemOrder = columnName_dic[TitleType];
                inSortOrder = SortOrder.Descending;
                CompareMode = Class_CompareLib.ComparerMode.String;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.TakePositon)
            {//地点名
                inItemOrder = columnName_dic[TitleTakePositon];
                inSortOrder = SortOrder.Ascending;
                CompareMode = Class_CompareLib.ComparerMode.String;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.TakePositonReverse)
            {//地点名逆
                inItemOrder = columnName_dic[TitleTakePositon];
                inSortOrder = SortOrder.Descending;
                CompareMode = Class_CompareLib.ComparerMode.String;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.FileSize)
            {//サイズ 小から大へ
                inItemOrder = columnName_dic[TitleSize];
                inSortOrder = SortOrder.Ascending;
                CompareMode = Class_CompareLib.ComparerMode.String;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.FileSizeReverse)
            {//サイズ 大から小へ
                inItemOrder = columnName_dic[TitleSize];
                inSortOrder = SortOrder.Descending;
                CompareMode = Class_CompareLib.ComparerMode.String;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.FolderName)
            {//フォルダ名 a-z
                inItemOrder = columnName_dic[TitleFolderName];
                inSortOrder = SortOrder.Ascending;
                CompareMode = Class_CompareLib.ComparerMode.String;
            }
            else if (Form1.nowListSortType == Class_FileManager.EnumSortType.FolderNameReverse)
            {//フォルダ名 z-a
                inItemOrder = columnName_dic[TitleFolderName];
                inSortOrder = SortOrder.Descending;
                CompareMode = Class_CompareLib.ComparerMode.String;
            }
            else
            {
                inItemOrder = columnName_dic[TitleFileName];
                inSortOrder = SortOrder.Ascending;
                CompareMode = Class_CompareLib.ComparerMode.String;
                Form1.LogOut.LogStringOut("Class_CategoryManager", "ListViewCategory登録で不明なソートタイプが指定された");
                MessageBox.Show("ListViewCategory登録で不明なソートタイプが指定された");
            }
            // Records which sort type was in force when this list was built.
            Form1.SelectTimeListSortType = Form1.nowListSortType;

            // The comparer receives the primary column, direction and mode, plus a per-column mode
            // array that makeColumnCompareArray aligns with the current headers.
            this.listViewItemComparer = new class_ListViewItemComparer(inItemOrder, inSortOrder, CompareMode);
            this.listViewItemComparer.ColumnModes = makeColumnCompareArray(tn.CategoryType);
            this.ListViewCategory.ListViewItemSorter = this.listViewItemComparer;
            //コンテキストメニューの初期（ソートタイプ表示）
            ParentForm.Dsp_menuSortType(this.listViewItemComparer);

            // Dir: GetSubDirs splits folders by depth relative to tn.GroupSubLevel. Folders above
            // the limit go into NonBottomDirList and have their files listed; folders exactly at
            // the limit go into BottomDirList and appear only as folder items. Example
            // GroupSubLevel 0: immediate subfolders are bottom, so only the node's own files are
            // listed. With 1, the immediate subfolders' files are listed and their children become
            // folder items.
            if (tn.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
            {
                try
                {
                    DirectoryInfo dir = new System.IO.DirectoryInfo(tn.RealFullPath);
                    if (dir.Exists)
                    {
                        List<DirectoryInfo> NonBottomDirList = new List<DirectoryInfo>();
                        List<DirectoryInfo> BottomDirList = new List<DirectoryInfo>();
                        GetSubDirs(dir, tn.GroupSubLevel, 0, ref NonBottomDirList, ref BottomDirList);
                        List<FileInfo> fileList = new List<FileInfo>();
                        {
                            try
                            {
                                FileInfo[] files = dir.GetFiles();
                                // When the node's own folder holds MaxListviewItemNo files or
                                // more, none of them are added (they are not truncated) and ret
                                // becomes false.
                                if (files.Length < Form1.InitData.Dt.MaxListviewItemNo)
                                {
                                    fileList.AddRange(files);
                                }
                                else
                                {
                                    ret = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                Form1.LogOut.LogStringOut("Class_CategoryManager", "ファイルリストが読めない:" + dir.ToString() + " ExceptMsg:" + ex.ToString());
                            }

                            // The cap is checked before each folder, and a folder's files are
                            // added all at once. The list can therefore overshoot by one folder:
                            // with a cap of 1000 and 990 files so far, a folder of 50 brings it to
                            // 1040.
                            foreach (var addDir in NonBottomDirList)
                            {
                                if (!(fileList.Count < Form1.InitData.Dt.MaxListviewItemNo))
                                {
                                    ret = false;
                                    break;
                                }
                                try
                                {
                                    FileInfo[] files = addDir.GetFiles();
                                    fileList.AddRange(files);
                                }
                                catch (Exception ex)
                                {
                                    Form1.LogOut.LogStringOut("Class_CategoryManager", "ファイルリストが読めない:" + addDir.ToString() + " ExceptMsg:" + ex.ToString());
                                }
                            }
                        }
                        // Sized for every gathered file but filled only with the visible ones; i
                        // counts the filled slots, and the copy into x below drops the empty tail.
                        fileArray = new Class_FileJpgInfo[fileList.Count()];
                        int i = 0;
                        try
                        {
                            foreach (System.IO.FileInfo file in fileList)
                            {
                                //ファイルが隠し属性の場合は表示しない
                                var attribute = System.IO.File.GetAttributes(file.FullName);
                                if ((attribute & FileAttributes.Hidden) != FileAttributes.Hidden || Form1.InitData.Dt.DispHiddenFile)
                                {
                                    if (ListViewCategory.Items.Count < Form1.InitData.Dt.MaxListviewItemNo)
                                    {
                                        fileArray[i++] = new Class_FileJpgInfo(file.FullName, Form1.InitData);
                                    }
                                    else
                                    {
                                        ret = false;
                                        break;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Form1.LogOut.LogStringOut("Class_CategoryManager", "ファイルリストが読めない:" + tn.RealFullPath + " ExceptMsg:" + ex.ToString());
                        }
                        fileList = null;

                        // Trims to the i filled entries, so the manager receives no trailing null
                        // slots.
                        Class_FileJpgInfo[] x = new Class_FileJpgInfo[i];
                        Array.Copy(fileArray, x, i);
                        FileManeger = new Class_FileManager(x);
                        // Icons are registered before the items are added, so every item's
                        // ImageKey already exists in the image lists. Begin/EndUpdate hold back
                        // redraws during the bulk insert.
                        ListViewCategory.BeginUpdate();

                        setFileIcon_imagelist(FileManeger);
                        addItem2ListView(FileManeger, ListViewCategory,tn.CategoryType,tn);

                        ListViewCategory.EndUpdate();

                        // Folder items follow the file items: NonBottom folders first, then Bottom
                        // folders, each subject to the same hidden-file and cap checks, with the
                        // shared folder icon and one "D" item per folder.
                        try
                        {
                            ListViewCategory.BeginUpdate();

                            List<DirectoryInfo> DirList = new List<DirectoryInfo>();
                            DirList.AddRange(NonBottomDirList);
                            DirList.AddRange(BottomDirList);
                            foreach (System.IO.DirectoryInfo file in DirList)
                            {
                                //ファイルが隠し属性の場合は表示しない
                                var attribute = System.IO.File.GetAttributes(file.FullName);
                                if ((attribute & FileAttributes.Hidden) != FileAttributes.Hidden || Form1.InitData.Dt.DispHiddenFile)
                                {
                                    if (ListViewCategory.Items.Count < Form1.InitData.Dt.MaxListviewItemNo)
                                    {
                                        Class_FileJpgInfo LVFileJpgInfo = new Class_FileJpgInfo(file.FullName, Form1.InitData);
                                        setDirIcon_imagelist(file);
                                        addDirIcon_imagelist(LVFileJpgInfo, ListViewCategory,tn);
                                    }
                                    else
                                    {
                                        ret = false;
                                        break;
                                    }
                                }
                            }

                            ListViewCategory.EndUpdate();
                        }
                        catch (Exception ex)
                        {
                            Form1.LogOut.LogStringOut("Class_CategoryManager", "サブフォルダが読めない:" + tn.RealFullPath + " ExceptMsg:" + ex.ToString() + " ExceptMsg:" + ex.ToString());
                        }
                        // The node keeps the manager that produced its list, so it can be reused
                        // after this method returns.
                        tn.FileManager = FileManeger;
                    }
                }
                catch (Exception ex)
                {
                    Form1.LogOut.LogStringOut("Class_CategoryManager", "サブフォルダが読めない:" + tn.RealFullPath + " ExceptMsg:" + ex.ToString());
                    fileArray = new Class_FileJpgInfo[0];
                    FileManeger = new Class_FileManager(fileArray);
                    ListViewCategory.BeginUpdate();

                    setFileIcon_imagelist(FileManeger);
                    addItem2ListView(FileManeger, ListViewCategory, tn.CategoryType,tn);

                    ListViewCategory.EndUpdate();
                    tn.FileManager = FileManeger;
                }
            }
            else if (tn.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
            {
                Class_FileJpgInfo fji = new Class_FileJpgInfo(tn.RealFullPath,Form1.InitData);
                fileArray = new Class_FileJpgInfo[]{fji};
                FileManeger = new Class_FileManager(fileArray);

                try
                {
                    ListViewCategory.BeginUpdate();

                    setFileIcon_imagelist(FileManeger);
                    addItem2ListView(FileManeger, ListViewCategory, tn.CategoryType, tn);

                    ListViewCategory.EndUpdate();
                }
                catch (Exception ex)
                {
                    Form1.LogOut.LogStringOut("Class_CategoryManager", "ファイルリストが読めない:" + tn.RealFullPath + " ExceptMsg:" + ex.ToString());
                }
                tn.FileManager = FileManeger;
            }
            else if (tn.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
            {
                // Search: paths that no longer exist as file or folder are skipped. Their slots
                // stay null, and the fill loops further down test each entry for null.
                fileArray = new Class_FileJpgInfo[tn.FilesArray.Count];
                int i = 0;
                try
                {
                    foreach (string file in tn.FilesArray)
                    {
                        if (System.IO.File.Exists(file) || System.IO.Directory.Exists(file))
                        {
                            Class_FileJpgInfo FJInfo = new Class_FileJpgInfo(file, Form1.InitData);
                            fileArray[i++] = new Class_FileJpgInfo(FJInfo.FileInfo.FullName, Form1.InitData);
                        }
                    }
                }
                catch (Exception e)
                {
                    Form1.LogOut.LogStringOut("Class_CategoryManager", "ファイルリストが読めない:" + tn.FilesArray[i] + " ExceptMsg:" + e.ToString());
                }
                FileManeger = new Class_FileManager(fileArray);
                ListViewCategory.BeginUpdate();

                setFileIcon_imagelist(FileManeger);
                addItem2ListView(FileManeger, ListViewCategory, tn.CategoryType, tn);

                ListViewCategory.EndUpdate();
                tn.FileManager = FileManeger;
            }
            else if (tn.CategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
            {
                Class_GetInterNetData.InterNetData inInterNetData = tn.InterNetData;
                List<Class_GetInterNetData.ImageData> InterNetDatas = ListUpImageData(inInterNetData);

                List<Class_FileJpgInfo> fjiList = new List<Class_FileJpgInfo>();
                foreach (Class_GetInterNetData.ImageData InterNetData in InterNetDatas)
                {
                    try
                    {
                        Class_FileJpgInfo id = new Class_FileJpgInfo(InterNetData, Form1.InitData);
                        if (id != null) fjiList.Add(id);
                    }
                    catch (Exception e)
                    {
                        Form1.LogOut.LogStringOut("Class_CategoryManager", "ファイルリストが読めない:" + InterNetData.Url + " ExceptMsg:" + e.ToString());
                    }
                }
                if (fjiList.Count < InterNetDatas.Count) ret = false;

                fileArray = new Class_FileJpgInfo[fjiList.Count];
                int i = 0;
                foreach (Class_FileJpgInfo fji in fjiList)
                {
                    fileArray[i++] = fji;
                }
                FileManeger = new Class_FileManager(fileArray);

                ListViewCategory.BeginUpdate();

                setFileIcon_imagelist(FileManeger);
                addItem2ListView(FileManeger, ListViewCategory, tn.CategoryType, tn);

                ListViewCategory.EndUpdate();
                tn.FileManager = FileManeger;
            }
            return ret;
        }
        /// <summary>
        /// Recursively collects folders down to MaxLevl. Levels below the limit go to
        /// NonBottomDirList and recurse; the level at the limit goes to BottomDirList and stops. A
        /// folder whose listing fails is logged and contributes nothing, while its siblings carry
        /// on, because each call has its own catch. A negative MaxLevl collects nothing.
        /// </summary>
        public static void GetSubDirs(DirectoryInfo TargetDir, int MaxLevl, int NowLevel, ref List<DirectoryInfo> NonBottomDirList, ref List<DirectoryInfo> BottomDirList)
        {
            DirectoryInfo[] subDirs;
            try
            {
                if (MaxLevl > NowLevel)
                {
                    subDirs = TargetDir.GetDirectories();
                    NonBottomDirList.AddRange(subDirs);
                    foreach (DirectoryInfo subDir in subDirs)
                    {
                        GetSubDirs(subDir, MaxLevl, NowLevel + 1, ref NonBottomDirList, ref BottomDirList);
                    }
                }
                else if (MaxLevl == NowLevel)
                {
                    subDirs = TargetDir.GetDirectories();
                    BottomDirList.AddRange(subDirs);
                }
            }
            catch (Exception ex)
            {
                Form1.LogOut.LogStringOut("Class_CategoryManager", "サブフォルダが読めない:" + TargetDir + " ExceptMsg:" + ex.ToString());
            }
        }

        /// <summary>
        /// Builds headers from columnName_list in order, skipping TitleFolderName for File. j
        /// tracks the compacted position, so header positions match the indexes from
        /// columnName_dicNo: ten headers for Dir, Search and InetHp, nine for File. It reads
        /// columnNameAlignt_dic, so columnName_dicNo must have run first.
        /// </summary>
        private void makeColumnHeader(ListView ListView, class_TreeNodeWithInfo.enum_CategoryType inCategoryType)
        {
            ColumnHeader[] colHeader = new ColumnHeader[columnName_list.Length];
            if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
            {
                Array.Resize<ColumnHeader>(ref colHeader, columnName_list.Length - 1);
            }
            else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir
             || inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search
             || inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp
             )
            {
            }
            int j = 0;
            for (int i = 0; i < columnName_list.Length; i++)
            {
                if (columnName_list[i] == TitleFolderName)
                {
                    if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
                    {
                        continue;
                    }
                    else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
                    {
                    }
                    else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
                    {
                    }
                    else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
                    {
                    }
                }
                colHeader[j] = new ColumnHeader();
                colHeader[j].Text = columnName_list[i];
                colHeader[j].TextAlign = columnNameAlignt_dic[columnName_list[i]];
                j++;
            }
            ListView.Columns.AddRange(colHeader);
        }

        /// <summary>
        /// Registers one normal and one "_selected_" image per key in the large, small and
        /// thumbnail lists. Key rule: no extension gives "/"; executable or link extensions, or a
        /// FlType other than "Non", give "/" plus the full path, one entry per file; any other file
        /// shares its lowercased extension, as with ".txt". Web items use "/" plus the URL. The
        /// rule must stay in step with ImageKey in addItem2ListView.
        /// </summary>
        private void setFileIcon_imagelist(Class_FileManager FileManager)
        {
            string Key;

            //サムネイル作成
            for (int i = 0; i < FileManager.ArrayLength; i++)
            {
                // Entries are read in the order given by the current sort type; null entries are
                // skipped.
                Class_FileJpgInfo file = FileManager.GetFileJpgInfo(Form1.nowListSortType, i);
                System.Drawing.Icon GetIcon_File = SystemIcons.WinLogo;
                if (file != null)
                {
                    string str = "";
                    if (file.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                    {
                        Key = file.FileInfo.Extension.ToLower();
                        if (Key == "")
                        {
                            str=@"/";
                        }
                        else if (
                            System.Array.IndexOf(Class_InitData.ExeExtensionType, Key.ToLower()) >= 0
                            || System.Array.IndexOf(Class_InitData.LinkExtensionType, Key.ToLower()) >= 0
                            || file.JpgInfo.FlType != "Non")
                        {
                            str = @"/" + file.FileInfo.FullName;
                        }
                        else
                        {
                            str = Key;
                        }
                    }
                    else if (file.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                    {
                        if (file.JpgInfo.FlType != "Non")
                        {
                            str = @"/" + file.UriInfo.UriData.OriginalString;
                        }
                        else
                        {
                            str = @"/" + file.UriInfo.UriData.OriginalString;
                        }
                    }

                    Icon GetIcon_IconBig, GetIcon_Icon;
                    string sTempFile;
                    // Both sizes are fetched for every file, even when the key already exists. A
                    // failure falls back to the WinLogo icon, so one bad file does not stop the
                    // loop.
                    try
                    {
                        if (file.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                        {
                            GetIcon_IconBig = Form1.WinApi.GetApliIcon(file.FileInfo.FullName, (int)Form1.WinAPIclass.IconSize.Big);
                            GetIcon_Icon = Form1.WinApi.GetApliIcon(file.FileInfo.FullName, (int)Form1.WinAPIclass.IconSize.Small);
                        }
                        else if (file.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                        {
                            sTempFile = Form1.GetFileStreamOfInetData.GetTempFileName(file.UriInfo.UriData.OriginalString);
                            GetIcon_IconBig = Form1.WinApi.GetApliIcon(sTempFile, (int)Form1.WinAPIclass.IconSize.Big);
                            GetIcon_Icon = Form1.WinApi.GetApliIcon(sTempFile, (int)Form1.WinAPIclass.IconSize.Small);
                        }
                        else
                        {
                            GetIcon_IconBig = SystemIcons.WinLogo;
                            GetIcon_Icon = new Icon(GetIcon_IconBig, new Size(16, 16));
                        }
                    }
                    catch (Exception ex)
                    {
                        Form1.LogOut.LogStringOut(this.ToString(), "アイコンの設定ができない:" + file.FileInfo.FullName + " ExceptMsg:" + ex.ToString());
                        GetIcon_IconBig = SystemIcons.WinLogo;
                        GetIcon_Icon = new Icon(SystemIcons.WinLogo, new Size(16, 16));
                    }
                    // The ContainsKey guard means that only the first file with a shared key fills
                    // the entry; later files with that key reuse it.
                    if (!imageListLarge_ListViewCategory.Images.ContainsKey(str))
                    {
                        try
                        {
                            GetIcon_File = GetIcon_IconBig;
                            imageListLarge_ListViewCategory.Images.Add(str,GetIcon_File);
                            // The selected variant is drawn from the image already stored in the
                            // list, so it is already scaled to the list's ImageSize before the
                            // 2-pixel red frame is added.
                            Image SelectedIcon = Class_ImageConverter.makeSelectedIcon(
                                this.imageListLarge_ListViewCategory.Images[this.imageListLarge_ListViewCategory.Images.IndexOfKey(str)]
                                , new Pen(Brushes.Red, 2f));//選択
                            imageListLarge_ListViewCategory.Images.Add("_selected_" + str, SelectedIcon);
                        }
                        catch (Exception ex)
                        {
                            Form1.LogOut.LogStringOut(this.ToString(), "イメージリストの追加ができない　Key:" + str + " ExceptMsg:" + ex.ToString());
                        }
                    }
                    if (!imageListSmall_ListViewCategory.Images.ContainsKey(str))
                    {
                        try
                        {
                            GetIcon_File = GetIcon_Icon;
                            imageListSmall_ListViewCategory.Images.Add(str,GetIcon_File);
                            Image SelectedIcon = Class_ImageConverter.makeSelectedIcon(
                                this.imageListSmall_ListViewCategory.Images[this.imageListSmall_ListViewCategory.Images.IndexOfKey(str)]
                                , new Pen(Brushes.Red, 2f));//選択
                            imageListSmall_ListViewCategory.Images.Add("_selected_" + str, SelectedIcon);
                        }
                        catch (Exception ex)
                        {
                            Form1.LogOut.LogStringOut(this.ToString(), "イメージリストの追加ができない　Key:" + str + " ExceptMsg:" + ex.ToString());
                        }
                    }

                    if (!imageListThumbnail_ListViewCategory.Images.ContainsKey(str))
                    {
                        try
                        {
                            GetIcon_File = GetIcon_IconBig;
                            // The thumbnail starts as the big icon placed on a thumbnailSize
                            // canvas; setThumbnailIcon_imagelist can later swap in a real picture
                            // under the same key.
                            Image ThmIcon = Class_ImageConverter.createThumbnail(GetIcon_File.ToBitmap(), Form1.InitData.Dt.thumbnailSize[0], Form1.InitData.Dt.thumbnailSize[1], LargeIconSize[0], LargeIconSize[1]);
                            // If createThumbnail returns null, no normal entry is added.
                            // IndexOfKey then gives -1, the indexer throws, and the catch logs it,
                            // so that key gets no selected variant either.
                            if (ThmIcon != null)
                            {
                                imageListThumbnail_ListViewCategory.Images.Add(str, ThmIcon);
                            }
                            else
                            {
                                Form1.LogOut.LogStringOut("Class_CategoryManager", "サムネイルが作成されていませんでした。" + file.FileInfo.FullName);
                            }
                            Image SelectedIcon = Class_ImageConverter.makeSelectedIcon(
                                this.imageListThumbnail_ListViewCategory.Images[this.imageListThumbnail_ListViewCategory.Images.IndexOfKey(str)]
                                , new Pen(Brushes.Red, 2f));//選択
                            imageListThumbnail_ListViewCategory.Images.Add("_selected_" + str, SelectedIcon);
                        }
                        catch (Exception ex)
                        {
                            Form1.LogOut.LogStringOut(this.ToString(), "イメージリストの追加ができない　Key:" + str + " ExceptMsg:" + ex.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds one list item per file, in the current sort order. Each item gets its subitems,
        /// marker number, tooltip, ImageKey and a preview picture box. MarkerItemTbl is reallocated
        /// here, so marker numbers restart at 1 on every load.
        /// </summary>
        private void addItem2ListView(Class_FileManager FileManager, ListView ListView, class_TreeNodeWithInfo.enum_CategoryType inCategoryType, class_TreeNodeWithInfo inTnode)
        {
            MarkerItemTbl = new string[FileManager.ArrayLength];
            int markerCount = 0;
            for (int i = 0; i < FileManager.ArrayLength; i++)
            {
                Class_FileJpgInfo file = FileManager.GetFileJpgInfo(Form1.nowListSortType, i);
                if (file != null)
                {
                    // The name "F_" plus the sorted position is what MarkerItemTbl stores and what
                    // ListView.Items.Find looks up in the marker methods.
                    string Key = "F_" + i.ToString();
                    string ImageKey = @"/";
                    // For a link, the target's info (LinkJpgInfo) decides the type and the picture
                    // metadata shown.
                    string str = file.JpgInfo.FlType;
                    if (file.LinkJpgInfo != null) 
                    {
                        str = file.LinkJpgInfo.FlType;
                    }
                    if (file.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                    {
                        ImageKey = file.FileInfo.Extension.ToLower();
                        if (ImageKey == "")
                        {
                            ImageKey = @"/";
                        }
                        else if (
                            System.Array.IndexOf(Class_InitData.ExeExtensionType, ImageKey.ToLower()) >= 0
                            || System.Array.IndexOf(Class_InitData.LinkExtensionType, ImageKey.ToLower()) >= 0
                            || str != "Non")
                        {
                            ImageKey = @"/" + file.FileInfo.FullName;
                        }
                    }
                    else if (file.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                    {
                        if (str != "Non")
                        {
                            ImageKey = @"/" + file.UriInfo.UriData.OriginalString;
                        }
                        else
                        {
                            ImageKey = @"/" + file.UriInfo.UriData.OriginalString;
                        }
                    }
                    
                    // Every index comes from columnName_dic, so subitem positions follow the
                    // headers built for the current category type.
                    string[] inItems = new string[columnName_list.Length];
                    class_JpgInfo aJpgInfo = file.JpgInfo;
                    if (file.LinkJpgInfo != null) 
                    {
                        aJpgInfo = file.LinkJpgInfo;
                    }
                    // Numbering example: in listing order A (no coordinates), B and C (both with
                    // coordinates). B shows "1" and MarkerItemTbl[0]="F_1"; C shows "2" and
                    // MarkerItemTbl[1]="F_2". "N0" adds the culture's group separators, which
                    // ListViewItem_selected strips again when it parses.
                    if (class_JpgInfo.check_having_idokeido(aJpgInfo))
                    {
                        MarkerItemTbl[markerCount] = Key;
                        markerCount++;
                        inItems[columnName_dic[TitleMarker]] = markerCount.ToString("N0");
                    }
                    else
                    {
                        inItems[columnName_dic[TitleMarker]] = "";
                    }
                    string inAddInfo = "";
                    // Web items use the URL as the name, the parent URL as the folder, and the
                    // type of the temp file tied to the URL.
                    if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
                    {
                        inItems[columnName_dic[TitleFolderName]] = file.UriInfo.ParentUri.OriginalString;
                        inItems[columnName_dic[TitleFileName]] = file.UriInfo.UriData.OriginalString;
                        inItems[columnName_dic[TitleLastWriteTime]] = file.UriInfo.LastWriteTime.ToString();
                        inItems[columnName_dic[TitleSize]] = file.UriInfo.Length.ToString();
                        inAddInfo = file.UriInfo.UriData.OriginalString;
                        inItems[columnName_dic[TitleType]] = Form1.WinApi.GetTypeName(Form1.GetFileStreamOfInetData.GetTempFileName(file.UriInfo.UriData.OriginalString));
                    }
                    else
                    {
                        if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
                        {
                        }
                        else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
                        {
                            // Dir shows the folder relative to the node's root: the root path is
                            // removed and the leading separators trimmed. Example: root
                            // "C:\Photos" and a file in "C:\Photos\2020\a" give "2020\a"; a file
                            // directly in the root gives "". Search shows the absolute directory,
                            // and File leaves the folder unset.
                            inItems[columnName_dic[TitleFolderName]] = file.FileInfo.DirectoryName.Replace(inTnode.RealFullPath, "").TrimStart(new char[] { '\\', Path.DirectorySeparatorChar });
                        }
                        else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
                        {
                            inItems[columnName_dic[TitleFolderName]] = file.FileInfo.DirectoryName;
                        }
                        inItems[columnName_dic[TitleFileName]] = file.FileInfo.Name;
                        inItems[columnName_dic[TitleLastWriteTime]] = file.FileInfo.LastWriteTime.ToString();
                        inItems[columnName_dic[TitleSize]] = file.FileInfo.Length.ToString();
                        inAddInfo = file.FileInfo.FullName;
                        inItems[columnName_dic[TitleType]] = Form1.WinApi.GetTypeName(file.FileInfo.FullName);
                    }
                    inItems[columnName_dic[TitleTakeDateTime]] = aJpgInfo.TakeDateStr;
                    inItems[columnName_dic[TitleTakePositon]] = aJpgInfo.Address;
                    inItems[columnName_dic[TitleIdo]] = aJpgInfo.IdoStr;
                    inItems[columnName_dic[TitleKeido]] = aJpgInfo.KeidoStr;
                    Class_ListViewItemWithInfo inItem = new Class_ListViewItemWithInfo(inItems,inAddInfo,ParentForm);
                    inItem.ItemType = Class_ListViewItemWithInfo.enum_ItemType.File;
                    inItem.FileJpgInfo = file;
                    inItem.ImageKey = ImageKey;
                    inItem.Name = Key;
                    string addKey = TitleFileName;
                    string addToolTipStr = inItems[columnName_dic[addKey]];
                    addKey = TitleFolderName;
                    if (!(inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.File))
                    {
                        addToolTipStr = addToolTipStr + "\n\u3000";
                        addToolTipStr = addToolTipStr + addKey + "： " + inItems[columnName_dic[addKey]];
                    }
                    addKey = TitleMarker;
                    if (inItems[columnName_dic[addKey]] != "")
                    {
                        addToolTipStr = addToolTipStr + "\n\u3000";
                        addToolTipStr = addToolTipStr + addKey + "： " + inItems[columnName_dic[addKey]];
                    }
                    addKey = TitleTakeDateTime;
                    if (inItems[columnName_dic[addKey]] != "")
                    {
                        addToolTipStr = addToolTipStr + "\n\u3000";
                        addToolTipStr = addToolTipStr + addKey + "：" + inItems[columnName_dic[addKey]];
                    }
                    addKey = TitleTakePositon;
                    if (inItems[columnName_dic[addKey]] != "")
                    {
                        addToolTipStr = addToolTipStr + "\n\u3000";
                        addToolTipStr = addToolTipStr + addKey + "：" + inItems[columnName_dic[addKey]];
                    }
                    addKey = TitleIdo;
                    if (inItems[columnName_dic[addKey]] != "")
                    {
                        addToolTipStr = addToolTipStr + "\n\u3000\u3000";
                        addToolTipStr = addToolTipStr + "(" + inItems[columnName_dic[addKey]];
                        addToolTipStr = addToolTipStr + ",";
                        addKey = TitleKeido;
                        addToolTipStr = addToolTipStr + inItems[columnName_dic[addKey]] + ")";
                        addToolTipStr = addToolTipStr + "\n\u3000";
                        addToolTipStr = addToolTipStr + "撮影方角：";
                        addToolTipStr = addToolTipStr + inItem.FileJpgInfo.JpgInfo.ImgDirectionJpStr;
                    }
                    inItem.ToolTipText = addToolTipStr;
                    // The preview path is the temp file for web items, the link target for links,
                    // and the file itself otherwise.
                    string fpath="";
                    if (inItem.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                    {
                        fpath = Form1.GetFileStreamOfInetData.GetTempFileName(inItem.FileJpgInfo.UriInfo.UriData.OriginalString);
                    }
                    else
                    {
                        if (inItem.FileJpgInfo.LinkFileInfo != null)
                        {
                            fpath = inItem.FileJpgInfo.LinkFileInfo.FullName;
                        }
                        else
                        {
                            fpath = inItem.FileJpgInfo.FileInfo.FullName;
                        }
                    }
                    // Disk files whose saved orientation is not 1 load synchronously, so the
                    // loaded Image exists when RotateFlip runs below; other files load
                    // asynchronously.
                    inItem.ItemPictureBox.WaitOnLoad = false;
                    if (inItem.FileJpgInfo.FileLocation != Class_FileJpgInfo.enumFileLocation.Inet)
                    {
                        if (inItem.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation != 1)
                        {
                            inItem.ItemPictureBox.WaitOnLoad = true;
                        }
                    }
                    // The handler only logs cancellation or load errors; a failed preview leaves
                    // the picture box without an image.
                    inItem.ItemPictureBox.LoadCompleted += ItemPictureBox_LoadCompleted;
                    if (str != "Non")
                    {
                        inItem.ItemPictureBox.ImageLocation = new Uri(fpath.Replace(@"\", "/")).AbsoluteUri;
                    }
                    else
                    {
                        // Non-picture files show the big icon from GetApliIcon instead of a loaded
                        // preview.
                        inItem.ItemPictureBox.SizeMode = Form1.InitData.Dt.PictureBoxIconSizeMode;
                        inItem.ItemPictureBox.Image = Form1.WinApi.GetApliIcon(fpath, (int)Form1.WinAPIclass.IconSize.Big).ToBitmap();
                    }
                    if (inItem.FileJpgInfo.FileLocation != Class_FileJpgInfo.enumFileLocation.Inet)
                    {
                        if (str != "Non")
                        {
                            inItem.ItemPictureBox.Image = (Image)Class_ImageConverter.RotateFlip((Bitmap)inItem.ItemPictureBox.Image, inItem.FileJpgInfo.JpgInfo.SavedJpgInfoData.getsetOrientation);
                        }
                    }
                    ListView.Items.Add(inItem);
                    // DoEvents after each item keeps the window painting during long loads. Other
                    // UI events can also run at that point and see a partly filled list.
                    Application.DoEvents();
                }
            }
        }
        private void ItemPictureBox_LoadCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                Form1.LogOut.LogStringOut(this.ToString(), "ItemPictureBoxのLoad　がキャンセルされました");
            }
            else if (e.Error != null)
            {
                Form1.LogOut.LogStringOut(this.ToString(), "ItemPictureBoxのLoad　でエラーが発生しました:" + e.Error.Message);
            }
        }

        /// <summary>
        /// All folder items share the key "//". The icon comes from whichever folder is processed
        /// first after the lists were cleared, and a guard per list stops later folders from
        /// replacing it.
        /// </summary>
        private void setDirIcon_imagelist(DirectoryInfo dir)
        {
            System.Drawing.Icon GetIcon_Icon = SystemIcons.WinLogo;
            string Key = @"//";
            if (!imageListLarge_ListViewCategory.Images.ContainsKey(Key))
            {
                GetIcon_Icon = Form1.WinApi.GetApliIcon(dir.FullName, (int)Form1.WinAPIclass.IconSize.Big);
                imageListLarge_ListViewCategory.Images.Add(Key, GetIcon_Icon);
                Image SelectedIcon = Class_ImageConverter.makeSelectedIcon(
                    this.imageListLarge_ListViewCategory.Images[this.imageListLarge_ListViewCategory.Images.IndexOfKey(Key)]
                    , new Pen(Brushes.Red, 2f));//選択
                imageListLarge_ListViewCategory.Images.Add("_selected_" + Key, SelectedIcon);
            }
            if (!imageListSmall_ListViewCategory.Images.ContainsKey(Key))
            {
                GetIcon_Icon = Form1.WinApi.GetApliIcon(dir.FullName, (int)Form1.WinAPIclass.IconSize.Small);
                imageListSmall_ListViewCategory.Images.Add(Key, GetIcon_Icon);
                Image SelectedIcon = Class_ImageConverter.makeSelectedIcon(
                    this.imageListSmall_ListViewCategory.Images[this.imageListSmall_ListViewCategory.Images.IndexOfKey(Key)]
                    , new Pen(Brushes.Red, 2f));//選択
                imageListSmall_ListViewCategory.Images.Add("_selected_" + Key, SelectedIcon);
            }
            if (!imageListThumbnail_ListViewCategory.Images.ContainsKey(Key))
            {
                GetIcon_Icon = Form1.WinApi.GetApliIcon(dir.FullName, (int)Form1.WinAPIclass.IconSize.Big);
                Image ThmIcon = Class_ImageConverter.createThumbnail(GetIcon_Icon.ToBitmap(), Form1.InitData.Dt.thumbnailSize[0], Form1.InitData.Dt.thumbnailSize[1], LargeIconSize[0], LargeIconSize[1]);
                imageListThumbnail_ListViewCategory.Images.Add(Key, ThmIcon);
                Image SelectedIcon = Class_ImageConverter.makeSelectedIcon(
                    this.imageListThumbnail_ListViewCategory.Images[this.imageListThumbnail_ListViewCategory.Images.IndexOfKey(Key)]
                    , new Pen(Brushes.Red, 2f));//選択
                imageListThumbnail_ListViewCategory.Images.Add("_selected_" + Key, SelectedIcon);
            }
        }
        /// <summary>
        /// Folder items start with every subitem set to "" and fill only the name, relative folder,
        /// type and date. They get no marker and are not entered in MarkerItemTbl. Every folder
        /// item is named "D", so Find("D") returns all of them.
        /// </summary>
        private void addDirIcon_imagelist(Class_FileJpgInfo file, ListView ListView, class_TreeNodeWithInfo inTnode)
        {
            string Key = @"//";
            string[] inItems = new string[columnName_list.Length];
            for (int i = 0; i < columnName_list.Length; i++) inItems[i] = "";
            inItems[columnName_dic[TitleFileName]] = file.FileInfo.Name.ToString();
            inItems[columnName_dic[TitleFolderName]] = file.FileInfo.DirectoryName.Replace(inTnode.RealFullPath, "").TrimStart(new char[] { '\\', Path.DirectorySeparatorChar });
            inItems[columnName_dic[TitleType]] = Form1.WinApi.GetTypeName(file.FileInfo.FullName);
            inItems[columnName_dic[TitleLastWriteTime]] = file.FileInfo.LastWriteTime.ToString();

            Class_ListViewItemWithInfo inItem = new Class_ListViewItemWithInfo(inItems,file.FileInfo.FullName,ParentForm);
            inItem.ImageKey = Key;
            inItem.ItemType = Class_ListViewItemWithInfo.enum_ItemType.Dir;
            inItem.FileJpgInfo = file;
            inItem.Name = "D";
            string addKey = TitleFileName;
            inItem.ToolTipText = inItems[columnName_dic[addKey]];
            inItem.ItemPictureBox.SizeMode = Form1.InitData.Dt.PictureBoxIconSizeMode;
            inItem.ItemPictureBox.Image =Form1.WinApi.GetApliIcon(inItem.FileJpgInfo.FileInfo.FullName, (int)Form1.WinAPIclass.IconSize.Big).ToBitmap();
            ListView.Items.Add(inItem);
        }
        /// <summary>
        /// Walks from the selected tree node down to the child whose RealFullPath equals the item's
        /// path, loading and expanding each level on the way. The trailing "\" in both strings
        /// makes "C:\A" a prefix of "C:\A\x" but not of "C:\AB". Example: from "C:\P", target
        /// "C:\P\x\y" expands "C:\P\x" and returns "C:\P\x\y". Nodes[0] requires at least one
        /// child, and that first child is returned when nothing matches.
        /// </summary>
        public class_TreeNodeWithInfo GetSubNodeToSelected(Class_ListViewItemWithInfo TargetListviewNode, class_TreeNodeWithInfo TreeViewSelectedNode)
        {
            class_TreeNodeWithInfo CompNode = (class_TreeNodeWithInfo)TreeViewSelectedNode.Nodes[0];
            foreach (class_TreeNodeWithInfo OneTreeNode in TreeViewSelectedNode.Nodes)
            {
                if ((TargetListviewNode.FileDirFullName+"\\").IndexOf(OneTreeNode.RealFullPath+"\\") == 0)
                {
                    if (TargetListviewNode.FileDirFullName == OneTreeNode.RealFullPath)
                    {
                        CompNode = OneTreeNode;
                        break;
                    }
                    else
                    {
                        addSubNode(TreeViewSelectedNode);
                        OneTreeNode.Expand();
                        CompNode = GetSubNodeToSelected(TargetListviewNode, OneTreeNode);
                    }
                }
            }
            return CompNode;
        }
        /// <summary>
        /// Switching to Details first and autosizing to the headers records a header-based width
        /// for column 0, which small and list views reuse. Large and thumbnail both use
        /// View.LargeIcon and differ only in which image list becomes LargeImageList. Each menu
        /// array needs at least five entries in enum order, and the list needs at least one column.
        /// The choice is also saved into the settings.
        /// </summary>
        public void ChangeListViewType(enum_listViewType vType, ToolStripMenuItem[] Menu_ListViewMenuArray, ToolStripMenuItem[] IconMenu_ListViewMenuArray, ToolStripMenuItem[] ContextMenu_ListViewMenuArray)
        {
            ListViewCategory.View = View.Details;
            ListViewCategory.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            int orgWidth = ListViewCategory.Columns[0].Width;

            Form1.InitData.Dt.listViewType = vType;
            foreach (ToolStripMenuItem OneMenu in Menu_ListViewMenuArray) { OneMenu.Checked = false; }
            foreach (ToolStripMenuItem OneMenu in IconMenu_ListViewMenuArray) { OneMenu.Checked = false; }
            foreach (ToolStripMenuItem OneMenu in ContextMenu_ListViewMenuArray) { OneMenu.Checked = false; }
            switch (vType)
            {
                case enum_listViewType.small:
                    ListViewCategory.View = View.SmallIcon;
                    Menu_ListViewMenuArray[0].Checked = true;
                    IconMenu_ListViewMenuArray[0].Checked = true;
                    ContextMenu_ListViewMenuArray[0].Checked = true;
                    ListViewCategory.Columns[0].Width = orgWidth;
                    break;
                case enum_listViewType.large:
                    ListViewCategory.LargeImageList = imageListLarge_ListViewCategory;
                    ListViewCategory.View = View.LargeIcon;
                    Menu_ListViewMenuArray[1].Checked = true;
                    IconMenu_ListViewMenuArray[1].Checked = true;
                    ContextMenu_ListViewMenuArray[1].Checked = true;
                    break;
                case enum_listViewType.list:
                    ListViewCategory.View = View.List;
                    Menu_ListViewMenuArray[2].Checked = true;
                    IconMenu_ListViewMenuArray[2].Checked = true;
                    ContextMenu_ListViewMenuArray[2].Checked = true;
                    ListViewCategory.Columns[0].Width = orgWidth;
                    break;
                case enum_listViewType.detail:
                    ListViewCategory.View = View.Details;
                    Menu_ListViewMenuArray[3].Checked = true;
                    IconMenu_ListViewMenuArray[3].Checked = true;
                    ContextMenu_ListViewMenuArray[3].Checked = true;
                    break;
                case enum_listViewType.thumbnail:
                    ListViewCategory.LargeImageList = imageListThumbnail_ListViewCategory;
                    ListViewCategory.View = View.LargeIcon;
                    Menu_ListViewMenuArray[4].Checked = true;
                    IconMenu_ListViewMenuArray[4].Checked = true;
                    ContextMenu_ListViewMenuArray[4].Checked = true;
                    // Width -1 sizes column 0 to the longest item text in the thumbnail view.
                    ListViewCategory.Columns[0].Width = -1;
                    break;
            }
        }
        /// <summary>
        /// cnt counts the skipped folder column, so later titles shift down. Example for File:
        /// TitleFileName 0, TitleMarker 2-1=1, TitleKeido 7-1=6, TitleLastWriteTime 9-1=8. For the
        /// other types each title keeps its list position.
        /// </summary>
        private void columnName_dicNo(class_TreeNodeWithInfo.enum_CategoryType inCategoryType)
        {
            int cnt = 0;
            for (int i = 0; i < columnName_list.Length; i++)
            {
                if (columnName_list[i] == TitleFolderName)
                {
                    if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
                    {
                        cnt++;
                        continue;
                    }
                    else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
                    {
                    }
                    else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
                    {
                    }
                    else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
                    {
                    }
                }
                columnName_dic[columnName_list[i]] = i - cnt;
            }
            //ハッシュコレクションに列エイリアスごとの情報を登録
            columnNameAlignt_Compare(columnNameAlignt_dic, columnNameCompare_dic);
        }
        /// <summary>
        /// Static and type-independent: marker and size are right-aligned and compared as Integer;
        /// dates use DateTime, TitleIdo and TitleKeido use their own modes, and the rest compare as
        /// strings.
        /// </summary>
        public static void columnNameAlignt_Compare(Dictionary<string, HorizontalAlignment> InColumnNameAlignt_dic, Dictionary<string, Class_CompareLib.ComparerMode> InColumnNameCompare_dic)
        {
            InColumnNameAlignt_dic[TitleMarker] = HorizontalAlignment.Right;
            InColumnNameAlignt_dic[TitleFileName] = HorizontalAlignment.Left;
            InColumnNameAlignt_dic[TitleFolderName] = HorizontalAlignment.Left;
            InColumnNameAlignt_dic[TitleType] = HorizontalAlignment.Left;
            InColumnNameAlignt_dic[TitleTakeDateTime] = HorizontalAlignment.Left;
            InColumnNameAlignt_dic[TitleTakePositon] = HorizontalAlignment.Left;
            InColumnNameAlignt_dic[TitleIdo] = HorizontalAlignment.Left;
            InColumnNameAlignt_dic[TitleKeido] = HorizontalAlignment.Left;
            InColumnNameAlignt_dic[TitleSize] = HorizontalAlignment.Right;
            InColumnNameAlignt_dic[TitleLastWriteTime] = HorizontalAlignment.Left;
            InColumnNameCompare_dic[TitleMarker] = Class_CompareLib.ComparerMode.Integer;
            InColumnNameCompare_dic[TitleFileName] = Class_CompareLib.ComparerMode.String;
            InColumnNameCompare_dic[TitleFolderName] = Class_CompareLib.ComparerMode.String;
            InColumnNameCompare_dic[TitleType] = Class_CompareLib.ComparerMode.String;
            InColumnNameCompare_dic[TitleTakeDateTime] = Class_CompareLib.ComparerMode.DateTime;
            InColumnNameCompare_dic[TitleTakePositon] = Class_CompareLib.ComparerMode.String;
            InColumnNameCompare_dic[TitleIdo] = Class_CompareLib.ComparerMode.Ido;
            InColumnNameCompare_dic[TitleKeido] = Class_CompareLib.ComparerMode.Keido;
            InColumnNameCompare_dic[TitleSize] = Class_CompareLib.ComparerMode.Integer;
            InColumnNameCompare_dic[TitleLastWriteTime] = Class_CompareLib.ComparerMode.DateTime;
        }
        /// <summary>
        /// Mirrors makeColumnHeader, so entry j describes header j. Example for File, nine entries:
        /// String, Integer, String, DateTime, String, Ido, Keido, Integer, DateTime.
        /// </summary>
        private Class_CompareLib.ComparerMode[] makeColumnCompareArray(class_TreeNodeWithInfo.enum_CategoryType inCategoryType)
        {
            Class_CompareLib.ComparerMode[] inColumnNameCompare;
            inColumnNameCompare = new Class_CompareLib.ComparerMode[columnName_list.Length];
            if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
            {
                Array.Resize<Class_CompareLib.ComparerMode>(ref inColumnNameCompare, columnName_list.Length - 1);
            }
            else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir
             || inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search
             || inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp
             )
            {
            }
            int j = 0;
            for (int i = 0; i < columnName_list.Length; i++)
            {
                if (columnName_list[i] == TitleFolderName)
                {
                    if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.File)
                    {
                        continue;
                    }
                    else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Dir)
                    {
                    }
                    else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.Search)
                    {
                    }
                    else if (inCategoryType == class_TreeNodeWithInfo.enum_CategoryType.InetHp)
                    {
                    }
                }
                inColumnNameCompare[j] = columnNameCompare_dic[columnName_list[i]];
                j++;
            }
            return inColumnNameCompare;
        }
        /// <summary>
        /// Disk items whose file no longer passes Form1.FileDirExistCheck are ignored. The previous
        /// item gets the new item's colours and loses its "_selected_" prefix, while the new item
        /// gains the prefix and so shows its red-framed icon. The status bar and image view are
        /// then updated, and the marker index is sent to the browser unless the selection came from
        /// there.
        /// </summary>
        public void ListViewItem_selected(Class_ListViewItemWithInfo SelectedItem)
        {
            if (SelectedItem.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
            {
                if (!Form1.FileDirExistCheck(SelectedItem.FileJpgInfo.FileInfo.FullName))
                {
                    return;
                }
            }
            if (BeforeSelectedItem != null)
            {
                BeforeSelectedItem.BackColor = SelectedItem.BackColor;
                BeforeSelectedItem.ForeColor = SelectedItem.ForeColor;
                BeforeSelectedItem.ImageKey = BeforeSelectedItem.ImageKey.Replace("_selected_", "");
            }
            BeforeSelectedItem = SelectedItem;
            Form1.LogOut.LogStringOut("Class_CategoryManager", "ListView のItemが選択された:" + SelectedItem.Text);
            SelectedItem.ImageKey = "_selected_" + SelectedItem.ImageKey;
            if (SelectedItem.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
            {
                Form1.showStatusBarText(ParentForm, SelectedItem.FileJpgInfo.FileInfo.Name.ToString(), SelectedItem.FileJpgInfo.FileInfo.DirectoryName.ToString());
            }
            else if (SelectedItem.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
            {
                Form1.showStatusBarText(ParentForm, SelectedItem.FileJpgInfo.UriInfo.UriData.OriginalString, SelectedItem.FileJpgInfo.UriInfo.UriData.OriginalString);
            }
            Form1.showImage(ParentForm, SelectedItem);
            if (!ItemSelectFromBrowser)
            {
                int aInt = -999;
                // With no marker the browser receives -999. Otherwise the shown number is made
                // zero-based to match MarkerItemTbl: "3" becomes 2.
                if (SelectedItem.SubItems[columnName_dic[TitleMarker]].Text != "")
                {
                    Form1.LogOut.LogStringOut("Class_CategoryManager", SelectedItem.SubItems[columnName_dic[TitleMarker]].Text);
                    // AllowThousands reverses the "N0" formatting: "1,234" parses as 1234 and is
                    // sent as 1233.
                    aInt = Int32.Parse(SelectedItem.SubItems[columnName_dic[TitleMarker]].Text, System.Globalization.NumberStyles.AllowThousands) - 1;
                }
                // Invariant culture sends plain digits, for example "-999" or "2", to the page
                // script whatever the user's locale.
                MainBrowser.CallManageJavaScript("MarkerDesig", aInt.ToString(System.Globalization.CultureInfo.InvariantCulture), MainBrowser);
            }
            else
            {
                // Consumes the one-shot suppression set by SelectItemByMarker, so the next user
                // selection notifies the browser again.
                ItemSelectFromBrowser = false;
            }
        }

        /// <summary>
        /// MarkerNoStr is a zero-based index into MarkerItemTbl, the same numbering
        /// ListViewItem_selected sends. The flag is set before the item is selected so that the
        /// selection event does not echo the marker back. A non-numeric string or an index past the
        /// filled entries throws.
        /// </summary>
        public void SelectItemByMarker(string MarkerNoStr)
        {
            Class_ListViewItemWithInfo SelectedItem = (Class_ListViewItemWithInfo)ListViewCategory.Items.Find(MarkerItemTbl[Int32.Parse(MarkerNoStr)], false)[0];
            Form1.LogOut.LogStringOut("Class_CategoryManager", "指定されたマーカーに対応するitem" + SelectedItem.Text);
            ItemSelectFromBrowser = true;
            ListViewCategory.BeginUpdate();
            foreach (ListViewItem item in ListViewCategory.Items)
            {
                // Clears every selection first so that only the marker's item ends up selected and
                // focused.
                item.Selected = false;
                item.Focused = false;
            }
            SelectedItem.EnsureVisible();
            SelectedItem.Selected = true;
            SelectedItem.Focused = true;
            ListViewCategory.Focus();
            //変更終了(画面更新）
            ListViewCategory.EndUpdate();
        }
        /// <summary>
        /// ItemIndex counts rows in the ListView's current order. It clears the browser flag, so
        /// the selection event will notify the browser, and it does not deselect other items. An
        /// empty list does nothing; an index out of range throws.
        /// </summary>
        public void SelectItemByIndex(int ItemIndex)
        {
            if (ListViewCategory.Items.Count > 0)
            {
                Class_ListViewItemWithInfo SelectedItem = (Class_ListViewItemWithInfo)ListViewCategory.Items[ItemIndex];
                Form1.LogOut.LogStringOut("Class_CategoryManager", "Index指定されたitem" + SelectedItem.Text);
                ItemSelectFromBrowser = false;
                ListViewCategory.BeginUpdate();
                SelectedItem.EnsureVisible();
                SelectedItem.Selected = true;
                SelectedItem.Focused = true;
                ListViewCategory.Focus();
                //変更終了(画面更新）
                ListViewCategory.EndUpdate();
            }
        }
        /// <summary>
        /// ItemNoStr is the zero-based marker index. Only when the address differs does it update
        /// the position subitem, the info object's Address, and for disk files
        /// SavedJpgInfoData.getsetAddress, then rebuild the tooltip. This tooltip adds the folder
        /// line only when its text is non-empty and has no direction line.
        /// </summary>
        public void SetAddress(string ItemNoStr, string AddressStr)
        {
            Class_ListViewItemWithInfo SelectedItem = (Class_ListViewItemWithInfo)ListViewCategory.Items.Find(MarkerItemTbl[Int32.Parse(ItemNoStr)], false)[0];
            Form1.LogOut.LogStringOut("Class_CategoryManager", "住所連絡されたitem" + SelectedItem.Text);
            if (SelectedItem.SubItems[columnName_dic[TitleTakePositon]].Text != AddressStr)
            {
                ListViewCategory.BeginUpdate();
                class_JpgInfo aJpgInfo = SelectedItem.FileJpgInfo.JpgInfo;
                if (SelectedItem.FileJpgInfo.LinkJpgInfo != null) 
                {
                    // For a link, the address is written to the target's info, matching the info
                    // the list displayed.
                    aJpgInfo = SelectedItem.FileJpgInfo.LinkJpgInfo;
                }
                SelectedItem.SubItems[columnName_dic[TitleTakePositon]].Text = AddressStr;
                aJpgInfo.Address = AddressStr;
                if (SelectedItem.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                {
                    aJpgInfo.SavedJpgInfoData.getsetAddress = AddressStr;
                }
                string addKey = TitleFileName;
                string addToolTipStr = SelectedItem.SubItems[columnName_dic[addKey]].Text;
                addKey = TitleFolderName;
                if (SelectedItem.SubItems[columnName_dic[addKey]].Text != "")
                {
                    addToolTipStr = addToolTipStr + "\n\u3000";
                    addToolTipStr = addToolTipStr + addKey + "： " + SelectedItem.SubItems[columnName_dic[addKey]].Text;
                }
                addKey = TitleMarker;
                if (SelectedItem.SubItems[columnName_dic[addKey]].Text != "")
                {
                    addToolTipStr = addToolTipStr + "\n\u3000";
                    addToolTipStr = addToolTipStr + addKey + "： " + SelectedItem.SubItems[columnName_dic[addKey]].Text;
                }
                addKey = TitleTakeDateTime;
                if (SelectedItem.SubItems[columnName_dic[addKey]].Text != "")
                {
                    addToolTipStr = addToolTipStr + "\n\u3000";
                    addToolTipStr = addToolTipStr + addKey + "：" + SelectedItem.SubItems[columnName_dic[addKey]].Text;
                }
                addKey = TitleTakePositon;
                if (SelectedItem.SubItems[columnName_dic[addKey]].Text != "")
                {
                    addToolTipStr = addToolTipStr + "\n\u3000";
                    addToolTipStr = addToolTipStr + addKey + "：" + SelectedItem.SubItems[columnName_dic[addKey]].Text;
                }
                addKey = TitleIdo;
                if (SelectedItem.SubItems[columnName_dic[addKey]].Text != "")
                {
                    addToolTipStr = addToolTipStr + "\n\u3000\u3000";
                    addToolTipStr = addToolTipStr + "(" + SelectedItem.SubItems[columnName_dic[addKey]].Text;
                    addToolTipStr = addToolTipStr + ",";
                    addKey = TitleKeido;
                    addToolTipStr = addToolTipStr + SelectedItem.SubItems[columnName_dic[addKey]].Text + ")";
                }
                SelectedItem.ToolTipText = addToolTipStr;
                ListViewCategory.EndUpdate();
            }
        }
        /// <summary>
        /// Swaps the placeholder thumbnail and its "_selected_" twin for the picture's real
        /// thumbnail, using the same "/" plus path or URL key as setFileIcon_imagelist. Files whose
        /// type is "Non" are left alone, and a null thumbnail is only logged. A key missing from
        /// the list gives index -1, and the indexer throws.
        /// </summary>
        public static void setThumbnailIcon_imagelist(Class_FileJpgInfo file,ImageList imageListThumbnail_ListViewCategory)
        {
            string Key = "";
            if (file.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
            {
                Key = @"/" + file.UriInfo.UriData.OriginalString;
            }
            else
            {
                Key = @"/" + file.FileInfo.FullName;
            }
            int keySeq;
            string str = file.JpgInfo.FlType;
            if (file.LinkJpgInfo != null) 
            {
                str = file.LinkJpgInfo.FlType;
            }
            if (str != "Non")
            {
                Image x;
                x = file.JpgInfo.Thumbnail;
                if (x != null)
                {
                    keySeq = imageListThumbnail_ListViewCategory.Images.IndexOfKey(Key);
                    imageListThumbnail_ListViewCategory.Images[keySeq] = x;
                    Image SelectedIcon = Class_ImageConverter.makeSelectedIcon(x, new Pen(Brushes.Red, 2f));//選択
                    keySeq = imageListThumbnail_ListViewCategory.Images.IndexOfKey("_selected_" + Key);
                    imageListThumbnail_ListViewCategory.Images[keySeq] = SelectedIcon;
                }
                else
                {
                    Form1.LogOut.LogStringOut("Class_CategoryManager", "サムネイルが未作成" + file.FileInfo.FullName);
                }
            }
        }
        /// <summary>
        /// Stores the map settings on the currently selected tree node; a tree with no selected
        /// node fails here.
        /// </summary>
        public void SetMapAttribute(class_TreeNodeWithInfo.MapAttribute inMapAttribute)
        {
            ((class_TreeNodeWithInfo)TreeViewCategory.SelectedNode).MapAttributeData = inMapAttribute;
        }
        /// <summary>
        /// Breadth-first walk over the page tree. DataB holds the next level, and the loop stops
        /// when a level has no subpages or after 100 levels. Images come out level by level.
        /// Example: a root with 2 images and two subpages of 3 images each gives 8 images, the
        /// root's first. Duplicates are kept.
        /// </summary>
        public List<Class_GetInterNetData.ImageData> ListUpImageData(Class_GetInterNetData.InterNetData inInterNetData)
        {
            List<Class_GetInterNetData.InterNetData> DataA = new List<Class_GetInterNetData.InterNetData>();
            List<Class_GetInterNetData.InterNetData> DataB = new List<Class_GetInterNetData.InterNetData>();
            List<Class_GetInterNetData.ImageData> images = new List<Class_GetInterNetData.ImageData>();

            DataB.Add(inInterNetData);
            // Caps the depth so that a page tree that refers back to itself cannot keep the loop
            // running without end.
            int maxCycleCnt = 100;
            bool cycle = true;
            for (int i = 0; i < maxCycleCnt; i++)
            {
                if (!cycle) break;
                DataA.Clear();
                DataA.AddRange(DataB);
                DataB.Clear();
                cycle = false;
                foreach (Class_GetInterNetData.InterNetData IData in DataA)
                {
                    images.AddRange(IData.InnerImages);
                    DataB.AddRange(IData.SubDataList);
                    if (IData.SubDataList.Count > 0) cycle = true;
                }
            }
            return images;
        }
        /// <summary>
        /// Builds one balloon entry per marker, in marker order. MarkerNo is the zero-based index
        /// that MarkerItemTbl and the browser calls use. Each item is found by its "F_" name, and
        /// the entry records the image size, the path (the temp file for web items, the link target
        /// for links) and the orientation.
        /// </summary>
        public Class_BrowserManger.BaloonContent[] GetMarkerBaloonContent()
        {
            List<Class_ListViewItemWithInfo> Items = new List<Class_ListViewItemWithInfo>();
            List<string> PathAry = new List<string>();
            List<int> PathArySeqAry = new List<int>();
            for (int i = 0; i < MarkerItemTbl.Length; i++)
            {
                if (MarkerItemTbl[i] != null)
                {
                    Class_ListViewItemWithInfo SelectedItem = (Class_ListViewItemWithInfo)ListViewCategory.Items.Find(MarkerItemTbl[i], false)[0];
                    Items.Add(SelectedItem);

                    class_JpgInfo aJpgInfo = SelectedItem.FileJpgInfo.JpgInfo;
                    if (SelectedItem.FileJpgInfo.LinkJpgInfo != null) 
                    {
                        aJpgInfo = SelectedItem.FileJpgInfo.LinkJpgInfo;
                    }

                    FileInfo FI = SelectedItem.FileJpgInfo.FileInfo;
                    if (SelectedItem.FileJpgInfo.LinkFileInfo != null)
                    {
                        FI = SelectedItem.FileJpgInfo.LinkFileInfo;
                    }
                    if (SelectedItem.FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                    {
                        PathAry.Add(Form1.GetFileStreamOfInetData.GetTempFileName(SelectedItem.FileJpgInfo.UriInfo.UriData.OriginalString));
                        PathArySeqAry.Add(aJpgInfo.Orientation);
                    }
                    else
                    {
                        PathAry.Add(FI.FullName);
                        PathArySeqAry.Add(aJpgInfo.SavedJpgInfoData.Orientation);
                    }
                }
            }
            Class_BrowserManger.BaloonContent[] InfoWaitBaloonAry = new Class_BrowserManger.BaloonContent[PathAry.Count];
            for (int i = 0; i < Items.Count; i++)
            {
                // i follows the order of MarkerItemTbl, so balloon i belongs to the item that
                // shows marker number i+1.
                InfoWaitBaloonAry[i].MarkerNo = i;
                InfoWaitBaloonAry[i].ImgSize = new Size(Items[i].FileJpgInfo.JpgInfo.Width, Items[i].FileJpgInfo.JpgInfo.Height);
                
                class_JpgInfo aJpgInfo = Items[i].FileJpgInfo.JpgInfo;
                if (Items[i].FileJpgInfo.LinkJpgInfo != null) 
                {
                    aJpgInfo = Items[i].FileJpgInfo.LinkJpgInfo;
                }

                FileInfo FI = Items[i].FileJpgInfo.FileInfo;
                if (Items[i].FileJpgInfo.LinkFileInfo != null)
                {
                    FI = Items[i].FileJpgInfo.LinkFileInfo;
                }
                if (Items[i].FileJpgInfo.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                {
                    InfoWaitBaloonAry[i].ImgPath = Form1.GetFileStreamOfInetData.GetTempFileName(Items[i].FileJpgInfo.UriInfo.UriData.OriginalString);
                    InfoWaitBaloonAry[i].Orientation = aJpgInfo.Orientation;
                }
                else
                {
                    InfoWaitBaloonAry[i].ImgPath = FI.FullName;
                    InfoWaitBaloonAry[i].Orientation = aJpgInfo.Orientation;
                }
            }
            return InfoWaitBaloonAry;
        }
        /// <summary>
        /// Looks only at root nodes and returns the first node whose Name matches, or null;
        /// addSearchedCategory relies on the null to detect a free name.
        /// </summary>
        public class_TreeNodeWithInfo GetTreeViewCategoryNodeByCategoryName(string inCategoryName)
        {
            class_TreeNodeWithInfo tn;
            TreeNode[] tnary = TreeViewCategory.Nodes.Find(inCategoryName, false);
            if (tnary.Length > 0)
            {
                tn = (class_TreeNodeWithInfo)tnary[0];
            }
            else
            {
                tn = null;
            }
            return tn;
        }
    }
}
