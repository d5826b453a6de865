/*
 * Appends one line to erptool.log in the application's base directory, local time first and then
 * the message; the file is created if missing.
 */
using System;
using System.IO;

namespace ERPToolsXp.Utils
{
    class CommonUtils
    {
        /// <summary>
        /// 写日志到程序目录
        /// </summary>
        public static void Writelog(String msg)
        {
            File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "erptool.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + msg + Environment.NewLine);
        }
    }
}
