/*
 * Dialog that edits one Form_Search.SearchString, which is a search text plus a match type. The
 * caller fills SettedSearchString, and may clear radioButton_UnKnownVisible or call
 * ChangeTitleString, before showing the form. Load copies the value into the text box and radio
 * buttons. When the dialog closes with OK, FormClosing checks the input, writes the chosen type
 * and text back into SettedSearchString, and sets AddSearchStringSetted.
 */
using System;
using System.Windows.Forms;

namespace RensaVio
{
	public class Form_GetSearchString : System.Windows.Forms.Form
	{
        /// <summary>
        /// The caller sets this before the form loads and reads it back after the form closes.
        /// </summary>
        public Form_Search.SearchString SettedSearchString;

        /// <summary>
        /// Set to true only by the OK branch of FormClosing; it stays false after a Cancel close.
        /// </summary>
        public bool AddSearchStringSetted;
        /// <summary>
        /// When false, Load hides the "no string" option and FormClosing rejects an OK close with
        /// it selected. Set it before the form loads, because only Load reads it for the hiding.
        /// </summary>
        public bool radioButton_UnKnownVisible = true;

        public Form_GetSearchString()
		{
			
			InitializeComponent();
			
            AddSearchStringSetted = false;
		}

        private void Load_Form_GetString(object sender, EventArgs e)
        {
            if (!radioButton_UnKnownVisible)
            {
                radioButton_UnKnown.Visible = false;
            }

            SetString_textBox.Text = SettedSearchString.StringData;
            // Any StrigType not listed here, including UnKnown, selects the UnKnown button. Its
            // CheckedChanged handler then disables the text box.
            switch (SettedSearchString.StrigType)
            {
                case Form_Search.enum_StrigType.BeginFrom:
                    radioButton_BeginFrom.Checked = true;
                    break;
                case Form_Search.enum_StrigType.EndBy:
                    radioButton_EndBy.Checked = true;
                    break;
                case Form_Search.enum_StrigType.Contain:
                    radioButton_Contain.Checked = true;
                    break;
                case Form_Search.enum_StrigType.NotContain:
                    radioButton_NotContain.Checked = true;
                    break;
                case Form_Search.enum_StrigType.ContainEach:
                    radioButton_ContainEach.Checked = true;
                    break;
                case Form_Search.enum_StrigType.NotContainEach:
                    radioButton_NotContainEach.Checked = true;
                    break;
                case Form_Search.enum_StrigType.RegularEx:
                    radioButton_RegularEx.Checked = true;
                    break;
                default:
                    radioButton_UnKnown.Checked = true;
                    break;
            }
        }
        ///<summary>
        ///検索文字列を登録するときの、入力チェック
        ///</summary>
        private void FormClosing_Form_GetString(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is checked and written back. The Cancel button's DialogResult is
            // Cancel, so closing with it leaves SettedSearchString as the caller set it.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // Empty text is allowed only with UnKnown selected, because that option means "no
                // string" and its text box is disabled.
                if(this.radioButton_UnKnown.Checked == false){
                    if (!(this.SetString_textBox.Text.Length > 0))//未入力なら、反応しない
                    {
                        MessageBox.Show(this.GetString_label.Text + "が設定されていません。",
                            this.Text, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation);
                        e.Cancel = true;
                    }
                }
                // The UnKnown button can still be checked while hidden, when Load received a type
                // outside the known cases. This check catches that case.
                if ((this.radioButton_UnKnownVisible == false)
                    && (this.radioButton_UnKnown.Checked ==true)){
                    MessageBox.Show("無効なデータが設定されています。",
                        this.Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                }

                // The buttons share one container, so at most one is checked. If none is checked,
                // StrigType keeps the value it had on entry.
                if(radioButton_BeginFrom.Checked){
                    SettedSearchString.StrigType = Form_Search.enum_StrigType.BeginFrom;
                }else if (radioButton_EndBy.Checked){
                    SettedSearchString.StrigType = Form_Search.enum_StrigType.EndBy;
                }else if (radioButton_Contain.Checked){
                    SettedSearchString.StrigType = Form_Search.enum_StrigType.Contain;
                }else if (radioButton_NotContain.Checked){
                    SettedSearchString.StrigType = Form_Search.enum_StrigType.NotContain;
                }else if (radioButton_ContainEach.Checked){
                    SettedSearchString.StrigType = Form_Search.enum_StrigType.ContainEach;
                }else if (radioButton_NotContainEach.Checked){
                    SettedSearchString.StrigType = Form_Search.enum_StrigType.NotContainEach;
                }else if (radioButton_RegularEx.Checked){
                    SettedSearchString.StrigType = Form_Search.enum_StrigType.RegularEx;
                }else if (radioButton_UnKnown.Checked){
                    SettedSearchString.StrigType = Form_Search.enum_StrigType.UnKnown;
                }
                SettedSearchString.StringData = SetString_textBox.Text;

                if(SettedSearchString.StrigType == Form_Search.enum_StrigType.ContainEach||
                   SettedSearchString.StrigType == Form_Search.enum_StrigType.NotContainEach)
                { 

                  SettedSearchString.StringData =
                      SettedSearchString.StringData.Replace("　", " ");
                }

                this.AddSearchStringSetted = true;
            }
        }

