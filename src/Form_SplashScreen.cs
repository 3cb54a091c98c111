namespace RensaVio
{
    public partial class Form_SplashScreen : System.Windows.Forms.Form
    {
    }
}
