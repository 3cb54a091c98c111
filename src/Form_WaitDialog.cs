/*
 * Shows a borderless, top-most wait window outside the taskbar, filled by a picture box that
 * displays wait.gif from the "init" folder under Form1.CheckOs.InitSaveDir. Because StartPosition
 * is Manual, the caller must set Location before showing the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RensaVio
{
    /// <summary>
    /// 変換中に表示する待機画面
    /// </summary>
    public class Form_WaitDialog : Form
    {
        /// <summary>
        /// 待機画像
        /// </summary>
        private PictureBox pictureBox_WaitDialog;

        /// <summary>
        /// 使用中のリソースを解放
        /// </summary>
        /// <param name="disposing">C#管理下のオブジェクト解放する場合true</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and this branch is
            // skipped.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always called, so the base form still releases its window handle and child controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox_WaitDialog = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WaitDialog)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_WaitDialog
            // 
            this.pictureBox_WaitDialog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_WaitDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_WaitDialog.InitialImage = null;
            this.pictureBox_WaitDialog.Location = new System.Drawing.Point(0, 0);
            this.pictureBox_WaitDialog.Name = "pictureBox_WaitDialog";
            this.pictureBox_WaitDialog.Size = new System.Drawing.Size(169, 50);
            this.pictureBox_WaitDialog.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_WaitDialog.TabIndex = 0;
            this.pictureBox_WaitDialog.TabStop = false;
            this.pictureBox_WaitDialog.WaitOnLoad = true;
            // 
            // Form_WaitDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(169, 50);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox_WaitDialog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_WaitDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Waiting";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_WaitDialog)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public Form_WaitDialog()
        {
            // 初期化
            InitializeComponent();

            // 待機画像ファイルのロード
            pictureBox_WaitDialog.Image = Image.FromFile(System.IO.Path.Combine(Form1.CheckOs.InitSaveDir, "init", "wait.gif"));

            // Runs only if Image.FromFile succeeded, because a missing or unreadable file throws
            // and aborts the constructor first.
            Form1.LogOut.LogStringOut("Form_WaitDialog", "abc");
        }
    }
}
