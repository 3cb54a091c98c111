/*
 * Shows a borderless, centred, white splash window with no taskbar entry; the constructor fills
 * the top label from the static name and version values in Class_InitData, and the lower label
 * keeps a fixed starting message.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RensaVio
{
    ///<summary>起動中に表示するスプラッシュ画面（Form1 より先に別スレッドで作られるので、静的な値だけを使う）</summary>
    public class Form_SplashScreen : Form
    {
        private Label SoftName_label;
        private Label Starting_label;

        ///<summary>デフォルトコンストラクタ</summary>
        public Form_SplashScreen()
        {
            InitializeComponent();

            //ソフト名称とバージョン表示
            SoftName_label.Text = Class_InitData.realName + " " + "Version" + " " + Class_InitData.nowVersion;
        }

        #region Windows フォーム デザイナで生成されたコード
        private void InitializeComponent()
        {
            this.SoftName_label = new System.Windows.Forms.Label();
            this.Starting_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // SoftName_label
            // 
            this.SoftName_label.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold);
            this.SoftName_label.Location = new System.Drawing.Point(12, 24);
            this.SoftName_label.Name = "SoftName_label";
            this.SoftName_label.Size = new System.Drawing.Size(296, 28);
            this.SoftName_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Starting_label
            // 
            this.Starting_label.Location = new System.Drawing.Point(12, 64);
            this.Starting_label.Name = "Starting_label";
            this.Starting_label.Size = new System.Drawing.Size(296, 20);
            this.Starting_label.Text = "起動しています...";
            this.Starting_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form_SplashScreen
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 110);
            this.Controls.Add(this.SoftName_label);
            this.Controls.Add(this.Starting_label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_SplashScreen";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_SplashScreen";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
