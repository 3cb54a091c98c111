/*
 * Shows a text-editing dialog with a side panel of insertion buttons and lists. The caller fills
 * the public fields before showing the form. On Load, AddControl builds the side panel from
 * AddControlListArray and InitTextBox puts EditString into the rich text box with CRLF line
 * endings. Clicking a side control inserts its text at the caret. Toolbar buttons and menu items
 * call the same rich text box operations, and menuEnableChange keeps their enabled states in step.
 * On close, the edited text and column count are written back to the public fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.IO;

namespace RensaVio
{
	public partial class FormTextEdit : Form{

		public enum EnumAddControlType {button = 0,listBox = 1};
		/// <summary>
		/// One side-panel entry. A button inserts AddStringArray[0], so a button entry needs at
		/// least one string; a listBox shows every string as an item.
		/// </summary>
		public struct AddControlList {
			public string			Title;
			public EnumAddControlType 	Type;
			public string[]			AddStringArray;
		}
		/// <summary>
		/// Must be non-null when the form loads, because AddControl reads its length.
		/// </summary>
		public AddControlList[]			AddControlListArray;
		/// <summary>
		/// Input and output: read by InitTextBox at Load and on Init, and overwritten with the box
		/// text on every close. It must be non-null at Load, since StringReader rejects null.
		/// </summary>
		public string				EditString;
		/// <summary>
		/// When false, the column controls are hidden and MaxCulumNo is not read back on close.
		/// </summary>
		public bool				MaxCulumSetAreaExist = false;
		public bool				MaxCulumExist = false;
		/// <summary>
		/// Copied into a NumericUpDown whose range is 1 to 999, so a value outside it makes the
		/// assignment in AddControl throw.
		/// </summary>
		public decimal				MaxCulumNo = 10;
		/// <summary>
		/// An empty string keeps the designer title.
		/// </summary>
		public string				HeadTitleText = "";
		Class_ExpandedRichTextBox		ExpandedRichTextBox1;

		public FormTextEdit(){
			InitializeComponent();
			ExpandedRichTextBox1 = new Class_ExpandedRichTextBox();
			Add_ExpandedRichTextBox1_to_TextBox_panel1();
		}

		/// <summary>
		/// Insets the box 3 pixels on each side, so the 287x343 panel holds a 281x337 box at (3,3).
		/// menuEnableChange runs before the first selection event so the edit commands start in the
		/// right state.
		/// </summary>
		void Add_ExpandedRichTextBox1_to_TextBox_panel1(){

			int a_axis = 3;

			ExpandedRichTextBox1.Location = new Point(a_axis,a_axis);
			ExpandedRichTextBox1.Size = new Size(TextBox_panel1.Size.Width - a_axis -a_axis,TextBox_panel1.Size.Height - a_axis -a_axis);
			ExpandedRichTextBox1.BorderStyle = BorderStyle.None;
			ExpandedRichTextBox1.ScrollBars = RichTextBoxScrollBars.Vertical;
			ExpandedRichTextBox1.Multiline = true;
			ExpandedRichTextBox1.ShortcutsEnabled = true;
			ExpandedRichTextBox1.AutoWordSelection = true;
			ExpandedRichTextBox1.ImeMode = ImeMode.On;
			// The same strip serves as the Edit drop-down and the right-click menu.
			ExpandedRichTextBox1.ContextMenuStrip=EditMenuAndMouseMenu_contextMenuStrip;
			ExpandedRichTextBox1.SelectionChanged += new System.EventHandler(SelectionChanged);
			menuEnableChange();
			TextBox_panel1.Controls.Add(ExpandedRichTextBox1);

		}

		void AddControl(){
			int	add_y = 3;
			int	label_height = 14;
			int	foot_space = 21;

			int	extra_count = 0;
			// まずコントロール数を取得する
			for(int a_control_number = 0 ;a_control_number < AddControlListArray.GetLength(0) ;a_control_number ++ ){
				if(AddControlListArray[a_control_number].Type == EnumAddControlType.listBox){
					extra_count ++;
				}
			}

			// Each listBox entry takes two slots, a caption label and the list. For example,
			// [button, listBox] gives 3 slots; o_control walks the slots while a_control_number
			// walks the entries.
			Control[] add_control = new Control[AddControlListArray.GetLength(0) + extra_count];

			for(int o_control = 0,a_control_number = 0 ;a_control_number < AddControlListArray.GetLength(0) ;a_control_number ++ ){

				if(AddControlListArray[a_control_number].Type == EnumAddControlType.button){

					add_control[o_control] = new Class_ExpandedButton();
					// Width is 185 - 3 - 3 - 21 = 158, leaving room for the panel's scroll bar;
					// the height stays at the button default.
					add_control[o_control].Size = new Size(flowLayoutPanel1.Size.Width -add_y -add_y - foot_space ,
											add_control[o_control].Height
											);
					add_control[o_control].Text = AddControlListArray[a_control_number].Title;
					((Class_ExpandedButton)add_control[o_control]).StringInfo = AddControlListArray[a_control_number].AddStringArray[0];
					add_control[o_control].Margin = new Padding(add_y);
					flowLayoutPanel1.Controls.Add(add_control[o_control]);

				}else if(AddControlListArray[a_control_number].Type == EnumAddControlType.listBox){

					add_control[o_control]=new Label();

					add_control[o_control].Size = new Size(flowLayoutPanel1.Size.Width -add_y -add_y - foot_space,
										label_height
										);
					add_control[o_control].Margin = new Padding(add_y,add_y,add_y,0);
					add_control[o_control].Text = AddControlListArray[a_control_number].Title;
					flowLayoutPanel1.Controls.Add(add_control[o_control]);
					// The label's slot is passed before the handlers below are attached, so only
					// the button or list box gets Click and KeyDown.
					o_control++;

					add_control[o_control] = new ListBox();
					int add_control_ysize = add_control[o_control].Height ;
					// Lists with fewer than 7 items get a height scaled to the item count, from a
					// quarter of the default height less 8 per item. Lists with 7 or more keep the
					// default height and scroll. A list with no items gets height zero, and
					// no item is selected in it.
					if(AddControlListArray[a_control_number].AddStringArray.GetLength(0) < 7){
						add_control_ysize = add_control_ysize / 4 - 8 ;
						add_control_ysize = add_control_ysize * AddControlListArray[a_control_number].AddStringArray.GetLength(0);
					}

					add_control[o_control].Size = new Size(flowLayoutPanel1.Size.Width -add_y -add_y - foot_space,
										add_control_ysize);
					add_control[o_control].Margin = new Padding(add_y,0,add_y,add_y);
					for(int a_add = 0 ;a_add < AddControlListArray[a_control_number].AddStringArray.GetLength(0) ;a_add++){
						((ListBox)add_control[o_control]).Items.Add(AddControlListArray[a_control_number].AddStringArray[a_add]);
					}
					if(((ListBox)add_control[o_control]).Items.Count > 0){
						((ListBox)add_control[o_control]).SelectedIndex=0;
					}
					flowLayoutPanel1.Controls.Add(add_control[o_control]);

				}else{
					// Reached only for a value cast into the enum outside its two named members.
					MessageBox.Show("不明なコントロール追加要求です");
				}

				add_control[o_control].Click    += new EventHandler(Click_AddedControl);
				add_control[o_control].KeyDown  += new KeyEventHandler(KeyDown_AddedControl);
				o_control ++;
			}
			// When the area is hidden, the MaxCulum fields are left as the caller set them.
			if(MaxCulumSetAreaExist == true){
				MaxCulumCheckBox.Checked       = MaxCulumExist;
				MaxCulumLabel.Enabled          = MaxCulumExist;
				MaxCulumNumericUpDown.Value    = MaxCulumNo;
				MaxCulumNumericUpDown.Enabled  = MaxCulumExist;
			}else{
				MaxCulumCheckBox.Visible       = false;
				MaxCulumLabel.Visible          = false;
				MaxCulumNumericUpDown.Visible  = false;
			}
		}

		/// <summary>
		/// Picks the action by the sender's type name. The inserted text plus CRLF replaces the
		/// current selection, or goes at the caret if nothing is selected. For a list box, Text is
		/// the selected item.
		/// </summary>
		void Click_AddedControl(Object sender,EventArgs e){

			if(sender.GetType().ToString().IndexOf("ExpandedButton") >= 0){
				Class_ExpandedButton obj_button = (Class_ExpandedButton)sender;
				ExpandedRichTextBox1.SelectedText = obj_button.StringInfo +"\r\n";

			}else if(sender.GetType().ToString().IndexOf("ListBox") >= 0){
				ListBox obj_listbox = (ListBox)sender;
				ExpandedRichTextBox1.SelectedText = obj_listbox.Text + "\r\n" ;

			}else{
				MessageBox.Show("不明なコントロールからのクリックイベントです");
			}
		}

		/// <summary>
		/// Enter in a list box inserts the item without the trailing CRLF that a click adds; key
		/// presses on buttons do nothing.
		/// </summary>
		void KeyDown_AddedControl(Object sender,KeyEventArgs e){

			if(sender.GetType().ToString().IndexOf("ExpandedButton") >= 0){
			}else if(sender.GetType().ToString().IndexOf("ListBox") >= 0){
				if(e.KeyData == Keys.Enter){

					ListBox obj_listbox = (ListBox)sender;
					ExpandedRichTextBox1.SelectedText = obj_listbox.Text ;
				}
			}else{
				MessageBox.Show("不明なコントロールからのKeyDownイベントです");
			}
		}
				
		/// <summary>
		/// Keeps MaxCulumExist current while the dialog is open, so the close handler does not need
		/// to copy it.
		/// </summary>
		void CheckedChanged_MaxCulumCheckBox(Object sender,EventArgs e){
			CheckBox obj_checkbox = (CheckBox)sender;

			MaxCulumExist                  = obj_checkbox.Checked;
			MaxCulumNumericUpDown.Enabled  = MaxCulumExist;
			MaxCulumLabel.Enabled          = MaxCulumExist;

		}

		/// <summary>
		/// The side panel is built before the text is loaded.
		/// </summary>
		void Load_FormTextEdit(object sender, System.EventArgs e){
			if(HeadTitleText != ""){
				this.Text        = HeadTitleText ;
			}
			AddControl();
			InitTextBox();

		}
		
		/// <summary>
		/// Runs on every close, whether OK or Cancel was used, so EditString always holds the box
		/// text afterwards.
		/// </summary>
		void FormClosed_FormTextEdit(object sender, FormClosedEventArgs e){
			EditString = ExpandedRichTextBox1.Text ;
			if(MaxCulumSetAreaExist==true){
				MaxCulumNo = MaxCulumNumericUpDown.Value;
			}
		}

		/// <summary>
		/// ReadLine splits on LF, CR or CRLF, and each line is rejoined with CRLF. For example,
		/// "a\nb" becomes "a\r\nb\r\n" and then "a\r\nb" once the last CRLF is cut. A trailing line
		/// break in EditString is not kept.
		/// </summary>
		void InitTextBox(){
			string edit_str = "";

			StringReader sr = new StringReader(EditString);
			string tgt_str ;

			while((tgt_str = sr.ReadLine()) != null){
				edit_str += tgt_str + "\r\n" ;
			}

			// Any text with at least one line ends in CRLF, so its length is at least 2; an empty
			// EditString stays empty.
			if(edit_str.Length > 1){
				edit_str = edit_str.Substring(0,edit_str.Length -2);
			}

			ExpandedRichTextBox1.Text = edit_str;

		}

		void Click_Cut_ToolStripButton(object sender, System.EventArgs e){
			ExpandedRichTextBox1.Cut();
		}
		
		void Click_Copy_ToolStripButton(object sender, System.EventArgs e){
			ExpandedRichTextBox1.Copy();
		}

		/// <summary>
		/// Paste runs only when the clipboard holds Unicode text.
		/// </summary>
		void Click_Paste_ToolStripButton(object sender, System.EventArgs e){
			if (ExpandedRichTextBox1.CanPaste(DataFormats.GetFormat(DataFormats.UnicodeText))){
				ExpandedRichTextBox1.Paste();
			}
		}
		
		void Click_Undo_toolStripButton(object sender, System.EventArgs e){
			ExpandedRichTextBox1.Undo();
		}
		
		void Click_Redo_toolStripButton(object sender, System.EventArgs e){
			ExpandedRichTextBox1.Redo();
		}

		void Cut_toolStripMenuItem_Click(object sender, System.EventArgs e){
			ExpandedRichTextBox1.Cut();
		}

		void Copy_ToolStripMenuItem_Click(object sender, System.EventArgs e){
			ExpandedRichTextBox1.Copy();
		}

		void Paste_ToolStripMenuItem_Click(object sender, System.EventArgs e){
			if (ExpandedRichTextBox1.CanPaste(DataFormats.GetFormat(DataFormats.UnicodeText))){
				ExpandedRichTextBox1.Paste();
			}
		}

		void Undo_ToolStripMenuItem_Click(object sender, System.EventArgs e){
			ExpandedRichTextBox1.Undo();
		}

		void Redo_ToolStripMenuItem_Click(object sender, System.EventArgs e){
			ExpandedRichTextBox1.Redo();
		}
		
		void AllSelect_ToolStripMenuItem_Click(object sender, System.EventArgs e){
			ExpandedRichTextBox1.SelectAll();
		}

		/// <summary>
		/// The item's Delete shortcut triggers this, and it is enabled only while text is selected,
		/// so the Backspace sent to the focused box removes the selection.
		/// </summary>
		void Delete_ToolStripMenuItem_Click(object sender, System.EventArgs e){
			SendKeys.Send("{BS}");
		}

		/// <summary>
		/// Reloads EditString, which still holds the opening text because it is overwritten only on
		/// close.
		/// </summary>
		void Init_ToolStripMenuItem_Click(object sender, System.EventArgs e){
			InitTextBox();
		}

		void SelectionChanged(object sender, System.EventArgs e){
			menuEnableChange();
		}

		/// <summary>
		/// Pairs each menu item with its toolbar button. Cut, Copy and Delete follow whether text
		/// is selected, Paste follows the clipboard, and Undo and Redo follow the box. Select-all
		/// and Init are never disabled.
		/// </summary>
		void menuEnableChange(){

			if(ExpandedRichTextBox1.SelectedText != ""){
				Cut_toolStripMenuItem.Enabled = true;
				Cut_ToolStripButton.Enabled = true;
			}else{
				Cut_toolStripMenuItem.Enabled = false;
				Cut_ToolStripButton.Enabled = false;
			}

			if(ExpandedRichTextBox1.SelectedText != ""){
				Copy_ToolStripMenuItem.Enabled = true;
				Copy_ToolStripButton.Enabled = true;
			}else{
				Copy_ToolStripMenuItem.Enabled = false;
				Copy_ToolStripButton.Enabled = false;
			}

			if (ExpandedRichTextBox1.CanPaste(DataFormats.GetFormat(DataFormats.UnicodeText))){
				Paste_ToolStripMenuItem.Enabled = true;
				Paste_ToolStripButton.Enabled = true;
			}else{
				Paste_ToolStripMenuItem.Enabled = false;
				Paste_ToolStripButton.Enabled = false;
			}

			if (ExpandedRichTextBox1.CanUndo == true){
				Undo_ToolStripMenuItem.Enabled = true;
				Undo_toolStripButton.Enabled = true;
			}else{
				Undo_ToolStripMenuItem.Enabled = false;
				Undo_toolStripButton.Enabled = false;
			}
			
			if (ExpandedRichTextBox1.CanRedo == true){
				Redo_ToolStripMenuItem.Enabled = true;
				Redo_toolStripButton.Enabled = true;
			}else{
				Redo_ToolStripMenuItem.Enabled = false;
				Redo_toolStripButton.Enabled = false;
			}

			if(ExpandedRichTextBox1.SelectedText != ""){
				Delete_ToolStripMenuItem.Enabled = true;
			}else{
				Delete_ToolStripMenuItem.Enabled = false;
			}
		}

		/// <summary>
		/// Rechecks the clipboard and the other states when the dialog regains focus, picking up
		/// clipboard changes made in other windows.
		/// </summary>
		void FormTextEditActivated_(object sender, System.EventArgs e){
			menuEnableChange();
		}

	}
}
