/*
 * Downloads an installer and offers to run it. Load reads downloadUrl from the update dictionary
 * and starts an asynchronous WebClient download to erptool-update.exe in the base directory.
 * Progress events drive the bar. The completion handler reports failure or asks to install:
 * accepting launches the installer and kills this process, while declining closes the form.
 */
using CCWin;
using CCWin.SkinClass;
using CCWin.SkinControl;
using ERPToolsXp.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Windows.Forms;

namespace ErpUpdate
{
    public partial class UpdateForm : Skin_Color
    {
        private String destFile;
        public Dictionary<string, String> update { get; set; }

        public UpdateForm()
        {
            InitializeComponent();
            // 初始化下载目录  基目录
            string basePath = AppDomain.CurrentDomain.BaseDirectory;
            // The completion handler starts the installer by this same bare file name from the
            // base directory, so the two must stay in step.
            destFile = basePath + "erptool-update.exe";

            CommonUtils.Writelog(destFile);

        }


        //下载完成后调用此方法

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            if (e.Error != null || e.Cancelled)
            {
                MessageBox.Show("下载失败");
                this.Close();
                return;
            }

            // Cancel is the default button, so pressing Enter does not install; declining leaves
            // the downloaded file on disk.
            if (MessageBox.Show("下载完成，是否立即安装？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
            {
                string basePath = AppDomain.CurrentDomain.BaseDirectory;

                //调用安装程序
                String srcFile = "erptool-update.exe";
                Process Setup = new Process();

                //设置启动信息
                Setup.StartInfo.WorkingDirectory = basePath;
                Setup.StartInfo.FileName = srcFile;
                Setup.StartInfo.Arguments = "";
                Setup.StartInfo.UseShellExecute = true;

                //启动程序
                Setup.Start();
                // Killing ends this process at once, skipping normal form shutdown, so nothing
                // after this line runs and the installer carries on alone.
                Process.GetCurrentProcess().Kill(); // 关闭当前项目
            }
            else
            {
                this.Close();
            }

        }

        //更新下载状态的方法

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            this.skinProgressBar1.Minimum = 0;
            this.skinProgressBar1.Maximum = 100;
            this.skinProgressBar1.Value = e.ProgressPercentage;

            Console.WriteLine("下载进度：" + e.ProgressPercentage);

        }

        private void UpdateForm_Load(object sender, EventArgs e)
        {
            // Closes without downloading when the dictionary is missing, lacks downloadUrl, or
            // holds a null or empty value.
            if (update == null || !update.ContainsKey("downloadUrl") || update["downloadUrl"] == null || update["downloadUrl"] == "")
            {
                this.Close();
                return;
            }

            String downloadUrl = update["downloadUrl"];
            
            // 开始下载文件

            try
            {
                WebClient client = new WebClient();
                client.DownloadFileCompleted += new AsyncCompletedEventHandler(client_DownloadFileCompleted);
                client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                // The catch sees only failures raised before the download starts, such as new Uri
                // throwing on a malformed address. Later errors arrive in
                // client_DownloadFileCompleted through e.Error.
                client.DownloadFileAsync(new Uri(downloadUrl), destFile);
            }
            catch
            {
                MessageBox.Show("下载失败");
            }
        }
    }
}
