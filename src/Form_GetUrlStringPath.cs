/*
 * Dialog for entering a web address: Load fills the combo box with the http and https prefixes
 * plus the caller's history, which must be set before the form is shown. Closing with OK checks
 * the text and stores it in GetPath, and a bad address cancels the close.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RensaVio
{
    // => この Form_GetStringPath に、本体のアプリの　URL Path。
    public partial class Form_GetUrlStringPath : Form
    {
        private string httpStr = "http://";
        private string httpsStr = "https://";
        
        public List<string> GetStringPath_History;
        public string GetPath;

        public Form_GetUrlStringPath()
        {
            InitializeComponent();
        }

        // =============================================================================
        // => Form が　起動したぜ。
        //
        private void Load_Form_GetStringPath(object sender, EventArgs e)
        {
            // => 初期値。
            GetStingPath_comboBox.Text = this.httpStr;
            GetStingPath_comboBox.Items.Add(this.httpStr);
            GetStingPath_comboBox.Items.Add(this.httpsStr);

            foreach(string str in GetStringPath_History) {
                GetStingPath_comboBox.Items.Add(str);
            }
        }

        // => 終了メッセージが出た。
        //
        private void FormClosing_Form_GetStringPath(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is checked; Cancel closes without touching GetPath.
            if(this.DialogResult == DialogResult.OK) {
                this.GetPath = GetStingPath_comboBox.Text;

                if(System.Text.RegularExpressions.Regex.IsMatch(this.GetPath, "^" + this.httpStr + "[^/]")  ||
                   System.Text.RegularExpressions.Regex.IsMatch(this.GetPath, "^" + this.httpsStr + "[^/]") )
                {
                    // => 「http://」または、「https://」で始まり、その後に文字が続いている。
                } else {
                    // => 「http://」でないので、おかしい・・・
                    MessageBox.Show("Url の指定が正しくありません。",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Cancelling keeps the dialog open so the user can correct the entry; GetPath
                    // still holds the rejected text.
                    e.Cancel = true;
                }
            }
        }
        
        // => サンプルURL設定ボタンを押された。
        //
        private void Click_SetSampleUrl_button(object sender, EventArgs e)
        {
            // => Urlのサンプル文字列を設定する。
            GetStingPath_comboBox.Text = Form1.InitData.Dt.Sample_InetHp_Url;
        }
    }
}
