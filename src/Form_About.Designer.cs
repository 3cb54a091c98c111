namespace RensaVio
{
    partial class Form_About
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_About));
            this.OK_button_Form_About = new System.Windows.Forms.Button();
            this.SoftName_label = new System.Windows.Forms.Label();
            this.Support_linkLabel = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // OK_button_Form_About
            // 
            this.OK_button_Form_About.Location = new System.Drawing.Point(77, 85);
            this.OK_button_Form_About.Name = "OK_button_Form_About";
            this.OK_button_Form_About.Size = new System.Drawing.Size(83, 26);
            this.OK_button_Form_About.TabIndex = 0;
            this.OK_button_Form_About.Text = "OK";
            this.OK_button_Form_About.UseVisualStyleBackColor = true;
            this.OK_button_Form_About.Click += new System.EventHandler(this.Click_OK_button_Form_About);
            // 
            // SoftName_label
            // 
            this.SoftName_label.AutoSize = true;
            this.SoftName_label.Font = new System.Drawing.Font("MS UI Gothic", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.SoftName_label.Location = new System.Drawing.Point(34, 23);
            this.SoftName_label.Name = "SoftName_label";
            this.SoftName_label.Size = new System.Drawing.Size(12, 14);
            this.SoftName_label.TabIndex = 2;
            this.SoftName_label.Text = "_";
            // 
            // Support_linkLabel
            // 
            this.Support_linkLabel.AutoSize = true;
            this.Support_linkLabel.Location = new System.Drawing.Point(83, 58);
            this.Support_linkLabel.Name = "Support_linkLabel";
            this.Support_linkLabel.Size = new System.Drawing.Size(73, 12);
            this.Support_linkLabel.TabIndex = 1;
            this.Support_linkLabel.TabStop = true;
            this.Support_linkLabel.Text = "サポートページ";
            this.Support_linkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Support_linkLabel_LinkClicked);
            // 
            // Form_About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(235, 123);
            this.Controls.Add(this.Support_linkLabel);
            this.Controls.Add(this.SoftName_label);
            this.Controls.Add(this.OK_button_Form_About);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "このソフトについて";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosed_Form_About);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button OK_button_Form_About;
        private System.Windows.Forms.Label SoftName_label;
        private System.Windows.Forms.LinkLabel Support_linkLabel;
    }
}
