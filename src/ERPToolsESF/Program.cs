/*
 * Starts the desktop client as a single instance. Main looks for another process with the same
 * name and executable path. If none is found, it fills the shared ServerConfig and runs WebForm.
 * Otherwise it brings that process's window forward and returns without opening a form.
 */
using ERPToolsXp;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace ERPToolsESF
{
    static class Program
    {
        #region 判断程序是否已经打开

        //如果函数执行成功，返回值不为0。 

        //如果函数执行失败，返回值为0。要得到扩展错误信息，调用GetLastError。 

        [DllImport("User32.dll")]

        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll")]

        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Show command passed to ShowWindowAsync; 1 displays and activates the window, restoring
        /// it if it is minimized.
        /// </summary>
        private const int SW_SHOWNORMAL = 1;

        /// <summary>

        /// 强制使用单 实例运行 

        /// 如果有其他实例运行 则激活它然后关闭本实例

        /// </summary>

        [STAThread]

        static void Main()

        {
            Application.EnableVisualStyles();

            Application.SetCompatibleTextRenderingDefault(false);

            Process instance = RunningInstance();

            if (instance == null)

            {

                // Must run before the form starts, so that every ApiConfig URL is built from
                // filled hosts rather than empty strings.
                ServerConfig.init();
                Application.Run(new WebForm());
            }

            else

            {

                HandleRunningInstance(instance);

            }
        }

        //找到正在运行的实例，没找到返回null

        public static Process RunningInstance()
        {
            Process currentProcess = Process.GetCurrentProcess();
            Process[] Processes = Process.GetProcessesByName(currentProcess.ProcessName);


            foreach (Process process in Processes)

            {
                // The name lookup also returns this process, so it is skipped by Id. A same-named
                // process counts only when its main module path matches this assembly's location.
                if (process.Id != currentProcess.Id)

                    if (Assembly.GetExecutingAssembly().Location.Replace("/", "//") == process.MainModule.FileName)

                    {

                        return process;

                    }

            }

            return null;
        }

        //显示已运行的程序。

        public static void HandleRunningInstance(Process instance)

        {

            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNORMAL);

            SetForegroundWindow(instance.MainWindowHandle);

        }
        #endregion
    }
}
