/*
 * Downloads a file from a URL into a folder, deletes any earlier copy first, and launches it
 * through the shell with one argument, waiting until it exits. The constructor fixes the URL,
 * folder, file name and argument, and callers run CheckExists, DownloadFile, then RunFile in that
 * order, as start.InstallNewestInstaller does.
 */
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Penny_Helper
{
    public class Installer
    {
        private readonly string server;
        private readonly string filelocation;
        private readonly string filename;
        private readonly string nonprofitname;

        public Installer(string server, string filelocation, string filename, string nonprofitname)
        {
            this.server = server;
            this.filelocation = filelocation;
            this.filename = filename;
            this.nonprofitname = nonprofitname;
        }

        public void DownloadFile()
        {
            using (WebClient wc = new WebClient())
                wc.DownloadFile(server, filelocation+"\\"+filename);
        }

        public void RunFile()
        {
            ProcessStartInfo info = new ProcessStartInfo();
            Process updateProcess;

            info.UseShellExecute = true;
            // The bare file name resolves against WorkingDirectory under shell execute, so this
            // launches the copy DownloadFile saved in filelocation.
            info.FileName = filename;
            info.WindowStyle = ProcessWindowStyle.Normal;


            info.Arguments = nonprofitname;
            info.WorkingDirectory = filelocation;

            using (updateProcess = Process.Start(info))
                updateProcess.WaitForExit();
        }

        public void CheckExists()
        {
            if (File.Exists(filelocation+"\\"+filename))
            {
                File.Delete(filelocation+"\\"+filename);
            }
        }
    }
}
