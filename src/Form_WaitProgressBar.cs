/*
 * Provides a modeless progress window for work that the caller runs on the UI thread, updating it
 * through properties that wrap the three labels and the progress bar. The Abort button only raises
 * a flag that the caller polls through IsAborting or DialogResult. When the work ends, the caller
 * may queue log lines with Add2Log_listBox and then call WaitLogDispOK, which enlarges the window
 * to show them and pumps messages until OK is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RensaVio
{
	/// <summary>
	/// 処理の進み具合を表示するモードレスのウィンドウ（貼り付け、ゴミ箱へ移動、ホームページデータ取得）
	/// </summary>
	/// <remarks>
	/// 呼び出し側はUIスレッドで処理を続け、Application.DoEvents の間に表示更新と中断ボタンを受け付ける。
	/// 中断ボタンは DialogResult = Abort にするだけで閉じない。閉じるのは呼び出し側の Close()。
	/// </remarks>
	public partial class Form_WaitProgressBar : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label_MainMsg;
		private System.Windows.Forms.Label label_SubMsg;
		private System.Windows.Forms.Label label_ProgressMsg;
		/// <summary>
		/// progBarMeter and label_LogDisp are public, so callers can also change the bar and the
		/// log caption directly and bypass the wrapper properties below.
		/// </summary>
		public System.Windows.Forms.ProgressBar progBarMeter;
		private System.Windows.Forms.Button button_Abort;
		public System.Windows.Forms.Label label_LogDisp;
		private System.Windows.Forms.ListBox listBox_Log;
		private System.Windows.Forms.Button button_LogOK;

		/// <summary>中断ボタンが押されたか</summary>
		private bool isAborting = false;
		/// <summary>ログ表示のOKボタンが押されたか</summary>
		private bool isLogOK = false;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.label_MainMsg = new System.Windows.Forms.Label();
			this.label_SubMsg = new System.Windows.Forms.Label();
			this.progBarMeter = new System.Windows.Forms.ProgressBar();
			this.label_ProgressMsg = new System.Windows.Forms.Label();
			this.button_Abort = new System.Windows.Forms.Button();
			this.label_LogDisp = new System.Windows.Forms.Label();
			this.listBox_Log = new System.Windows.Forms.ListBox();
			this.button_LogOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_MainMsg
			// 
			this.label_MainMsg.Location = new System.Drawing.Point(12, 12);
			this.label_MainMsg.Name = "label_MainMsg";
			this.label_MainMsg.Size = new System.Drawing.Size(396, 18);
			this.label_MainMsg.TabIndex = 0;
			this.label_MainMsg.Text = "処理しています。";
			// 
			// label_SubMsg
			// 
			this.label_SubMsg.AutoEllipsis = true;
			this.label_SubMsg.Location = new System.Drawing.Point(12, 34);
			this.label_SubMsg.Name = "label_SubMsg";
			this.label_SubMsg.Size = new System.Drawing.Size(396, 18);
			this.label_SubMsg.TabIndex = 1;
			// 
			// progBarMeter
			// 
			this.progBarMeter.Location = new System.Drawing.Point(12, 58);
			this.progBarMeter.Name = "progBarMeter";
			this.progBarMeter.Size = new System.Drawing.Size(396, 20);
			this.progBarMeter.TabIndex = 2;
			// 
			// label_ProgressMsg
			// 
			this.label_ProgressMsg.Location = new System.Drawing.Point(12, 86);
			this.label_ProgressMsg.Name = "label_ProgressMsg";
			this.label_ProgressMsg.Size = new System.Drawing.Size(300, 18);
			this.label_ProgressMsg.TabIndex = 3;
			// 
			// button_Abort
			// 
			this.button_Abort.Location = new System.Drawing.Point(333, 90);
			this.button_Abort.Name = "button_Abort";
			this.button_Abort.Size = new System.Drawing.Size(75, 23);
			this.button_Abort.TabIndex = 4;
			this.button_Abort.Text = "中断";
			this.button_Abort.UseVisualStyleBackColor = true;
			this.button_Abort.Click += new System.EventHandler(this.Click_button_Abort);
			// 
			// label_LogDisp
			// 
			this.label_LogDisp.Location = new System.Drawing.Point(12, 124);
			this.label_LogDisp.Name = "label_LogDisp";
			this.label_LogDisp.Size = new System.Drawing.Size(396, 18);
			this.label_LogDisp.TabIndex = 5;
			this.label_LogDisp.Text = "ログ";
			this.label_LogDisp.Visible = false;
			// 
			// listBox_Log
			// 
			this.listBox_Log.HorizontalScrollbar = true;
			this.listBox_Log.ItemHeight = 12;
			this.listBox_Log.Location = new System.Drawing.Point(12, 145);
			this.listBox_Log.Name = "listBox_Log";
			this.listBox_Log.Size = new System.Drawing.Size(396, 112);
			this.listBox_Log.TabIndex = 6;
			this.listBox_Log.Visible = false;
			// 
			// button_LogOK
			// 
			this.button_LogOK.Location = new System.Drawing.Point(333, 265);
			this.button_LogOK.Name = "button_LogOK";
			this.button_LogOK.Size = new System.Drawing.Size(75, 23);
			this.button_LogOK.TabIndex = 7;
			this.button_LogOK.Text = "OK";
			this.button_LogOK.UseVisualStyleBackColor = true;
			this.button_LogOK.Visible = false;
			this.button_LogOK.Click += new System.EventHandler(this.Click_button_LogOK);
			// 
			// Form_WaitProgressBar
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.button_Abort;
			this.ClientSize = new System.Drawing.Size(420, 122);
			this.ControlBox = false;
			this.Controls.Add(this.button_LogOK);
			this.Controls.Add(this.listBox_Log);
			this.Controls.Add(this.label_LogDisp);
			this.Controls.Add(this.button_Abort);
			this.Controls.Add(this.label_ProgressMsg);
			this.Controls.Add(this.progBarMeter);
			this.Controls.Add(this.label_SubMsg);
			this.Controls.Add(this.label_MainMsg);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_WaitProgressBar";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "処理中";
			this.ResumeLayout(false);

		}
		#endregion

		public Form_WaitProgressBar()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>処理内容のメッセージ</summary>
		public string MainMsg
		{
			get { return label_MainMsg.Text; }
			set { label_MainMsg.Text = value; }
		}

		/// <summary>処理中の項目（ファイル名、URLなど）のメッセージ</summary>
		public string SubMsg
		{
			get { return label_SubMsg.Text; }
			set { label_SubMsg.Text = value; }
		}

		/// <summary>進み具合のメッセージ（例 3/10）</summary>
		public string ProgressMsg
		{
			get { return label_ProgressMsg.Text; }
			set { label_ProgressMsg.Text = value; }
		}

		/// <summary>プログレスバーの最大値</summary>
		public int ProgressMax
		{
			get { return progBarMeter.Maximum; }
			// If the new Maximum is below the current Value, the ProgressBar lowers Value to
			// match, so shrinking the range does not throw.
			set { progBarMeter.Maximum = value; }
		}

		/// <summary>プログレスバーの最小値</summary>
		public int ProgressMin
		{
			get { return progBarMeter.Minimum; }
			set { progBarMeter.Minimum = value; }
		}

		/// <summary>PerformStep で進める量</summary>
		public int ProgressStep
		{
			get { return progBarMeter.Step; }
			set { progBarMeter.Step = value; }
		}

		/// <summary>プログレスバーの現在値</summary>
		public int ProgressValue
		{
			get { return progBarMeter.Value; }
			// ProgressBar.Value throws ArgumentOutOfRangeException outside
			// ProgressMin..ProgressMax, so callers must set the range before they set a value.
			set { progBarMeter.Value = value; }
		}

		/// <summary>中断ボタンが押されたか</summary>
		public bool IsAborting
		{
			get { return isAborting; }
		}

		/// <summary>
		/// プログレスバーを1ステップ進める（最大値で止まる）
		/// </summary>
		public void PerformStep()
		{
			progBarMeter.PerformStep();
		}

		/// <summary>
		/// ログ一覧に1行追加する（表示は WaitLogDispOK で行う）
		/// </summary>
		public void Add2Log_listBox(string inLogString)
		{
			// Lines pile up in the hidden list box, and their count later decides whether
			// WaitLogDispOK shows anything at all.
			listBox_Log.Items.Add(inLogString);
		}

		/// <summary>
		/// ログがあればログ一覧を表示し、OKが押されるまで待つ。ログが無ければすぐに戻る。
		/// </summary>
		/// <remarks>呼び出し側はUIスレッドなので、メッセージを処理しながら待つ。</remarks>
		public void WaitLogDispOK()
		{
			if (listBox_Log.Items.Count == 0)
			{
				return;
			}

			// Once the work is over, Abort is hidden so that OK is the only button left, and Enter
			// triggers it through AcceptButton.
			button_Abort.Visible = false;
			label_LogDisp.Visible = true;
			listBox_Log.Visible = true;
			button_LogOK.Visible = true;
			this.AcceptButton = button_LogOK;
			// Grows only the height so that OK sits 12 pixels above the bottom edge: OK.Bottom is
			// 265 + 23 = 288, so the client area goes from 420×122 to 420×300.
			this.ClientSize = new Size(this.ClientSize.Width, button_LogOK.Bottom + 12);
			button_LogOK.Focus();

			isLogOK = false;
			// The wait also ends if the form is disposed or hidden, so the caller is not stuck in
			// this loop when the window goes away without OK being pressed.
			while (!isLogOK && !this.IsDisposed && this.Visible)
			{
				Application.DoEvents();
				// The 50 ms sleep keeps the polling loop from spinning a CPU core while it waits
				// for a click.
				System.Threading.Thread.Sleep(50);
			}
		}

		/// <summary>
		/// 中断ボタン：閉じずに中断を知らせる（呼び出し側が IsAborting または DialogResult を見て止める）
		/// </summary>
		private void Click_button_Abort(object sender, EventArgs e)
		{
			isAborting = true;
			// Disabling the button stops repeat clicks. isAborting is only ever set to true here
			// and never cleared, so the instance reports an abort for the rest of its life.
			button_Abort.Enabled = false;
			this.DialogResult = DialogResult.Abort;
		}

		/// <summary>
		/// ログ表示のOKボタン：WaitLogDispOK の待ちを終える
		/// </summary>
		private void Click_button_LogOK(object sender, EventArgs e)
		{
			isLogOK = true;
		}
	}
}
