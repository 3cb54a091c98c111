/*
 * Shows a folder picker built on a TreeView. Callers set Description, ShowNewFolderButton and
 * SelectedPath before showing it; Form_Load lists the drives as root nodes and expands down to
 * SelectedPath. Subfolders load lazily: a node gets a placeholder "dummy" child so it can be
 * expanded, and BeforeExpand swaps it for the real subfolders. Selecting a node writes its path to
 * SelectedPath, OK closes with DialogResult.OK, and the new-folder button adds an editable node
 * whose label becomes a directory on disk.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.IO;

namespace RensaVio
{
  public class Form_FolderDialog : System.Windows.Forms.Form
  {
    public string Description = "フォルダーを選択してください。";
    public bool ShowNewFolderButton = false;
    /// <summary>
    /// Read by InitSelectNode on load and overwritten on each later selection, so after Cancel it
    /// holds the last selected folder rather than the initial one.
    /// </summary>
    public string SelectedPath;

    private Label label_Description;
    private Button btnCancel;
    private Button btnOK;
    private TreeView Folder_TreeView;
    private ImageList imgIconList = new ImageList();
    private string imgKeyFolder = "Folder";
    private string imgKeySelectFolder = "SelectFolder";
    private Pen SelectedIconPen = new Pen(Brushes.Blue, 4);
    // The tree joins folder names with the system's separator ("\" on Windows).
    private static readonly string Sep = Path.DirectorySeparatorChar.ToString();

    // A node's folder: a drive's text already ends in the separator and FullPath adds another, so
    // "C:\\Data" is collapsed to "C:\Data" ("//tmp" to "/tmp").
    private static string NodePath(TreeNode node)
    {
      return node.FullPath.Replace(Sep + Sep, Sep);
    }

    // TreeView選択時、イベントを無効に出来ないので、フラグにて制限
    private bool Enable_AfterSelectEvent = false;
    /// <summary>
    /// Cleared briefly in Click_NewFolderButton so expanding the parent does not reload it and wipe
    /// the node just added.
    /// </summary>
    private bool Enable_BeforeExpandEvent = true;
    private Button NewFolderButton;


    //===============================================================
    public Form_FolderDialog()
    {
      //この呼び出しは Windows フォーム デザイナで必要です。
      InitializeComponent();
    }

    //===============================================================
    // OK
    private void btnOK_Click(System.Object sender, System.EventArgs e)
    {
      // Reads the node rather than SelectedPath, because a selection made during Form_Load does
      // not update SelectedPath.
      SelectedPath = NodePath(Folder_TreeView.SelectedNode);
      DialogResult = DialogResult.OK;
      Close();
    }

    //===============================================================
    private void Form_Load(object sender, System.EventArgs e)
    {
      label_Description.Text = Description;
      NewFolderButton.Visible = ShowNewFolderButton;
     
      Folder_TreeView.ImageList = imgIconList;
      Folder_TreeView.PathSeparator = Sep;
      // Keeps AfterSelect from writing SelectedPath while the tree is built, so a caller's path
      // that cannot be found is not replaced by the first drive chosen below.
      Enable_AfterSelectEvent = false;
      InitSetDrives();
      InitSelectNode();
      // Windows の TreeView はフォーカスを得ると先頭ノードを選択する（Mono はしない）
      if (Folder_TreeView.SelectedNode == null && Folder_TreeView.Nodes.Count > 0) Folder_TreeView.SelectedNode = Folder_TreeView.Nodes[0];
      Enable_AfterSelectEvent = true;
    }

    //===============================================================
    private void Form_Resize(object sender, System.EventArgs e)
    {
    }

    //===============================================================
    // ノード展開イベント
    private void BeforeExpand_FolderTreeview(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
    {
      if (Enable_BeforeExpandEvent) {
        // Each expansion rebuilds the children from disk, so folders created or removed elsewhere
        // appear on the next expand.
        SetChildNode(e.Node);
      }
    }

    //===============================================================
    private TreeNode GetChildNode(TreeNode vnode, string vtext)
    {
      // Reloads the children, then returns and expands the first one whose text matches exactly;
      // null if the folder is not listed.
      SetChildNode(vnode);
      foreach (TreeNode vn in vnode.Nodes) {
        if (vn.Text == vtext) {
          vn.Expand();
          return vn;
        }
      }
      return null;
    }
    private void InitSelectNode()
    {
      //--------初期選択フォルダ取得　
      //    初期選択フォルダが未選択の場合は、何もしない
      if (string.IsNullOrEmpty(SelectedPath)) return;

      //　初期選択フォルダが存在しない場合はツリービュー選択しない。
      if (!Directory.Exists(SelectedPath)) {
        return;
      }
      //--------ツリービュー　指定フォルダまで展開・選択
      try {
        // For C:\Data\Sub the parts are "C:", "Data", "Sub" and the root must equal the drive text
        // "C:\"; for /tmp/x the first part is empty, matching the root "/".
        string[] tmpPath = SelectedPath.Split(Path.DirectorySeparatorChar);
        TreeNode tmpNode = new TreeNode();
        foreach (TreeNode vn in Folder_TreeView.Nodes) {
          if (vn.Text == tmpPath[0] + Sep) {
            tmpNode = vn;
            tmpNode.Expand();
            break;
          }
        }
        // The placeholder TreeNode has empty text, so when no drive matched nothing is selected.
        if (tmpNode.Text.Length == 0) return;
        for (int i = 1; i < tmpPath.Length; i++) {
          TreeNode childNode = GetChildNode(tmpNode, tmpPath[i]);
          // The walk stops at the deepest folder found; for C:\Data\ the last part is empty, so
          // Data is selected.
          if (childNode == null) break;
          tmpNode = childNode;
        }
        Folder_TreeView.SelectedNode = tmpNode;
        Folder_TreeView.Focus();
      } catch {
        //展開・選択でエラー発生の場合は、何もしない
      }
    }
    //===============================================================
    private void SetChildNode(TreeNode vnode)
    {
      try {
        // Clearing first removes the placeholder and any stale children before the real subfolders
        // are listed.
        vnode.Nodes.Clear();
        DirectoryInfo vpath = new DirectoryInfo(NodePath(vnode));
        if (vpath.Exists) {
          DirectoryInfo[] vDirs = vpath.GetDirectories();
          foreach (DirectoryInfo vDir in vDirs) {
            TreeNode tmpnode = vnode.Nodes.Add(vDir.Name);
            tmpnode.ImageKey = imgKeyFolder;
            tmpnode.StateImageKey = imgKeyFolder;
            tmpnode.SelectedImageKey = imgKeySelectFolder;

            //未表示でのフォルダ取得が出来ない対策のため、try
            try {
              // A child with subfolders gets a placeholder so it shows an expand mark; if listing
              // it fails, for example without access, it gets none.
              DirectoryInfo[] vDir2 = vDir.GetDirectories();
              if (vDir2.Length > 0) tmpnode.Nodes.Add("dummy");
            } catch {
            }
          }
        }
      } catch (Exception ex) {
        // A failure on the folder itself leaves the node with no children and is only logged.
        Form1.LogOut.LogStringOut(this.Name, "SetChildNode で失敗" + ex.Message);
      }
    }
    //===============================================================
    // ドライブ一覧取得
    private void InitSetDrives()
    {
      Folder_TreeView.Nodes.Clear();
      //ディスク一覧を取得
      DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
      // The closed and open folder icons come from the system folder; the open one is redrawn with
      // the blue pen to mark selection.
      Icon tmpIcon = Form1.WinApi.GetApliIcon(Environment.GetFolderPath(Environment.SpecialFolder.System), Form1.WinApi.IconFileNo.closed);
      imgIconList.Images.Add(imgKeyFolder, tmpIcon);
      tmpIcon = Form1.WinApi.GetApliIcon(Environment.GetFolderPath(Environment.SpecialFolder.System), Form1.WinApi.IconFileNo.opend);
      imgIconList.Images.Add(imgKeySelectFolder, Class_ImageConverter.makeSelectedIcon(tmpIcon.ToBitmap(), SelectedIconPen));
      foreach (DriveInfo drive in drives) {
        // drive.Name, such as C:\, is both the node text and its icon key; the selected icon uses
        // "select" plus that name.
        TreeNode node = Folder_TreeView.Nodes.Add(drive.Name);
        tmpIcon = Form1.WinApi.GetApliIcon(drive.Name, Form1.WinApi.IconFileNo.closed);
        imgIconList.Images.Add(drive.Name, tmpIcon);
        node.ImageKey = drive.Name;
        tmpIcon = Form1.WinApi.GetApliIcon(drive.Name, Form1.WinApi.IconFileNo.opend);
        imgIconList.Images.Add("select" + drive.Name, Class_ImageConverter.makeSelectedIcon(tmpIcon.ToBitmap(), SelectedIconPen));
        node.SelectedImageKey = "select" + drive.Name;
        //ルートフォルダ存在チェック
        DirectoryInfo di = drive.RootDirectory;
        // Only drives whose root exists get the placeholder, so a drive that is not ready cannot
        // be expanded.
        if (di.Exists) node.Nodes.Add("dummy");
      }
    }

    //===============================================================
    // ツリービュー選択イベント
    private void AfterSelect_Folder_TreeView(object sender, TreeViewEventArgs e)
    {
      // 初期化中は、処理なし
      if (Enable_AfterSelectEvent) {
        SelectedPath= NodePath(e.Node);
      }
    }

    //===============================================================
    // 新規フォルダ作成
    private void Click_NewFolderButton(object sender, System.EventArgs e)
    {
      // フォルダー作成は、選択フォルダーに対して行う
      TreeNode tmpParentNode = Folder_TreeView.SelectedNode;
      // ノード展開
      tmpParentNode.Expand();
      // フォルダ名設定
      TreeNode newNode = tmpParentNode.Nodes.Add(Class_EtcLib.GetAddNoFileName("新しいフォルダー", NodePath(tmpParentNode)));
      // フォルダアイコン設定
      newNode.ImageKey = imgKeyFolder;
      newNode.StateImageKey = imgKeyFolder;
      newNode.SelectedImageKey = imgKeySelectFolder;
      // 展開時のイベント変更処理を抑止
      Enable_BeforeExpandEvent = false;
      // The parent was expanded and loaded above; expanding again with BeforeExpand suppressed
      // shows the new node without SetChildNode clearing it.
      tmpParentNode.Expand();
      Enable_BeforeExpandEvent = true;
      // フォルダ作成テキストボックス表示
      Folder_TreeView.LabelEdit = true;
      // BeginEdit needs LabelEdit on; AfterLabelEdit then creates the folder or drops the node.
      newNode.BeginEdit();
    }

    //===============================================================
    // フォルダー作成イベント選択後
    private void AfterLabelEdit_Folder_TreeView(object sender, NodeLabelEditEventArgs e)
    {
      //ディレクトリの作成
      string strPath = e.Node.Text;
      //編集が実行された場合は入力されたフォルダ名を使用
      if (e.Label != null) {
        // 同じフォルダ名がある場合は、作成不可
        // ファイル名に不正文字列がないかダブルチェック
        if (e.Node.Parent != null) {
          // e.Label is null when the text was left unchanged, so the default name is used; a
          // duplicate sibling name or a name rejected by checkFileIllegalChar cancels the edit,
          // and the node's current text is used instead of the typed label.
          foreach (TreeNode vn in e.Node.Parent.Nodes) {
            if (vn != e.Node && vn.Text == e.Label) {
              MessageBox.Show("同じフォルダ名がすでにあります。", "フォルダの作成", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              e.CancelEdit = true;
              break;
            } else if (!Class_EtcLib.checkFileIllegalChar(e.Label, "フォルダの作成")) {
              e.CancelEdit = true;
              break;
            }
          }
        }
        if (!e.CancelEdit) {
          strPath = e.Label;
        }
      }
      //フォルダ全域パス作成
      string vfile = "";
      if (e.Node.Parent != null) {
        vfile = NodePath(e.Node.Parent);
      }
      // Parent path plus name, for example C:\Data and Work give C:\Data\Work.
      vfile = Path.Combine(vfile, strPath);
      //既にファイルまたはフォルダが存在していたら保存処理実施できない
      bool created = false;
      try {
        // An existing file or folder of that name is not touched; the node is removed below
        // instead.
        if (Directory.Exists(vfile) || File.Exists(vfile)) {
          MessageBox.Show(vfile + " は同じ名前のファイルやフォルダが存在しているため、作成できません。",
                  "フォルダの作成", MessageBoxButtons.OK, MessageBoxIcon.Error);
        } else {
          Directory.CreateDirectory(vfile);
          created = true;
        }
      } catch (Exception ex) {
        Form1.LogOut.LogStringOut("Form1", "フォルダを作成できませんでした。:" + vfile + " ExceptMsg:" + ex.ToString());
        MessageBox.Show("フォルダを作成できませんでした。:" + vfile + " ExceptMsg:" + ex.ToString(), "フォルダの作成", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      Folder_TreeView.LabelEdit = false;
      // 作成できなかった場合は、ノードを消して親フォルダを選択する
      TreeNode selectNode = created ? e.Node : e.Node.Parent;
      if (!created) e.Node.Remove();
      ((TreeView)sender).SelectedNode = selectNode;
    }



#region "Windows フォーム デザイナで生成されたコード "

    //フォームがコンポーネントの一覧をクリーンアップするために dispose をオーバーライドします。
    protected override void Dispose(bool disposing)
    {
      if (disposing) {
        if ((components != null)) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    //Windows フォーム デザイナで必要です。
    private System.ComponentModel.IContainer components;
    //メモ : 以下のプロシージャは Windows フォーム デザイナで必要です。
    //Windows フォーム デザイナを使用して変更してください。  
    //コード エディタは使用しないでください。
    private void InitializeComponent()
    {
      this.label_Description = new System.Windows.Forms.Label();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.Folder_TreeView = new System.Windows.Forms.TreeView();
      this.NewFolderButton = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // label_Description
      // 
      this.label_Description.AutoSize = true;
      this.label_Description.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.label_Description.Location = new System.Drawing.Point(16, 11);
      this.label_Description.Name = "label_Description";
      this.label_Description.Size = new System.Drawing.Size(157, 13);
      this.label_Description.TabIndex = 2;
      this.label_Description.Text = "フォルダーを選択してください。";
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnCancel.Location = new System.Drawing.Point(267, 299);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(92, 24);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "キャンセル";
      this.btnCancel.UseVisualStyleBackColor = true;
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.btnOK.Location = new System.Drawing.Point(166, 299);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(92, 24);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // Folder_TreeView
      // 
      this.Folder_TreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.Folder_TreeView.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Folder_TreeView.Location = new System.Drawing.Point(14, 41);
      this.Folder_TreeView.Name = "Folder_TreeView";
      this.Folder_TreeView.Size = new System.Drawing.Size(344, 249);
      this.Folder_TreeView.TabIndex = 3;
      this.Folder_TreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.AfterLabelEdit_Folder_TreeView);
      this.Folder_TreeView.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.BeforeExpand_FolderTreeview);
      this.Folder_TreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.AfterSelect_Folder_TreeView);
      // 
      // NewFolderButton
      // 
      this.NewFolderButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.NewFolderButton.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.NewFolderButton.Location = new System.Drawing.Point(12, 299);
      this.NewFolderButton.Name = "NewFolderButton";
      this.NewFolderButton.Size = new System.Drawing.Size(148, 24);
      this.NewFolderButton.TabIndex = 4;
      this.NewFolderButton.Text = "新しいフォルダの作成(&N)";
      this.NewFolderButton.UseVisualStyleBackColor = true;
      this.NewFolderButton.Visible = false;
      this.NewFolderButton.Click += new System.EventHandler(this.Click_NewFolderButton);
      // 
      // Form_FolderDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(371, 332);
      this.Controls.Add(this.NewFolderButton);
      this.Controls.Add(this.Folder_TreeView);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.label_Description);
      this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "Form_FolderDialog";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "フォルダーの参照";
      this.Load += new System.EventHandler(this.Form_Load);
      this.Resize += new System.EventHandler(this.Form_Resize);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

#endregion

  }
}
