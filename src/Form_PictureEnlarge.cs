namespace RensaVio
{
    using System;
    using System.Threading;
    using System.Windows.Forms;
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// 画像拡大表示用 親フォーム
    /// </summary>
    /// <remarks>この親Formにおいてキー監視を行う</remarks>
    public partial class Form_PictureEnlarge : System.Windows.Forms.Form
    {
        /// <summary>画像拡大表示か？</summary>
        public bool NowLargePictureWindow=true;

        /// <summary>キーヘルプ Form状態</summary>
        public bool KeyMenuShow = false;
        /// <summary>キーヘルプ Form</summary>
        Form_KeyMenu_Form_PictureEnlarge Form_KeyMenu_Form_PictureEnlarge_Dialog;

        /// <summary>地図表示 Form状態</summary>
        public bool MapShow = false;
        /// <summary>地図表示 Form</summary>
        Form_map_Form_PictureEnlarge Form_map_Form_PictureEnlarge_Dialog;

        /// <summary>今回表示する画像の対象レコード</summary>
        public Class_FileJpgInfo showImageFile;
        /// <summary>画面表示した写真情報文字列</summary>
        public string   PictureText;

        /// <summary>キー操作ロック用オブジェクト</summary>
        private readonly object KeyOperateLockObject;
        /// <summary>キー操作は地図フォーム経由で渡されたか判定用フラグ</summary>
        private bool KeyOperateFlag_From_MapForm;

        /// <summary>写真情報管理用カテゴリクラス</summary>
        public Class_FileManager FileManager;

        /// <summary>スライドショー 現在表示画像番号</summary>
        int NowShowPitureNo;

        /// <summary>スライドショー 切替時間計測タイマー</summary>
        System.Windows.Forms.Timer SlideShowTimer;

        /// <summary>スライドショー 再生モード保持用</summary>
        PlayMode NowPlayMode;

        /// <summary>スライドショー 切替時間カウンター</summary>
        int SlideShowPhotoInterval;
        /// <summary>スライドショー 切替時間カウンタのカウントアップ値</summary>
        int coutUPinterval;
        /// <summary>スライドショー 切替時間カウンタのカウントアップ値(高速スキップ用)</summary>
        int coutUPintervalQuick;
        /// <summary>スライドショー 切替時間カウント用カウンタ</summary>
        int SlideShowPhotoIntervalCounter;

        /// <summary>スライドショー スキップ範囲データソートパターン</summary>
        public Class_FileManager.EnumSortType SlideShowSortType;


        /// <summary>
        /// The designer sets Zoom, so each photo is scaled to fit the box with its aspect ratio
        /// kept.
        /// </summary>
        private System.Windows.Forms.PictureBox PicureEnlarge_pictureBox;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_FormEnlarge;
        private System.Windows.Forms.ToolStripMenuItem Close_FormEnalargeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Lrotate_FormEnalargeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Rrotate_FormEnalargeToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem MapDsp_FormEnalargeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Change_FormEnalargeFormBorderSizable_ToolStripMenuItem;
        /// <summary>
        /// Read-only caption strip along the bottom edge, filled with the same text that
        /// getDspString builds for the title.
        /// </summary>
        private System.Windows.Forms.TextBox Form_PictureEnlarge_textBox;
        private System.Windows.Forms.Label label1;

        #region "スライドバー上のメニュー"
        private System.Windows.Forms.ToolStripContainer toolStripContainer_FormEnlarge;
        private System.Windows.Forms.ToolStrip toolStrip_FormEnlarge_SlideShow;
        private System.Windows.Forms.ToolStripButton toolStrip_FormEnlarge_SlideShow_first_toolStripButton;
        private System.Windows.Forms.ToolStripButton toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton;
        private System.Windows.Forms.ToolStripButton toolStrip_FormEnlarge_SlideShow_playback_toolStripButton;
        private System.Windows.Forms.ToolStripButton toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton;
        private System.Windows.Forms.ToolStripButton toolStrip_FormEnlarge_SlideShow_stop_toolStripButton;
        private System.Windows.Forms.ToolStripButton toolStrip_FormEnlarge_SlideShow_step_toolStripButton;
        private System.Windows.Forms.ToolStripButton toolStrip_FormEnlarge_SlideShow_play_toolStripButton;
        private System.Windows.Forms.ToolStripButton toolStrip_FormEnlarge_SlideShow_forward_toolStripButton;
        private System.Windows.Forms.ToolStripButton toolStrip_FormEnlarge_SlideShow_last_toolStripButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Speed level from 0 to 10, set in the designer; MakeSlideShowInterval maps a higher level
        /// to a shorter switch interval.
        /// </summary>
        private ToolStripTrackBar toolStrip_FormEnlarge_SlideShow_toolStripTrackBar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStrip_FormEnlarge_SlideShow_close_toolStripButton;
        private System.Windows.Forms.ToolStripLabel toolStrip_FormEnlarge_SlideShow_toolStripLabel;
        /// <summary>
        /// Its item order matches Class_FileManager.ListSortTypeArray, so an item index can be used
        /// directly as an index into that array.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Slideshow context menu; unlike the single-picture menu it has no rotate items but has a
        /// toolbar toggle.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_FormEnlarge_SlideShow;
        public System.Windows.Forms.ToolStripMenuItem MapDsp_FormEnalargeSlideShowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Close_FormEnalargeSlideShowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showToolBar_FormEnlargeSlideShowToolStripMenuItem;
        #endregion


        /// <summary>機粋なコンテナ</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// スライドショー 再生モード
        /// </summary>
        private enum PlayMode : int
        {
            /// <summary>
            /// Play is 0, so a freshly built form reads NowPlayMode as Play even though no timer is
            /// running; the slideshow constructor corrects this through
            /// SlideShowStart(PlayMode.First).
            /// </summary>
            Play = 0,
            PlayBack = 1,
            Forward = 2,
            Rewind = 3,
            Stop = 4,
            Step = 5,
            StepBack = 6,
            Last = 7,
            First = 8,
        }

        /// <summary>
        /// 画像単発拡大表示用 親フォーム
        /// </summary>
        /// <param name="infile">拡大対象画像情報</param>
        /// <remarks>この親Formにおいてキー監視を行う</remarks>
        public Form_PictureEnlarge(Class_FileJpgInfo infile)
        {
            // Single-picture mode: the flag enables the L and R rotation keys and disables every
            // slideshow key in KeyDownProcess_Excute_common, and it tells FormClosed that there is
            // no timer to stop.
            this.NowLargePictureWindow = true;

            // Must run before commonInit, which sets the border menu item's Checked and so needs
            // the controls created here.
            InitializeComponent();

            // KeyOperateLockObject is readonly and assigned in each constructor;
            // KeyDownProcess_Excute locks on it, so it has to exist before the form is shown and
            // can receive keys.
            this.KeyOperateLockObject = new object();
            this.commonInit();

            // Same menu the designer assigns; the slideshow constructor swaps in the other menu
            // instead.
            this.ContextMenuStrip = this.contextMenuStrip_FormEnlarge;
            #region "スライドショーツールバー非表示化"
            // The toolbar and its menu check are both cleared so they stay in step with each
            // other, as ChangetoolStrip_FormEnlarge_SlideShow_Visible expects.
            this.toolStrip_FormEnlarge_SlideShow.Visible = false;
            this.showToolBar_FormEnlargeSlideShowToolStripMenuItem.Checked = false;
            #endregion


            // In this mode NowShowPitureNo is never set and keeps its default of 0, which
            // PictureEnlargeMapDsp later uses as the index of the map marker.
            this.showPicture(infile);
            this.PictureText = this.getDspString(infile);
            this.Text = Class_InitData.realName + ":ﾌﾙｽｸﾘｰﾝ：" + this.PictureText;
            this.Form_PictureEnlarge_textBox.Text = " " + this.PictureText;
            this.Form_PictureEnlarge_textBox.SelectionStart = 0;

            // For the single photo the record stays here; in slideshow mode showNextPicture and
            // showBeforePicture overwrite this field while they scan.
            this.showImageFile = infile;
        }

        /// <summary>
        /// スライドショー機能用 親フォーム
        /// </summary>
        /// <param name="inFileManager">参照カテゴリ情報</param>
        /// <param name="categoryNmae">カテゴリ名</param>
        /// <remarks>この親Formにおいてキー監視を行う</remarks>
        public Form_PictureEnlarge(Class_FileManager inFileManager,
                                   String categoryNmae)
        {
            // Slideshow mode; FileManager has to be assigned before showNextPicture runs at the
            // end of this constructor, since it reads ArrayLength and calls GetFileJpgInfo.
            this.NowLargePictureWindow = false;
            this.FileManager = inFileManager;

            InitializeComponent();

            this.KeyOperateLockObject = new object();
            this.commonInit();

            // The slideshow menu replaces the designer's single-picture menu, and the title
            // carries the category name instead of a photo caption.
            this.ContextMenuStrip = this.contextMenuStrip_FormEnlarge_SlideShow;
            this.Text = Class_InitData.realName + ":ｽﾗｲﾄﾞｼｮｰ：" + categoryNmae;

            // Only the ten listed sort types are taken over from the main form's current list
            // order; any other value falls back to TakeTime, so the lookup in
            // ListSortTypeArray_dic further down gets one of these ten.
            switch (Form1.nowListSortType)
            {
                case Class_FileManager.EnumSortType.FileName:
                    this.SlideShowSortType = Form1.nowListSortType;
                    break;
                case Class_FileManager.EnumSortType.FileNameReverse:
                    this.SlideShowSortType = Form1.nowListSortType;
                    break;
                case Class_FileManager.EnumSortType.FromEast:
                    this.SlideShowSortType = Form1.nowListSortType;
                    break;
                case Class_FileManager.EnumSortType.FromNorth:
                    this.SlideShowSortType = Form1.nowListSortType;
                    break;
                case Class_FileManager.EnumSortType.FromSouth:
                    this.SlideShowSortType = Form1.nowListSortType;
                    break;
                case Class_FileManager.EnumSortType.FromWest:
                    this.SlideShowSortType = Form1.nowListSortType;
                    break;
                case Class_FileManager.EnumSortType.LastWriteTime:
                    this.SlideShowSortType = Form1.nowListSortType;
                    break;
                case Class_FileManager.EnumSortType.LastWriteTimeReverse:
                    this.SlideShowSortType = Form1.nowListSortType;
                    break;
                case Class_FileManager.EnumSortType.TakeTime:
                    this.SlideShowSortType = Form1.nowListSortType;
                    break;
                case Class_FileManager.EnumSortType.TakeTimeReverse:
                    this.SlideShowSortType = Form1.nowListSortType;
                    break;
                default:
                    this.SlideShowSortType = Class_FileManager.EnumSortType.TakeTime;
                    break;
            }

            // SetListString is called first so that ListSortTypeArray_dic holds its display
            // strings when the loop reads them; items are added in ListSortTypeArray order, which
            // keeps combo index i tied to ListSortTypeArray[i] for SelectedIndexChanged.
            Class_FileManager.SetListString();
            for (int iCounter = 0; iCounter < Class_FileManager.ListSortTypeArray.Length; iCounter++)
            {
                this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.Items.Add(Class_FileManager.ListSortTypeArray_dic[Class_FileManager.ListSortTypeArray[iCounter]]);
            }
            this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.Text = Class_FileManager.ListSortTypeArray_dic[this.SlideShowSortType];


            // The timer is created before the track bar is touched, because MakeSlideShowInterval
            // reads SlideShowTimer.Interval and the ValueChanged handler calls
            // MakeSlideShowInterval. A WinForms timer raises Tick on the UI thread, so
            // SlideShowControl never runs at the same time as key or click handlers.
            this.SlideShowTimer = new System.Windows.Forms.Timer();
            this.SlideShowTimer.Tick += new System.EventHandler(this.SlideShowControl);
            this.SlideShowTimer.Interval = Form1.InitData.Dt.SlideShowTimerInterval;

            // The saved level is clamped into the track bar's range and the corrected value is
            // written back to the settings; for example, a saved 14 becomes 10 and a saved -2
            // becomes 0.
            if (Form1.InitData.Dt.SlideShowPhotoIntervalLevel > this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Maximum)
            {
                Form1.InitData.Dt.SlideShowPhotoIntervalLevel = this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Maximum;
            }
            if (Form1.InitData.Dt.SlideShowPhotoIntervalLevel < this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Minimum)
            {
                Form1.InitData.Dt.SlideShowPhotoIntervalLevel = this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Minimum;
            }
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Value = Form1.InitData.Dt.SlideShowPhotoIntervalLevel;
            // Called directly so that the interval and label are computed even if assigning the
            // value raises no change event.
            this.MakeSlideShowInterval();

            this.toolStrip_FormEnlarge_SlideShow.Visible = true;

            // -1 makes the forward scan start at index 0, so the first displayable record is
            // shown.
            this.NowShowPitureNo = -1;
            this.showNextPicture();
            // NowPlayMode still holds its default Play at this point. Without this call, pressing
            // Play would be ignored, because SlideShowStart acts only when the mode changes. First
            // sets the mode to Stop, checks the stop button and shows the first picture again.
            this.SlideShowStart(PlayMode.First, null);
        }

        /// <summary>
        /// 写真情報文字列取得
        /// </summary>
        /// <param name="infile">対象画像</param>
        /// <returns>表示対象文字列</returns>
        private string getDspString(Class_FileJpgInfo infile)
        {
            // If FileLocation is neither Disk nor Inet, the caption starts empty and carries only
            // the date and place parts.
            string dspStr = "";

            // ファイル名
            if (infile.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
            {
                dspStr = infile.FileInfo.Name;
            }
            else if (infile.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
            {
                dspStr = infile.UriInfo.UriData.OriginalString;
            }

            // 情報検索
            class_JpgInfo dspInfo = infile.JpgInfo;
            // Linked info takes precedence over the record's own info, the same precedence the
            // FlType checks use elsewhere in this form.
            if (infile.LinkJpgInfo != null)
            {
                dspInfo = infile.LinkJpgInfo;
            }
            dspStr += "　撮影日時：" + dspInfo.TakeDateJpStr;
            // The address is followed by IdoStr and KeidoStr in parentheses, separated by a comma.
            dspStr += "　地点：" + dspInfo.Address + "(" + dspInfo.IdoStr + "," + dspInfo.KeidoStr + ")";

            return (dspStr);
        }

       /// <summary>
        /// スライドバー上のトラックバーのサイズを設定する。
        /// </summary>
        protected override void OnCreateControl()
        {
            // The base call comes first; then the track bar height becomes 25, replacing the 45
            // set in the designer, once the control has been created.
            base.OnCreateControl();

            #region スライドバー上のメニュー
            this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Size = new System.Drawing.Size(104,25);
            #endregion
        }

        /// <summary>
        /// 使用リソースの解放
        /// </summary>
        /// <param name="disposing">非共有リソースを破棄する理由</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is released here; controls added to the form
            // are handled by base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期化処理(共通)
        /// </summary>
        private void commonInit()
        {
            // The window is sized from the work area of the screen holding the form, at 95 percent
            // on each side, and placed at the left edge with its bottom on the work area's bottom.
            // For a 1920x1040 work area this gives 1824x988 at (0, 52).
            Rectangle bounds = Screen.GetWorkingArea(this);
            this.Width = (int)(bounds.Width * 0.95);
            this.Height = (int)(bounds.Height * 0.95);
            this.DesktopLocation = new Point(0,bounds.Height - this.Height);

            // KeyOperateFlag_From_MapForm starts true, so the first key that comes in while the
            // map form is active gets processed.
            this.KeyMenuShow = false;
            this.MapShow = false;
            this.KeyOperateFlag_From_MapForm = true;

            // The border style follows the saved setting, and the single-picture menu's check mark
            // is set to match it.
            if (Form1.InitData.Dt.EnlargeDialogSizable)
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.Change_FormEnalargeFormBorderSizable_ToolStripMenuItem.Checked = true;
            }
            else
            {
                this.FormBorderStyle = FormBorderStyle.None;
                this.Change_FormEnalargeFormBorderSizable_ToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Form:FormClosedイベントのイベントハンドラ
        /// </summary>
        private void FormClosed_Forn_PictureEnlarge(object sender, FormClosedEventArgs e)
        {
            // SlideShowTimer exists only in slideshow mode, so the stop is guarded by the mode
            // flag; stopping disables the timer, and SlideShowControl is no longer raised.
            if (this.NowLargePictureWindow == false)
            {
                // スライドショーの場合
                this.SlideShowStart(PlayMode.Stop, null);
            }

            if (this.KeyMenuShow == true)
            {
                // キーヘルプ画面は表示中の場合（Mono はモーダル表示中の Close を無視するので Dispose）
                this.Form_KeyMenu_Form_PictureEnlarge_Dialog.Dispose();
                this.KeyMenuShow = false;
            }

            // MapShow stays true after the map is hidden, so a hidden map form is disposed here
            // too.
            if (this.MapShow == true)
            {
                // 地図表示は表示中の場合
                this.Form_map_Form_PictureEnlarge_Dialog.Dispose();
                this.MapShow = false;
            }

            base.Dispose();
        }

        /// <summary>
        /// KeyDown のイベントハンドラ
        /// </summary>
        private void KeyDown_Form_PictureEnlarge(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyData includes modifier bits, so the key table matches only unmodified presses;
            // Shift+C arrives as C|Shift and matches no branch.
            this.KeyDownProcess_Excute(e.KeyData);
        }

        // 「閉じる」メニュー　クリックイベント
        private void Click_Close_ToolStripMenuItem(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which stops the slideshow and disposes the help and map
            // forms.
            this.Close();
        }

        /// <summary>
        /// キーダウン処理
        /// </summary>
        /// <param name="inKeyDownCode">キー押下コード</param>
        public void KeyDownProcess_Excute(Keys inKeyDownCode)
        {
            // lockTaken becomes true only once Monitor.Enter has actually taken the lock, so the
            // finally block releases only a lock that is held. Monitor is re-entrant, so a nested
            // call on the same thread does not block.
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this.KeyOperateLockObject, ref lockTaken);

                // Form.ActiveForm can be null while one of this window's forms has the key (Mono);
                // the key is then handled as this window's own.
                Form activeForm = System.Windows.Forms.Form.ActiveForm;
                String activeFormName = activeForm != null ? activeForm.Name : this.Name;

                // Routing compares Form.Name strings; key presses made while this form or the help
                // form is active go through the same table.
                if (activeFormName == this.Name)
                {
                    this.KeyDownProcess_Excute_common(inKeyDownCode);
                }
                else if ((this.Form_KeyMenu_Form_PictureEnlarge_Dialog != null) &&
                         (activeFormName == this.Form_KeyMenu_Form_PictureEnlarge_Dialog.Name))
                {
                    this.KeyDownProcess_Excute_common(inKeyDownCode);
                }
                else if ((this.Form_map_Form_PictureEnlarge_Dialog != null) &&
                         (activeFormName == this.Form_map_Form_PictureEnlarge_Dialog.Name))
                {
                    // 地図EXE-GUIの場合、親受け渡し時と子受け渡し時の 2回 キー全取得発生 が判明
                    if (this.KeyOperateFlag_From_MapForm)
                    {
                        // 最初は 相手は親だと判定して 親の設定でキー処理を行う
                        this.KeyOperateFlag_From_MapForm = false;
                        // With the flag starting true, a press of A arriving twice is handled
                        // once: the first delivery runs the table and clears the flag, and the
                        // second only sets it again. A key delivered only once would flip the
                        // flag, so the next key from the map form would be skipped.
                        this.KeyDownProcess_Excute_common(inKeyDownCode);
                    }
                    else
                    {
                        // 次回は キー処理 のスキップのみ実施
                        this.KeyOperateFlag_From_MapForm = true;
                    }
                }
                else
                {
                    // Keys from any other active form are logged with the form's name and reported
                    // in a message box, and the key table is not run.
                    Form1.LogOut.LogStringOut("Form_PictureEnlarge",
                                              "不明なFormからのキー入力" +
                                              " KeyCode:" + inKeyDownCode.ToString() +
                                              " ActiveForm:" + System.Windows.Forms.Form.ActiveForm.Name);

                    MessageBox.Show("不明なFormからのキー入力");
                }
            }
            finally
            {
                if (lockTaken) System.Threading.Monitor.Exit(this.KeyOperateLockObject);
            }
        }

        /// <summary>
        /// キーダウン処理(共通処理)
        /// </summary>
        /// <param name="inKeyDownCode">キー押下コード</param>
        private void KeyDownProcess_Excute_common(Keys inKeyDownCode)
        {
            // Branches are tested in order and at most one runs. The mode flag limits L and R to
            // single-picture mode and the playback, speed, sort and toolbar keys to slideshow
            // mode, while C, H, M, S and Escape work in both modes.
            if (inKeyDownCode == Keys.C)                                  // 写真拡大表示画面クローズ
            {
                // 地図Formは BasicMapGUI_F2 でクローズ処理
                this.Close();
            }
            else if (inKeyDownCode == Keys.H)                             // キーヘルプ表示
            {
                // The flag stops repeated H presses from opening more help forms; Escape or
                // closing this form disposes the help form and clears the flag.
                if (this.KeyMenuShow == false)
                {
                    // キーヘルプ画面は非表示の場合
                    this.Form_KeyMenu_Form_PictureEnlarge_Dialog = new Form_KeyMenu_Form_PictureEnlarge(this);
                    this.Form_KeyMenu_Form_PictureEnlarge_Dialog.Show();

                    this.KeyMenuShow = true;
                }
            }
            else if (inKeyDownCode == Keys.M)                             // 地図表示 ON/OFF
            {
                this.PictureEnlargeMapDsp();
            }
            else if ((inKeyDownCode == Keys.L) && (this.NowLargePictureWindow))  // 画像 左回転 90度
            {
                // Rotate270FlipNone turns the image a quarter turn counter-clockwise and
                // Rotate90FlipNone a quarter turn clockwise.
                this.RotatePicture(RotateFlipType.Rotate270FlipNone);
            }
            else if ((inKeyDownCode == Keys.R) && (this.NowLargePictureWindow))  // 画像 右回転 90度
            {
                this.RotatePicture(RotateFlipType.Rotate90FlipNone);
            }
            else if ((inKeyDownCode == Keys.Home) && (this.NowLargePictureWindow == false))  // スライド：最初へ
            {
                // Home passes no button because First checks the stop button itself. The
                // continuous modes need a non-null button, since SlideShowStart sets its Checked
                // property.
                this.SlideShowStart(PlayMode.First, null);
            }
            else if ((inKeyDownCode == Keys.Subtract) && (this.NowLargePictureWindow == false))  // スライド：巻き戻し
            {
                // Each key passes its matching toolbar button, so the same button is checked as
                // when it is clicked.
                this.SlideShowStart(PlayMode.Rewind, this.toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton);
            }
            else if ((inKeyDownCode == Keys.Back) && (this.NowLargePictureWindow == false))  // スライド：逆送り
            {
                this.SlideShowStart(PlayMode.PlayBack, this.toolStrip_FormEnlarge_SlideShow_playback_toolStripButton);
            }
            else if ((inKeyDownCode == Keys.Left) && (this.NowLargePictureWindow == false))  // ステップバック
            {
                this.SlideShowStart(PlayMode.StepBack, this.toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton);
            }
            else if ((inKeyDownCode == Keys.Space) && (this.NowLargePictureWindow == false))  // 停止
            {
                this.SlideShowStart(PlayMode.Stop, this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton);
            }
            else if ((inKeyDownCode == Keys.Right) && (this.NowLargePictureWindow == false))  // ステップ送り
            {
                this.SlideShowStart(PlayMode.Step, this.toolStrip_FormEnlarge_SlideShow_step_toolStripButton);
            }
            else if ((inKeyDownCode == Keys.Return) && (this.NowLargePictureWindow == false))  // 再生
            {
                this.SlideShowStart(PlayMode.Play, this.toolStrip_FormEnlarge_SlideShow_play_toolStripButton);
            }
            else if ((inKeyDownCode == Keys.Add) && (this.NowLargePictureWindow == false))  // 早送り
            {
                this.SlideShowStart(PlayMode.Forward, this.toolStrip_FormEnlarge_SlideShow_forward_toolStripButton);
            }
            else if ((inKeyDownCode == Keys.End) && (this.NowLargePictureWindow == false))  // 最後へ
            {
                this.SlideShowStart(PlayMode.Last, this.toolStrip_FormEnlarge_SlideShow_last_toolStripButton);
            }
            else if ((inKeyDownCode == Keys.Up) && (this.NowLargePictureWindow == false))  // 時間短縮
            {
                // Up raises the level by one, which shortens the interval; the bound check keeps
                // the value within 0..10. The ValueChanged handler saves the level and recomputes
                // the interval.
                if (this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Value < this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Maximum)
                {
                    this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Value = this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Value + 1;
                }
            }
            else if ((inKeyDownCode == Keys.Down) && (this.NowLargePictureWindow == false))  // 時間延長
            {
                // Down lowers the level by one, which lengthens the interval, and stops at the
                // track bar's minimum.
                if (this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Value > this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Minimum)
                {
                    this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Value = this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Value - 1;
                }
            }
            else if ((inKeyDownCode == Keys.Next) && (this.NowLargePictureWindow == false))  // 表示順次送り
            {
                // Keys.Next is PageDown and Keys.Prior is PageUp; they step through the sort list
                // without wrapping. Changing SelectedIndex raises SelectedIndexChanged, which
                // switches the order and restarts from the first picture.
                if (this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.SelectedIndex < (this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.Items.Count - 1))
                {
                    this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.SelectedIndex += 1;
                }
            }
            else if ((inKeyDownCode == Keys.Prior) && (this.NowLargePictureWindow == false))  // 表示順逆送り
            {
                if (this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.SelectedIndex > 0)
                {
                    this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.SelectedIndex -= 1;
                }
            }
            else if ((inKeyDownCode == Keys.T) && (this.NowLargePictureWindow == false))  // ツールバーの表示非表示
            {
                // Toggles the toolbar, the same as its close button and the context menu item do.
                this.ChangetoolStrip_FormEnlarge_SlideShow_Visible();
            }
            else if (inKeyDownCode == Keys.S)                             // FormのBorderスタイル変更
            {
                // Toggles between borderless full window and a sizable window.
                this.ChangeFormBorderStyle();
            }
            else if (inKeyDownCode == Keys.Escape)                        // キーヘルプ終了
            {
                if (this.KeyMenuShow == true)
                {
                    // Mono はモーダル表示中の Close を無視するので Dispose し、キーをこの画面に戻す
                    this.Form_KeyMenu_Form_PictureEnlarge_Dialog.Dispose();
                    this.KeyMenuShow = false;
                    this.Focus();
                }
            }
        }

        /// <summary>
        /// スライドショー ツールバーの表示/非表示を逆転
        /// </summary>
        private void ChangetoolStrip_FormEnlarge_SlideShow_Visible()
        {
            // Keeps the toolbar's visibility and the slideshow menu's check mark matching; the T
            // key, the toolbar's close button and the menu item all go through here.
            if (this.toolStrip_FormEnlarge_SlideShow.Visible)
            {
                this.toolStrip_FormEnlarge_SlideShow.Visible = false;
                this.showToolBar_FormEnlargeSlideShowToolStripMenuItem.Checked = false;
            }
            else
            {
                this.toolStrip_FormEnlarge_SlideShow.Visible = true;
                this.showToolBar_FormEnlargeSlideShowToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// 画像回転メソッド
        /// </summary>
        /// <param name="inRotateFlipType">回転種別</param>
        private void RotatePicture(RotateFlipType inRotateFlipType)
        {
            // A copy of the shown bitmap is turned (turning the drawn image in place crashes
            // libgdiplus), so the rotation is lost when the next photo loads.
            if (this.PicureEnlarge_pictureBox.Image != null)
            {
                Bitmap turned = new Bitmap(this.PicureEnlarge_pictureBox.Image);
                turned.RotateFlip(inRotateFlipType);
                // The rotated copy replaces the shown image, so each press turns the previous
                // result further; four L presses bring the original orientation back.
                this.PicureEnlarge_pictureBox.Image = turned;
                this.PicureEnlarge_pictureBox.Refresh();
            }
        }

        // 表示メニュー(左90度回転)　クリックイベント
        private void Click_Lrotate_ToolStripMenuItem(object sender, EventArgs e)
        {
            this.RotatePicture(RotateFlipType.Rotate270FlipNone);
        }

        // 表示メニュー(右90度回転)　クリックイベント
        private void Click_Rrotate_ToolStripMenuItem(object sender, EventArgs e)
        {
            this.RotatePicture(RotateFlipType.Rotate90FlipNone);
        }

        /// <summary>
        /// 地図表示処理メイン
        /// </summary>
        private void PictureEnlargeMapDsp()
        {
            // MapShow is false only until the map form is first created. After that, the map
            // form's TopMost flag shows whether it is visible: TopMost true means shown, false
            // means hidden.
            if (this.MapShow == false)
            {
                // 初回起動時のみの地図表示Form呼出
                this.Form_map_Form_PictureEnlarge_Dialog = new Form_map_Form_PictureEnlarge(this);
                this.Form_map_Form_PictureEnlarge_Dialog.Show();

                // From here on MapShow stays true until this form closes, even while the map is
                // hidden, so showSlideShowPicture keeps moving the marker. The marker comes from
                // MarkerNoArray at NowShowPitureNo, which is 0 in single-picture mode.
                this.MapShow = true;
                // 地図Formをアクティブにすると、キー監視するFormのアクティブが移動するため
                this.Form_map_Form_PictureEnlarge_Dialog.TopMost = true;

                // 拡大写真Click画像を地図表示する
                int spinMapMarkerNo = this.Form_map_Form_PictureEnlarge_Dialog.PictureEnlargeMapBrowser.MarkerNoArray[this.NowShowPitureNo];
                // The marker number is passed as plain digits without group separators, for
                // example 1234 stays "1234".
                this.Form_map_Form_PictureEnlarge_Dialog.PictureEnlargeMapBrowser.CallManageJavaScript("MarkerDesig", spinMapMarkerNo.ToString(System.Globalization.CultureInfo.InvariantCulture), this.Form_map_Form_PictureEnlarge_Dialog.PictureEnlargeMapBrowser);

                // Both menus' check marks are set, since either menu may be the one attached to
                // this form.
                this.MapDsp_FormEnalargeSlideShowToolStripMenuItem.Checked = true;
                this.MapDsp_FormEnalargeToolStripMenuItem.Checked = true;
            }
            else
            {
                // TopMost is cleared before hiding, so a true TopMost keeps meaning that the map
                // is visible.
                if (this.Form_map_Form_PictureEnlarge_Dialog.TopMost == true)
                {
                    // 地図Formだけキーを取得できるようにするため
                    this.Form_map_Form_PictureEnlarge_Dialog.TopMost = false;

                    this.Form_map_Form_PictureEnlarge_Dialog.Hide();
                    this.MapDsp_FormEnalargeSlideShowToolStripMenuItem.Checked = false;
                    this.MapDsp_FormEnalargeToolStripMenuItem.Checked = false;
                }
                else
                {
                    // The map is shown again, activated and made topmost, and both menus are
                    // checked.
                    this.Form_map_Form_PictureEnlarge_Dialog.Show();

                    // 地図Formをアクティブにすると、キー監視するFormのアクティブが移動するため
                    this.Form_map_Form_PictureEnlarge_Dialog.Activate();

                    this.Form_map_Form_PictureEnlarge_Dialog.TopMost = true;
                    this.MapDsp_FormEnalargeSlideShowToolStripMenuItem.Checked = true;
                    this.MapDsp_FormEnalargeToolStripMenuItem.Checked = true;
                }
            }
            // The resulting TopMost state is logged after every toggle.
            Form1.LogOut.LogStringOut("Form_PictureEnlarge", "Form_map_Form_PictureEnlarge_Dialog.TopMost:" + this.Form_map_Form_PictureEnlarge_Dialog.TopMost.ToString());
        }

        // 地図表示 ON/OFF
        private void Click_MapDsp_ToolStripMenuItem(object sender, EventArgs e)
        {
            this.PictureEnlargeMapDsp();
        }

        /// <summary>
        /// FormのBorderスタイル変更処理メイン
        /// </summary>
        private void ChangeFormBorderStyle()
        {
            // Sizing on only changes the border. Sizing off also forces the window to Maximized,
            // so turning it off always returns to a borderless full window. Both menus' check
            // marks are updated.
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.Change_FormEnalargeFormBorderSizable_ToolStripMenuItem.Checked = true;
                this.Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem.Checked = true;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
                this.FormBorderStyle = FormBorderStyle.None;
                this.Change_FormEnalargeFormBorderSizable_ToolStripMenuItem.Checked = false;
                this.Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem.Checked = false;
            }
        }

        // サイズ変更 可能 ON/OFF
        private void Click_Change_FormBorderSizable_ToolStripMenuItem(object sender, EventArgs e)
        {
            this.ChangeFormBorderStyle();
        }




        /// <summary>
        /// 今回表示する画像を検索して表示する
        /// </summary>
        /// <returns>次回以後が無い場合:-1 有る場合:表示可能な次レコードのNo</returns>
        private int showNextPicture()
        {
            // -1 is returned unless a second displayable record is found beyond the one that
            // becomes current.
            int returnNextNumber = -1;

            bool imageshowFlag = false;

            // With no records nothing is drawn, NowShowPitureNo is unchanged and -1 is returned.
            if (FileManager.ArrayLength > 0)
            {   // 表示可能な次レコードが無くなるまで繰り返す
                // On the last index there is nothing to scan; the current picture is drawn again
                // and -1 is returned.
                if (this.NowShowPitureNo < (FileManager.ArrayLength - 1))
                {
                    // The first displayable record found becomes current and the second ends the
                    // scan. Example: ArrayLength 5, current 1, record 2 is "Non", records 3 and 4
                    // are displayable: NowShowPitureNo becomes 3 and the method returns 4.
                    for (int index = (this.NowShowPitureNo + 1); index < FileManager.ArrayLength; index++)
                    {
                        this.showImageFile = FileManager.GetFileJpgInfo(this.SlideShowSortType, index);

                        string flType = this.showImageFile.JpgInfo.FlType;
                        if (this.showImageFile.LinkJpgInfo != null)
                        {
                            flType = this.showImageFile.LinkJpgInfo.FlType;
                        }
                        // Records whose FlType is "Non" are skipped, with the linked info's FlType
                        // taking precedence when it is present.
                        if (flType != "Non")
                        {
                            if (imageshowFlag == false)
                            {
                                // 表示対象の場合は「画像表示する」というフラグを立てる
                                this.NowShowPitureNo = index;
                                imageshowFlag = true;
                            }
                            else
                            {
                                // 次の画像対象が見つかったら終了する
                                returnNextNumber = index;
                                break;
                            }
                        }
                    }
                }
                // もし、次の画像対象を見つかった場合
                if (this.NowShowPitureNo >= 0)
                {   //  画像表示する
                    // The record is fetched again because the scan leaves showImageFile on the
                    // last record it read, which may not be the chosen one. If nothing displayable
                    // was found, the current picture is redrawn, and with -1 nothing is drawn.
                    this.showImageFile = FileManager.GetFileJpgInfo(this.SlideShowSortType, this.NowShowPitureNo);
                    showSlideShowPicture(this.showImageFile, this.NowShowPitureNo);
                }
            }
            return (returnNextNumber);
        }

        /// <summary>
        /// 今回表示する画像を検索して表示する
        /// </summary>
        /// <returns>前回以前が無い場合:-1 有る場合:表示可能な前レコードのNo</returns>
        private int showBeforePicture()
        {
            // Mirror of showNextPicture, scanning toward index 0; -1 means the picture just drawn
            // has no displayable record before it.
            int resultBeforeNumber = -1;

            bool imageshowFlag = false;

            if (FileManager.ArrayLength > 0)
            {   // 表示可能な次レコードが無くなるまで繰り返す
                // At index 0, or at -1, there is no scan. Last sets the index to ArrayLength so
                // the scan starts at the final record. Example: ArrayLength 4, index 4, record 3
                // is "Non", records 2 and 1 are displayable: the current index becomes 2 and the
                // method returns 1.
                if (this.NowShowPitureNo > 0)
                {
                    for (int index = (this.NowShowPitureNo - 1); index >= 0; index--)
                    {
                        this.showImageFile = FileManager.GetFileJpgInfo(this.SlideShowSortType, index);

                        string flType = this.showImageFile.JpgInfo.FlType;
                        if (this.showImageFile.LinkJpgInfo != null)
                        {
                            flType = this.showImageFile.LinkJpgInfo.FlType;
                        }
                        if (flType != "Non")
                        {
                            if (imageshowFlag == false)
                            {
                                // 表示対象の場合は「画像表示する」というフラグを立てる
                                this.NowShowPitureNo = index;
                                imageshowFlag = true;
                            }
                            else
                            {
                                // 前回の画像対象が見つかったら終了する
                                resultBeforeNumber = index;
                                break;
                            }
                        }
                    }
                }
                // もし、前回の画像対象を見つかった場合
                if (this.NowShowPitureNo >= 0)
                {   // 画像表示する
                    // As in showNextPicture, the chosen record is fetched again because
                    // showImageFile holds the last record the scan read.
                    this.showImageFile = FileManager.GetFileJpgInfo(this.SlideShowSortType, this.NowShowPitureNo);
                    showSlideShowPicture(this.showImageFile, this.NowShowPitureNo);
                }
            }

            return (resultBeforeNumber);
        }

        /// <summary>
        /// 画像を表示する
        /// </summary>
        /// <param name="showImageFile">表示する画像の情報レコード</param>
        /// <param name="NowShowPitureNo">表示する画像の番号</param>
        private void showSlideShowPicture(Class_FileJpgInfo showImageFile, int NowShowPitureNo)
        {
            // A "Non" record leaves the picture, caption and marker unchanged.
            string flType = showImageFile.JpgInfo.FlType;
            if (showImageFile.LinkJpgInfo != null)
            {
                flType = showImageFile.LinkJpgInfo.FlType;
            }
            if (flType != "Non")
            {
                // 表示文字データ作成
                this.PictureText = getDspString(showImageFile);

                // The image is loaded, the caption box is updated, and the map marker is moved if
                // the map form has ever been opened, even while it is hidden.
                this.showPicture(showImageFile);
                this.Form_PictureEnlarge_textBox.Text = " " + this.PictureText;
                this.Form_PictureEnlarge_textBox.SelectionStart = 0;

                if (this.MapShow)
                {
                    int spinMapMarkerNo = this.Form_map_Form_PictureEnlarge_Dialog.PictureEnlargeMapBrowser.MarkerNoArray[NowShowPitureNo];
                    this.Form_map_Form_PictureEnlarge_Dialog.PictureEnlargeMapBrowser.CallManageJavaScript("MarkerDesig", spinMapMarkerNo.ToString(System.Globalization.CultureInfo.InvariantCulture), this.Form_map_Form_PictureEnlarge_Dialog.PictureEnlargeMapBrowser);
                }
            }
        }

        /// <summary>
        /// 画像読込
        /// </summary>
        /// <param name="showImageFile">取得対象画像のクラス情報</param>
        private void showPicture(Class_FileJpgInfo showImageFile)
        {
            // If FileLocation is neither Disk nor Inet, the path stays empty and neither load
            // branch runs, so the picture box is left empty.
            String path = "";

            if (showImageFile.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
            {
                // For disk records a linked file takes precedence over the record's own file.
                if (showImageFile.LinkFileInfo != null)
                {
                    path = showImageFile.LinkFileInfo.FullName;
                }
                else
                {
                    path = showImageFile.FileInfo.FullName;
                }
            }
            else if (showImageFile.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
            {
                // Internet records are read from a temporary file whose name GetTempFileName
                // derives from the URI string.
                path = Form1.GetFileStreamOfInetData.GetTempFileName(showImageFile.UriInfo.UriData.OriginalString);
            }
            // The old image is disposed first; Image.FromFile keeps its file open until the image
            // is disposed. Setting null means a failed load below leaves an empty box rather than
            // a disposed image.
            if (this.PicureEnlarge_pictureBox.Image != null)
            {
                this.PicureEnlarge_pictureBox.Image.Dispose();
                this.PicureEnlarge_pictureBox.Image = null;
            }
            try
            {
                if (showImageFile.FileLocation == Class_FileJpgInfo.enumFileLocation.Disk)
                {
                    // Disk images are turned according to the saved orientation through
                    // Class_ImageConverter.RotateFlip; internet images are shown as read, with no
                    // orientation applied.
                    this.PicureEnlarge_pictureBox.Image = Class_ImageConverter.RotateFlip((Bitmap)Image.FromFile(path), showImageFile.JpgInfo.SavedJpgInfoData.getsetOrientation);
                }
                else if (showImageFile.FileLocation == Class_FileJpgInfo.enumFileLocation.Inet)
                {
                    this.PicureEnlarge_pictureBox.Image = System.Drawing.Image.FromFile(path);

                }
            }
            catch (Exception e)
            {
                // On failure the path and the exception are logged and shown in a message box, and
                // the picture box stays empty.
                Form1.LogOut.LogStringOut("Form_PictureEnlarge", "画像描画で例外発生：" + path + " ExceptMsg:" + e.ToString());
                MessageBox.Show("指定画像を表示できません GDI+ で対応されていないようです ExceptMsg:" + e.ToString());
            }
        }

        // 「このツールバーを消す」ボタン　クリックイベント
        private void Click_toolStrip_FormEnlarge_SlideShow_close_toolStripButton(object sender, EventArgs e)
        {
            // This only hides the toolbar; the T key or the context menu item shows it again.
            this.ChangetoolStrip_FormEnlarge_SlideShow_Visible();
        }

        // 「ステップ再生」ボタン　クリックイベント
        private void Click_toolStrip_FormEnlarge_SlideShow_step_toolStripButton(object sender, EventArgs e)
        {
            // The sender is cast to ToolStripButton, which holds because the designer wires these
            // handlers only to toolbar buttons.
            this.SlideShowStart(PlayMode.Step, (ToolStripButton)sender);
        }

        // 「ステップバック」ボタン　クリックイベント
        private void Click_toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton(object sender, EventArgs e)
        {
            this.SlideShowStart(PlayMode.StepBack, (ToolStripButton)sender);
        }

        /// <summary>
        /// スライドショー タイマー処理
        /// </summary>
        private void SlideShowControl(object sender, EventArgs e)
        {
            // The counter adds up elapsed time per tick, using the quick value in the fast modes.
            // Example: with a 100 ms tick, a 300 percent quick value of 300 and an interval of
            // 3000, Play switches every 30 ticks and Forward every 10.
            if ((this.NowPlayMode == PlayMode.Rewind) || (this.NowPlayMode == PlayMode.Forward))
            {
                this.SlideShowPhotoIntervalCounter += this.coutUPintervalQuick;
            }
            else
            {
                this.SlideShowPhotoIntervalCounter += this.coutUPinterval;
            }

            // The counter is reset before switching, so each picture gets a full interval from
            // this tick on.
            if (this.SlideShowPhotoIntervalCounter >= this.SlideShowPhotoInterval)
            {
                // 切替時間に達したら画像を切り替える
                this.SlideShowPhotoIntervalCounter = 0;
                if ((this.NowPlayMode == PlayMode.Play) || (this.NowPlayMode == PlayMode.Forward))
                {
                    // showNextPicture returns -1 when the picture it just drew has no displayable
                    // successor, so the show stops on the last picture.
                    if (this.showNextPicture() < 0)
                    {
                        // 次の画像が無い場合は停止
                        this.SlideShowStart(PlayMode.Stop, null);
                    }
                }
                else if ((this.NowPlayMode == PlayMode.PlayBack) || (this.NowPlayMode == PlayMode.Rewind))
                {
                    if (this.showBeforePicture() < 0)
                    {
                        // 前の画像が無い場合は停止
                        this.SlideShowStart(PlayMode.Stop, null);
                    }
                }
            }
        }

        /// <summary>
        /// スライドショー 再生モード変更
        /// </summary>
        /// <param name="inStartMode">指定再生モード</param>
        /// <param name="ClikedButton">押下されたボタン</param>
        private void SlideShowStart(PlayMode inStartMode, ToolStripButton ClikedButton)
        {
            // Step and StepBack move one picture only while stopped; during playback they change
            // nothing except refreshing the speed label.
            if (inStartMode == PlayMode.Step)
            {
                if (this.NowPlayMode == PlayMode.Stop)
                {
                    this.showNextPicture();
                }
            }
            else if (inStartMode == PlayMode.StepBack)
            {
                if (this.NowPlayMode == PlayMode.Stop)
                {
                    this.showBeforePicture();
                }
            }
            else if (inStartMode == PlayMode.Stop)
            {
                // Stop unchecks every button, checks the stop button, disables the timer and lets
                // the sort order be changed again.
                this.AllNonCheckToolStrip_FormEnlarge_Button();
                this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton.Checked = true;
                this.SlideShowTimer.Enabled = false;
                this.NowPlayMode = PlayMode.Stop;
                this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.Enabled = true;
            }
            else if (inStartMode == PlayMode.First)
            {
                this.AllNonCheckToolStrip_FormEnlarge_Button();
                this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton.Checked = true;
                this.SlideShowTimer.Enabled = false;
                this.NowPlayMode = PlayMode.Stop;
                this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.Enabled = true;

                // First is a stop plus a jump: index -1 makes showNextPicture show the first
                // displayable record.
                this.NowShowPitureNo = -1;
                this.showNextPicture();
            }
            else if (inStartMode == PlayMode.Last)
            {
                this.AllNonCheckToolStrip_FormEnlarge_Button();
                this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton.Checked = true;
                this.SlideShowTimer.Enabled = false;
                this.NowPlayMode = PlayMode.Stop;
                this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.Enabled = true;

                // ArrayLength makes showBeforePicture start its scan at index ArrayLength-1, so
                // the last displayable record is shown; the stop button, not the Last button, ends
                // up checked.
                this.NowShowPitureNo = FileManager.ArrayLength;
                this.showBeforePicture();
            }
            else if (this.NowPlayMode != inStartMode)
            {
                this.NowPlayMode = inStartMode;
                this.AllNonCheckToolStrip_FormEnlarge_Button();
                ClikedButton.Checked = true;
                if (this.SlideShowTimer.Enabled == false)
                {
                    this.SlideShowTimer.Enabled = true;
                    this.SlideShowPhotoIntervalCounter = 0;
                }
                // The sort combo is disabled during playback and enabled again by Stop, First and
                // Last.
                this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.Enabled = false;
            }
            // The label is refreshed for every mode; it shows blank spaces once the mode is Stop.
            this.ShowSlideShowInterval();
        }

        // 「再生」ボタン　クリックイベント
        private void Click_toolStrip_FormEnlarge_SlideShow_play_toolStripButton(object sender, EventArgs e)
        {
            this.SlideShowStart(PlayMode.Play, (ToolStripButton)sender);
        }

        // 「逆再生」ボタン　クリックイベント
        private void Click_toolStrip_FormEnlarge_SlideShow_playback_toolStripButton(object sender, EventArgs e)
        {
            this.SlideShowStart(PlayMode.PlayBack, (ToolStripButton)sender);
        }

        // 「停止」ボタン　クリックイベント
        private void Click_toolStrip_FormEnlarge_SlideShow_stop_toolStripButton(object sender, EventArgs e)
        {
            this.SlideShowStart(PlayMode.Stop, (ToolStripButton)sender);
        }

        /// <summary>
        /// スライドショー ツールバーのボタンのチェックを全て外す
        /// </summary>
        private void AllNonCheckToolStrip_FormEnlarge_Button()
        {
            // All ten toolbar buttons are cleared, including the close button, before the caller
            // checks the one for the new mode.
            this.toolStrip_FormEnlarge_SlideShow_close_toolStripButton.Checked = false;
            this.toolStrip_FormEnlarge_SlideShow_last_toolStripButton.Checked = false;
            this.toolStrip_FormEnlarge_SlideShow_first_toolStripButton.Checked = false;
            this.toolStrip_FormEnlarge_SlideShow_forward_toolStripButton.Checked = false;
            this.toolStrip_FormEnlarge_SlideShow_play_toolStripButton.Checked = false;
            this.toolStrip_FormEnlarge_SlideShow_playback_toolStripButton.Checked = false;
            this.toolStrip_FormEnlarge_SlideShow_step_toolStripButton.Checked = false;
            this.toolStrip_FormEnlarge_SlideShow_stepback_toolStripButton.Checked = false;
            this.toolStrip_FormEnlarge_SlideShow_stop_toolStripButton.Checked = false;
            this.toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton.Checked = false;
        }

        // 「早送り」ボタン　クリックイベント
        private void Click_toolStrip_FormEnlarge_SlideShow_forward_toolStripButton(object sender, EventArgs e)
        {
            this.SlideShowStart(PlayMode.Forward, (ToolStripButton)sender);
        }

        // 「巻き戻し」ボタン　クリックイベント
        private void Click_toolStrip_FormEnlarge_SlideShow_rewind_toolStripButton(object sender, EventArgs e)
        {
            this.SlideShowStart(PlayMode.Rewind, (ToolStripButton)sender);
        }

        // 「最後へ」ボタン　クリックイベント
        private void Click_toolStrip_FormEnlarge_SlideShow_last_toolStripButton(object sender, EventArgs e)
        {
            this.SlideShowStart(PlayMode.Last, (ToolStripButton)sender);
        }

        // 「最初へ」ボタン　クリックイベント
        private void Click_toolStrip_FormEnlarge_SlideShow_first_toolStripButton(object sender, EventArgs e)
        {
            this.SlideShowStart(PlayMode.First, (ToolStripButton)sender);
        }

        // 速度変更トラックバー　値変更イベント
        private void ValueChanged_toolStrip_FormEnlarge_SlideShow_toolStripTrackBar(object sender, EventArgs e)
        {
            // The level is saved to the settings at once, so the next slideshow starts at the same
            // speed.
            Form1.InitData.Dt.SlideShowPhotoIntervalLevel = this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Value;
            this.MakeSlideShowInterval();
        }

        /// <summary>
        /// スライドショー 切替時間の算出
        /// </summary>
        /// <remarks>トラックバーの値を対数目盛で切替時間に換算する</remarks>
        private void MakeSlideShowInterval()
        {
            // The counter step equals the timer interval, so the counter measures milliseconds;
            // the quick step is that interval times the quick percent, for example 100 ms at 300
            // percent gives 300.
            this.coutUPinterval = this.SlideShowTimer.Interval;
            this.coutUPintervalQuick = (int)(this.coutUPinterval * (Form1.InitData.Dt.SlideShowTimerQuickIntervalPercent / 100d));

            double levelValue;
            double levelMax = 1e+09;
            double trackRange = this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Maximum - this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Minimum;
            double intervalRange = Form1.InitData.Dt.SlideShowPhotoIntervalMax - Form1.InitData.Dt.SlideShowPhotoIntervalMin;
            double logBase = 10d;

            // The level is mapped onto 0.1..1e9, and its base-10 log plus 1, divided by 10, gives
            // a ratio from 0 to 1. Level 0 gives 0.1, log -1 and ratio 0; level 1 gives about 1e8
            // and ratio 0.9; level 5 about 0.97; level 10 gives ratio 1.
            levelValue = 0.1 + (levelMax - 0.1) / trackRange * this.toolStrip_FormEnlarge_SlideShow_toolStripTrackBar.Value;
            double levelRatio = (Math.Log(levelValue, logBase) + 1d) / (Math.Log(levelMax, logBase) + 1d);
            // The interval runs from Max at ratio 0 down to Min at ratio 1. With Max 10000 and Min
            // 1000, level 0 gives 10000 ms, level 1 gives 1900 ms and level 10 gives 1000 ms.
            this.SlideShowPhotoInterval = (int)(Form1.InitData.Dt.SlideShowPhotoIntervalMax - intervalRange * levelRatio);

            this.ShowSlideShowInterval();
        }

        /// <summary>
        /// スライドショー 切替速度(枚/分)の表示
        /// </summary>
        private void ShowSlideShowInterval()
        {
            // The label stays blank while stopped or stepping and shows pictures per minute only
            // while the timer mode is running.
            double photoPerMinute = 0d;
            string dspStr = "   ";

            if ((this.NowPlayMode == PlayMode.Play) || (this.NowPlayMode == PlayMode.PlayBack))
            {
                // Example: an interval of 3000 ms gives 60000/3000 = 20, shown in fixed-point form
                // such as 20.00.
                photoPerMinute = 60000d / this.SlideShowPhotoInterval;
                dspStr = photoPerMinute.ToString("F");
            }
            else if ((this.NowPlayMode == PlayMode.Forward) || (this.NowPlayMode == PlayMode.Rewind))
            {
                // The fast modes scale the rate by the quick percent; 3000 ms at 250 percent shows
                // 50.00.
                photoPerMinute = 60000d / this.SlideShowPhotoInterval * (Form1.InitData.Dt.SlideShowTimerQuickIntervalPercent / 100d);
                dspStr = photoPerMinute.ToString("F");
            }
            this.toolStrip_FormEnlarge_SlideShow_toolStripLabel.Text = dspStr;
        }

        // 表示順コンボボックス　選択変更イベント
        private void SelectedIndexChanged_toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox(object sender, EventArgs e)
        {
            // The combo index picks the sort type from the same array that filled the combo, and
            // the show restarts at the first displayable record in the new order.
            this.SlideShowSortType = Class_FileManager.ListSortTypeArray[this.toolStrip_FormEnlarge_SlideShow_SortType_toolStripComboBox.SelectedIndex];
            if (this.MapShow)
            {
                // The map form is refreshed through MapNavigate only once it has been created.
                this.Form_map_Form_PictureEnlarge_Dialog.MapNavigate();
            }
            this.NowShowPitureNo = -1;
            this.showNextPicture();
        }

        // 地図表示 ON/OFF(スライドショー)
        private void Click_MapDsp_FormEnalargeSlideShowToolStripMenuItem(object sender, EventArgs e)
        {
            this.PictureEnlargeMapDsp();
        }

        // サイズ変更 可能 ON/OFF(スライドショー)
        private void Click_Change_FormEnalargeSlideShowFormBorderSizable_ToolStripMenuItem(object sender, EventArgs e)
        {
            this.ChangeFormBorderStyle();
        }

        // 「閉じる」メニュー(スライドショー)　クリックイベント
        private void Click_Close_FormEnalargeSlideShowToolStripMenuItem(object sender, EventArgs e)
        {
            // Same path as the single-picture close item; FormClosed does the cleanup.
            this.Close();
        }

        // ツールバー 表示 ON/OFF
        private void Click_showToolBar_FormEnlargeSlideShowToolStripMenuItem(object sender, EventArgs e)
        {
            // Shares the toggle with the T key and the toolbar's close button, so the check mark
            // and the toolbar stay in step.
            this.ChangetoolStrip_FormEnlarge_SlideShow_Visible();
        }
    }
}
