/*
 * A color-picking dialog: the caller can set SelectedColor before showing it and read it
 * afterwards. The constructor resizes the picture box so it divides evenly into a grid of cells.
 * It paints each cell with the color RetColor derives from the cell's top-left point, then adds
 * clickable sample labels to the flow panel. Clicks on the grid, on a sample or on the transparent
 * label all go through Set_SelectedColor_label, which shows the choice and copies it into
 * SelectedColor. RetColor depends on the cell sizes the constructor computes, and it uses Hsv2Rgb
 * to turn its HSV values into an RGB Color.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace RensaVio
{
	/// <summary>
	/// FormSetColor の概要の説明です。
	/// </summary>
	public class FormSetColor : Form
	{
		private PictureBox GetColor_pictureBox;
		private FlowLayoutPanel BasicColor_flowLayoutPanel;
		private Label Transparent_label;
		private Label SelectedColor_label;
		private Button Cancel_button;
		private Button OK_button;

		/// <summary>
		/// Starts as red. Load shows whatever value it holds when the form loads, and each later
		/// selection overwrites it, whether the dialog closes with OK or Cancel.
		/// </summary>
		public Color SelectedColor = Color.Red;
		/// <summary>
		/// Caption captured once, so the transparent case can append a second line and other colors
		/// can restore the plain caption.
		/// </summary>
		private string SelectedColor_label_Text;

		/// <summary>
		/// In RetColor, the 4 vertical bands set Value, the 32 rows inside each band set Satu, and
		/// the 36 columns set Hue, giving 4*32*36 cells.
		/// </summary>
		private int HSVvariation1st = 4;        // ベースとなる2D画像の上の方の分割数
		private int HSVvariation2nd = 32;       // ベースとなる2D画像の下の方の分割数
		private int HSVvariationH = 36;         // ベースとなる2D画像の左右の分割数
		/// <summary>
		/// The constructor sets these before the first RetColor call; RetColor divides by them.
		/// </summary>
		private int int2ndAreaHeight;           // ベースとなる2D画像の2段目の各領域画像の高さ
		private int int1stAreaHeight;           // ベースとなる2D画像の1段目の各領域画像の高さ
		private int int3rdAreaWidth;            // ベースとなる2D画像の各領域画像の幅

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Hue in degrees; Satu and Value run 0-255, as Hsv2Rgb expects.
		/// </summary>
		private struct HSV
		{
			public int Hue;
			public int Satu;
			public int Value;
		}

		public FormSetColor()
		{
			InitializeComponent();

			SelectedColor_label_Text = SelectedColor_label.Text;

			//// ベースとなる2D画像を起動時にマウスで指定して色を指定しやすいようにする
			//// ベースとなる2D画像の領域画像の幅・高さを出す

			int int0 = GetColor_pictureBox.Height;
			int int1 = GetColor_pictureBox.Width;

			// Ceiling division gives each row a whole number of pixels. With the designer height
			// of 134: (134+127)/128 = 2, a band height of 64, and a new box height of 256.
			int2ndAreaHeight = (GetColor_pictureBox.Height + HSVvariation1st * HSVvariation2nd - 1) / (HSVvariation1st * HSVvariation2nd);
			int1stAreaHeight = int2ndAreaHeight * HSVvariation2nd;
			GetColor_pictureBox.Height = int2ndAreaHeight * HSVvariation1st * HSVvariation2nd;
			// The form grows by the same amount, 256-134 = 122, so the controls below keep their
			// room.
			this.Height += GetColor_pictureBox.Height - int0;

			// With the designer width of 269: (269+35)/36 = 8 pixels per column, so the box
			// becomes 288 wide and the form grows by 19.
			int3rdAreaWidth = (GetColor_pictureBox.Width + HSVvariationH - 1) / HSVvariationH;
			GetColor_pictureBox.Width = int3rdAreaWidth * HSVvariationH;
			this.Width += GetColor_pictureBox.Width - int1;

			//// ベースとなる静止画像をつくる
			//// Bitmap画像を作り、四角で分割して着色～
			GetColor_pictureBox.Image = new Bitmap(GetColor_pictureBox.Width, GetColor_pictureBox.Height);
			Graphics gra = Graphics.FromImage(GetColor_pictureBox.Image);
			Point posStart = new Point(0, 0);
			Color col = Color.White;
			Rectangle rect = new Rectangle(posStart, new Size(int3rdAreaWidth, int2ndAreaHeight));

			// HSVの範囲をつくる
			for (int i0 = 0; i0 < HSVvariation1st; i0++)
			{
				for (int i1 = 0; i1 < HSVvariation2nd; i1++)
				{
					for (int i2 = 0; i2 < HSVvariationH; i2++)
					{
						// 位置を決めて描画し、色を決めて長方形で着色
						posStart = new Point(i2 * int3rdAreaWidth, i0 * int1stAreaHeight + i1 * int2ndAreaHeight);
						rect = new Rectangle(posStart, new Size(int3rdAreaWidth, int2ndAreaHeight));
						// Each cell is painted with the color of its own top-left point. A click
						// anywhere inside a cell maps to the same indices in RetColor, so the
						// picked color matches the drawn cell.
						col = RetColor(posStart);
						gra.FillRectangle(new SolidBrush(col), rect);
					}
				}
			}
			gra.Dispose();

			//// 16進数で色指定をすることが多いのでおおよそ16色コーナーの色で並んでいる色見本を起動時に作る
			string[] strColSampleArray12 = { "#000000", "#000040", "#000080", "#0000FF", 
											 "#004000", "#004040", "#004080", "#0040FF", 
											 "#008000", "#008040", "#008080", "#0080FF", 
											 "#00FF00", "#00FF40", "#00FF80", "#00FFFF", 
											 "#400000", "#400040", "#400080", "#4000FF", 
											 "#404000", "#404040", "#404080", "#4040FF", 
											 "#408000", "#408040", "#408080", "#4080FF", 
											 "#40FF00", "#40FF40", "#40FF80", "#40FFFF", 
											 "#800000", "#800040", "#800080", "#8000FF", 
											 "#804000", "#804040", "#804080", "#8040FF", 
											 "#808000", "#808040", "#808080", "#8080FF",
											 "#80FF00", "#80FF40", "#80FF80", "#80FFFF",
											 "#FF0000", "#FF0040", "#FF0080", "#FF00FF",
											 "#FF4000", "#FF4040", "#FF4080", "#FF40FF",
											 "#FF8000", "#FF8040", "#FF8080", "#FF80FF",
											 "#FFFF00", "#FFFF40", "#FFFF80", "#FFFFFF" };
			// 色見本をつくる
			for (int i0 = 0; i0 < strColSampleArray12.Length; i0++)
			{
				// The panel holds no controls beforehand, so the label just added sits at index
				// i0.
				BasicColor_flowLayoutPanel.Controls.Add(new Label());
				Label lab = (Label)BasicColor_flowLayoutPanel.Controls[i0];
				lab.Margin = new Padding(3);
				lab.BorderStyle = BorderStyle.Fixed3D;
				// Each sample is one sixteenth of the grid width minus its 3-pixel margins on each
				// side; for example 288/16-6 = 12 pixels.
				lab.Size = new Size(GetColor_pictureBox.Size.Width / 16 - lab.Margin.Left - lab.Margin.Right, 14);
				lab.BackColor = ColorTranslator.FromHtml(strColSampleArray12[i0]);
				lab.Click += new EventHandler(Click_Color_label);
			}
		}

		/// <summary>
		/// Pointからcolor色をつくる
		/// <param name="inPoint"> 色を決める座標 </param>
		/// <returns> 色 </returns>
		/// </summary>
		private Color RetColor(Point inPoint)
		{
		    // inPointから色決めに使う数値を決める
			int int0 = 256 / (HSVvariation1st - 1);
			// Steps per band, in integer division: Value 256/3 = 85, Satu 256/31 = 8, Hue 360/35 =
			// 10.
			int int1 = 256 / (HSVvariation2nd - 1);
			int int2 = 360 / (HSVvariationH - 1);

			// With 64-pixel bands, 2-pixel rows and 8-pixel columns, the point (100,70) gives i0 =
			// 1, i1 = 3 and i2 = 12. That yields Value 170, Satu 231 and Hue 120.
			int i0 = inPoint.Y / int1stAreaHeight;
			int i1 = (inPoint.Y - i0 * int1stAreaHeight) / int2ndAreaHeight;
			int i2 = inPoint.X / int3rdAreaWidth;

			// Over the grid, Value takes 255, 170, 85 and 0, Satu runs from 255 down to 7, and Hue
			// from 0 to 350; the clamps keep each value within 0-255.
			int iValue = 255 - i0 * int0;
			if (iValue < 0) iValue = 0;
			if (iValue > 255) iValue = 255;
			int iSatu = 255 - i1 * int1;
			if (iSatu < 0) iSatu = 0;
			if (iSatu > 255) iSatu = 255;
			int iHue = i2 * int2;

			// HSVからRGBをつくり色を決める
			HSV stHSV;
			stHSV.Hue = iHue;
			stHSV.Satu = iSatu;
			stHSV.Value = iValue;
			Color colRes = Hsv2Rgb(stHSV);

			return colRes;
		}

        /// <summary>
        /// Color RGBからColor HSVに変換する
        /// </summary>
        /// <param name="Rgb"></param>
        /// <returns></returns>
		private static HSV Rgb2Hsv(Color Rgb)
		{
			HSV RetHsv;							//戻り値取得用

			// 変数宣言
			double max = Math.Max(Math.Max(Rgb.R, Rgb.G), Rgb.B);
			double min = Math.Min(Math.Min(Rgb.R, Rgb.G), Rgb.B);

			//白黒の時はHueを0Dにする
			RetHsv.Value = (int)max;
			// For grays (max equal to min), Hue and Satu are set to 0 and only Value carries the
			// level.
			if (max == min)
			{
				// SVは0～255で指定
				RetHsv.Hue = 0;					//指定なしD
				RetHsv.Satu = 0;
			}
			else
			{
				// SVは0～255で指定
				RetHsv.Satu = (int)((max - min) * 255 / max);
				RetHsv.Hue = 0;									//指定なしD

				// 強度が最大＝赤
				if (max == Rgb.R)
				{
					// Subtracting the byte channels gives ints, and dividing by the double max-min
					// keeps the fraction. For example, RGB (255,0,128) gives 60*(-128)/255 = -30,
					// which is wrapped to 330.
					RetHsv.Hue = (int)(60 * (Rgb.G - Rgb.B) / (max - min));
					if (RetHsv.Hue < 0) RetHsv.Hue = RetHsv.Hue + 360;
				}
				// 強度が最大＝緑
				else if (max == Rgb.G)
				{
					// For example, pure green (0,255,0) gives 60*(2+0) = 120.
					RetHsv.Hue = (int)(60 * (2 + (Rgb.B - Rgb.R) / (max - min)));
					if (RetHsv.Hue < 0) RetHsv.Hue = RetHsv.Hue + 360;
				}
				// 強度が最大＝青
				else if (max == Rgb.B)
				{
					RetHsv.Hue = (int)(60 * (4 + (Rgb.R - Rgb.G) / (max - min)));
					if (RetHsv.Hue < 0) RetHsv.Hue = RetHsv.Hue + 360;
				}
			}

			return RetHsv;
		}

		/// <summary>
		/// Color HSVから Color RGBに変換する
		/// </summary>
		/// <param name="inHsv">色相 0-359、彩度 0-255、明度 0-255</param>
		/// <returns></returns>
		private static Color Hsv2Rgb(HSV inHsv)
		{
			// - SVは0～255で指定
			if (inHsv.Hue == 360) inHsv.Hue = 0;

			// HSV決定
			int i = (int)Math.Floor(inHsv.Hue / 60d) % 6;
			// i is the 60-degree sector and f the position inside it. For example, Hue 200 gives i
			// = 3 and f ≈ 0.33.
			float f = inHsv.Hue / 60f - i;

			// p, q and t are the lower channel levels as 0-1 fractions of Value.
			float p = inHsv.Value / 255f * (1f - inHsv.Satu / 255f);
			float q = inHsv.Value / 255f * (1f - f * (inHsv.Satu / 255f));
			float t = inHsv.Value / 255f * (1f - (1f - f) * (inHsv.Satu / 255f));

			// Negative levels are cut to 0 before scaling to 0-255.
			if (p < 0) p = 0;
			if (q < 0) q = 0;
			if (t < 0) t = 0;

			p = p * 255;
			q = q * 255;
			t = t * 255;

			Color RgbData = new Color();
			// RGBデータ入力
			switch (i)
			{
				// Each sector puts Value in one channel and p, q or t in the other two. For
				// example, Hue 120 falls in case 2 with f = 0, so t equals p and the color is (p,
				// Value, p).
				case 0:
					RgbData = Color.FromArgb(inHsv.Value, (int)t, (int)p);
					break;
				case 1:
					RgbData = Color.FromArgb((int)q, inHsv.Value, (int)p);
					break;
				case 2:
					RgbData = Color.FromArgb((int)p, inHsv.Value, (int)t);
					break;
				case 3:
					RgbData = Color.FromArgb((int)p, (int)q, inHsv.Value);
					break;
				case 4:
					RgbData = Color.FromArgb((int)t, (int)p, inHsv.Value);
					break;
				case 5:
					RgbData = Color.FromArgb(inHsv.Value, (int)p, (int)q);
					break;
			}
			return RgbData;
		}

		private void MouseClick_GetColor_pictureBox(object sender, MouseEventArgs e)
		{
			// The click position maps to a cell through the same RetColor used to paint the grid.
			Set_SelectedColor_label(RetColor(new Point(e.X,e.Y)));
			return;
		}

		private void Click_Transparent_label(object sender, EventArgs e)
		{
			Label lab = (Label)sender;
			// Passes Color.Transparent so that Set_SelectedColor_label takes its transparent
			// branch.
			Set_SelectedColor_label(Color.Transparent);
			return;
		}

		private void Click_Color_label(object sender, EventArgs e)
		{
			Label lab = (Label)sender;
			Set_SelectedColor_label(lab.BackColor);
			return;
		}

		/// <summary>
		/// Shows the choice on SelectedColor_label and stores it in SelectedColor; every way of
		/// picking a color goes through here.
		/// </summary>
		private void Set_SelectedColor_label(Color inColor)
		{
			// 色が見えなくなる場合は背景と文字色が合わせられているので
			// 背景透明のときtransparentにしてブラ下がっていた色も表示
			if (inColor == Color.Transparent)
			{
				SelectedColor_label.BackColor = Color.Transparent;
				SelectedColor_label.Text = SelectedColor_label_Text + "\n" + Transparent_label.Text;
				SelectedColor_label.ForeColor = Color.Black;
			}
			else
			{
				SelectedColor_label.BackColor = inColor;
				SelectedColor_label.Text = SelectedColor_label_Text;

				// Text is black only when all three channels are 64 or more; otherwise white. For
				// example, (200,200,40) gets white text.
				if (SelectedColor_label.BackColor.R >= 64 && SelectedColor_label.BackColor.G >= 64 && SelectedColor_label.BackColor.B >= 64)
				{
					SelectedColor_label.ForeColor = Color.Black;
				}
				else
				{
					SelectedColor_label.ForeColor = Color.White;
				}
			}
			// The stored color is read back from the label, so SelectedColor always matches what
			// is shown.
			SelectedColor = SelectedColor_label.BackColor;
		}

		private void Load_FormSetColor(object sender, EventArgs e)
		{
			// Applies the value the caller set before showing the dialog, or red by default.
			Set_SelectedColor_label(SelectedColor);
		}

		private void Click_OK_button(object sender, EventArgs e)
		{
			// Copies the shown color once more before the dialog closes with OK.
			SelectedColor = SelectedColor_label.BackColor;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only disposes components when called from Dispose, not from a finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.GetColor_pictureBox = new System.Windows.Forms.PictureBox();
			this.BasicColor_flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.Transparent_label = new System.Windows.Forms.Label();
			this.SelectedColor_label = new System.Windows.Forms.Label();
			this.Cancel_button = new System.Windows.Forms.Button();
			this.OK_button = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.GetColor_pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// GetColor_pictureBox
			// 
			this.GetColor_pictureBox.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.GetColor_pictureBox.Location = new System.Drawing.Point(3, 125);
			this.GetColor_pictureBox.Name = "GetColor_pictureBox";
			this.GetColor_pictureBox.Size = new System.Drawing.Size(269, 134);
			this.GetColor_pictureBox.TabIndex = 0;
			this.GetColor_pictureBox.TabStop = false;
			this.GetColor_pictureBox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MouseClick_GetColor_pictureBox);
			// 
			// BasicColor_flowLayoutPanel
			// 
			this.BasicColor_flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.BasicColor_flowLayoutPanel.Location = new System.Drawing.Point(3, 35);
			this.BasicColor_flowLayoutPanel.Name = "BasicColor_flowLayoutPanel";
			this.BasicColor_flowLayoutPanel.Size = new System.Drawing.Size(269, 84);
			this.BasicColor_flowLayoutPanel.TabIndex = 1;
			// 
			// Transparent_label
			// 
			this.Transparent_label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.Transparent_label.BackColor = System.Drawing.Color.White;
			this.Transparent_label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Transparent_label.Location = new System.Drawing.Point(3, 14);
			this.Transparent_label.Name = "Transparent_label";
			this.Transparent_label.Size = new System.Drawing.Size(269, 21);
			this.Transparent_label.TabIndex = 0;
			this.Transparent_label.Text = "色指定なし";
			this.Transparent_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Transparent_label.Click += new System.EventHandler(this.Click_Transparent_label);
			// 
			// SelectedColor_label
			// 
			this.SelectedColor_label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SelectedColor_label.BackColor = System.Drawing.Color.White;
			this.SelectedColor_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SelectedColor_label.Location = new System.Drawing.Point(12, 267);
			this.SelectedColor_label.Name = "SelectedColor_label";
			this.SelectedColor_label.Size = new System.Drawing.Size(107, 36);
			this.SelectedColor_label.TabIndex = 2;
			this.SelectedColor_label.Text = "選択色";
			this.SelectedColor_label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Cancel_button
			// 
			this.Cancel_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Cancel_button.Location = new System.Drawing.Point(208, 274);
			this.Cancel_button.Name = "Cancel_button";
			this.Cancel_button.Size = new System.Drawing.Size(63, 23);
			this.Cancel_button.TabIndex = 3;
			this.Cancel_button.Text = "キャンセル";
			this.Cancel_button.UseVisualStyleBackColor = true;
			// 
			// OK_button
			// 
			this.OK_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OK_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OK_button.Location = new System.Drawing.Point(139, 274);
			this.OK_button.Name = "OK_button";
			this.OK_button.Size = new System.Drawing.Size(63, 23);
			this.OK_button.TabIndex = 4;
			this.OK_button.Text = "OK";
			this.OK_button.UseVisualStyleBackColor = true;
			this.OK_button.Click += new System.EventHandler(this.Click_OK_button);
			// 
			// FormSetColor
			// 
			this.AcceptButton = this.OK_button;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.Cancel_button;
			this.ClientSize = new System.Drawing.Size(275, 307);
			this.Controls.Add(this.OK_button);
			this.Controls.Add(this.Cancel_button);
			this.Controls.Add(this.SelectedColor_label);
			this.Controls.Add(this.Transparent_label);
			this.Controls.Add(this.BasicColor_flowLayoutPanel);
			this.Controls.Add(this.GetColor_pictureBox);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSetColor";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "色の設定";
			this.Load += new System.EventHandler(this.Load_FormSetColor);
			((System.ComponentModel.ISupportInitialize)(this.GetColor_pictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
