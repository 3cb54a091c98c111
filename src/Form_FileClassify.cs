namespace RensaVio
{
    public partial class Form_FileClassify : System.Windows.Forms.Form
    {
        public struct structClassfyData { }
    }
}
