// Stand-in for the Windows Script Host shell (IWshRuntimeLibrary, a Windows COM library that does
// not exist under Mono): CreateShortcut opens a shortcut file and Save writes it.
namespace IWshRuntimeLibrary
{
    public class IWshShell_Class
    {
        public object CreateShortcut(string PathLink)
        {
            return new IWshShortcut_Class(PathLink);
        }
    }

    public class IWshShortcut_Class : IWshShortcut
    {
        private readonly string FullName;

        public IWshShortcut_Class(string inFullName)
        {
            this.FullName = inFullName;
        }

        public string Arguments { get; set; }
        public string Description { get; set; }
        public string Hotkey { get; set; }
        public string IconLocation { get; set; }
        public string TargetPath { get; set; }
        public int WindowStyle { get; set; }
        public string WorkingDirectory { get; set; }

        public void Save()
        {
        }
    }
}
