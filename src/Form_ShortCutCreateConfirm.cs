/*
 * Asks the user what to do when a shortcut with the same link target already exists in a folder.
 * The dialog shows the existing file name and link path. It records the choice (create, skip or
 * cancel), plus whether to reuse that choice next time, in ScCreateConfirmResult, which the caller
 * reads after the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace RensaVio
{
    public class Form_ShortCutCreateConfirm : System.Windows.Forms.Form
    {
        string ExistShortCutName;
        string ExistLinkPath;

        public Form_ShortCutCreateConfirm.ShortCutCreateConfirmResult ScCreateConfirmResult;

        public Form_ShortCutCreateConfirm(string inExistShortCutName, string inExistLinkPath)
        {
            InitializeComponent();

            ExistShortCutName = inExistShortCutName;
            ExistLinkPath = inExistLinkPath;

            // CancelFlag starts true, so closing with the title-bar button, where no button
            // handler runs, counts as cancel.
            ScCreateConfirmResult = new Form_ShortCutCreateConfirm.ShortCutCreateConfirmResult(true);
        }

        private void Load_Form_ShortCutCreateConfirm(object sender, EventArgs e)
        {
            CurrnetDetail_textBox.Text = "既存のショートカットファイル ： " + 
                                         System.IO.Path.GetFileName(ExistShortCutName) + 
                                         "\r\n\r\nリンク先パス : " + ExistLinkPath;
        }

        private void Click_Yes_button(object sender, EventArgs e)
        {
            ScCreateConfirmResult.CreateFlag = true;
            ScCreateConfirmResult.CancelFlag = false;
            Close();
        }

        private void Click_Skip_button(object sender, EventArgs e)
        {
            ScCreateConfirmResult.CreateFlag = false;
            ScCreateConfirmResult.CancelFlag = false;
            Close();
        }

        private void Click_Cancel_button(object sender, EventArgs e)
        {
            // CreateFlag keeps its value, which is false unless another handler changed it.
            ScCreateConfirmResult.CancelFlag = true;
            Close();
        }

        private void FormClosing_Form_ShortCutCreateConfirm(object sender, FormClosingEventArgs e)
        {
            // FormClosing runs on every close path, so the checkbox state is stored whichever way
            // the dialog ends.
            ScCreateConfirmResult.SameNextFlag = SameNext_checkBox.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label Msg_label;
        private System.Windows.Forms.Label New_label;
        private System.Windows.Forms.Button Cancel_button;
        private System.Windows.Forms.Button Skip_button;
        private System.Windows.Forms.Button Yes_button;
        private System.Windows.Forms.CheckBox SameNext_checkBox;
        private System.Windows.Forms.TextBox CurrnetDetail_textBox;
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent() 
        {
            this.Msg_label = new System.Windows.Forms.Label();
            this.New_label = new System.Windows.Forms.Label();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.Skip_button = new System.Windows.Forms.Button();
            this.Yes_button = new System.Windows.Forms.Button();
            this.SameNext_checkBox = new System.Windows.Forms.CheckBox();
            this.CurrnetDetail_textBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Msg_label
            // 
            this.Msg_label.Location = new System.Drawing.Point(16, 9);
            this.Msg_label.Name = "Msg_label";
            this.Msg_label.Size = new System.Drawing.Size(408, 18);
            this.Msg_label.TabIndex = 0;
            this.Msg_label.Text = "このフォルダには、同じリンク先のショートカットファイルが既に存在します。";
            // 
            // New_label
            // 
            this.New_label.Location = new System.Drawing.Point(27, 107);
            this.New_label.Name = "New_label";
            this.New_label.Size = new System.Drawing.Size(403, 18);
            this.New_label.TabIndex = 3;
            this.New_label.Text = "新しいショートカットファイルを作成しますか？";
            this.New_label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Cancel_button
            // 
            this.Cancel_button.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_button.Location = new System.Drawing.Point(316, 132);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(93, 23);
            this.Cancel_button.TabIndex = 6;
            this.Cancel_button.Text = "キャンセル";
            this.Cancel_button.Click += new System.EventHandler(this.Click_Cancel_button);
            // 
            // Skip_button
            // 
            this.Skip_button.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.Skip_button.DialogResult = System.Windows.Forms.DialogResult.No;
            this.Skip_button.Location = new System.Drawing.Point(174, 132);
            this.Skip_button.Name = "Skip_button";
            this.Skip_button.Size = new System.Drawing.Size(93, 23);
            this.Skip_button.TabIndex = 5;
            this.Skip_button.Text = "スキップ(&S)";
            this.Skip_button.Click += new System.EventHandler(this.Click_Skip_button);
            // 
            // Yes_button
            // 
            this.Yes_button.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.Yes_button.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.Yes_button.Location = new System.Drawing.Point(75, 132);
            this.Yes_button.Name = "Yes_button";
            this.Yes_button.Size = new System.Drawing.Size(93, 23);
            this.Yes_button.TabIndex = 4;
            this.Yes_button.Text = "はい(&Y)";
            this.Yes_button.Click += new System.EventHandler(this.Click_Yes_button);
            // 
            // SameNext_checkBox
            // 
            this.SameNext_checkBox.AutoSize = true;
            this.SameNext_checkBox.Location = new System.Drawing.Point(75, 164);
            this.SameNext_checkBox.Name = "SameNext_checkBox";
            this.SameNext_checkBox.Size = new System.Drawing.Size(157, 16);
            this.SameNext_checkBox.TabIndex = 7;
            this.SameNext_checkBox.Text = "この後も同じ処理を適用(&D)";
            this.SameNext_checkBox.UseVisualStyleBackColor = true;
            // 
            // CurrnetDetail_textBox
            // 
            this.CurrnetDetail_textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.CurrnetDetail_textBox.Location = new System.Drawing.Point(27, 33);
            this.CurrnetDetail_textBox.Multiline = true;
            this.CurrnetDetail_textBox.Name = "CurrnetDetail_textBox";
            this.CurrnetDetail_textBox.ReadOnly = true;
            this.CurrnetDetail_textBox.Size = new System.Drawing.Size(403, 71);
            this.CurrnetDetail_textBox.TabIndex = 8;
            this.CurrnetDetail_textBox.Text = "ファイル名とリンク先";
            // 
            // Form_ShortCutCreateConfirm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.CancelButton = this.Cancel_button;
            this.ClientSize = new System.Drawing.Size(440, 189);
            this.Controls.Add(this.CurrnetDetail_textBox);
            this.Controls.Add(this.SameNext_checkBox);
            this.Controls.Add(this.Yes_button);
            this.Controls.Add(this.Skip_button);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.New_label);
            this.Controls.Add(this.Msg_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ShortCutCreateConfirm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ショートカット作成の確認";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_ShortCutCreateConfirm);
            this.Load += new System.EventHandler(this.Load_Form_ShortCutCreateConfirm);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// This is a value type held in a public field. The handlers change its members in place,
        /// and a caller that copies it out gets a snapshot.
        /// </summary>
        public struct ShortCutCreateConfirmResult
        {
            public bool CancelFlag;
            public bool SameNextFlag;
            public bool CreateFlag;

            public ShortCutCreateConfirmResult(bool inCancelFlag)
            {
                CancelFlag = inCancelFlag;
                SameNextFlag = false;
                CreateFlag = false;
            }
        }
    }
}
