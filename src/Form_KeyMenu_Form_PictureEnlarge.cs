namespace RensaVio
{
    public partial class Form_KeyMenu_Form_PictureEnlarge : System.Windows.Forms.Form
    {
    }
}
