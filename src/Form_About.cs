using System;
using System.Windows.Forms;

namespace RensaVio
{
    ///<summary>バージョン情報ダイアログ</summary>
    public partial class Form_About : Form
    {
        /// <summary>
        /// Only read for its Dt member, which supplies the name, version and support page URL; the
        /// constructor assumes both inInitData and Dt are not null.
        /// </summary>
        private Class_SetInitData InitData;
        
        #region イベント処理

        ///<summary>デフォルトコンストラクタ</summary>
        public Form_About(Class_SetInitData inInitData)
        {
            InitializeComponent();
            
			InitData = inInitData;
            //フォーム名称表示
            SoftName_label.Text = InitData.Dt.Name + " " + "Version" + " " + inInitData.Dt.Version;
        }

        ///<summary>「OK」ボタンイベント</summary>
        private void Click_OK_button_Form_About(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Support_linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Support_linkLabel.LinkVisited = true;
            // ShellOpen opens the URL with the shell's default handler (xdg-open under Mono), so this
            // needs a default browser registered for the scheme.
            Class_EtcLib.ShellOpen(InitData.Dt.SupportUrl);
        }

        private void FormClosed_Form_About(object sender, FormClosedEventArgs e)
        {
            // Disposes as soon as the form closes, so this instance cannot be shown again and the
            // caller must construct a new one each time.
            this.Dispose();
        }

        #endregion

    }

}
