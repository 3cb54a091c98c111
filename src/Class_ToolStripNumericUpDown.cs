#region Using Directives

using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

#endregion

namespace RensaVio
{
	/// <summary>
	/// Lets the designer offer this item on ToolStrip and StatusStrip only.
	/// </summary>
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip |
                                              ToolStripItemDesignerAvailability.StatusStrip)]
	public class Class_ToolStripNumericUpDown : ToolStripControlHost
	{
		public Class_ToolStripNumericUpDown()
			: base(new NumericUpDown())
		{
		}
		/// <summary>
		/// Returns the hosted control, or null if Control is not a NumericUpDown.
		/// </summary>
		public NumericUpDown NumericUpDown
		{
			get
			{
				return Control as NumericUpDown;
			}
		}
		/// <summary> 値 </summary>
		public Decimal Value
		{
			get { return NumericUpDown.Value; }
			set { NumericUpDown.Value = value; }
		}
		
		/// <summary>
		/// ValueChanged is re-raised with this host as sender, so handlers need not reach the inner
		/// control.
		/// </summary>
		protected override void OnSubscribeControlEvents(Control control)
		{
			// Call the base so the base events are connected.
			base.OnSubscribeControlEvents(control);

			// Cast the control to a NumericUpDown control.
			NumericUpDown numericUpDown = (NumericUpDown)control;

			// Add the event.
			numericUpDown.ValueChanged += new EventHandler(NumericUpDown_OnValueChanged);
		}
		/// <summary>
		/// Removing a new delegate for the same method detaches the one added on subscribe.
		/// </summary>
		protected override void OnUnsubscribeControlEvents(Control control)
		{
			// Call the base method so the basic events are unsubscribed.
			base.OnUnsubscribeControlEvents(control);

			// Cast the control to a NumericUpDown control.
			NumericUpDown numericUpDown = (NumericUpDown)control;

			// Remove the event.
			numericUpDown.ValueChanged -= new EventHandler(NumericUpDown_OnValueChanged);
		}
		// Declare the ValueChanged event.
		public event EventHandler ValueChanged;
		// Raise the event in the appropriate control event.
		private void NumericUpDown_OnValueChanged(Object sender, EventArgs e)
		{
			// Raise the event.
			if (ValueChanged != null) ValueChanged(this, e);
		}
	}
}
