/*
 * Starts the desktop app. It first deletes any .pdb files in the executable's folder, then scans
 * the arguments for a help switch, and only if none is found sets up DPI handling and constructs
 * and runs GalraTecApp with the same arguments. A help switch attaches to the launching console,
 * prints the option list and returns, so DPI setup and the app never run. Other switches are left
 * alone here and reach DpiInit and Run in full, prefix included.
 */
using GalraTec.Core.UI;

namespace GalraTec
{
    static class Program
    {
        #region private member
        /// <summary>
        /// Passing -1 to AttachConsole targets the console of the parent process, the shell that
        /// launched the exe.
        /// </summary>
        private const int ATTACH_PARENT_PROCESS = -1;

        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern bool AttachConsole(int dwProcessId);
        #endregion

        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "*.pdb"))
            {
                // Failures such as a locked or read-only file are swallowed so startup continues.
                try
                {
                    File.Delete(file);
                }
                catch
                {
                }
            }

            // Parse additional command line argumnets.
            if (args != null)
            {
                foreach (string arg in args)
                {
                    if (arg[0] == '-' || arg[0] == '/')
                    {
                        // The slice drops the one-character prefix, so "-help" and "/?" both reach
                        // the case labels below; matching is case-sensitive, so "-HELP" is
                        // ignored.
                        switch (arg[1..])
                        {
                            case "?":
                            case "h":
                            case "help":
                                AttachConsole(ATTACH_PARENT_PROCESS);
                                // A fresh writer over standard output with AutoFlush makes each
                                // line appear in the attached console as it is written.
                                var standardOutput = new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true };
                                Console.SetOut(standardOutput);
                                Console.WriteLine("");
                                Console.WriteLine("GalraTec! v2.1.253 by Jon Doyle");
                                Console.WriteLine("");
                                Console.WriteLine("GalraTec.exe [-option]");
                                Console.WriteLine("  -dpiaware\t(default) High dpi support. Scales the app with main monitor resolution");
                                Console.WriteLine("  -dpimonitorv2\tHigh dpi support. Per monitor scaling");
                                Console.WriteLine("  -nodpi\tDpi insensitive, uses default 96dpi scaling");
                                Console.WriteLine("  -first\tForces GalraTec to ask for Data Folder location at startup");
                                Console.WriteLine("  -extbrowser\t(default) GalraTec will use external browser to authenticate with Eve Online SSO service");
                                Console.WriteLine("  -intbrowser\tGalraTec will use internal browser to authenticate with Eve Online SSO service");
                                Console.WriteLine("  -linux\tEnables adaptions for Linux");
                                Console.WriteLine("  -macCrossover\tEnables adaptions for Mac w/Crossover");
                                Console.WriteLine("  -repairdb\tUse this switch to attempt repair of corrupted GalraTec database");
                                Console.WriteLine("  -default\tResets the app screen position to use default location");
                                Console.Out.Flush();
                                Console.Out.Close();
                                return;
                        }
                    }
                }
            }

            // Workout dpi settings
            AppBase.DpiInit(args);

            // Run the AppBase.
            new GalraTecApp().Run(args);
        }
    }
}
