/*
 * Dialog that shows a single image file in a browser panel using the print-layout URL type, so the
 * user can adjust the map before printing. The constructor navigates at once, and a caller can
 * then set the public Map* fields and call MapChangeAttribute to resize the form and apply them.
 * When the form closes, for either button, zoom, map type and center are read back from page
 * elements into those fields, and MapSize is taken from the browser manager.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RensaVio
{
    public class Form_map_Form_Layout_Form_PrintPreview : Form
    {
        /// <summary>
        /// The Map* fields are both input for MapChangeAttribute and output filled when the form
        /// closes.
        /// </summary>
        public Class_BrowserManger LayoutPrintPreviewMapBrowser;
        private Class_FileManager FileManager;
        public Size MapSize;
        public string MapTypeId;
        public int MapZoom;
        public double MapCenterLat;
        public double MapCenterLng;
        private Panel panel_ForBrowser_LayOutPrintPreview;
        private Button OK_button;
        private Button Cancel_button;
        private IContainer components = null;

        // コンストラクタ
        public Form_map_Form_Layout_Form_PrintPreview(Class_FileJpgInfo inPrintImageFile)
        {
            this.InitializeComponent();
            // ブラウザの準備
            this.LayoutPrintPreviewMapBrowser = new Class_BrowserManger(this.panel_ForBrowser_LayOutPrintPreview, Class_BrowserManger.enum_Target.Print);
            // Class_FileManager takes an array, so the single file is wrapped in a one-element
            // array.
            Class_FileJpgInfo[] OneItem = new Class_FileJpgInfo[1];
            OneItem[0] = inPrintImageFile;
            this.FileManager = new Class_FileManager(OneItem);
            // MapSize starts as the designer panel size, 289×209.
            this.MapSize = new Size(panel_ForBrowser_LayOutPrintPreview.Width, panel_ForBrowser_LayOutPrintPreview.Height);
            this.MapNavigate();
        }

        private void MapNavigate()
        {
            // Navigation failure is only logged; the dialog still opens.
            if (this.LayoutPrintPreviewMapBrowser.NavigateFileWaitToMap(this.FileManager, Class_BrowserManger.enum_DispType.map, Class_FileManager.EnumSortType.FileName, Class_BrowserManger.UrlType.PrintLayout))
            {
                Form1.LogOut.LogStringOut("Form_map_Form_Layout_Form_PrintPreview", "ブラウザが指定ＵＲＬ移動完了");
            }
            else
            {
                Form1.LogOut.LogStringOut("Form_map_Form_Layout_Form_PrintPreview", "ブラウザが指定ＵＲＬに移動できない");
            }
        }

        public void MapChangeAttribute()
        {
            // The form grows or shrinks by the panel's difference from MapSize, and the four-side
            // anchor passes that change to the panel. E.g. a panel of 289×209 with MapSize 400×300
            // grows the form by 111×91.
            int DiffWidth = this.panel_ForBrowser_LayOutPrintPreview.Size.Width - this.MapSize.Width;
            int DiffHeight = this.panel_ForBrowser_LayOutPrintPreview.Size.Height - this.MapSize.Height;
            this.Size = new Size(this.Size.Width - DiffWidth, this.Size.Height - DiffHeight);
            this.LayoutPrintPreviewMapBrowser.ChangeAttribute(this.MapSize, this.MapCenterLat, this.MapCenterLng, this.MapZoom, this.MapTypeId);
        }

        /// <summary>
        /// The dialog closes through the DialogResult set on each button, not through these
        /// handlers.
        /// </summary>
        private void Click_OK_button(object sender, EventArgs e)
        {
        }

        private void Click_Cancel_button(object sender, EventArgs e)
        {
        }

        private void FormClosed_Form_map_Form_Layout_Form_PrintPreview(object sender, FormClosedEventArgs e)
        {
            string[] Result4;
            string[] Result1;
            string[] Result3;
            string[] Value;
            // Runs on every close, including Cancel. Each lookup uses element 0 of the returned
            // array, and int.Parse throws on non-numeric text.
            Result1 = this.LayoutPrintPreviewMapBrowser.GetText_by_GetElementById("map_zoom", this.LayoutPrintPreviewMapBrowser);
            Form1.LogOut.LogStringOut("Form_map_Form_Layout_Form_PrintPreview", Result1[0]);
            this.MapZoom = int.Parse(Result1[0]);
            Result3 = this.LayoutPrintPreviewMapBrowser.GetText_by_GetElementById("map_TypeId", this.LayoutPrintPreviewMapBrowser);
            Form1.LogOut.LogStringOut("Form_map_Form_Layout_Form_PrintPreview", Result3[0]);
            this.MapTypeId = Result3[0];
            Result4 = this.LayoutPrintPreviewMapBrowser.GetText_by_GetElementById("map_center", this.LayoutPrintPreviewMapBrowser);
            Form1.LogOut.LogStringOut("Form_map_Form_Layout_Form_PrintPreview", Result4[0]);
            // Expects "lat/lng", e.g. "35.68/139.76" gives 35.68 and 139.76; double.Parse follows
            // the current culture.
            Value = Result4[0].Split('/');
            this.MapCenterLat = double.Parse(Value[0]);
            this.MapCenterLng = double.Parse(Value[1]);
            this.MapSize = new Size(this.LayoutPrintPreviewMapBrowser.Width, this.LayoutPrintPreviewMapBrowser.Height);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// CancelButton maps Esc to the Cancel button. The panel's four-side anchor is what
        /// MapChangeAttribute relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_map_Form_Layout_Form_PrintPreview));
            this.panel_ForBrowser_LayOutPrintPreview = new System.Windows.Forms.Panel();
            this.OK_button = new System.Windows.Forms.Button();
            this.Cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // panel_ForBrowser_LayOutPrintPreview
            // 
            this.panel_ForBrowser_LayOutPrintPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_ForBrowser_LayOutPrintPreview.Location = new System.Drawing.Point(2, 12);
            this.panel_ForBrowser_LayOutPrintPreview.Name = "panel_ForBrowser_LayOutPrintPreview";
            this.panel_ForBrowser_LayOutPrintPreview.Size = new System.Drawing.Size(289, 209);
            this.panel_ForBrowser_LayOutPrintPreview.TabIndex = 0;
            // 
            // OK_button
            // 
            this.OK_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OK_button.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.OK_button.Location = new System.Drawing.Point(143, 230);
            this.OK_button.Name = "OK_button";
            this.OK_button.Size = new System.Drawing.Size(71, 23);
            this.OK_button.TabIndex = 5;
            this.OK_button.Text = "OK";
            this.OK_button.UseVisualStyleBackColor = true;
            this.OK_button.Click += new System.EventHandler(this.Click_OK_button);
            // 
            // Cancel_button
            // 
            this.Cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Cancel_button.Cursor = System.Windows.Forms.Cursors.Default;
            this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel_button.Location = new System.Drawing.Point(220, 230);
            this.Cancel_button.Name = "Cancel_button";
            this.Cancel_button.Size = new System.Drawing.Size(71, 23);
            this.Cancel_button.TabIndex = 6;
            this.Cancel_button.Text = "キャンセル";
            this.Cancel_button.UseVisualStyleBackColor = true;
            this.Cancel_button.Click += new System.EventHandler(this.Click_Cancel_button);
            // 
            // Form_map_Form_Layout_Form_PrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel_button;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.OK_button);
            this.Controls.Add(this.Cancel_button);
            this.Controls.Add(this.panel_ForBrowser_LayOutPrintPreview);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_map_Form_Layout_Form_PrintPreview";
            this.ShowInTaskbar = false;
            this.Text = "印刷地図の調整";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormClosed_Form_map_Form_Layout_Form_PrintPreview);
            this.ResumeLayout(false);

        }
    }
}
