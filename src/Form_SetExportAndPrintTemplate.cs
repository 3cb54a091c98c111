namespace RensaVio
{
    public partial class Form_SetExportAndPrintTemplate : System.Windows.Forms.Form
    {
        public struct ExportTemplate { }
    }
}
