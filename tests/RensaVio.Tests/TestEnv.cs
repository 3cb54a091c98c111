using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RensaVio.Tests
{
    /// <summary>
    /// Sets up what the program's start sets up before a job runs: a data folder (the /P option makes
    /// the working folder the data folder) and Form1's shared instances, built as Form1() and
    /// Form1_Shown build them. The net settings are the plainest ones the stand-in server serves.
    /// </summary>
    public static class TestEnv
    {
        private static string dataDir;

        public static string Init()
        {
            if (dataDir != null)
            {
                Directory.SetCurrentDirectory(dataDir);
                return dataDir;
            }
            dataDir = NewDir("data");
            CopyDir(AppDomain.CurrentDomain.BaseDirectory, dataDir);
            foreach (string dir in new[] { "init", "info", "temp", "address" })
            {
                Directory.CreateDirectory(Path.Combine(dataDir, dir));
            }
            Directory.SetCurrentDirectory(dataDir);

            Form1.CmdLineOption = new Form1.struct_CmdLineOption(false);
            Form1.CmdLineOption.ExistCmdLineOpt = true;
            Form1.CmdLineOption.OptP = true;
            Form1.WinApi = new Class_WindowsAPI();
            Form1.CheckOs = new Class_CheckOs();
            Form1.LogOut = new Class_LogOut();
            Form1.InitData = new Class_SetInitData();
            Form1.NetInitData = (Class_SetNetInitData)FormatterServices.GetUninitializedObject(typeof(Class_SetNetInitData));
            Form1.NetInitData.NetDt = new Class_NetInitData();
            Form1.NetInitData.NetDt.JumpUrlRegExs = new string[0];
            Form1.AddressAnalyze = new Class_AddressAnalyze();
            Form1.GetFileStreamOfInetData = new Class_GetFileStreamOfInetData();
            Form1.nowListSortType = Form1.InitData.Dt.ListSortType;
            Form1.JpgInfoFileManager = new Class_JpgInfoFileManager();
            return dataDir;
        }

        /// <summary>
        /// Builds the main window. Form1() re-reads the command line and replaces CheckOs/LogOut;
        /// the statics TestEnv set are put back so the data folder stays the test's.
        /// </summary>
        public static Form1 NewForm1()
        {
            TestEnv.Init();
            Form1.struct_CmdLineOption opt = Form1.CmdLineOption;
            Class_CheckOs os = Form1.CheckOs;
            Class_LogOut log = Form1.LogOut;
            string programData = Environment.GetEnvironmentVariable("ProgramData");
            Environment.SetEnvironmentVariable("ProgramData", TestEnv.NewDir("programdata"));
            try
            {
                return new Form1();
            }
            finally
            {
                Environment.SetEnvironmentVariable("ProgramData", programData);
                Form1.CmdLineOption = opt;
                Form1.CheckOs = os;
                Form1.LogOut = log;
            }
        }

        public static string NewDir(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "rensavio-test-" + Guid.NewGuid().ToString("N").Substring(0, 8), name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string MakeJpeg(string path, int w = 64, int h = 48)
        {
            using (Bitmap bmp = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.SteelBlue);
                    g.FillRectangle(Brushes.Orange, 0, 0, w / 2, h / 2);
                }
                bmp.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>
        /// Puts a logging xdg-open (the desktop's opener) first on PATH: each path or URL handed to it
        /// becomes a line of the returned file.
        /// </summary>
        public static string LoggingXdgOpen()
        {
            string bin = NewDir("bin");
            string log = Path.Combine(bin, "opened.txt");
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> " + log + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
            return log;
        }

        private static void CopyDir(string from, string to)
        {
            foreach (string dir in Directory.GetDirectories(from))
            {
                string target = Path.Combine(to, Path.GetFileName(dir));
                Directory.CreateDirectory(target);
                foreach (string file in Directory.GetFiles(dir))
                {
                    File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
                }
                CopyDir(dir, target);
            }
        }
    }
}
