using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace RensaVio.Tests
{
    /// <summary>
    /// Jobs run through their forms under Mono: settings, key help, full-screen turn, renaming,
    /// group removal.
    /// </summary>
    public class FormsUnderMonoTests
    {
        [Fact]
        public void RemovingTheSelectedGroupSelectsAndListsTheOther()
        {
            Class_CategoryManager shared = Form1.CategoryManager;
            using (Form1 form1 = TestEnv.NewForm1())
            using (Timer yes = new Timer { Interval = 100 })
            {
                form1.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form1, "Form1_Shown");
                form1.Show();
                TreeView tree = (TreeView)form1.Controls.Find("treeView_Folder", true)[0];
                ListView list = (ListView)form1.Controls.Find("listView_Folders", true)[0];
                try
                {
                    // what Form1_Shown builds before the first listing; the map page never loads here
                    Form1.InitData.Dt.NavigateTimeOutSec = 1;
                    form1.MainBrowser = new Class_BrowserManger((Panel)form1.Controls.Find("panel_Form1_BrowserArea", true)[0], Class_BrowserManger.enum_Target.Main);
                    Form1.CategoryManager = new Class_CategoryManager(form1, tree, list, form1.MainBrowser);
                    LinuxPathTests.Field("MainInfoPanelManager").SetValue(null, new Class_InfoPanel_Manager((Panel)form1.Controls.Find("InfoPanel", true)[0], Form1.NetInitData.NetDt.Main_InfoPanelData));
                    LinuxPathTests.Field("Form_WaitDialog").SetValue(form1, new Form_WaitDialog());
                    LinuxPathTests.Field("ListView_SelectedIndexChanged_Timer").SetValue(form1, new Timer());
                    foreach (string menus in new[] { "Menu_ListViewMenuArray", "IconMenu_ListViewMenuArray", "ContextMenu_ListViewMenuArray" })
                    {
                        ToolStripMenuItem[] items = (ToolStripMenuItem[])LinuxPathTests.Field(menus).GetValue(form1);
                        for (int i = 0; i < items.Length; i++) items[i] = new ToolStripMenuItem();
                    }
                    string[] dirs = { TestEnv.NewDir("groupA"), TestEnv.NewDir("groupB") };
                    TestEnv.MakeJpeg(Path.Combine(dirs[0], "a.jpg"));
                    TestEnv.MakeJpeg(Path.Combine(dirs[1], "b1.jpg"));
                    TestEnv.MakeJpeg(Path.Combine(dirs[1], "b2.jpg"));
                    TreeNode first = Form1.CategoryManager.addFileDirCategory(dirs[0], class_TreeNodeWithInfo.enum_CategoryType.Dir);
                    tree.SelectedNode = Form1.CategoryManager.addFileDirCategory(dirs[1], class_TreeNodeWithInfo.enum_CategoryType.Dir);
                    Assert.Equal(2, list.Items.Count);
                    // answers グループ消去's question with はい
                    yes.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) SmallFormsTests.CallPrivate(f, "YesClick", null, EventArgs.Empty); };
                    yes.Start();

                    SmallFormsTests.CallPrivate(form1, "Click_MenuItem_deleteGroup", null, EventArgs.Empty);
                    Assert.Same(first, tree.SelectedNode);
                    Assert.Equal("a.jpg", list.Items.Cast<ListViewItem>().Single().Text);

                    // the last group: nothing is left to select, and the list still shows its photo
                    SmallFormsTests.CallPrivate(form1, "Click_MenuItem_deleteGroup", null, EventArgs.Empty);
                    Assert.Null(tree.SelectedNode);
                    list.Items[0].Selected = true;
                    SmallFormsTests.CallPrivate(form1, "ListView_SelectedIndexChanged_process", null, EventArgs.Empty);

                    // the same photo shown again: a double click on its picture runs once (one full screen)
                    SmallFormsTests.CallPrivate(form1, "ListView_SelectedIndexChanged_process", null, EventArgs.Empty);
                    PictureBox box = ((Class_ListViewItemWithInfo)list.Items[0]).ItemPictureBox;
                    EventHandlerList events = (EventHandlerList)typeof(Component).GetProperty("Events", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                    Assert.Single(events[typeof(Control).GetField("DoubleClickEvent", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)].GetInvocationList());
                }
                finally
                {
                    Form1.CategoryManager = shared;
                    LinuxPathTests.Field("MainInfoPanelManager").SetValue(null, null);
                }
            }
        }

        [Fact]
        public void ConfigCancelLeavesTheMainWindowUsable()
        {
            using (Form1 form1 = TestEnv.NewForm1())
            using (Timer timer = new Timer { Interval = 100 })
            {
                // the main window as the user sees it, without the start's checks and listing
                form1.Shown -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form1, "Form1_Shown");
                form1.Show();
                Form_Config config = null;
                timer.Tick += (s, e) =>
                {
                    config = Application.OpenForms.OfType<Form_Config>().FirstOrDefault();
                    if (config != null)
                    {
                        timer.Stop();
                        ((Button)config.Controls.Find("Cancel_button", true)[0]).PerformClick();
                    }
                };
                timer.Start();
                SmallFormsTests.CallPrivate(form1, "Show_Form_Config_Dialog");

                Assert.NotNull(config);
                Assert.True(form1.Enabled);
                Assert.True(form1.CanFocus);
            }
        }

        [Fact]
        public void KeyHandedOnWhenNoFormIsActiveIsHandled()
        {
            TestEnv.Init();
            string jpg = TestEnv.MakeJpeg(Path.Combine(TestEnv.NewDir("keys"), "p.jpg"));
            using (Form_PictureEnlarge enlarge = new Form_PictureEnlarge(new Class_FileJpgInfo(jpg, Form1.InitData)))
            {
                Assert.Null(Form.ActiveForm);
                enlarge.KeyDownProcess_Excute(Keys.H);
                Assert.True(enlarge.KeyMenuShow);
                Application.OpenForms.OfType<Form_KeyMenu_Form_PictureEnlarge>().ToList().ForEach(f => f.Close());
            }
        }

        [Fact]
        public void FullScreenTurnsADrawnColourPhoto()
        {
            TestEnv.Init();
            string jpg = TestEnv.MakeJpeg(Path.Combine(TestEnv.NewDir("turn"), "colour.jpg"), 64, 48);
            using (Form_PictureEnlarge enlarge = new Form_PictureEnlarge(new Class_FileJpgInfo(jpg, Form1.InitData)))
            {
                enlarge.Show();
                PictureBox box = (PictureBox)enlarge.Controls.Find("PicureEnlarge_pictureBox", true)[0];
                box.Refresh();
                Application.DoEvents();

                SmallFormsTests.CallPrivate(enlarge, "Click_Rrotate_ToolStripMenuItem", null, EventArgs.Empty);
                box.Refresh();

                Assert.Equal(new Size(48, 64), box.Image.Size);
            }
        }

        [Fact]
        public void RenameGridRefusesAChangedExtension()
        {
            Form1 mainForm = LinuxPathTests.MainForm();
            string dir = TestEnv.NewDir("rename");
            TestEnv.MakeJpeg(Path.Combine(dir, "p4.jpg"));
            Form1.CategoryManager.addListView(Form1.CategoryManager.addFileDirCategory(dir, class_TreeNodeWithInfo.enum_CategoryType.Dir));
            ListView list = LinuxPathTests.List();
            list.Items[0].Selected = true;

            using (Form_FileRename rename = new Form_FileRename(list, mainForm))
            using (Timer closer = new Timer { Interval = 100 })
            {
                // answers the warning message box
                closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1) && !(f is Form_FileRename)).ToList()) f.Close(); };
                closer.Start();
                rename.Show();
                DataGridView grid = (DataGridView)rename.Controls.Find("Rename_dataGridView", true)[0];
                grid.CurrentCell = grid[5, 0];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "bad2.gif";
                grid.EndEdit();

                Assert.Equal("拡張子の変更はできません。", grid.Rows[0].ErrorText);
                Assert.Equal("p4.jpg", grid[5, 0].Value);
            }
        }

        [Fact]
        public void RenameByJapanesePositionNamesMinutesAndSeconds()
        {
            Form1 mainForm = LinuxPathTests.MainForm();
            string dir = TestEnv.NewDir("renamepos");
            BitmapFileContTests.Photo(Path.Combine(dir, "p5.jpg"), BitmapFileContTests.CameraExif("WGS-84", "T"));
            Form1.CategoryManager.addListView(Form1.CategoryManager.addFileDirCategory(dir, class_TreeNodeWithInfo.enum_CategoryType.Dir));
            ListView list = LinuxPathTests.List();
            list.Items[0].Selected = true;

            using (Form_FileRename rename = new Form_FileRename(list, mainForm))
            {
                rename.Show();
                DataGridView items = (DataGridView)rename.Controls.Find("AutoRenameSet_dataGridView", true)[0];
                foreach (DataGridViewRow row in items.Rows)
                {
                    row.Cells[0].Value = (string)row.Cells[2].Value == "TakeLatLngJp";
                }
                SmallFormsTests.CallPrivate(rename, "Click_AutoRenameSet_button", null, EventArgs.Empty);

                DataGridView grid = (DataGridView)rename.Controls.Find("Rename_dataGridView", true)[0];
                Assert.Equal("北緯35°30分36秒東経139°45分00秒.jpg", grid[5, 0].Value);
            }
        }
    }
}
