/*
 * Shows one JPEG entry as a map in a form whose browser sits in a panel filling the client area.
 * The constructor builds a Class_BrowserManger on that panel for the print target, wraps the given
 * file in a one-entry Class_FileManager and navigates at once. MapNavigate can be called again to
 * repeat the navigation, and MapChangeSize resizes the form so the panel matches a requested size.
 */
namespace RensaVio
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using Microsoft.VisualBasic.ApplicationServices;

    /// <summary>
    /// JpgMAPのマッピングブラウザプレビュー用フォーム
    /// </summary>
    public class Form_map_Form_PrintPreview : System.Windows.Forms.Form
    {
        /// <summary>
        /// プレビューフォームに配置するパネル
        /// </summary>
        private System.Windows.Forms.Panel panel_ForBrowser_Form_PrintPreview;

        /// <summary>
        /// プレビュー用のマッピングブラウザ
        /// </summary>
        public RensaVio.Class_BrowserManger PrintPreviewMapBrowser;

        /// <summary>
        /// プレビュー用のファイル管理
        /// </summary>
        private RensaVio.Class_FileManager FileManager;

        #region フォームコードの挿入

        /// <summary>
        /// Clean up any resources being used.
        /// リソースのクリーンアップを行います。
        /// </summary>
        /// <param name="disposing">管理されるリソースを破棄する場合に true、<br />
        /// 破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_ForBrowser_Form_PrintPreview = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // panel_ForBrowser_Form_PrintPreview
            // 
            this.panel_ForBrowser_Form_PrintPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ForBrowser_Form_PrintPreview.Location = new System.Drawing.Point(0, 0);
            this.panel_ForBrowser_Form_PrintPreview.Name = "panel_ForBrowser_Form_PrintPreview";
            this.panel_ForBrowser_Form_PrintPreview.Size = new System.Drawing.Size(292, 273);
            this.panel_ForBrowser_Form_PrintPreview.TabIndex = 0;
            // 
            // Form_map_Form_PrintPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.panel_ForBrowser_Form_PrintPreview);
            this.Name = "Form_map_Form_PrintPreview";
            this.Text = "Form_map_Form_PrintPreview";
            this.ResumeLayout(false);
        }

        #endregion
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// マッププレビューフォームクラス
        /// </summary>
        /// <param name="inPrintImageFile">プレビューの内容</param>
        public Form_map_Form_PrintPreview(Class_FileJpgInfo inPrintImageFile)
        {
            // Must run first, because the browser manager below is given the panel created here.
            this.InitializeComponent();

            // プレビューのマッピングブラウザを作る
            this.PrintPreviewMapBrowser = new Class_BrowserManger(this.panel_ForBrowser_Form_PrintPreview,
                                                                            Class_BrowserManger.enum_Target.Print);
            
            // プレビュー用ファイル管理の作成
            Class_FileJpgInfo[] tmpImgDatas = new Class_FileJpgInfo[1];

            // The file manager takes an array, so the single preview file goes into an array of
            // length one.
            tmpImgDatas[0] = inPrintImageFile;

            this.FileManager = new Class_FileManager(tmpImgDatas);

            // マップを表示
            this.MapNavigate();
        }

        /// <summary>
        /// プレビューのマップナビゲート
        /// </summary>
        public void MapNavigate()
        {
            // Navigates as a map, sorted by file name, with the print URL type. The returned bool
            // only chooses the log line, so a failed navigation is not reported to the caller.
            if(this.PrintPreviewMapBrowser.NavigateFileWaitToMap(this.FileManager,
                                                                 Class_BrowserManger.enum_DispType.map,
                                                                 Class_FileManager.EnumSortType.FileName,
                                                                 Class_BrowserManger.UrlType.Print))
            {
                // ナビゲート完了
                Form1.LogOut.LogStringOut("Form_map_Form_PrintPreview","ブラウザが指定ＵＲＬ移動完了");
            }
            else
            {
                // ナビゲートできなかった
                Form1.LogOut.LogStringOut("Form_map_Form_PrintPreview","ブラウザが指定ＵＲＬに移動できない");
            }
        }

        /// <summary>
        /// マッピングウインドウのサイズを画面サイズに自動調整
        /// </summary>
        /// <param name="inMapSize">画面サイズ</param>
        public void MapChangeSize(Size inMapSize)
        {
            // The panel fills the client area, so the form keeps a fixed margin over the panel for
            // border and title bar; subtracting the panel's shortfall keeps that margin. For
            // example, a 292x273 panel and a 400x300 target give -108 and -27, so the form grows
            // by 108 and 27.
            int wid = this.panel_ForBrowser_Form_PrintPreview.Size.Width - inMapSize.Width;
            int hei = this.panel_ForBrowser_Form_PrintPreview.Size.Height - inMapSize.Height;
            this.Size = new System.Drawing.Size(this.Size.Width - wid, this.Size.Height - hei);
        }
    }
}
