/*
 * Shows a dialog for editing one JPEG's shooting data: capture date and time, orientation and
 * location on an embedded map. On save it writes those values back into the file's Exif. The
 * constructor loads the current values, falling back to defaults when they are missing. It then
 * sends a temporary copy of the photo to the map browser. The closing handler runs only after OK
 * and a second confirmation. It builds new Exif bytes, swaps them in through a backup file,
 * restores or sets the file times, and rebuilds the location history stored in the shared
 * settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;

namespace RensaVio
{
    public class Form_EditTakeData : System.Windows.Forms.Form
    {
        public Class_FileJpgInfo FileJpgInfo;
        /// <summary>
        /// Set to true only by the OK button; the closing handler writes to the file only when this
        /// is true, so Cancel or the window's close box never changes the file.
        /// </summary>
        public bool FeedBackMode = false;
        /// <summary>
        /// Labels indexed directly by the orientation value 1 to 8; index 0 is an empty placeholder
        /// so the value needs no offset.
        /// </summary>
        private string[] OrientaionStringArray = { "", "水平（通常）", "水平方向反転", "180°回転", "垂直方向反転", "270°右回転,垂直方向反転", " 90°右回転", " 90°右回転,垂直方向反転", " 90°左回転" };
        /// <summary>
        /// Maps a combo box index to an orientation value, giving the display order. For example,
        /// combo index 1 holds value 6, so its label is OrientaionStringArray[6].
        /// </summary>
        private int[] comboBox_Orientation_order = { 1, 6, 8, 3, 2, 4, 5, 7 };
        /// <summary>
        /// Working copy of the registered initial point; the init-point button changes only this
        /// copy, and it reaches the settings only when the edit is saved.
        /// </summary>
        private double initLadDouble;
        private double initLngDouble;
        /// <summary>
        /// Owns the embedded map; it is created in the constructor and disposed when the form
        /// closes.
        /// </summary>
        private Class_BrowserManger MapBrowser;
        /// <summary>
        /// Current edit position in decimal degrees; these public fields are what the save step
        /// writes as the new location.
        /// </summary>
        public double LadDouble;
        public double LngDouble;
        public double ImgDirectionDouble;
        /// <summary>
        /// Warnings collected during construction and shown once, on the first activation.
        /// </summary>
        private string InitWarningMessgae = "";
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.TabPage tab_ImageProperty;
        private System.Windows.Forms.ComboBox comboBox_Orientation;
        private System.Windows.Forms.DateTimePicker dateTimePicker_TakeDate_time;
        private System.Windows.Forms.DateTimePicker dateTimePicker_TakeDate_date;
        private System.Windows.Forms.PictureBox pictureBox_Thumbnail;
        private System.Windows.Forms.Panel panel_Form_EditTakeData_BrowserArea;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button_EditInitLadLng;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ChangeFileWriteDate_checkBox;
        private System.Windows.Forms.CheckBox ChangeFileCreateDate_checkBox;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Each item carries a Struct_LadLng as its object, which the click handlers read back.
        /// </summary>
        private Class_ListBoxWithObject ListBoxWithObject_LadLngHistory;

        /// <summary>
        /// Loads the photo's current values into the controls, substituting fallbacks for an
        /// unusable date or location. It then points the map at a temporary copy of the photo
        /// carrying those values.
        /// </summary>
        public Form_EditTakeData(Class_FileJpgInfo inFileJpgInfo)
        {
            // Must run first so that the controls exist and their event handlers are wired before
            // any values are assigned.
            InitializeComponent();
            InitWarningMessgae = "";
            initLadDouble = Form1.InitData.Dt.EditInitLad;
            initLngDouble = Form1.InitData.Dt.EditInitLng;

            //画像情報の記憶
            FileJpgInfo = inFileJpgInfo;
            //タイトル
            this.Text = FileJpgInfo.JpgInfo.FlName + " " + this.Text;
            //画像方向
            for (int a = 0; a < comboBox_Orientation_order.Length; a++)
            {
                // Fills the combo in display order, so the combo index and the
                // comboBox_Orientation_order index always match.
                comboBox_Orientation.Items.Add(OrientaionStringArray[comboBox_Orientation_order[a]]);
            }
            // Setting SelectedIndex raises SelectedIndexChanged, which calls showImage and draws
            // the thumbnail here; a value missing from the order array gives -1.
            comboBox_Orientation.SelectedIndex = Array.IndexOf(comboBox_Orientation_order, FileJpgInfo.JpgInfo.Orientation);
            //撮影日時
            try
            {
                // Both pickers hold the same DateTime; later code takes the date part from one and
                // the time part from the other.
                dateTimePicker_TakeDate_date.Value = FileJpgInfo.JpgInfo.TakeDate;
                dateTimePicker_TakeDate_time.Value = dateTimePicker_TakeDate_date.Value;
            }
            catch
            {
                // Setting a DateTimePicker value outside its MinDate/MaxDate throws
                // ArgumentOutOfRangeException, which lands here; the file's last write time is
                // used instead and a warning is queued.
                dateTimePicker_TakeDate_date.Value = inFileJpgInfo.FileInfo.LastWriteTime;
                dateTimePicker_TakeDate_time.Value = dateTimePicker_TakeDate_date.Value;
                InitWarningMessgae += "撮影日時が不明なため、画像ファイルが更新された日時で仮設定しました。\n";

            }
            
            //カメラ撮影方向
            ImgDirectionDouble = FileJpgInfo.JpgInfo.ImgDirection;
            
            //履歴を開く
            int listcnt = 0;
            // Each entry is "latitude,longitude" in decimal degrees, as written by the closing
            // handler.
            foreach (string tmpstr in Form1.InitData.Dt.EditLadLngHistoryList)
            {
                // The check runs before the add, so up to Max+1 entries load; with Max 5, entries
                // 0 through 5 give six items.
                if (listcnt > Form1.InitData.Dt.MaxEditLadLngHistoryListNo)
                {
                    break;
                }

                string[] strarray = new string[2];
                strarray = tmpstr.Split(',');

                Struct_LadLng tmpLadLng = new Struct_LadLng();
                tmpLadLng.Lad = class_JpgInfo.Value2IdoKeido(double.Parse(strarray[0]), class_JpgInfo.enum_IdoKeidoType.Ido);
                tmpLadLng.Lng = class_JpgInfo.Value2IdoKeido(double.Parse(strarray[1]), class_JpgInfo.enum_IdoKeidoType.Keido);

                // The list text is the two formatted values, and the struct is kept as the item
                // object for the click handlers.
                ListBoxWithObject_LadLngHistory.addItem(class_JpgInfo.Ido2Str(tmpLadLng.Lad) + " " + class_JpgInfo.Ido2Str(tmpLadLng.Lng), tmpLadLng);
                listcnt++;
            }

            //撮影地点
            if (FileJpgInfo.JpgInfo.IdoValue > 90 || FileJpgInfo.JpgInfo.IdoValue < -90 || FileJpgInfo.JpgInfo.KeidoValue > 180 || FileJpgInfo.JpgInfo.KeidoValue < -180)
            {
                LadDouble = initLadDouble;
                LngDouble = initLngDouble;
                InitWarningMessgae += "撮影地点が不明なため、登録済みの初期地点で仮設定しました。\n";
            }
            else
            {
                LadDouble = FileJpgInfo.JpgInfo.IdoValue;
                LngDouble = FileJpgInfo.JpgInfo.KeidoValue;
            }

            //ブラウザ準備
            MapBrowser = new Class_BrowserManger(panel_Form_EditTakeData_BrowserArea, Class_BrowserManger.enum_Target.EditTakeData);
            //地図画像表示のコマンドを発行する
            Class_FileJpgInfo tmpPhotoData = new Class_FileJpgInfo(FileJpgInfo.FileInfo.FullName, Form1.InitData);

            Class_FileJpgInfo[] tmpPhotoDataArray = new Class_FileJpgInfo[] { tmpPhotoData };
            // Joins the date part of one picker with the time part of the other. Both ToString and
            // ParseExact with a null provider use the current culture, so the "/" separator
            // round-trips.
            tmpPhotoDataArray[0].JpgInfo.TakeDate = DateTime.ParseExact(
                dateTimePicker_TakeDate_date.Value.ToString("yyyy/MM/dd") + " " + dateTimePicker_TakeDate_time.Value.ToString("HH:mm:ss"),
                "yyyy/MM/dd HH:mm:ss",
                null);
            tmpPhotoDataArray[0].JpgInfo.Orientation = comboBox_Orientation_order[comboBox_Orientation.SelectedIndex];
            tmpPhotoDataArray[0].JpgInfo.IdoValue = LadDouble;
            tmpPhotoDataArray[0].JpgInfo.KeidoValue = LngDouble;

            Class_FileManager FileManager = new Class_FileManager(tmpPhotoDataArray);
            // The navigation result is only logged; the form opens either way.
            if (MapBrowser.NavigateFileWaitToMap(FileManager, Class_BrowserManger.enum_DispType.map, Form1.nowListSortType, Class_BrowserManger.UrlType.EditTakeData))
            {
                Form1.LogOut.LogStringOut("Form_EditTakeData", "ブラウザが指定ＵＲＬ移動完了");
            }
            else
            {
                Form1.LogOut.LogStringOut("Form_EditTakeData", "ブラウザが指定ＵＲＬに移動できない");
            }
            // Applied after navigation so the map starts at the configured edit zoom.
            MapBrowser.ChangeMapZoom(Form1.InitData.Dt.EditInitZoomLevel);
        }

        /// <summary>
        /// Loads the image file, rotates or flips it by the selected orientation and shows it as
        /// the thumbnail; an unreadable file is logged and reported.
        /// </summary>
        public void showImage(Class_FileJpgInfo inFileJpgInfo)
        {
            //画像表示
            try
            {
                System.Drawing.Image tmpOriginImage = System.Drawing.Image.FromFile(inFileJpgInfo.FileInfo.FullName);
                // Image.FromFile keeps the file locked until disposed, so the pixels are copied
                // into a new Bitmap. Disposing the original releases the lock, which lets the
                // closing handler move the file.
                System.Drawing.Bitmap tmpbitmap = new Bitmap(tmpOriginImage);
                pictureBox_Thumbnail.Image = Class_ImageConverter.RotateFlip(tmpbitmap, comboBox_Orientation_order[comboBox_Orientation.SelectedIndex]);
                tmpOriginImage.Dispose();
            }
            catch (Exception e)
            {
                Form1.LogOut.LogStringOut("Form_EditTakeData", "画像描画で例外発生：" + inFileJpgInfo.FileInfo.FullName + " ExceptMsg:" + e.ToString());
                MessageBox.Show("指定画像を表示できません GDI+ で対応されていないようです" + " ExceptMsg:" + e.ToString());
            }
        }

        private void SelectedIndexChanged_comboBox_Orientation(object sender, System.EventArgs e)
        {
            // The thumbnail is redrawn from the file on each orientation change, so the preview
            // always matches the combo.
            showImage(FileJpgInfo);
        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Writes the edited values into the file only after OK and a second confirmation;
        /// otherwise closing changes nothing.
        /// </summary>
        private void FormClosing_Form_EditTakeData(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Hides the form first so the map and any dialogs shown after it are not drawn over a
            // half-closed form.
            this.Hide();
            MapBrowser.Dispose();

            bool modifyFlag = false;
            if (FeedBackMode == true)
            {
                //既存のＥＸＩＦデータを変更して
                DialogResult result = MessageBox.Show("画像ファイル内の撮影データの設定を変更します。",
                    this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.OK)
                {
                    modifyFlag = true;
                }
            }
            if (modifyFlag == true)
            {
                // Copies the form values into FileJpgInfo so the caller's object matches what is
                // written to the file.
                FileJpgInfo.JpgInfo.TakeDate = DateTime.ParseExact(
                    dateTimePicker_TakeDate_date.Value.ToString("yyyy/MM/dd") + " " + dateTimePicker_TakeDate_time.Value.ToString("HH:mm:ss"),
                    "yyyy/MM/dd HH:mm:ss",
                    null);
                FileJpgInfo.JpgInfo.Orientation = comboBox_Orientation_order[comboBox_Orientation.SelectedIndex];
                FileJpgInfo.JpgInfo.IdoValue = LadDouble;
                FileJpgInfo.JpgInfo.KeidoValue = LngDouble;

                // The initial point, possibly replaced by the init-point button, is persisted only
                // on this save path.
                Form1.InitData.Dt.EditInitLad = initLadDouble;
                Form1.InitData.Dt.EditInitLng = initLngDouble;

                // A known direction is written, with its reference defaulting to true north when
                // none is set. An unknown direction clears both the direction and its reference.
                if (ImgDirectionDouble != Form1.InitData.Dt.ImgDirection_unknown)
                {
                    FileJpgInfo.JpgInfo.ImgDirection = ImgDirectionDouble;
                    if (FileJpgInfo.JpgInfo.ImgDirectionRef == Form1.InitData.Dt.ImgDirectionRef_unknown)
                    {
                        FileJpgInfo.JpgInfo.ImgDirectionRef = Form1.InitData.Dt.ImgDirectionRef_true;
                    }
                }
                else
                {
                    FileJpgInfo.JpgInfo.ImgDirection = Form1.InitData.Dt.ImgDirection_unknown;
                    FileJpgInfo.JpgInfo.ImgDirectionRef = Form1.InitData.Dt.ImgDirectionRef_unknown;
                }


                string originJpgFile = FileJpgInfo.FileInfo.FullName;
                byte[] newExif = null;

                bool rtn1 = Class_BitmapFileCont.GetDataModifiedExif(
                           ref newExif,
                           originJpgFile,
                           FileJpgInfo.JpgInfo.TakeDate,
                           FileJpgInfo.JpgInfo.Orientation,
                           FileJpgInfo.JpgInfo.IdoValue, FileJpgInfo.JpgInfo.KeidoValue,
                           FileJpgInfo.JpgInfo.MapDatum,
                           FileJpgInfo.JpgInfo.ImgDirectionRef, FileJpgInfo.JpgInfo.ImgDirection
                           );

                // Failing to build the Exif bytes ends the save before any file operation, so the
                // file is left as it was.
                if (rtn1 == false)
                {
                    Form1.LogOut.LogStringOut("Form_EditTakeData", "変更後のExifデータを取得調整できない" + originJpgFile);
                    MessageBox.Show("データ変更後の撮影データ(Exif)を取得できませんでした", "撮影データ設定変更", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //作成日時を取得
                DateTime saveWriteDate = File.GetCreationTime(originJpgFile);

                //バックアップファイルを生成
                string backupFilePath = Class_BitmapFileCont.BackUpFilePath(originJpgFile);
                //Exifなどの書き換え実行
                bool result = false;
                string moreExceptionMsg = "";
                try
                {
                    // The original is renamed to the backup path, and ReplaceExif reads the backup
                    // and writes a new file at the original path. The chosen TakeDate can then
                    // overwrite the creation and write times.
                    File.Move(originJpgFile, backupFilePath);
                    result = Class_BitmapFileCont.ReplaceExif(backupFilePath, originJpgFile, newExif);
                    File.SetCreationTime(originJpgFile, saveWriteDate);
                    if (ChangeFileCreateDate_checkBox.Checked)
                    {
                        System.IO.File.SetCreationTime(originJpgFile, FileJpgInfo.JpgInfo.TakeDate);
                    }

                    if (ChangeFileWriteDate_checkBox.Checked)
                    {
                        System.IO.File.SetLastWriteTime(originJpgFile, FileJpgInfo.JpgInfo.TakeDate);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception in the swap counts as a failed replace, and its text is added
                    // to the log and to the message.
                    result = false;
                    moreExceptionMsg = " ExceptMsg:" + ex.ToString();
                }
                if (result == false)
                {
                    Form1.LogOut.LogStringOut("Form_EditTakeData", "Exif データを変更した後の置き換えに失敗した" + moreExceptionMsg);
                    MessageBox.Show("撮影データ(Exif)の変更に失敗しました" + moreExceptionMsg, "撮影データ設定変更", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (File.Exists(backupFilePath))
                    {
                        // Moves the backup back to the original path and restores its creation
                        // time.
                        File.Move(backupFilePath, originJpgFile);
                        File.SetCreationTime(originJpgFile, saveWriteDate);
                    }
                }
                else
                {
                    // Rebuilds the history with the saved point first, followed by the entries
                    // loaded into the list in their order.
                    Form1.InitData.Dt.EditLadLngHistoryList.Clear();
                    Form1.InitData.Dt.EditLadLngHistoryList.Add(FileJpgInfo.JpgInfo.IdoValue.ToString() + "," + FileJpgInfo.JpgInfo.KeidoValue.ToString());

                    for (int a = 0; a < ListBoxWithObject_LadLngHistory.ItemObjects.Count; a++)
                    {
                        Struct_LadLng tmpstruct = (Struct_LadLng)ListBoxWithObject_LadLngHistory.ItemObjects[a];
                        // Only the first old entry is compared, with a tolerance of 0.00001
                        // degrees. For example, after saving 35.0,139.0, an old first entry of
                        // 35.000003,139.0 is skipped, so the top is not duplicated.
                        if ((a == 0) &&
                            Math.Abs(class_JpgInfo.IdoKeido2Value(tmpstruct.Lad) - FileJpgInfo.JpgInfo.IdoValue) < 0.00001 &&
                            Math.Abs(class_JpgInfo.IdoKeido2Value(tmpstruct.Lng) - FileJpgInfo.JpgInfo.KeidoValue) < 0.00001)
                        {
                            continue;
                        }
                        Form1.InitData.Dt.EditLadLngHistoryList.Add(class_JpgInfo.IdoKeido2Value(tmpstruct.Lad).ToString() + "," + class_JpgInfo.IdoKeido2Value(tmpstruct.Lng).ToString());
                    }
                }
            }
        }

        /// <summary>
        /// OKボタンのイベント
        /// </summary>
        private void Click_button_OK(object sender, System.EventArgs e)
        {
            // The flag must be set before Close, because Close raises FormClosing synchronously
            // and that handler reads it.
            FeedBackMode = true;
            this.Close();
        }
        /// <summary>
        /// CALCEL ボタンのイベント
        /// </summary>
        private void Click_button_Cancel(object sender, System.EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Form_EditTakeData アクティブ時のイベント
        /// </summary>
        private void Activated_Form_EditTakeData(object sender, System.EventArgs e)
        {
            // The message is cleared before the box is shown, because closing the box reactivates
            // the form and raises this event again; clearing first keeps it to one showing.
            if (InitWarningMessgae != "")
            {
                string tmpstr = InitWarningMessgae;
                InitWarningMessgae = "";
                MessageBox.Show(tmpstr, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 登録済み初期撮影ポイントの変更ボタンのイベント
        /// </summary>
        private void Click_button_EditInitLadLng(object sender, System.EventArgs e)
        {


            // Replaces the form's working copy with the current edit point; the settings change
            // only if the edit is later saved.
            DialogResult result = MessageBox.Show("登録済みの初期地点を現在の変更後撮影地点マーカーの地点で置き換えます。",
                this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (result == DialogResult.OK)
            {
                initLadDouble = LadDouble;
                initLngDouble = LngDouble;
                MessageBox.Show("登録済みの初期地点を置き換えました。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Also handled on Click, because clicking the already selected entry does not raise
        /// SelectedIndexChanged but should still move the map.
        /// </summary>
        private void Click_ListBoxWithObject_LadLngHistory(object sender, System.EventArgs e)
        {
            Class_ListBoxWithObject clist = (Class_ListBoxWithObject)sender;
            if (clist.SelectedIndex < 0)
            {
                return;
            }
            Struct_LadLng tmpstruct = (Struct_LadLng)clist.ItemObjects[clist.SelectedIndex];
            // Converts the stored structs back to decimal degrees and moves the map's edit point
            // to them.
            MapBrowser.ChangeEditPoint(class_JpgInfo.IdoKeido2Value(tmpstruct.Lad), class_JpgInfo.IdoKeido2Value(tmpstruct.Lng), 1);
        }

        /// <summary>
        /// Moves the map's edit point when the selection changes, including by keyboard; a cleared
        /// selection (-1) is ignored.
        /// </summary>
        private void SelectedIndexChanged_ListBoxWithObject_LadLngHistory(object sender, System.EventArgs e)
        {
            Class_ListBoxWithObject clist = (Class_ListBoxWithObject)sender;
            if (clist.SelectedIndex < 0)
            {
                return;
            }
            Struct_LadLng tmpstruct = (Struct_LadLng)clist.ItemObjects[clist.SelectedIndex];
            MapBrowser.ChangeEditPoint(class_JpgInfo.IdoKeido2Value(tmpstruct.Lad), class_JpgInfo.IdoKeido2Value(tmpstruct.Lng), 1);
        }
        /// <summary>
        /// One history entry in the form the history list holds; the closing handler converts it
        /// back to decimal degrees.
        /// </summary>
        public struct Struct_LadLng
        {
            public class_JpgInfo.IdoKeido Lad;
            public class_JpgInfo.IdoKeido Lng;
        }
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_EditTakeData));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_ImageProperty = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ChangeFileWriteDate_checkBox = new System.Windows.Forms.CheckBox();
            this.ChangeFileCreateDate_checkBox = new System.Windows.Forms.CheckBox();
            this.dateTimePicker_TakeDate_time = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker_TakeDate_date = new System.Windows.Forms.DateTimePicker();
            this.button_EditInitLadLng = new System.Windows.Forms.Button();
            this.comboBox_Orientation = new System.Windows.Forms.ComboBox();
            this.pictureBox_Thumbnail = new System.Windows.Forms.PictureBox();
            this.panel_Form_EditTakeData_BrowserArea = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.button_OK = new System.Windows.Forms.Button();
            this.ListBoxWithObject_LadLngHistory = new RensaVio.Class_ListBoxWithObject();
            this.tabControl1.SuspendLayout();
            this.tab_ImageProperty.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Thumbnail)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tab_ImageProperty);
            this.tabControl1.Location = new System.Drawing.Point(4, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(749, 532);
            this.tabControl1.TabIndex = 1;
            // 
            // button_Cancel
            // 
            this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Cancel.Location = new System.Drawing.Point(581, 550);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "キャンセル";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.Click_button_Cancel);
            // 
            // button_OK
            // 
            this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_OK.Location = new System.Drawing.Point(662, 550);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "設定実行";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.Click_button_OK);
            // 
            // tab_ImageProperty
            // 
            this.tab_ImageProperty.Controls.Add(this.ListBoxWithObject_LadLngHistory);
            this.tab_ImageProperty.Controls.Add(this.label1);
            this.tab_ImageProperty.Controls.Add(this.groupBox2);
            this.tab_ImageProperty.Controls.Add(this.button_EditInitLadLng);
            this.tab_ImageProperty.Controls.Add(this.comboBox_Orientation);
            this.tab_ImageProperty.Controls.Add(this.pictureBox_Thumbnail);
            this.tab_ImageProperty.Controls.Add(this.panel_Form_EditTakeData_BrowserArea);
            this.tab_ImageProperty.Controls.Add(this.label9);
            this.tab_ImageProperty.Location = new System.Drawing.Point(4, 22);
            this.tab_ImageProperty.Name = "tab_ImageProperty";
            this.tab_ImageProperty.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ImageProperty.Size = new System.Drawing.Size(741, 506);
            this.tab_ImageProperty.TabIndex = 2;
            this.tab_ImageProperty.Text = "画像情報";
            this.tab_ImageProperty.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(569, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "撮影地点設定履歴";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.ChangeFileWriteDate_checkBox);
            this.groupBox2.Controls.Add(this.ChangeFileCreateDate_checkBox);
            this.groupBox2.Controls.Add(this.dateTimePicker_TakeDate_time);
            this.groupBox2.Controls.Add(this.dateTimePicker_TakeDate_date);
            this.groupBox2.Location = new System.Drawing.Point(571, 253);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(164, 133);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "撮影日時";
            // 
            // ChangeFileWriteDate_checkBox
            // 
            this.ChangeFileWriteDate_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChangeFileWriteDate_checkBox.AutoSize = true;
            this.ChangeFileWriteDate_checkBox.Location = new System.Drawing.Point(6, 99);
            this.ChangeFileWriteDate_checkBox.Name = "ChangeFileWriteDate_checkBox";
            this.ChangeFileWriteDate_checkBox.Size = new System.Drawing.Size(156, 16);
            this.ChangeFileWriteDate_checkBox.TabIndex = 3;
            this.ChangeFileWriteDate_checkBox.Text = "ファイル更新日時も合わせる";
            this.ChangeFileWriteDate_checkBox.UseVisualStyleBackColor = true;
            // 
            // ChangeFileCreateDate_checkBox
            // 
            this.ChangeFileCreateDate_checkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ChangeFileCreateDate_checkBox.AutoSize = true;
            this.ChangeFileCreateDate_checkBox.Location = new System.Drawing.Point(6, 77);
            this.ChangeFileCreateDate_checkBox.Name = "ChangeFileCreateDate_checkBox";
            this.ChangeFileCreateDate_checkBox.Size = new System.Drawing.Size(156, 16);
            this.ChangeFileCreateDate_checkBox.TabIndex = 2;
            this.ChangeFileCreateDate_checkBox.Text = "ファイル作成日時も合わせる";
            this.ChangeFileCreateDate_checkBox.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker_TakeDate_time
            // 
            this.dateTimePicker_TakeDate_time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker_TakeDate_time.CustomFormat = "";
            this.dateTimePicker_TakeDate_time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker_TakeDate_time.Location = new System.Drawing.Point(91, 43);
            this.dateTimePicker_TakeDate_time.Name = "dateTimePicker_TakeDate_time";
            this.dateTimePicker_TakeDate_time.ShowUpDown = true;
            this.dateTimePicker_TakeDate_time.Size = new System.Drawing.Size(67, 19);
            this.dateTimePicker_TakeDate_time.TabIndex = 1;
            // 
            // dateTimePicker_TakeDate_date
            // 
            this.dateTimePicker_TakeDate_date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePicker_TakeDate_date.CustomFormat = "";
            this.dateTimePicker_TakeDate_date.Location = new System.Drawing.Point(48, 18);
            this.dateTimePicker_TakeDate_date.Name = "dateTimePicker_TakeDate_date";
            this.dateTimePicker_TakeDate_date.Size = new System.Drawing.Size(110, 19);
            this.dateTimePicker_TakeDate_date.TabIndex = 0;
            // 
            // button_EditInitLadLng
            // 
            this.button_EditInitLadLng.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_EditInitLadLng.Location = new System.Drawing.Point(646, 78);
            this.button_EditInitLadLng.Name = "button_EditInitLadLng";
            this.button_EditInitLadLng.Size = new System.Drawing.Size(89, 23);
            this.button_EditInitLadLng.TabIndex = 3;
            this.button_EditInitLadLng.Text = "初期位置設定";
            this.button_EditInitLadLng.UseVisualStyleBackColor = true;
            this.button_EditInitLadLng.Click += new System.EventHandler(this.Click_button_EditInitLadLng);
            // 
            // comboBox_Orientation
            // 
            this.comboBox_Orientation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox_Orientation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Orientation.FormattingEnabled = true;
            this.comboBox_Orientation.Location = new System.Drawing.Point(571, 417);
            this.comboBox_Orientation.Name = "comboBox_Orientation";
            this.comboBox_Orientation.Size = new System.Drawing.Size(166, 20);
            this.comboBox_Orientation.TabIndex = 6;
            this.comboBox_Orientation.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged_comboBox_Orientation);
            // 
            // pictureBox_Thumbnail
            // 
            this.pictureBox_Thumbnail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Thumbnail.Location = new System.Drawing.Point(573, 109);
            this.pictureBox_Thumbnail.Name = "pictureBox_Thumbnail";
            this.pictureBox_Thumbnail.Size = new System.Drawing.Size(166, 124);
            this.pictureBox_Thumbnail.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_Thumbnail.TabIndex = 30;
            this.pictureBox_Thumbnail.TabStop = false;
            // 
            // panel_Form_EditTakeData_BrowserArea
            // 
            this.panel_Form_EditTakeData_BrowserArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_Form_EditTakeData_BrowserArea.BackColor = System.Drawing.Color.LightGray;
            this.panel_Form_EditTakeData_BrowserArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_Form_EditTakeData_BrowserArea.Location = new System.Drawing.Point(1, 6);
            this.panel_Form_EditTakeData_BrowserArea.Name = "panel_Form_EditTakeData_BrowserArea";
            this.panel_Form_EditTakeData_BrowserArea.Size = new System.Drawing.Size(564, 495);
            this.panel_Form_EditTakeData_BrowserArea.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(571, 401);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 5;
            this.label9.Text = "画像方向";
            // 
            // ListBoxWithObject_LadLngHistory
            // 
            this.ListBoxWithObject_LadLngHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ListBoxWithObject_LadLngHistory.FormattingEnabled = true;
            this.ListBoxWithObject_LadLngHistory.ItemHeight = 12;
            this.ListBoxWithObject_LadLngHistory.Location = new System.Drawing.Point(569, 22);
            this.ListBoxWithObject_LadLngHistory.Name = "ListBoxWithObject_LadLngHistory";
            this.ListBoxWithObject_LadLngHistory.Size = new System.Drawing.Size(166, 52);
            this.ListBoxWithObject_LadLngHistory.TabIndex = 2;
            this.ListBoxWithObject_LadLngHistory.Click += new System.EventHandler(this.Click_ListBoxWithObject_LadLngHistory);
            this.ListBoxWithObject_LadLngHistory.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged_ListBoxWithObject_LadLngHistory);
            // 
            // Form_EditTakeData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(755, 578);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_Cancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 550);
            this.Name = "Form_EditTakeData";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "の撮影データ設定変更";
            this.Activated += new System.EventHandler(this.Activated_Form_EditTakeData);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosing_Form_EditTakeData);
            this.tabControl1.ResumeLayout(false);
            this.tab_ImageProperty.ResumeLayout(false);
            this.tab_ImageProperty.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Thumbnail)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
