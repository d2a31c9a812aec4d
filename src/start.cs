/*
 * Entry point of a helper that, when it is the sole running instance and a test URL can be opened,
 * reads the current installer URL from the first line of a master file. It hands that URL to
 * Installer to delete any old copy, download the installer and run it. Every exception thrown
 * inside Main is shown as a message box rather than ending the process with an error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Penny_Helper
{
    internal static class start
    {
        private const string nonprofitname = "pennyhelper-n-3-1_20";

        /// <summary>
        /// Download folder: a temp subfolder of the user's local application data, to which
        /// Installer appends the file name with a backslash.
        /// </summary>
        private static string filelocation = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\temp";

        [STAThread]
        public static void Main()
        {
            try
            {
                // Counts processes with this executable's name; a count of 1 means only this one
                // runs, and any other count shows the second message.
                if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length == 1)
                {
                    var conn = CheckForInternetConnection();
                    if (conn)
                    {
                        InstallNewestInstaller();
                    }
                    else
                    {
                        Microsoft.VisualBasic.Interaction.MsgBox("Penny Helper Software Error Report : No Network Connection", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "Pennyhelper Pre Install Manager");
                    }
                }
                else
                {
                    Microsoft.VisualBasic.Interaction.MsgBox("Penny Helper Software Error Report : More than one open instance of application is not permitted", Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "Pennyhelper Pre Install Manager");
                }
            }
            catch(Exception ex)
            {
                Microsoft.VisualBasic.Interaction.MsgBox(ex.Message, Microsoft.VisualBasic.MsgBoxStyle.Exclamation, "Pennyhelper Pre Install Manager");
            }
        }

        /// <summary>
        /// Treats any exception from opening the configured ConnectionUrl as no connection; the
        /// opened stream is disposed unread.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead(My.MySettings.Default.ConnectionUrl))
                    return true;
            }
            catch
            {
                return false;
            }
        }

        public static void InstallNewestInstaller()
        {
            //Initialize the Tls Security
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

            WebClient wc = new WebClient();
            // Only the first line of the master file is read, and it must hold the installer's
            // download URL.
            StreamReader sr = new StreamReader(wc.OpenRead(My.MySettings.Default.MasterUrl));
            //read the path of the Master file which is the newest pennyhelper installer
            string server = sr.ReadLine();
            //Create a object with the current values
            Installer installer = new Installer(server, filelocation, "Penny.Helper.Installer.exe", nonprofitname);

            //Close the reader and webclient 
            sr.Close();
            wc.Dispose();
            //Start Main Installation Process
            installer.CheckExists();
            installer.DownloadFile();
            installer.RunFile();
        }
    }
}
