namespace RensaVio
{
    public partial class Form_Layout_Form_PrintPreview : System.Windows.Forms.Form
    {
    }
}
