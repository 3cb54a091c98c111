/*
 * Runs a Windows Forms app through the Visual Basic application framework as a single instance,
 * showing a splash screen while Form1 is created. When the program is launched again, the running
 * instance receives the new launch's command-line arguments and copies them, under a lock, into a
 * shared list on Form1.
 */
using Microsoft.VisualBasic.ApplicationServices;
using System;
using System.Windows.Forms;

namespace RensaVio
{
    class Program : WindowsFormsApplicationBase
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.SetCompatibleTextRenderingDefault(false);
            Program app = new Program();
            app.Run(args);
        }

        public Program()
            : base(AuthenticationMode.Windows)
        {
            // With single-instance mode on, later launches raise StartupNextInstance in the
            // running process instead of opening a new window.
            this.IsSingleInstance = true;
            this.EnableVisualStyles = true;
            this.SaveMySettingsOnExit = false;
            this.ShutdownStyle = ShutdownMode.AfterAllFormsClose;
        }

        protected override void OnCreateMainForm()
        {
            this.MainForm = new Form1();
            this.StartupNextInstance += new StartupNextInstanceEventHandler(RensaVio_StartupNextInstance);
        }

        protected override void OnCreateSplashScreen()
        {
            this.SplashScreen = new Form_SplashScreen();
        }

        private void RensaVio_StartupNextInstance(object sender, StartupNextInstanceEventArgs e)
        {
            lock (RensaVio.Form1.syncObject_StartupNextInstanceCmdline)
            {
                // Clearing first keeps only the newest launch's arguments; any earlier ones still
                // in the list are dropped.
                RensaVio.Form1.StartupNextInstanceCmdline.Clear();
                foreach (string arg in e.CommandLine)
                {
                    RensaVio.Form1.StartupNextInstanceCmdline.Add(arg);
                }
            }
        }
    }
}
