namespace RensaVio
{
    public class class_WinIniFile
    {
    }
}
