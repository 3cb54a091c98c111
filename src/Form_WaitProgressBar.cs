namespace RensaVio
{
    public partial class Form_WaitProgressBar : System.Windows.Forms.Form
    {
    }
}
