namespace RensaVio
{
    public partial class Form_LicenseKeyInput : System.Windows.Forms.Form
    {
    }
}
