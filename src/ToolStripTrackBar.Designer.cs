using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace RensaVio {
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip | ToolStripItemDesignerAvailability.StatusStrip)]
    public class ToolStripTrackBar : System.Windows.Forms.ToolStripControlHost {
        /// <summary>
        /// TrackBarにイベントを定義する
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// ToolStripTrackBarの新しいインスタンスを作成する
        /// </summary>
        public ToolStripTrackBar() : base(new TrackBar()) { }

        /// <summary>
        /// toolStripに含まれるTrackBar制御
        /// </summary>
        public TrackBar TrackBar {
            get { return (TrackBar)this.Control; }
        }

        /// <summary>
        /// TrackBar.Value
        /// </summary>
        public int Value {
            get { return TrackBar.Value; }
            set { TrackBar.Value = value; }
        }

        /// <summary>
        /// TrackBar.TickStyle
        /// </summary>
        public TickStyle TickStyle {
            get { return TrackBar.TickStyle; }
            set { TrackBar.TickStyle = value; }
        }

        /// <summary>
        /// TrackBar.Maximum
        /// </summary>
        public int Maximum {
            get { return TrackBar.Maximum; }
            set { TrackBar.Maximum = value; }
        }

        /// <summary>
        /// TrackBar.Minimum
        /// </summary>
        public int Minimum {
            get { return TrackBar.Minimum; }
            set { TrackBar.Minimum = value; }
        }

        /// <summary>
        /// TrackBar.TickFrequency
        /// </summary>
        public int TickFrequency {
            get { return TrackBar.TickFrequency; }
            set { TrackBar.TickFrequency = value; }
        }

        /// <summary>
        /// TrackBarのイベントを処理する
        /// </summary>
        /// <param name="control"></param> 
        protected override void OnSubscribeControlEvents(Control control) {
            //親のメソッドを呼び出します
            base.OnSubscribeControlEvents(control);
            TrackBar trackBar = (TrackBar)control;
            trackBar.ValueChanged += new EventHandler(TrackBar_OnValueChanged);
        }

        /// <summary>
        /// TrackBarのイベント処理を解除する
        /// </summary>
        /// <param name="control"></param>
        protected override void OnUnsubscribeControlEvents(Control control) {
            base.OnUnsubscribeControlEvents(control);
            TrackBar trackBar = (TrackBar)control;
            trackBar.ValueChanged -= new EventHandler(TrackBar_OnValueChanged);
        }

        //TrackBarのイベントを処理する
        private void TrackBar_OnValueChanged(object sender, System.EventArgs e) {
            //ToolStripのイベントを発生させる
            if (this.ValueChanged != null) {
                this.ValueChanged(this, e);
            }
        }
    }
}
