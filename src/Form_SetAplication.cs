/*
 * Builds a tabbed settings dialog for external applications. On Load it clones a designer template
 * page once per entry of ForSetAplicationDataArray, fills each clone from its entry, then disposes
 * the template. Clones sit in AddControlArray by tab and template index, and handlers find
 * controls on the selected tab by name, so clone names must match the strings searched for.
 * CheckData validates and retitles the selected tab when the user leaves it or closes with OK.
 * Only an OK close that passes CheckData writes control values back to the array. Tab headers are
 * owner-drawn so unregistered entries show gray and italic.
 */
namespace RensaVio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.IO;

    /// <summary>
    /// 外部アプリ用設定画面
    /// </summary>
    public class Form_SetAplication : Form
    {
        /// <summary>
        /// Template page laid out in the designer; Load copies the position, size and text of each
        /// of its controls onto the generated tabs and then disposes it, so it is never shown to
        /// the user.
        /// </summary>
        private TabPage tabPage_Base;
        /// <summary>
        /// Read-only in the template and in every clone, so a path can only be entered through the
        /// file dialog opened by ApliSelect_Button.
        /// </summary>
        private TextBox ApliPath_textBox;
        private TabControl SetApli_tabControl;
        private TextBox ApliName_textBox;
        private Button ApliSelect_Button;
        private OpenFileDialog SelectApli_openFileDialog;
        private Label ApliName_label;
        private Label ApliPath_label;
        private Label ArgumnetLast_label;
        private Label ArgumnetFirst_label;
        private TextBox ArgumnetLast_textBox;
        private TextBox ArgumnetFirst_textBox;
        private RadioButton MaxWin_radioButton;
        private RadioButton NormalWin_radioButton;
        private RadioButton MinWin_radioButton;
        private Button OKbutton;
        private Button Cancel_Button;
        /// <summary>
        /// In the template and in each clone, the CheckedChanged handler of this box switches the
        /// enabled state of the other input controls on its own tab.
        /// </summary>
        private CheckBox RegistEnable_checkBox;
        private PictureBox ApliIcon_pictureBox;
        private CheckBox EditMode_checkBox;
        private Label WinState_label;
        private Label ExifRestoreSelect_label;
        private ComboBox ExifRestoreSelect_comboBox;
        /// <summary>
        /// Equals ForSetAplicationDataArray.Length; one generated tab per entry, and the bound of
        /// the outer loop in ControlData2ForSetAplicationDataArray.
        /// </summary>
        private int tabPageNO;                          // タブページ作る数。
        /// <summary>
        /// Taken from the template before it is disposed; with the designer layout it is 18, the
        /// number of controls added to tabPage_Base.
        /// </summary>
        private int ControlNoOnTabPage;                 // タブページ上のコントロールの数
        /// <summary>
        /// The second index is the control's index j in tabPage_Base.Controls, so the same j refers
        /// to the same kind of control on every tab; ControlData2ForSetAplicationDataArray walks
        /// this array instead of the tab pages.
        /// </summary>
        private Control[,] AddControlArray;             // ダイナミックに追加したコントロールの集合
        /// <summary>
        /// Holds "1. ", "2. " and so on; CheckData indexes it with SelectedIndex, which matches
        /// only after the template page has been removed from the tab control.
        /// </summary>
        string[] tabPageNoTextArray;                     // タブページのタイトルセットの前に付ける序数。

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // base.Dispose also disposes the form's child controls, which include the generated
            // tab pages and every control on them.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SetAplication));
            this.tabPage_Base = new System.Windows.Forms.TabPage();
            this.ExifRestoreSelect_comboBox = new System.Windows.Forms.ComboBox();
            this.ExifRestoreSelect_label = new System.Windows.Forms.Label();
            this.WinState_label = new System.Windows.Forms.Label();
            this.EditMode_checkBox = new System.Windows.Forms.CheckBox();
            this.ApliIcon_pictureBox = new System.Windows.Forms.PictureBox();
            this.RegistEnable_checkBox = new System.Windows.Forms.CheckBox();
            this.MaxWin_radioButton = new System.Windows.Forms.RadioButton();
            this.NormalWin_radioButton = new System.Windows.Forms.RadioButton();
            this.MinWin_radioButton = new System.Windows.Forms.RadioButton();
            this.ArgumnetLast_label = new System.Windows.Forms.Label();
            this.ArgumnetFirst_label = new System.Windows.Forms.Label();
            this.ArgumnetLast_textBox = new System.Windows.Forms.TextBox();
            this.ArgumnetFirst_textBox = new System.Windows.Forms.TextBox();
            this.ApliPath_label = new System.Windows.Forms.Label();
            this.ApliName_label = new System.Windows.Forms.Label();
            this.ApliSelect_Button = new System.Windows.Forms.Button();
            this.ApliName_textBox = new System.Windows.Forms.TextBox();
            this.ApliPath_textBox = new System.Windows.Forms.TextBox();
            this.SetApli_tabControl = new System.Windows.Forms.TabControl();
            this.SelectApli_openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.OKbutton = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.tabPage_Base.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApliIcon_pictureBox)).BeginInit();
            this.SetApli_tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage_Base
            // 
            this.tabPage_Base.Controls.Add(this.ExifRestoreSelect_comboBox);
            this.tabPage_Base.Controls.Add(this.ExifRestoreSelect_label);
            this.tabPage_Base.Controls.Add(this.WinState_label);
            this.tabPage_Base.Controls.Add(this.EditMode_checkBox);
            this.tabPage_Base.Controls.Add(this.ApliIcon_pictureBox);
            this.tabPage_Base.Controls.Add(this.RegistEnable_checkBox);
            this.tabPage_Base.Controls.Add(this.MaxWin_radioButton);
            this.tabPage_Base.Controls.Add(this.NormalWin_radioButton);
            this.tabPage_Base.Controls.Add(this.MinWin_radioButton);
            this.tabPage_Base.Controls.Add(this.ArgumnetLast_label);
            this.tabPage_Base.Controls.Add(this.ArgumnetFirst_label);
            this.tabPage_Base.Controls.Add(this.ArgumnetLast_textBox);
            this.tabPage_Base.Controls.Add(this.ArgumnetFirst_textBox);
            this.tabPage_Base.Controls.Add(this.ApliPath_label);
            this.tabPage_Base.Controls.Add(this.ApliName_label);
            this.tabPage_Base.Controls.Add(this.ApliSelect_Button);
            this.tabPage_Base.Controls.Add(this.ApliName_textBox);
            this.tabPage_Base.Controls.Add(this.ApliPath_textBox);
            this.tabPage_Base.Location = new System.Drawing.Point(4, 21);
            this.tabPage_Base.Name = "tabPage_Base";
            this.tabPage_Base.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Base.Size = new System.Drawing.Size(341, 277);
            this.tabPage_Base.TabIndex = 0;
            this.tabPage_Base.Text = "このタブページをベースにタブが動的追加";
            this.tabPage_Base.UseVisualStyleBackColor = true;
            // 
            // ExifRestoreSelect_comboBox
            // 
            this.ExifRestoreSelect_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ExifRestoreSelect_comboBox.FormattingEnabled = true;
            this.ExifRestoreSelect_comboBox.Items.AddRange(new object[] {
            "復元しない",
            "すべて復元",
            "撮影データの画像サイズを調整して復元"});
            this.ExifRestoreSelect_comboBox.Location = new System.Drawing.Point(96, 225);
            this.ExifRestoreSelect_comboBox.Name = "ExifRestoreSelect_comboBox";
            this.ExifRestoreSelect_comboBox.Size = new System.Drawing.Size(233, 20);
            this.ExifRestoreSelect_comboBox.TabIndex = 18;
            // 
            // ExifRestoreSelect_label
            // 
            this.ExifRestoreSelect_label.AutoSize = true;
            this.ExifRestoreSelect_label.Location = new System.Drawing.Point(12, 206);
            this.ExifRestoreSelect_label.Name = "ExifRestoreSelect_label";
            this.ExifRestoreSelect_label.Size = new System.Drawing.Size(203, 12);
            this.ExifRestoreSelect_label.TabIndex = 16;
            this.ExifRestoreSelect_label.Text = "外部編集終了時の撮影データ(Exif)復元";
            // 
            // WinState_label
            // 
            this.WinState_label.AutoSize = true;
            this.WinState_label.Location = new System.Drawing.Point(12, 253);
            this.WinState_label.Name = "WinState_label";
            this.WinState_label.Size = new System.Drawing.Size(75, 12);
            this.WinState_label.TabIndex = 15;
            this.WinState_label.Text = "起動時の状態";
            // 
            // EditMode_checkBox
            // 
            this.EditMode_checkBox.AutoSize = true;
            this.EditMode_checkBox.Location = new System.Drawing.Point(14, 179);
            this.EditMode_checkBox.Name = "EditMode_checkBox";
            this.EditMode_checkBox.Size = new System.Drawing.Size(146, 16);
            this.EditMode_checkBox.TabIndex = 14;
            this.EditMode_checkBox.Text = "外部編集機能として使用";
            this.EditMode_checkBox.UseVisualStyleBackColor = true;
            // 
            // ApliIcon_pictureBox
            // 
            this.ApliIcon_pictureBox.Location = new System.Drawing.Point(291, 15);
            this.ApliIcon_pictureBox.Name = "ApliIcon_pictureBox";
            this.ApliIcon_pictureBox.Size = new System.Drawing.Size(38, 38);
            this.ApliIcon_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ApliIcon_pictureBox.TabIndex = 13;
            this.ApliIcon_pictureBox.TabStop = false;
            // 
            // RegistEnable_checkBox
            // 
            this.RegistEnable_checkBox.AutoSize = true;
            this.RegistEnable_checkBox.Location = new System.Drawing.Point(14, 15);
            this.RegistEnable_checkBox.Name = "RegistEnable_checkBox";
            this.RegistEnable_checkBox.Size = new System.Drawing.Size(94, 16);
            this.RegistEnable_checkBox.TabIndex = 0;
            this.RegistEnable_checkBox.Text = "登録の有効化";
            this.RegistEnable_checkBox.UseVisualStyleBackColor = true;
            this.RegistEnable_checkBox.CheckedChanged += new System.EventHandler(this.CheckedChanged_RegistEnable_checkBox);
            // 
            // MaxWin_radioButton
            // 
            this.MaxWin_radioButton.AutoSize = true;
            this.MaxWin_radioButton.Location = new System.Drawing.Point(231, 251);
            this.MaxWin_radioButton.Name = "MaxWin_radioButton";
            this.MaxWin_radioButton.Size = new System.Drawing.Size(59, 16);
            this.MaxWin_radioButton.TabIndex = 12;
            this.MaxWin_radioButton.TabStop = true;
            this.MaxWin_radioButton.Text = "最大化";
            this.MaxWin_radioButton.UseVisualStyleBackColor = true;
            // 
            // NormalWin_radioButton
            // 
            this.NormalWin_radioButton.AutoSize = true;
            this.NormalWin_radioButton.Location = new System.Drawing.Point(161, 251);
            this.NormalWin_radioButton.Name = "NormalWin_radioButton";
            this.NormalWin_radioButton.Size = new System.Drawing.Size(60, 16);
            this.NormalWin_radioButton.TabIndex = 11;
            this.NormalWin_radioButton.TabStop = true;
            this.NormalWin_radioButton.Text = "ノーマル";
            this.NormalWin_radioButton.UseVisualStyleBackColor = true;
            // 
            // MinWin_radioButton
            // 
            this.MinWin_radioButton.AutoSize = true;
            this.MinWin_radioButton.Location = new System.Drawing.Point(96, 251);
            this.MinWin_radioButton.Name = "MinWin_radioButton";
            this.MinWin_radioButton.Size = new System.Drawing.Size(59, 16);
            this.MinWin_radioButton.TabIndex = 10;
            this.MinWin_radioButton.TabStop = true;
            this.MinWin_radioButton.Text = "最小化";
            this.MinWin_radioButton.UseVisualStyleBackColor = true;
            // 
            // ArgumnetLast_label
            // 
            this.ArgumnetLast_label.AutoSize = true;
            this.ArgumnetLast_label.Location = new System.Drawing.Point(172, 130);
            this.ArgumnetLast_label.Name = "ArgumnetLast_label";
            this.ArgumnetLast_label.Size = new System.Drawing.Size(145, 12);
            this.ArgumnetLast_label.TabIndex = 8;
            this.ArgumnetLast_label.Text = "コマンドラインオプション（末尾）";
            // 
            // ArgumnetFirst_label
            // 
            this.ArgumnetFirst_label.AutoSize = true;
            this.ArgumnetFirst_label.Location = new System.Drawing.Point(12, 130);
            this.ArgumnetFirst_label.Name = "ArgumnetFirst_label";
            this.ArgumnetFirst_label.Size = new System.Drawing.Size(145, 12);
            this.ArgumnetFirst_label.TabIndex = 6;
            this.ArgumnetFirst_label.Text = "コマンドラインオプション（前方）";
            // 
            // ArgumnetLast_textBox
            // 
            this.ArgumnetLast_textBox.Location = new System.Drawing.Point(174, 145);
            this.ArgumnetLast_textBox.Name = "ArgumnetLast_textBox";
            this.ArgumnetLast_textBox.Size = new System.Drawing.Size(155, 19);
            this.ArgumnetLast_textBox.TabIndex = 9;
            // 
            // ArgumnetFirst_textBox
            // 
            this.ArgumnetFirst_textBox.Location = new System.Drawing.Point(14, 145);
            this.ArgumnetFirst_textBox.Name = "ArgumnetFirst_textBox";
            this.ArgumnetFirst_textBox.Size = new System.Drawing.Size(155, 19);
            this.ArgumnetFirst_textBox.TabIndex = 7;
            // 
            // ApliPath_label
            // 
            this.ApliPath_label.AutoSize = true;
            this.ApliPath_label.Location = new System.Drawing.Point(12, 83);
            this.ApliPath_label.Name = "ApliPath_label";
            this.ApliPath_label.Size = new System.Drawing.Size(103, 12);
            this.ApliPath_label.TabIndex = 3;
            this.ApliPath_label.Text = "アプリケーションのパス";
            // 
            // ApliName_label
            // 
            this.ApliName_label.AutoSize = true;
            this.ApliName_label.Location = new System.Drawing.Point(12, 48);
            this.ApliName_label.Name = "ApliName_label";
            this.ApliName_label.Size = new System.Drawing.Size(53, 12);
            this.ApliName_label.TabIndex = 1;
            this.ApliName_label.Text = "登録名称";
            // 
            // ApliSelect_Button
            // 
            this.ApliSelect_Button.Location = new System.Drawing.Point(264, 98);
            this.ApliSelect_Button.Name = "ApliSelect_Button";
            this.ApliSelect_Button.Size = new System.Drawing.Size(65, 21);
            this.ApliSelect_Button.TabIndex = 5;
            this.ApliSelect_Button.Text = "アプリ選択";
            this.ApliSelect_Button.UseVisualStyleBackColor = true;
            this.ApliSelect_Button.Click += new System.EventHandler(this.Click_ApliSelect_Button);
            // 
            // ApliName_textBox
            // 
            this.ApliName_textBox.Location = new System.Drawing.Point(71, 45);
            this.ApliName_textBox.Name = "ApliName_textBox";
            this.ApliName_textBox.Size = new System.Drawing.Size(137, 19);
            this.ApliName_textBox.TabIndex = 2;
            // 
            // ApliPath_textBox
            // 
            this.ApliPath_textBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ApliPath_textBox.Location = new System.Drawing.Point(14, 98);
            this.ApliPath_textBox.Name = "ApliPath_textBox";
            this.ApliPath_textBox.ReadOnly = true;
            this.ApliPath_textBox.Size = new System.Drawing.Size(244, 19);
            this.ApliPath_textBox.TabIndex = 4;
            // 
            // SetApli_tabControl
            // 
            this.SetApli_tabControl.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.SetApli_tabControl.Controls.Add(this.tabPage_Base);
            this.SetApli_tabControl.Location = new System.Drawing.Point(3, 12);
            this.SetApli_tabControl.Name = "SetApli_tabControl";
            this.SetApli_tabControl.SelectedIndex = 0;
            this.SetApli_tabControl.Size = new System.Drawing.Size(349, 302);
            this.SetApli_tabControl.TabIndex = 0;
            this.SetApli_tabControl.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.Deselecting_SetApli_tabControl);
            // 
            // SelectApli_openFileDialog
            // 
            this.SelectApli_openFileDialog.FileName = "openFileDialog1";
            // 
            // OKbutton
            // 
            this.OKbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OKbutton.Location = new System.Drawing.Point(222, 320);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(62, 25);
            this.OKbutton.TabIndex = 2;
            this.OKbutton.Text = "OK";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.Click_OKbutton);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_Button.Location = new System.Drawing.Point(290, 320);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new System.Drawing.Size(62, 25);
            this.Cancel_Button.TabIndex = 3;
            this.Cancel_Button.Text = "キャンセル";
            this.Cancel_Button.UseVisualStyleBackColor = true;
            // 
            // Form_SetAplication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 348);
            this.Controls.Add(this.Cancel_Button);
            this.Controls.Add(this.OKbutton);
            this.Controls.Add(this.SetApli_tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SetAplication";
            this.Text = "外部アプリ設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_SetAplication);
            this.Load += new System.EventHandler(this.Load_Form_SetAplication);
            this.tabPage_Base.ResumeLayout(false);
            this.tabPage_Base.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ApliIcon_pictureBox)).EndInit();
            this.SetApli_tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sized from the application's stored list when the form is constructed; Load reads every
        /// entry to build the tabs, and only an OK close that passes CheckData writes the edited
        /// values back into its entries.
        /// </summary>
        public Class_ToolStripMenuItemWithApliCont.AplicationData[] ForSetAplicationDataArray = new Class_ToolStripMenuItemWithApliCont.AplicationData[Form1.InitData.Dt.AplicationDataArray.Length];
        /// <summary>
        /// Also the marker SetApli_tabControl_DrawItem looks for in tab text, so changing it
        /// changes both the title of unregistered tabs and which tabs are drawn gray.
        /// </summary>
        private string MitourokuString = "未登録";     // タブの登録有効チェックが入っていない時、タブ名に使用する文字列（未登録）
 

        public Form_SetAplication()
        {
            // Must run first: it creates tabPage_Base and the tab control that the following lines
            // and Load rely on.
            this.InitializeComponent();

            // タブページのタイトル中央に表示する為のイベント登録
            this.SetApli_tabControl.DrawMode = TabDrawMode.OwnerDrawFixed;
            // DrawItem is raised only in an owner-draw mode, which is why DrawMode is switched on
            // the line before; without it the headers fall back to default drawing and lose the
            // gray styling.
            this.SetApli_tabControl.DrawItem += new DrawItemEventHandler(this.SetApli_tabControl_DrawItem);
        }

        /// <summary>
        /// Runs once when the dialog is first shown; it must run before any handler below, since
        /// they all work on the generated tabs and AddControlArray.
        /// </summary>
        private void Load_Form_SetAplication(object sender, EventArgs e)
        {
            // An empty array gives zero tabs; the template is still disposed, leaving an empty tab
            // control.
            tabPageNO = ForSetAplicationDataArray.Length;
            tabPageNoTextArray = new string[tabPageNO];
            TabPage[] addTabPage = new TabPage[tabPageNO];

            // Counted before any tab is added, while the template still holds its designer
            // controls.
            ControlNoOnTabPage = tabPage_Base.Controls.Count;
            AddControlArray = new Control[tabPageNO, ControlNoOnTabPage];

            for (int i = 0; i < tabPageNoTextArray.Length; i++)
            {
                // Ordinals are one-based: entry 0 gets "1. ", entry 9 gets "10. ".
                tabPageNoTextArray[i] = (i + 1).ToString() + ". ";
            }

            // The generated tabs are appended after the template, which still sits at index 0
            // until the disposal at the end of this method shifts them down to indexes 0 to
            // tabPageNO-1.
            for (int TabPageCnt = 0; TabPageCnt < addTabPage.Length; TabPageCnt++)
            {
                addTabPage[TabPageCnt] = new TabPage();
                this.SetApli_tabControl.Controls.Add(addTabPage[TabPageCnt]);
                addTabPage[TabPageCnt].Text = tabPageNoTextArray[TabPageCnt];
                // The title is the ordinal plus either the registered name or MitourokuString,
                // e.g. "2. " plus the name of entry 1 when it is registered, otherwise "2. 未登録".
                if (ForSetAplicationDataArray[TabPageCnt].RegistEanble == false)
                {
                    addTabPage[TabPageCnt].Text += this.MitourokuString;
                }
                else
                {
                    addTabPage[TabPageCnt].Text += ForSetAplicationDataArray[TabPageCnt].AplicationName;
                }

                // タブページ上のコントロール設置ループ
                for (int j = 0; j < ControlNoOnTabPage; j++)
                {
                    // Matching is by name prefix against the template control at index j; each
                    // branch creates a fresh control of the same type, copies its geometry and
                    // gives it the same Name, because the handlers later find controls only by
                    // these names.
                    if (tabPage_Base.Controls[j].Name.StartsWith("ApliPath_textBox"))
                    {
                        AddControlArray[TabPageCnt, j] = new TextBox();
                        AddControlArray[TabPageCnt, j].Name = "ApliPath_textBox";
                        AddControlArray[TabPageCnt, j].Left = ((TextBox)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((TextBox)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((TextBox)this.tabPage_Base.Controls[j]).Width;
                        // Explicit TabIndex values give each tab the keyboard order: registration
                        // box 0, name 1, path 2, select button 3, first and last arguments 4 and
                        // 5, edit mode 6, Exif combo 7, then the three window-state buttons 8 to
                        // 10.
                        AddControlArray[TabPageCnt, j].TabIndex = 2;
                        ((TextBox)AddControlArray[TabPageCnt, j]).ReadOnly = ((TextBox)this.tabPage_Base.Controls[j]).ReadOnly;
                        ((TextBox)AddControlArray[TabPageCnt, j]).BackColor = ((TextBox)this.tabPage_Base.Controls[j]).BackColor;
                        // A stored path is shown only if the file still exists; otherwise the box
                        // stays empty, and if the entry is registered, CheckData will then reject
                        // the tab for a missing path until a file is chosen again.
                        if ((ForSetAplicationDataArray[TabPageCnt].AplicationFileName != null) && (ForSetAplicationDataArray[TabPageCnt].AplicationFileName.Length > 0))
                        {
                            if (System.IO.File.Exists(ForSetAplicationDataArray[TabPageCnt].AplicationFileName))
                            {
                                ((TextBox)AddControlArray[TabPageCnt, j]).Text = ForSetAplicationDataArray[TabPageCnt].AplicationFileName;
                            }
                        }
                        // Unregistered entries keep their stored values but show them disabled;
                        // CheckedChanged_RegistEnable_checkBox re-enables them when the box is
                        // ticked.
                        if (ForSetAplicationDataArray[TabPageCnt].RegistEanble == false)
                        {
                            ((TextBox)AddControlArray[TabPageCnt, j]).Enabled = false;
                        }
                        // Each branch adds its control to the new tab in the same pass, so the
                        // tab's Controls order follows the template order.
                        addTabPage[TabPageCnt].Controls.Add(AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("ApliName_textBox"))
                    {
                        AddControlArray[TabPageCnt, j] = new TextBox();
                        AddControlArray[TabPageCnt, j].Name = "ApliName_textBox";
                        AddControlArray[TabPageCnt, j].Left = ((TextBox)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((TextBox)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((TextBox)this.tabPage_Base.Controls[j]).Width;
                        AddControlArray[TabPageCnt, j].TabIndex = 1;
                        // Null and empty names both leave the box at its default empty text.
                        if ((ForSetAplicationDataArray[TabPageCnt].AplicationName != null) && (ForSetAplicationDataArray[TabPageCnt].AplicationName.Length > 0))
                        {
                            ((TextBox)AddControlArray[TabPageCnt, j]).Text = ForSetAplicationDataArray[TabPageCnt].AplicationName;
                        }
                        if (ForSetAplicationDataArray[TabPageCnt].RegistEanble == false)
                        {
                            ((TextBox)AddControlArray[TabPageCnt, j]).Enabled = false;
                        }
                        addTabPage[TabPageCnt].Controls.Add((TextBox)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("ArgumnetFirst_textBox"))
                    {
                        AddControlArray[TabPageCnt, j] = new TextBox();
                        AddControlArray[TabPageCnt, j].Name = "ArgumnetFirst_textBox";
                        AddControlArray[TabPageCnt, j].Left = ((TextBox)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((TextBox)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((TextBox)this.tabPage_Base.Controls[j]).Width;
                        AddControlArray[TabPageCnt, j].TabIndex = 4;
                        // The argument text is copied as stored; this form does not split or quote
                        // it.
                        if ((ForSetAplicationDataArray[TabPageCnt].ArgumnetFirst != null) && (ForSetAplicationDataArray[TabPageCnt].ArgumnetFirst.Length > 0))
                        {
                            ((TextBox)AddControlArray[TabPageCnt, j]).Text = ForSetAplicationDataArray[TabPageCnt].ArgumnetFirst;
                        }
                        if (ForSetAplicationDataArray[TabPageCnt].RegistEanble == false)
                        {
                            ((TextBox)AddControlArray[TabPageCnt, j]).Enabled = false;
                        }
                        addTabPage[TabPageCnt].Controls.Add((TextBox)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("ArgumnetLast_textBox"))
                    {
                        AddControlArray[TabPageCnt, j] = new TextBox();
                        AddControlArray[TabPageCnt, j].Name = "ArgumnetLast_textBox";
                        AddControlArray[TabPageCnt, j].Left = ((TextBox)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((TextBox)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((TextBox)this.tabPage_Base.Controls[j]).Width;
                        AddControlArray[TabPageCnt, j].TabIndex = 5;
                        if ((ForSetAplicationDataArray[TabPageCnt].ArgumnetLast != null) && (ForSetAplicationDataArray[TabPageCnt].ArgumnetLast.Length > 0))
                        {
                            ((TextBox)AddControlArray[TabPageCnt, j]).Text = ForSetAplicationDataArray[TabPageCnt].ArgumnetLast;
                        }
                        if (ForSetAplicationDataArray[TabPageCnt].RegistEanble == false)
                        {
                            ((TextBox)AddControlArray[TabPageCnt, j]).Enabled = false;
                        }
                        addTabPage[TabPageCnt].Controls.Add((TextBox)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("ApliName_label"))
                    {
                        // Label clones copy width, height and text, take no TabIndex and are never
                        // disabled, so their captions stay readable whatever the registration
                        // state.
                        AddControlArray[TabPageCnt, j] = new Label();
                        AddControlArray[TabPageCnt, j].Name = "ApliName_label";
                        AddControlArray[TabPageCnt, j].Left = ((Label)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((Label)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((Label)this.tabPage_Base.Controls[j]).Width;
                        AddControlArray[TabPageCnt, j].Height = ((Label)this.tabPage_Base.Controls[j]).Height;
                        AddControlArray[TabPageCnt, j].Text = ((Label)this.tabPage_Base.Controls[j]).Text;
                        addTabPage[TabPageCnt].Controls.Add((Label)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("ApliPath_label"))
                    {
                        AddControlArray[TabPageCnt, j] = new Label();
                        AddControlArray[TabPageCnt, j].Name = "ApliPath_label";
                        AddControlArray[TabPageCnt, j].Left = ((Label)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((Label)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((Label)this.tabPage_Base.Controls[j]).Width;
                        AddControlArray[TabPageCnt, j].Height = ((Label)this.tabPage_Base.Controls[j]).Height;
                        AddControlArray[TabPageCnt, j].Text = ((Label)this.tabPage_Base.Controls[j]).Text;
                        addTabPage[TabPageCnt].Controls.Add((Label)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("ArgumnetFirst_label"))
                    {
                        AddControlArray[TabPageCnt, j] = new Label();
                        AddControlArray[TabPageCnt, j].Name = "ArgumnetFirst_label";
                        AddControlArray[TabPageCnt, j].Left = ((Label)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((Label)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((Label)this.tabPage_Base.Controls[j]).Width;
                        AddControlArray[TabPageCnt, j].Height = ((Label)this.tabPage_Base.Controls[j]).Height;
                        AddControlArray[TabPageCnt, j].Text = ((Label)this.tabPage_Base.Controls[j]).Text;
                        addTabPage[TabPageCnt].Controls.Add((Label)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("ArgumnetLast_label"))
                    {
                        AddControlArray[TabPageCnt, j] = new Label();
                        AddControlArray[TabPageCnt, j].Name = "ArgumnetLast_label";
                        AddControlArray[TabPageCnt, j].Left = ((Label)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((Label)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((Label)this.tabPage_Base.Controls[j]).Width;
                        AddControlArray[TabPageCnt, j].Height = ((Label)this.tabPage_Base.Controls[j]).Height;
                        AddControlArray[TabPageCnt, j].Text = ((Label)this.tabPage_Base.Controls[j]).Text;
                        addTabPage[TabPageCnt].Controls.Add((Label)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("ApliSelect_Button"))
                    {
                        AddControlArray[TabPageCnt, j] = new Button();
                        AddControlArray[TabPageCnt, j].Name = "ApliSelect_Button";
                        AddControlArray[TabPageCnt, j].Left = ((Button)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((Button)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((Button)this.tabPage_Base.Controls[j]).Width;
                        AddControlArray[TabPageCnt, j].Height = ((Button)this.tabPage_Base.Controls[j]).Height;
                        AddControlArray[TabPageCnt, j].Text = ((Button)this.tabPage_Base.Controls[j]).Text;
                        AddControlArray[TabPageCnt, j].TabIndex = 3;
                        // Every tab's button shares one handler, which acts on the selected tab,
                        // the only tab whose button can be clicked.
                        AddControlArray[TabPageCnt, j].Click += new EventHandler(this.Click_ApliSelect_Button);
                        addTabPage[TabPageCnt].Controls.Add((Button)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("WinState_label"))
                    {
                        AddControlArray[TabPageCnt, j] = new Label();
                        AddControlArray[TabPageCnt, j].Name = "WinState_label";
                        AddControlArray[TabPageCnt, j].Left = ((Label)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((Label)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((Label)this.tabPage_Base.Controls[j]).Width;
                        AddControlArray[TabPageCnt, j].Height = ((Label)this.tabPage_Base.Controls[j]).Height;
                        AddControlArray[TabPageCnt, j].Text = ((Label)this.tabPage_Base.Controls[j]).Text;
                        addTabPage[TabPageCnt].Controls.Add((Label)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("MinWin_radioButton"))
                    {
                        // The three window-state buttons of one tab share a tab page as container,
                        // so WinForms keeps them mutually exclusive per tab rather than across the
                        // whole form.
                        AddControlArray[TabPageCnt, j] = new RadioButton();
                        AddControlArray[TabPageCnt, j].Name = "MinWin_radioButton";
                        AddControlArray[TabPageCnt, j].Left = ((RadioButton)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((RadioButton)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Text = ((RadioButton)this.tabPage_Base.Controls[j]).Text;
                        AddControlArray[TabPageCnt, j].TabIndex = 8;
                        // Only a Minimized, Normal or Maximized style checks a button; any other
                        // style leaves all three unchecked, and
                        // ControlData2ForSetAplicationDataArray then keeps the stored style.
                        if (ForSetAplicationDataArray[TabPageCnt].StartWindowStyle == System.Diagnostics.ProcessWindowStyle.Minimized)
                        {
                            ((RadioButton)AddControlArray[TabPageCnt, j]).Checked = true;
                        }
                        if (ForSetAplicationDataArray[TabPageCnt].RegistEanble == false)
                        {
                            ((RadioButton)AddControlArray[TabPageCnt, j]).Enabled = false;
                        }
                        addTabPage[TabPageCnt].Controls.Add((RadioButton)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("NormalWin_radioButton"))
                    {
                        AddControlArray[TabPageCnt, j] = new RadioButton();
                        AddControlArray[TabPageCnt, j].Name = "NormalWin_radioButton";
                        AddControlArray[TabPageCnt, j].Left = ((RadioButton)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((RadioButton)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Text = ((RadioButton)this.tabPage_Base.Controls[j]).Text;
                        AddControlArray[TabPageCnt, j].TabIndex = 9;
                        if (ForSetAplicationDataArray[TabPageCnt].StartWindowStyle == System.Diagnostics.ProcessWindowStyle.Normal)
                        {
                            ((RadioButton)AddControlArray[TabPageCnt, j]).Checked = true;
                        }
                        if (ForSetAplicationDataArray[TabPageCnt].RegistEanble == false)
                        {
                            ((RadioButton)AddControlArray[TabPageCnt, j]).Enabled = false;
                        }
                        addTabPage[TabPageCnt].Controls.Add((RadioButton)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("MaxWin_radioButton"))
                    {
                        AddControlArray[TabPageCnt, j] = new RadioButton();
                        AddControlArray[TabPageCnt, j].Name = "MaxWin_radioButton";
                        AddControlArray[TabPageCnt, j].Left = ((RadioButton)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((RadioButton)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Text = ((RadioButton)this.tabPage_Base.Controls[j]).Text;
                        AddControlArray[TabPageCnt, j].TabIndex = 10;
                        if (ForSetAplicationDataArray[TabPageCnt].StartWindowStyle == System.Diagnostics.ProcessWindowStyle.Maximized)
                        {
                            ((RadioButton)AddControlArray[TabPageCnt, j]).Checked = true;
                        }
                        if (ForSetAplicationDataArray[TabPageCnt].RegistEanble == false)
                        {
                            ((RadioButton)AddControlArray[TabPageCnt, j]).Enabled = false;
                        }
                        addTabPage[TabPageCnt].Controls.Add((RadioButton)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("RegistEnable_checkBox"))
                    {
                        AddControlArray[TabPageCnt, j] = new CheckBox();
                        AddControlArray[TabPageCnt, j].Name = "RegistEnable_checkBox";
                        AddControlArray[TabPageCnt, j].Left = ((CheckBox)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((CheckBox)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Text = ((CheckBox)this.tabPage_Base.Controls[j]).Text;
                        AddControlArray[TabPageCnt, j].TabIndex = 0;
                        // Checked is set before the CheckedChanged handler is attached on the next
                        // line, so filling the form does not fire the handler or its warning
                        // message.
                        if (ForSetAplicationDataArray[TabPageCnt].RegistEanble)
                        {
                            ((CheckBox)AddControlArray[TabPageCnt, j]).Checked = true;
                        }
                        ((CheckBox)AddControlArray[TabPageCnt, j]).CheckedChanged += new EventHandler(this.CheckedChanged_RegistEnable_checkBox);
                        addTabPage[TabPageCnt].Controls.Add((CheckBox)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("EditMode_checkBox"))
                    {
                        AddControlArray[TabPageCnt, j] = new CheckBox();
                        AddControlArray[TabPageCnt, j].Name = "EditMode_checkBox";
                        AddControlArray[TabPageCnt, j].Width = ((CheckBox)this.tabPage_Base.Controls[j]).Width;
                        AddControlArray[TabPageCnt, j].Left = ((CheckBox)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((CheckBox)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Text = ((CheckBox)this.tabPage_Base.Controls[j]).Text;
                        AddControlArray[TabPageCnt, j].TabIndex = 6;
                        // As with the registration box, the handler is attached only after Checked
                        // has been set from the data.
                        if (ForSetAplicationDataArray[TabPageCnt].EditMode)
                        {
                            ((CheckBox)AddControlArray[TabPageCnt, j]).Checked = true;
                        }
                        if (ForSetAplicationDataArray[TabPageCnt].RegistEanble == false)
                        {
                            ((CheckBox)AddControlArray[TabPageCnt, j]).Enabled = false;
                        }
                        ((CheckBox)AddControlArray[TabPageCnt, j]).CheckedChanged += new EventHandler(this.CheckedChanged_EditMode_checkBox);
                        addTabPage[TabPageCnt].Controls.Add((CheckBox)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("ExifRestoreSelect_label"))
                    {
                        AddControlArray[TabPageCnt, j] = new Label();
                        AddControlArray[TabPageCnt, j].Name = "ExifRestoreSelect_label";
                        AddControlArray[TabPageCnt, j].Left = ((Label)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((Label)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((Label)this.tabPage_Base.Controls[j]).Width;
                        AddControlArray[TabPageCnt, j].Height = ((Label)this.tabPage_Base.Controls[j]).Height;
                        AddControlArray[TabPageCnt, j].Text = ((Label)this.tabPage_Base.Controls[j]).Text;
                        addTabPage[TabPageCnt].Controls.Add((Label)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("ExifRestoreSelect_comboBox"))
                    {
                        // The three items are copied by position from the template, so the
                        // selected index and the enum mapping below depend on the template's item
                        // order.
                        AddControlArray[TabPageCnt, j] = new ComboBox();
                        AddControlArray[TabPageCnt, j].Name = "ExifRestoreSelect_comboBox";
                        AddControlArray[TabPageCnt, j].Left = ((ComboBox)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((ComboBox)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((ComboBox)this.tabPage_Base.Controls[j]).Width;
                        AddControlArray[TabPageCnt, j].Height = ((ComboBox)this.tabPage_Base.Controls[j]).Height;
                        ((ComboBox)AddControlArray[TabPageCnt, j]).DropDownStyle = ((ComboBox)this.tabPage_Base.Controls[j]).DropDownStyle;
                        ((ComboBox)AddControlArray[TabPageCnt, j]).Items.Add(((ComboBox)this.tabPage_Base.Controls[j]).Items[0]);
                        ((ComboBox)AddControlArray[TabPageCnt, j]).Items.Add(((ComboBox)this.tabPage_Base.Controls[j]).Items[1]);
                        ((ComboBox)AddControlArray[TabPageCnt, j]).Items.Add(((ComboBox)this.tabPage_Base.Controls[j]).Items[2]);
                        // Mapping None to 0, Full to 1 and Modify to 2; any other value leaves no
                        // selection (index -1), which the save step then ignores.
                        if (ForSetAplicationDataArray[TabPageCnt].ExifRestoreMode == Class_ToolStripMenuItemWithApliCont.enumExifRestoreMode.None)
                        {
                            ((ComboBox)AddControlArray[TabPageCnt, j]).SelectedIndex = 0;
                        }
                        else if (ForSetAplicationDataArray[TabPageCnt].ExifRestoreMode == Class_ToolStripMenuItemWithApliCont.enumExifRestoreMode.Full)
                        {
                            ((ComboBox)AddControlArray[TabPageCnt, j]).SelectedIndex = 1;
                        }
                        else if (ForSetAplicationDataArray[TabPageCnt].ExifRestoreMode == Class_ToolStripMenuItemWithApliCont.enumExifRestoreMode.Modify)
                        {
                            ((ComboBox)AddControlArray[TabPageCnt, j]).SelectedIndex = 2;
                        }
                        // The combo is usable only when the entry is both registered and in edit
                        // mode, the same rule CheckedChanged_RegistEnable_checkBox applies.
                        if ((ForSetAplicationDataArray[TabPageCnt].RegistEanble == false) || (ForSetAplicationDataArray[TabPageCnt].EditMode == false))
                        {
                            ((ComboBox)AddControlArray[TabPageCnt, j]).Enabled = false;
                        }
                        // TabIndex is set after the data is loaded; order of assignment does not
                        // matter here since no handler is attached to this combo.
                        AddControlArray[TabPageCnt, j].TabIndex = 7;
                        addTabPage[TabPageCnt].Controls.Add((ComboBox)AddControlArray[TabPageCnt, j]);
                    }
                    else if (tabPage_Base.Controls[j].Name.StartsWith("ApliIcon_pictureBox"))
                    {
                        AddControlArray[TabPageCnt, j] = new PictureBox();
                        AddControlArray[TabPageCnt, j].Name = "ApliIcon_pictureBox";
                        AddControlArray[TabPageCnt, j].Left = ((PictureBox)this.tabPage_Base.Controls[j]).Left;
                        AddControlArray[TabPageCnt, j].Top = ((PictureBox)this.tabPage_Base.Controls[j]).Top;
                        AddControlArray[TabPageCnt, j].Width = ((PictureBox)this.tabPage_Base.Controls[j]).Width;
                        ((PictureBox)AddControlArray[TabPageCnt, j]).SizeMode = ((PictureBox)this.tabPage_Base.Controls[j]).SizeMode;
                        // File.Exists returns false for a null or empty path, so entries without a
                        // file get no icon; the icon is the first one taken from the executable.
                        if (System.IO.File.Exists(ForSetAplicationDataArray[TabPageCnt].AplicationFileName))
                        {
                            ((PictureBox)AddControlArray[TabPageCnt, j]).Image = (Image)Form1.WinApi.GetApliIcon(ForSetAplicationDataArray[TabPageCnt].AplicationFileName, 0).ToBitmap();
                        }
                        // Hidden rather than disabled, because a picture box has no input to
                        // disable.
                        if (ForSetAplicationDataArray[TabPageCnt].RegistEanble == false)
                        {
                            ((PictureBox)AddControlArray[TabPageCnt, j]).Visible = false;
                        }
                        addTabPage[TabPageCnt].Controls.Add((PictureBox)AddControlArray[TabPageCnt, j]);
                    }
                    else
                    {
                        // A template control with an unexpected name is only reported in the log
                        // and a message box; no clone is created for that slot.
                        Form1.LogOut.LogStringOut("Form_SetAplication", "タブページ上で追加を想定していないコントロールがある:" + tabPage_Base.Controls[j].Name);
                        MessageBox.Show("タブページ上で追加を想定していないコントロールがある:" + tabPage_Base.Controls[j].Name);
                    }
                }
            }
         
            
            // Disposing the template removes it from the tab control, so the generated tabs move
            // to indexes 0 and up, matching tabPageNoTextArray and the tab numbers CheckData
            // reports.
            tabPage_Base.Dispose();
         }

        /// <summary>
        /// Shared by the template button and every generated button; it works on SelectedTab, so it
        /// affects only the tab whose button was clicked.
        /// </summary>
        private void Click_ApliSelect_Button(object sender, EventArgs e)
        {
            // Controls.Find with true searches child controls too; [0] takes the first match, and
            // each generated tab holds exactly one control of each name.
            TextBox displayBoxPath = (TextBox)SetApli_tabControl.SelectedTab.Controls.Find("ApliPath_textBox", true)[0];
            TextBox displayBoxAplicationName = (TextBox)SetApli_tabControl.SelectedTab.Controls.Find("ApliName_textBox", true)[0];
            CheckBox checkBoxRegist = (CheckBox)SetApli_tabControl.SelectedTab.Controls.Find("RegistEnable_checkBox", true)[0];
            PictureBox displayApliIcon = (PictureBox)SetApli_tabControl.SelectedTab.Controls.Find("ApliIcon_pictureBox", true)[0];

            // With an existing path the dialog opens on that file, e.g. "C:\Tools\viewer.exe"
            // gives file name "viewer.exe" and folder "C:\Tools".
            if (displayBoxPath.Text.Length > 0)
            {
                SelectApli_openFileDialog.FileName = Path.GetFileName(displayBoxPath.Text);
                SelectApli_openFileDialog.InitialDirectory = Path.GetDirectoryName(displayBoxPath.Text);
            }
            else
            {
                SelectApli_openFileDialog.FileName = "";
                // With no path yet, the dialog starts in the Program Files folder with an empty
                // file name.
                SelectApli_openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            }
            
            // オープンファイルダイアログを使用する。
            SelectApli_openFileDialog.Filter = "実行ファイル(*.exe)|*.exe|すべてのファイル(*.*)|*.*";
            // FilterIndex is one-based, so 1 selects the executable filter first.
            SelectApli_openFileDialog.FilterIndex = 1;
            SelectApli_openFileDialog.Title = "開くファイルを選択してください";
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so browsing does not change it for the rest of the program.
            SelectApli_openFileDialog.RestoreDirectory = true;

            // ダイアログを表示する
            if (SelectApli_openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Choosing a file fills the path, derives the name from the file name without
                // extension (e.g. "viewer" from "viewer.exe") and overwrites any name typed
                // earlier.
                displayBoxPath.Text = SelectApli_openFileDialog.FileName;
                displayBoxAplicationName.Text = Path.GetFileNameWithoutExtension(SelectApli_openFileDialog.FileName);
                // Ticking the box here fires CheckedChanged_RegistEnable_checkBox when it was
                // unticked, which enables the tab's input controls and shows the icon.
                checkBoxRegist.Checked = true;
                displayApliIcon.Image = (Image)Form1.WinApi.GetApliIcon(SelectApli_openFileDialog.FileName, 0).ToBitmap();
            }
        }

        /// <summary>
        /// The OK button's DialogResult closes the dialog with OK; validation and saving happen in
        /// FormClosing_Form_SetAplication.
        /// </summary>
        private void Click_OKbutton(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies every tab's control values into the matching entry of ForSetAplicationDataArray,
        /// using AddControlArray and control names; called only from FormClosing_Form_SetAplication
        /// after CheckData has accepted the selected tab.
        /// </summary>
        private void ControlData2ForSetAplicationDataArray()
        {
            for (int i = 0; i < tabPageNO; i++)
            {
                for (int j = 0; j < ControlNoOnTabPage; j++)
                {
                    // Labels are skipped by a substring test, so this branch has to come first;
                    // the combo and other input names do not contain "label".
                    if (AddControlArray[i, j].Name.Contains("label") == true)
                    {
                        // 何も扱う要素は無し
                    }
                    else if (AddControlArray[i, j].Name.Contains("ApliSelect_Button") == true)
                    {
                        // 何も扱う要素は無し
                    }
                    else if (AddControlArray[i, j].Name.Contains("ApliIcon_pictureBox") == true)
                    {
                        // 何も扱う要素は無し
                    }
                    else if (AddControlArray[i, j].Name.StartsWith("ApliPath_textBox") == true)
                    {
                        // The path box is read-only, so this is either the stored path shown at
                        // load or a file picked through the dialog, or empty.
                        ForSetAplicationDataArray[i].AplicationFileName = ((TextBox)AddControlArray[i, j]).Text;
                    }
                    else if(AddControlArray[i, j].Name.StartsWith("ApliName_textBox") == true)
                    {
                        // Values are copied for unregistered entries too, so their name, path and
                        // arguments are kept even while disabled.
                        ForSetAplicationDataArray[i].AplicationName = ((TextBox)AddControlArray[i, j]).Text;
                    }
                    else if (AddControlArray[i, j].Name.StartsWith("ArgumnetFirst_textBox") == true)
                    {
                        ForSetAplicationDataArray[i].ArgumnetFirst = ((TextBox)AddControlArray[i, j]).Text;
                    }
                    else if (AddControlArray[i, j].Name.StartsWith("ArgumnetLast_textBox") == true)
                    {
                        ForSetAplicationDataArray[i].ArgumnetLast = ((TextBox)AddControlArray[i, j]).Text;
                    }
                    else if (AddControlArray[i, j].Name.StartsWith("MinWin_radioButton") == true)
                    {
                        // Only the checked button writes a style; if none of the three is checked,
                        // the stored StartWindowStyle stays as it was.
                        if (((RadioButton)AddControlArray[i, j]).Checked == true)
                        {
                            ForSetAplicationDataArray[i].StartWindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
                        }
                    }
                    else if (AddControlArray[i, j].Name.StartsWith("NormalWin_radioButton") == true)
                    {
                        if (((RadioButton)AddControlArray[i, j]).Checked == true)
                        {
                            ForSetAplicationDataArray[i].StartWindowStyle = System.Diagnostics.ProcessWindowStyle.Normal;
                        }
                    }
                    else if (AddControlArray[i, j].Name.StartsWith("MaxWin_radioButton") == true)
                    {
                        if (((RadioButton)AddControlArray[i, j]).Checked == true)
                        {
                            ForSetAplicationDataArray[i].StartWindowStyle = System.Diagnostics.ProcessWindowStyle.Maximized;
                        }
                    }
                    else if (AddControlArray[i, j].Name.StartsWith("RegistEnable_checkBox") == true)
                    {
                        // Both branches assign, so the stored flag always follows the checkbox.
                        if (((CheckBox)AddControlArray[i, j]).Checked == true)
                        {
                            ForSetAplicationDataArray[i].RegistEanble = true;
                        }
                        else
                        {
                            ForSetAplicationDataArray[i].RegistEanble = false;
                        }
                    }
                    else if (AddControlArray[i, j].Name.StartsWith("EditMode_checkBox") == true)
                    {
                        if (((CheckBox)AddControlArray[i, j]).Checked == true)
                        {
                            ForSetAplicationDataArray[i].EditMode = true;
                        }
                        else
                        {
                            ForSetAplicationDataArray[i].EditMode = false;
                        }
                    }
                    else if (AddControlArray[i, j].Name.StartsWith("ExifRestoreSelect_comboBox") == true)
                    {
                        // Index -1 (no selection) matches no case and leaves the stored
                        // ExifRestoreMode unchanged.
                        switch (((ComboBox)AddControlArray[i, j]).SelectedIndex)
                        {
                            case 0:
                                ForSetAplicationDataArray[i].ExifRestoreMode = Class_ToolStripMenuItemWithApliCont.enumExifRestoreMode.None;
                                break;
                            case 1:
                                ForSetAplicationDataArray[i].ExifRestoreMode = Class_ToolStripMenuItemWithApliCont.enumExifRestoreMode.Full;
                                break;
                            case 2:
                                ForSetAplicationDataArray[i].ExifRestoreMode = Class_ToolStripMenuItemWithApliCont.enumExifRestoreMode.Modify;
                                break;
                        }
                    }
                    else
                    {
                        Form1.LogOut.LogStringOut("Form_SetAplication", "タブページ上で追加を想定していないコントロールの名称がある:" + AddControlArray[i, j].Name);
                        MessageBox.Show("タブページ上で追加を想定していないコントロールの名称がある:" + AddControlArray[i, j].Name);
                    }
                }
                // Runs after all controls of tab i have been copied, so it sees the new path and
                // registration flag.
                if (ForSetAplicationDataArray[i].RegistEanble)
                {
                    if (File.Exists(ForSetAplicationDataArray[i].AplicationFileName))
                    {
                        // The working directory is the folder of the executable, e.g. "C:\Tools"
                        // for "C:\Tools\viewer.exe".
                        ForSetAplicationDataArray[i].WorkingDir = Path.GetDirectoryName(ForSetAplicationDataArray[i].AplicationFileName);
                    }
                    else
                    {
                        // A missing file is only logged and shown; the loop goes on, WorkingDir
                        // keeps its earlier value, and the form still closes.
                        Form1.LogOut.LogStringOut("Form_SetAplication", "指定された外部アプリは存在しません。:" + ForSetAplicationDataArray[i].AplicationFileName);
                        MessageBox.Show("指定された外部アプリは存在しません。:" + ForSetAplicationDataArray[i].AplicationFileName);
                    }
                }
            }
        }

        /// <summary>
        /// 編集モードが可能かのチェックイベント
        /// </summary>
        private void CheckedChanged_EditMode_checkBox(object sender, EventArgs e)
        {
            // Reads the box on the selected tab, which is the tab where the user just clicked it.
            bool editMode_checkBox_ChckState = ((CheckBox)SetApli_tabControl.SelectedTab.Controls.Find("EditMode_checkBox", true)[0]).Checked;

            // Only the Exif combo of the selected tab is touched; its enabled state simply follows
            // the edit-mode box.
            for( int j = 0 ; j < SetApli_tabControl.SelectedTab.Controls.Count ; j++ )
            {
                if( SetApli_tabControl.SelectedTab.Controls[j].Name.Contains("ExifRestoreSelect_comboBox") == true )
                {
                    if( editMode_checkBox_ChckState == true )
                    {
                        ((ComboBox)SetApli_tabControl.SelectedTab.Controls[j]).Enabled = true;
                    }
                    else
                    {
                        ((ComboBox)SetApli_tabControl.SelectedTab.Controls[j]).Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// 登録有効化のチェックイベント
        /// </summary>
        private void CheckedChanged_RegistEnable_checkBox(object sender, EventArgs e)
        {
            // Both states are read up front because the combo's rule below needs both of them.
            bool registEnable_checkBox_ChckState = ((CheckBox)SetApli_tabControl.SelectedTab.Controls.Find("RegistEnable_checkBox", true)[0]).Checked;
            bool editMode_checkBox_ChckState = ((CheckBox)SetApli_tabControl.SelectedTab.Controls.Find("EditMode_checkBox", true)[0]).Checked;

            // The warning appears only when the box is unticked; ticking it, by the user or by the
            // file dialog handler, shows no message.
            if( registEnable_checkBox_ChckState == false )
            {
                MessageBox.Show("「登録有効」のチェックを外すと、この外部アプリの登録は削除されます。", "登録が削除されます！");
            }
            // Walks the selected tab's own Controls, which hold the clones added in Load.
            for(int j = 0 ; j < SetApli_tabControl.SelectedTab.Controls.Count ; j++ )
            {
                // Substring test, checked first, so all labels keep their state.
                if( SetApli_tabControl.SelectedTab.Controls[j].Name.Contains("label") == true )
                {
                    // どの状態でもここは使えるのでラベルには何もしない
                }
                else if( SetApli_tabControl.SelectedTab.Controls[j].Name.StartsWith("RegistEnable_checkBox") == true )
                {
                    // 自分自身には何もしない。
                }
                else if( SetApli_tabControl.SelectedTab.Controls[j].Name.StartsWith( "ApliSelect_Button" ) == true )
                {
                    // どの状態でもここは使えるので、ApliSelect_Buttonはなにもしない。
                }
                else if( SetApli_tabControl.SelectedTab.Controls[j].Name.StartsWith( "EditMode_checkBox" ) == true )    // 編集モードのチェックボックス有効化切り替え
                {
                    // The edit-mode box follows the registration box, but its checked value is
                    // left as it is.
                    if (registEnable_checkBox_ChckState == true)
                    {
                        // 有効ならば、「編集モード」を使える
                        ((CheckBox)SetApli_tabControl.SelectedTab.Controls[j]).Enabled = true;
                    }
                    else
                    {
                        // 無効ならば、「編集モード」を使用不可にする
                        ((CheckBox)SetApli_tabControl.SelectedTab.Controls[j]).Enabled = false;
                    }
                }
                else if ( SetApli_tabControl.SelectedTab.Controls[j].Name.StartsWith( "ExifRestoreSelect_comboBox" ) == true ) // 編集モード時の撮影データ復元モードのプルダウン有効化切り替え
                {
                    // The combo needs both boxes ticked, matching the rule Load applied when the
                    // tab was built.
                    if (registEnable_checkBox_ChckState == true && editMode_checkBox_ChckState == true)
                    {
                        // 有効ならば、使える
                        ((ComboBox)SetApli_tabControl.SelectedTab.Controls[j]).Enabled = true;
                    }
                    else
                    {
                        // 無効ならば、撮影データ復元モードを使用不可にする
                        ((ComboBox)SetApli_tabControl.SelectedTab.Controls[j]).Enabled = false;

                    }
                }
                else if ( SetApli_tabControl.SelectedTab.Controls[j].Name.StartsWith( "ApliIcon_pictureBox" ) == true )   // 外部アプリアイコンの表示/非表示切り替え
                {
                    // The icon is shown or hidden rather than enabled, as in Load.
                    if ( registEnable_checkBox_ChckState == true )
                    {
                        // 有効ならば、アイコンを表示する
                        ((PictureBox)SetApli_tabControl.SelectedTab.Controls[j]).Visible = true;
                    }
                    else
                    {
                        // 無効ならば、アイコンを非表示にする
                        ((PictureBox)SetApli_tabControl.SelectedTab.Controls[j]).Visible = false;
                    }
                }
                else
                {
                    // ラベルでもなく自分自身でもない、ApliSelect_Button以外は、
                    if (registEnable_checkBox_ChckState == true)
                    {
                        // 有効
                        SetApli_tabControl.SelectedTab.Controls[j].Enabled = true;
                    }
                    else
                    {
                        // 無効
                        SetApli_tabControl.SelectedTab.Controls[j].Enabled = false;
                   }
                }
            }
        }


        /// <summary>
        /// Validates only the selected tab and retitles it; returns false, after logging and a
        /// message, when a registered tab lacks a name, lacks a path or points to a missing file.
        /// Only the first failing check is reported.
        /// </summary>
        private bool CheckData()
        {
            bool ret = true;

            // With no selected tab there is nothing to check, and true lets the tab change or
            // close go ahead.
            if (SetApli_tabControl.SelectedTab == null)
            {
                return ret;
            }

            bool registEnable_checkBox_ChckState = ((CheckBox)SetApli_tabControl.SelectedTab.Controls.Find("RegistEnable_checkBox", true)[0]).Checked;
            TextBox aplicationPath_textBox = (TextBox)SetApli_tabControl.SelectedTab.Controls.Find("ApliPath_textBox", true)[0];
            TextBox aplicationName_textBox = (TextBox)SetApli_tabControl.SelectedTab.Controls.Find("ApliName_textBox", true)[0];
            // Unregistered tabs are never rejected, whatever their fields contain.
            if (registEnable_checkBox_ChckState)
            {
                // 名前のチェック
                if (aplicationName_textBox.Text.Length < 1)
                {
                    ret = false;
                    // The tab number shown is one-based, e.g. SelectedIndex 2 is reported as 3.
                    Form1.LogOut.LogStringOut("Form_SetAplication", "外部アプリの名称が未入力です。タブ番号：" + (SetApli_tabControl.SelectedIndex+1).ToString());
                    MessageBox.Show("外部アプリの名称が未入力です。タブ番号：" + (SetApli_tabControl.SelectedIndex+1).ToString());
                }
                else if (aplicationPath_textBox.Text.Length < 1)   // パスのチェック
                {
                    // The path is checked only when a name exists, so a tab missing both reports
                    // the missing name first.
                    ret = false;
                    Form1.LogOut.LogStringOut("Form_SetAplication", "外部アプリパスが未入力です。:" + aplicationName_textBox.Text);
                    MessageBox.Show("外部アプリパスが未入力です。:" + aplicationName_textBox.Text);
                }
                else
                {
                    if (File.Exists(aplicationPath_textBox.Text) == false)
                    {
                        // The file is checked only when both name and path are filled in.
                        ret = false;
                        Form1.LogOut.LogStringOut("Form_SetAplication", aplicationName_textBox.Text + " での指定された外部アプリは存在しません。:" + aplicationPath_textBox.Text);
                        MessageBox.Show(aplicationName_textBox.Text + " での指定された外部アプリは存在しません。:" + aplicationPath_textBox.Text);
                    }
                }

                // ret = trueなので、現在のページの名前を本当の名前を表示する。
                if (ret == true)
                {
                    // After validation the title follows the current name, e.g. SelectedIndex 2
                    // with name "viewer" gives "3. viewer"; the header repaint picks it up through
                    // DrawItem.
                    SetApli_tabControl.SelectedTab.Text = tabPageNoTextArray[SetApli_tabControl.SelectedIndex] + aplicationName_textBox.Text;
                }
            }
            else
            {
                // 登録が無効なら常に表示(登録なし)状態にする。
                SetApli_tabControl.SelectedTab.Text = tabPageNoTextArray[SetApli_tabControl.SelectedIndex] + this.MitourokuString;
            }
            // The tab title is left unchanged when validation fails.
            return ret;
 
        }

        /// <summary>
        /// Only an OK close is checked and saved; any other result closes without touching
        /// ForSetAplicationDataArray.
        /// </summary>
        private void FormClosing_Form_SetAplication(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (CheckData() == false)
                {
                    // Cancelling keeps the dialog open on the invalid tab so the user can correct
                    // it.
                    e.Cancel = true;
                }
                else
                {
                    // Saving runs only after the selected tab has passed CheckData.
                    ControlData2ForSetAplicationDataArray();
                }
            }
        }

        /// <summary>
        /// Raised before the selected tab changes; cancelling keeps the user on a tab that fails
        /// CheckData, so each tab is validated as the user leaves it.
        /// </summary>
        private void Deselecting_SetApli_tabControl(object sender, TabControlCancelEventArgs e)
        {
            if (CheckData() == false)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Draws each tab header itself since DrawMode is owner-draw; the header text is the tab's
        /// Text set by Load and CheckData.
        /// </summary>
        private void SetApli_tabControl_DrawItem(object sender, DrawItemEventArgs e)
        {
            TabControl tabControl = (TabControl)sender;

            // 描画するタブ
            TabPage tabPage = tabControl.TabPages[e.Index];
            string name = tabPage.Text;

            // 未登録ならグレーの斜体で描画
            Brush foreColor;
            Font font;
            // The test is a substring match on the title, so any tab whose text contains
            // MitourokuString is drawn gray, including a registered name that contains it.
            if (name.Contains(MitourokuString))
            {
                foreColor = Brushes.Gray;
                // A new italic font is derived from the header font keeping its other style flags;
                // registered tabs use the supplied font unchanged.
                font = new Font(e.Font, e.Font.Style | FontStyle.Italic);
            }
            else
            {
                foreColor = Brushes.Black;
                font = e.Font;
            }

            // タブ名の描画位置を中心に指定
            StringFormat sf = new StringFormat();
            // Centering on both axes within e.Bounds puts the title in the middle of the header
            // rectangle.
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // 描画
            e.Graphics.DrawString(name, font, foreColor, e.Bounds, sf);
        }



    }
}
