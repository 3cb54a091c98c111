/*
 * Hosts a map view in a panel so the user can pick a two-point position area with an area type,
 * then hands the result back to the caller. The caller fills PositionAreaByMap before the form
 * loads. Load copies its corners, addresses and area type into MapPointDataArray and
 * MapPointAddressArray and asks Class_BrowserManger to navigate the panel's browser. This form
 * writes back to PositionAreaByMap only when it closes with OK, converting whatever those arrays
 * then hold.
 */
namespace RensaVio
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Form_GetPositionAreaByMap : Form
    {
        private IContainer components = null;
        private Button Cancel_button;
        private Button GetPositionAreaByMap_OkButton;
        private Label label1;
        /// <summary>
        /// Index 0 and index 1 are the two corner points; index 2 carries the area type as a number
        /// in its TrueImgDirection field.
        /// </summary>
        public Class_BrowserManger.MapPointData[] MapPointDataArray;
        private Panel panel_Map_BrowserArea;
        /// <summary>
        /// Serves as both input and output of the dialog and must be set before the form is shown,
        /// because Load reads it.
        /// </summary>
        public Form_Search.PositionArea PositionAreaByMap;
        public string[] MapPointAddressArray;
        private Class_BrowserManger MapBrowser;
        /// <summary>
        /// Maps area types to the numbers stored in MapPointDataArray[2].TrueImgDirection. Load
        /// looks a type up by key, while FormClosing searches for it by value; the values are
        /// distinct, so that search finds at most one type.
        /// </summary>
        private Dictionary<Form_Search.enum_AreaType, int> AreaType_No_dic = new Dictionary<RensaVio.Form_Search.enum_AreaType, int>();

        public Form_GetPositionAreaByMap()
        {
            this.InitializeComponent();
            AreaType_No_dic[Form_Search.enum_AreaType.SquareFrom12] = 0;
            AreaType_No_dic[Form_Search.enum_AreaType.EastFrom1] = 1;
            AreaType_No_dic[Form_Search.enum_AreaType.WestFrom1] = 2;
            AreaType_No_dic[Form_Search.enum_AreaType.SouthFrom1] = 3;
            AreaType_No_dic[Form_Search.enum_AreaType.NorthFrom1] = 4;
            AreaType_No_dic[Form_Search.enum_AreaType.UnKnown] = -1;
        }
               
        private void Click_Cancel_button(object sender, EventArgs e)
        {
            base.Close();
        }

        private void Click_GetPositionAreaByMap_OkButton(object sender, EventArgs e)
        {
            base.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FormClosing_Form_GetPositionAreaByMap(object sender, FormClosingEventArgs e)
        {
            // Only OK writes results. The OK button's DialogResult sets this, whether it is
            // clicked or triggered with Enter as the AcceptButton.
            if (base.DialogResult == DialogResult.OK)
            {
                this.PositionAreaByMap.Ido_First = class_JpgInfo.Value2IdoKeido(this.MapPointDataArray[0].Ido, class_JpgInfo.enum_IdoKeidoType.Ido);
                this.PositionAreaByMap.Keido_First = class_JpgInfo.Value2IdoKeido(this.MapPointDataArray[0].Keido, class_JpgInfo.enum_IdoKeidoType.Keido);
                this.PositionAreaByMap.Ido_Second = class_JpgInfo.Value2IdoKeido(this.MapPointDataArray[1].Ido, class_JpgInfo.enum_IdoKeidoType.Ido);
                this.PositionAreaByMap.Keido_Second = class_JpgInfo.Value2IdoKeido(this.MapPointDataArray[1].Keido, class_JpgInfo.enum_IdoKeidoType.Keido);
                foreach (Form_Search.enum_AreaType enumType_AreaType in this.AreaType_No_dic.Keys)
                {
                    // For example, a TrueImgDirection of 3 selects SouthFrom1 and -1 selects
                    // UnKnown. A number outside -1 to 4 matches nothing, so AreaType keeps its
                    // previous value.
                    if (this.AreaType_No_dic[enumType_AreaType] == (int)this.MapPointDataArray[2].TrueImgDirection)
                    {
                        this.PositionAreaByMap.AreaType = enumType_AreaType;
                        break;
                    }
                }
                this.PositionAreaByMap.Address_First = this.MapPointAddressArray[0];
                this.PositionAreaByMap.Address_Second = this.MapPointAddressArray[1];
            }
        }

        private void InitializeComponent()
        {
            this.panel_Map_BrowserArea = new System.Windows.Forms.Panel();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.GetPositionAreaByMap_OkButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            base.SuspendLayout();
            this.panel_Map_BrowserArea.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.panel_Map_BrowserArea.BackColor = System.Drawing.Color.LightGray;
            this.panel_Map_BrowserArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Map_BrowserArea.Location = new System.Drawing.Point(12, 0x1c);
            this.panel_Map_BrowserArea.Name = "panel_Map_BrowserArea";
            this.panel_Map_BrowserArea.Size = new System.Drawing.Size(0x1e5, 0x116);
            this.panel_Map_BrowserArea.TabIndex = 1;
            this.Cancel_button.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_button.Location = new System.Drawing.Point(0x1ac, 0x13a);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(0x45, 0x18);
            this.Cancel_button.TabIndex = 3;
            this.Cancel_button.Text = "キャンセル";
            this.Cancel_button.UseVisualStyleBackColor = true;
            this.Cancel_button.Click += new EventHandler(this.Click_Cancel_button);
            this.GetPositionAreaByMap_OkButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.GetPositionAreaByMap_OkButton.BackColor = System.Drawing.SystemColors.Control;
            this.GetPositionAreaByMap_OkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.GetPositionAreaByMap_OkButton.Location = new System.Drawing.Point(0x155, 0x13a);
            this.GetPositionAreaByMap_OkButton.Name = "GetPositionAreaByMap_OkButton";
            this.GetPositionAreaByMap_OkButton.Size = new System.Drawing.Size(0x45, 0x18);
            this.GetPositionAreaByMap_OkButton.TabIndex = 2;
            this.GetPositionAreaByMap_OkButton.Text = "OK";
            this.GetPositionAreaByMap_OkButton.UseVisualStyleBackColor = false;
            this.GetPositionAreaByMap_OkButton.Click += new EventHandler(this.Click_GetPositionAreaByMap_OkButton);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x59, 0x0c);
            this.label1.TabIndex = 0;
            this.label1.Text = "緯度,経度の条件";
            base.AcceptButton = this.GetPositionAreaByMap_OkButton;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(0x1fd, 0x158);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.Cancel_button);
            base.Controls.Add(this.GetPositionAreaByMap_OkButton);
            base.Controls.Add(this.panel_Map_BrowserArea);
            base.MinimizeBox = false;
            base.Name = "Form_GetPositionAreaByMap";
            base.ShowIcon = false;
            base.ShowInTaskbar = false;
            this.Text = "緯度,経度の範囲";
            base.FormClosing += new FormClosingEventHandler(this.FormClosing_Form_GetPositionAreaByMap);
            base.Load += new System.EventHandler(this.Load_Form_GetPositionAreaByMap);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void Load_Form_GetPositionAreaByMap(object sender, EventArgs e)
        {
            this.MapBrowser = new Class_BrowserManger(this.panel_Map_BrowserArea, Class_BrowserManger.enum_Target.GetPositionArea, this);
            // The arrays are recreated on every load, replacing anything assigned to these public
            // fields before the form was shown.
            this.MapPointDataArray = new Class_BrowserManger.MapPointData[3];
            this.MapPointAddressArray = new string[2];
            this.MapPointDataArray[0].Ido = this.PositionAreaByMap.Ido_First_double;
            this.MapPointDataArray[0].Keido = this.PositionAreaByMap.Keido_First_double;
            this.MapPointDataArray[0].TrueImgDirection = Form1.InitData.Dt.ImgDirection_unknown;
            this.MapPointAddressArray[0] = this.PositionAreaByMap.Address_First;
            this.MapPointDataArray[1].Ido = this.PositionAreaByMap.Ido_Second_double;
            this.MapPointDataArray[1].Keido = this.PositionAreaByMap.Keido_Second_double;
            this.MapPointDataArray[1].TrueImgDirection = Form1.InitData.Dt.ImgDirection_unknown;
            this.MapPointAddressArray[1] = this.PositionAreaByMap.Address_Second;
            // Point 2 is not a corner: both of its coordinates take the same initIdoKeido value.
            this.MapPointDataArray[2].Ido = class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido);
            this.MapPointDataArray[2].Keido = class_JpgInfo.IdoKeido2Value(Form1.InitData.Dt.initIdoKeido);
            // Throws KeyNotFoundException if AreaType is not one of the six keys added in the
            // constructor.
            this.MapPointDataArray[2].TrueImgDirection = this.AreaType_No_dic[this.PositionAreaByMap.AreaType];
            // The navigation result is only logged; the form stays open either way.
            if (this.MapBrowser.NavigateWaitToMap(this.MapPointDataArray, Class_BrowserManger.enum_DispType.map, Class_BrowserManger.UrlType.GetPositionArea))
            {
                Form1.LogOut.LogStringOut("Form_GetPositionAreaByMap", "ブラウザが指定ＵＲＬ移動完了");
            }
            else
            {
                Form1.LogOut.LogStringOut("Form_GetPositionAreaByMap", "ブラウザが指定ＵＲＬに移動できない");
            }
        }
    }
}
