/*
 * Starts the module as a Windows Forms application. When Noah.IsNoahInstalled reports true,
 * prepNoah sets a NoahHandler as the shared data handler, asks other instances to close, and
 * handles /register or /unregister, after which Main ends without showing a window. Without Noah,
 * those switches print a message and exit. Otherwise the dialog wrappers are set and FrmMain runs,
 * behind splashapp.exe when that file is present.
 */
using Valmetix.DataHandler;
using Valmetix.DialogInterfaces;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Valmetix
{
    /// <summary>
    /// Module bootstrap class.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

            Global.ApplicationMode = ApplicationMode.Standalone;
            Noah.ManufacturerModuleId = 1002;

            if (Noah.IsNoahInstalled() == true)
            {
                try
                {
                    // False means a registration switch was handled, so the module ends here with
                    // the default exit code.
                    if (prepNoah() == false) { return; }
                }
                catch (Exception ex)
                {
                    // A failed /register or /unregister request is reported and ends the module.
                    // Any other failure while preparing the Noah handler drops it to null, and the
                    // module goes on without the practice system.
                    string[] cmds = Environment.GetCommandLineArgs();
                    if (Array.IndexOf(cmds, "/register") > -1 || Array.IndexOf(cmds, "/unregister") > -1)
                    {
                        Console.WriteLine(ex.Message);
                        Environment.ExitCode = 1;
                        return;
                    }
                    PlatformSpecificDataHandler.dataHandler = null;
                }
            }
            else
            {
                // If both switches are given, only the /register branch runs; either way nothing
                // is registered.
                string[] cmds = Environment.GetCommandLineArgs();

                if (Array.IndexOf(cmds, "/register") > -1)
                {
                    Console.WriteLine("Noah not installed. Doing nothing.");
                    return;
                }
                else if (Array.IndexOf(cmds, "/unregister") > -1)
                {
                    Console.WriteLine("Noah not installed. Doing nothing.");
                    return;
                }
            }

            UIDialogs.patDialog = new telmeTor.Forms.PatDialogWrapper();
            UIDialogs.messageBox = new telmeTor.Forms.MessageBoxWrapper();


            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The splash path is built from the executing assembly's folder rather than the
            // working directory, so a launch from another folder still finds it.
            String splashAppPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "splashapp.exe");

            if (File.Exists(splashAppPath))
            {
                Process splashApp = new Process();
                splashApp.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                splashApp.StartInfo.FileName = splashAppPath;
                splashApp.Start();

                telmeTor.Forms.FrmMain mf = new telmeTor.Forms.FrmMain();
                // Fires on the form's first display; until then the separate splash process stays
                // on screen.
                mf.Shown += (s, e) =>
                {
                    //close / hide the splash screen
                    splashApp?.Kill();
                };
                // Blocks the UI thread before the form exists, so the main window appears no
                // sooner than 2.5 seconds after the splash starts.
                Thread.Sleep(2500);
                Application.Run(mf);
            }
            else
            {
                // This handler is attached only when no splash is shown; it calls Application.Exit
                // as the process ends.
                AppDomain.CurrentDomain.ProcessExit += new EventHandler(CurrentDomain_ProcessExit);
                Application.Run(new telmeTor.Forms.FrmMain());
            }

        }

        private static void CurrentDomain_ProcessExit(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Noah 3 & 4 handler preparation
        /// </summary>
        private static bool prepNoah()
        {
            PlatformSpecificDataHandler.dataHandler = new NoahHandler();
            Process current = Process.GetCurrentProcess();
            // The result includes the current process, so a length above one means at least one
            // other same-named instance is running.
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            // another running instance has the same process 'name' as the current process.
            if (processes.Length > 1)
            {
                foreach (Process process in processes)
                {
                    if (process.Id != current.Id)
                    {
                        // CloseMainWindow only requests the other instance's window to close, and
                        // Close frees this Process object. The 500 ms pause below gives those
                        // instances time to shut down.
                        process.CloseMainWindow();
                        process.Close();
                    }
                }
                Thread.Sleep(500);
            }
            string[] cmds = Environment.GetCommandLineArgs();

            // /register is tested first, so a command line carrying both switches only registers.
            if (Array.IndexOf(cmds, "/register") > -1)
            {
                Noah.RegisterToNoah();
                return false;
            }
            else if (Array.IndexOf(cmds, "/unregister") > -1)
            {
                Noah.UnRegisterFromNoah();
                return false;
            }
            return true;
        }
    }
}
