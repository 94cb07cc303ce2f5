/*
 * Starts the application behind a single-instance guard. Main asks RunningInstance for another
 * process running this same executable. If there is none, it calls Uvc8M.M8.InitLib, runs MainForm
 * and calls ReleaseLib after the message loop ends. Otherwise HandleRunningInstance shows a
 * localized notice read from Setting.ini and maximises and raises the other copy's window.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Globalization;
using Veltetec.oComponent2;

namespace Veltetec
{
    static class Program
    {
        const int SW_MAXIMIZE = 3;

        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Process instance = RunningInstance();
            if (instance == null)
            {
                Uvc8M.M8.InitLib();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new MainForm());

                // Runs only after Application.Run returns, once the main form has closed.
                Uvc8M.M8.ReleaseLib();
            }
            else
            {
                HandleRunningInstance(instance);
            }
        }
        /// <summary>
        /// Scans processes with the same name but a different id and compares each one's main
        /// module path with this assembly's location; returns the first match, or null when there
        /// is none.
        /// </summary>
        public static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            Process[] processes = Process.GetProcessesByName(current.ProcessName);
            foreach (Process process in processes)
            {
                if (process.Id != current.Id)
                {
                    // Another user's or an elevated process does not open its modules to this one; it
                    // is not this program's copy.
                    try
                    {
                        if (Assembly.GetExecutingAssembly().Location.Replace("/", "//") == process.MainModule.FileName)
                        {
                            return process;
                        }
                    }
                    catch (System.ComponentModel.Win32Exception)
                    {
                    }
                }
            }
            return null;
        }
        private static void HandleRunningInstance(Process instance)
        {
            string str = null;
            // The culture's LCID is formatted as four hex digits to choose the key read from
            // section ProgramRunShow; LCID 1041, for example, becomes "0x0411.ini". Cultures not
            // listed use the default key.
            switch (string.Format("0x{0:x4}.ini", CultureInfo.CurrentCulture.LCID))
            {
                case "0x0411.ini":
                    str = oLang.oReadStringFromIni("ProgramRunShow", "Japanese", Application.StartupPath + "/Setting.ini");
                    break;
                case "0x0804.ini":
                    str = oLang.oReadStringFromIni("ProgramRunShow", "ChinesePRC", Application.StartupPath + "/Setting.ini");
                    break;
                case "0x0404.ini":
                    str = oLang.oReadStringFromIni("ProgramRunShow", "ChineseTai", Application.StartupPath + "/Setting.ini");
                    break;
                default:
                    str = oLang.oReadStringFromIni("ProgramRunShow", "Egnlish", Application.StartupPath + "/Setting.ini");
                    break;
            }
            MessageBox.Show(str, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // Maximises the other copy's main window before bringing it to the front.
            ShowWindowAsync(instance.MainWindowHandle, SW_MAXIMIZE);
            //激活和前置为TOP
            SetForegroundWindow(instance.MainWindowHandle);
        }
    }
}
