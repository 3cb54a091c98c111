namespace RensaVio
{
    public class Class_BitmapFileCont
    {
    }
}
