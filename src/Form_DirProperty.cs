namespace RensaVio
{
    public partial class Form_DirProperty : System.Windows.Forms.Form
    {
    }
}