        /// <summary>
        /// The label text is also used in the "not set" warning shown by FormClosing.
        /// </summary>
        public void ChangeTitleString(string inFormTitle, string inGetStringLabel)
        {
            this.Text = inFormTitle;
            GetString_label.Text = inGetStringLabel;
        }

        /// <summary>
        /// This handler is tied only to the UnKnown button. It disables the text box while that
        /// button is checked and enables it again once another option takes the check.
        /// </summary>
        private void CheckedChanged_radioButton_UnKnown(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
            {
                SetString_textBox.Enabled = false;
            }
            else
            {
                SetString_textBox.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
		{
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}			
			base.Dispose( disposing );
		}
		
		private System.Windows.Forms.Button SearchStrig_Cancel_button;
		private System.Windows.Forms.Button SearchString_OkButton;
		
		private System.Windows.Forms.TextBox SetString_textBox;
		
		private System.Windows.Forms.RadioButton radioButton_BeginFrom;
		private System.Windows.Forms.RadioButton radioButton_EndBy;
		private System.Windows.Forms.RadioButton radioButton_Contain;
		private System.Windows.Forms.RadioButton radioButton_NotContain;
		private System.Windows.Forms.RadioButton radioButton_RegularEx;
		private System.Windows.Forms.RadioButton radioButton_UnKnown;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label GetString_label;

        private System.Windows.Forms.RadioButton radioButton_NotContainEach;
        private System.Windows.Forms.RadioButton radioButton_ContainEach;
        //============================================================
		private void InitializeComponent() 
		{
			this.SearchStrig_Cancel_button = new System.Windows.Forms.Button();
			this.SearchString_OkButton = new System.Windows.Forms.Button();
			this.SetString_textBox = new System.Windows.Forms.TextBox();
			this.radioButton_BeginFrom = new System.Windows.Forms.RadioButton();
			this.radioButton_EndBy = new System.Windows.Forms.RadioButton();
			this.radioButton_Contain = new System.Windows.Forms.RadioButton();
			this.radioButton_NotContain = new System.Windows.Forms.RadioButton();
			this.radioButton_RegularEx = new System.Windows.Forms.RadioButton();
			this.radioButton_UnKnown = new System.Windows.Forms.RadioButton();
			this.GetString_label = new System.Windows.Forms.Label();
            this.radioButton_NotContainEach = new System.Windows.Forms.RadioButton();
            this.radioButton_ContainEach = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
			// 
			// SearchStrig_Cancel_button
			// 
			this.SearchStrig_Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.SearchStrig_Cancel_button.Location = new System.Drawing.Point(246, 265);
			this.SearchStrig_Cancel_button.Name = "SearchStrig_Cancel_button";
			this.SearchStrig_Cancel_button.Size = new System.Drawing.Size(69, 24);
			this.SearchStrig_Cancel_button.TabIndex = 11;
			this.SearchStrig_Cancel_button.Text = "キャンセル";
			this.SearchStrig_Cancel_button.UseVisualStyleBackColor = true;
			// 
			// SearchString_OkButton
			// 
			this.SearchString_OkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.SearchString_OkButton.BackColor = System.Drawing.SystemColors.Control;
			this.SearchString_OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.SearchString_OkButton.Location = new System.Drawing.Point(159, 265);
			this.SearchString_OkButton.Name = "SearchString_OkButton";
			this.SearchString_OkButton.Size = new System.Drawing.Size(69, 24);
			this.SearchString_OkButton.TabIndex = 10;
			this.SearchString_OkButton.Text = "OK";
			this.SearchString_OkButton.UseVisualStyleBackColor = false;
			// 
			// SetString_textBox
			// 
			this.SetString_textBox.Location = new System.Drawing.Point(28, 37);
			this.SetString_textBox.Name = "SetString_textBox";
			this.SetString_textBox.Size = new System.Drawing.Size(287, 19);
			this.SetString_textBox.TabIndex = 1;
			// 
			// radioButton_BeginFrom
			// 
			this.radioButton_BeginFrom.AutoSize = true;
			this.radioButton_BeginFrom.Location = new System.Drawing.Point(28, 80);
			this.radioButton_BeginFrom.Name = "radioButton_BeginFrom";
			this.radioButton_BeginFrom.Size = new System.Drawing.Size(117, 16);
			this.radioButton_BeginFrom.TabIndex = 2;
			this.radioButton_BeginFrom.TabStop = true;
			this.radioButton_BeginFrom.Text = "この文字列で始まる";
			this.radioButton_BeginFrom.UseVisualStyleBackColor = true;
			// 
			// radioButton_EndBy
			// 
			this.radioButton_EndBy.AutoSize = true;
			this.radioButton_EndBy.Location = new System.Drawing.Point(28, 105);
			this.radioButton_EndBy.Name = "radioButton_EndBy";
			this.radioButton_EndBy.Size = new System.Drawing.Size(118, 16);
			this.radioButton_EndBy.TabIndex = 3;
			this.radioButton_EndBy.TabStop = true;
			this.radioButton_EndBy.Text = "この文字列で終わる";
			this.radioButton_EndBy.UseVisualStyleBackColor = true;
			// 
			// radioButton_Contain
			// 
			this.radioButton_Contain.AutoSize = true;
			this.radioButton_Contain.Location = new System.Drawing.Point(27, 130);
			this.radioButton_Contain.Name = "radioButton_Contain";
			this.radioButton_Contain.Size = new System.Drawing.Size(108, 16);
			this.radioButton_Contain.TabIndex = 4;
			this.radioButton_Contain.TabStop = true;
			this.radioButton_Contain.Text = "この文字列を含む";
			this.radioButton_Contain.UseVisualStyleBackColor = true;
			// 
			// radioButton_NotContain
			// 
			this.radioButton_NotContain.AutoSize = true;
			this.radioButton_NotContain.Location = new System.Drawing.Point(27, 155);
			this.radioButton_NotContain.Name = "radioButton_NotContain";
			this.radioButton_NotContain.Size = new System.Drawing.Size(127, 16);
			this.radioButton_NotContain.TabIndex = 5;
			this.radioButton_NotContain.TabStop = true;
			this.radioButton_NotContain.Text = "この文字列を含まない";
			this.radioButton_NotContain.UseVisualStyleBackColor = true;
			// 
			// radioButton_RegularEx
			// 
			this.radioButton_RegularEx.AutoSize = true;
			this.radioButton_RegularEx.Location = new System.Drawing.Point(27, 230);
			this.radioButton_RegularEx.Name = "radioButton_RegularEx";
			this.radioButton_RegularEx.Size = new System.Drawing.Size(71, 16);
			this.radioButton_RegularEx.TabIndex = 8;
			this.radioButton_RegularEx.TabStop = true;
			this.radioButton_RegularEx.Text = "正規表現";
			this.radioButton_RegularEx.UseVisualStyleBackColor = true;
			// 
			// radioButton_UnKnown
			// 
			this.radioButton_UnKnown.AutoSize = true;
			this.radioButton_UnKnown.Location = new System.Drawing.Point(27, 255);
			this.radioButton_UnKnown.Name = "radioButton_UnKnown";
			this.radioButton_UnKnown.Size = new System.Drawing.Size(78, 16);
			this.radioButton_UnKnown.TabIndex = 9;
			this.radioButton_UnKnown.TabStop = true;
			this.radioButton_UnKnown.Text = "文字列なし";
			this.radioButton_UnKnown.UseVisualStyleBackColor = true;
			this.radioButton_UnKnown.CheckedChanged += new System.EventHandler(this.CheckedChanged_radioButton_UnKnown);
			// 
			// GetString_label
			// 
			this.GetString_label.AutoSize = true;
			this.GetString_label.Location = new System.Drawing.Point(25, 13);
			this.GetString_label.Name = "GetString_label";
			this.GetString_label.Size = new System.Drawing.Size(63, 12);
			this.GetString_label.TabIndex = 0;
			this.GetString_label.Text = "探す文字列";
			// 
			// radioButton_NotContainEach
			// 
			this.radioButton_NotContainEach.AutoSize = true;
			this.radioButton_NotContainEach.Location = new System.Drawing.Point(27, 205);
			this.radioButton_NotContainEach.Name = "radioButton_NotContainEach";
			this.radioButton_NotContainEach.Size = new System.Drawing.Size(250, 16);
			this.radioButton_NotContainEach.TabIndex = 7;
			this.radioButton_NotContainEach.TabStop = true;
			this.radioButton_NotContainEach.Text = "この文字列のいずれも含まない（スペース区切り）";
			this.radioButton_NotContainEach.UseVisualStyleBackColor = true;
			// 
			// radioButton_ContainEach
			// 
			this.radioButton_ContainEach.AutoSize = true;
			this.radioButton_ContainEach.Location = new System.Drawing.Point(27, 180);
			this.radioButton_ContainEach.Name = "radioButton_ContainEach";
			this.radioButton_ContainEach.Size = new System.Drawing.Size(231, 16);
			this.radioButton_ContainEach.TabIndex = 6;
			this.radioButton_ContainEach.TabStop = true;
			this.radioButton_ContainEach.Text = "この文字列のいずれも含む（スペース区切り）";
			this.radioButton_ContainEach.UseVisualStyleBackColor = true;
			// 
			// Form_GetString
			// 
			this.AcceptButton = this.SearchString_OkButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(327, 303);
            this.Controls.Add(this.radioButton_NotContainEach);
            this.Controls.Add(this.radioButton_ContainEach);
            this.Controls.Add(this.GetString_label);
			this.Controls.Add(this.radioButton_UnKnown);
			this.Controls.Add(this.radioButton_RegularEx);
			this.Controls.Add(this.radioButton_NotContain);
			this.Controls.Add(this.radioButton_Contain);
			this.Controls.Add(this.radioButton_EndBy);
			this.Controls.Add(this.radioButton_BeginFrom);
			this.Controls.Add(this.SetString_textBox);
			this.Controls.Add(this.SearchStrig_Cancel_button);
			this.Controls.Add(this.SearchString_OkButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_GetString";
			this.ShowInTaskbar = false;
			this.Text = "探す文字列の指定";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_GetString);
			this.Load += new System.EventHandler(this.Load_Form_GetString);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		//============================================================
	}
}
