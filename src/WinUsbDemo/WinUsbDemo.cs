/*
 * Starts the application as a single instance. A named system mutex is tried without waiting. A
 * second copy restores and brings forward the window of a process with a fixed name, then exits.
 * The first copy runs frmMain with the command-line arguments until the form closes.
 */
using CyreRa;
using System;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace WinUsbDemo
{
    public class WinUsbDemo
    {
        [DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(HandleRef hWnd, int nCmdShow);

        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(IntPtr WindowHandle);

        public const int SW_RESTORE = 9;

        internal static frmMain frmMy;

        /// <summary>
        /// Acts only on the first process found by that name, and does nothing when none is
        /// running.
        /// </summary>
        private static void FocusProcess(string procName)
        {
            Process[] objProcesses = Process.GetProcessesByName(procName);
            if (objProcesses.Length > 0)
            {
                IntPtr hWnd = IntPtr.Zero;
                hWnd = objProcesses[0].MainWindowHandle;
                ShowWindowAsync(new HandleRef(null, hWnd), SW_RESTORE);
                SetForegroundWindow(objProcesses[0].MainWindowHandle);
            }
        }

        [STAThreadAttribute()]
        public static void Main(params string[] parametros)
        {
            using (Mutex mtx = new Mutex(false, "CYNOVIA-Soft SingleInstance"))
            {
                // A zero timeout tests ownership without blocking.
                if (mtx.WaitOne(TimeSpan.Zero) == false)
                {
                    FocusProcess("CYNOVIA-Soft");
                    return;
                }
                Application.EnableVisualStyles();
                frmMy = new frmMain(parametros);
                Application.Run(frmMy);
                // The mutex is released only after Application.Run returns.
                mtx.ReleaseMutex();
            }
        }
    }
}
