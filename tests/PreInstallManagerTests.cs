/*
 * Tests the installer update steps against an HTTP server at a local address. CheckExists must
 * remove an earlier download. InstallNewestInstaller must fetch from the MasterUrl setting into
 * the LocalApplicationData temp folder and run the result with the expected arguments.
 * CheckForInternetConnection must report whether ConnectionUrl answers.
 */
using System;
using System.IO;
using Xunit;

namespace Penny_Helper
{
    // One class: the tests share My.MySettings.Default and the current folder, so they don't run in parallel.
    public class PreInstallManagerTests
    {
        /// <summary>
        /// A server must answer here, or CheckForInternetConnection's true case fails.
        /// </summary>
        private const string StandInServer = "http://127.0.0.1:8642/";

        [Fact]
        public void CheckExistsDeletesAnEarlierDownload()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string filename = "Penny.Helper.Installer.exe";
            File.WriteAllText(Path.Combine(folder, filename), "old");

            new Installer(StandInServer, folder, filename, "n").CheckExists();

            Assert.False(File.Exists(Path.Combine(folder, filename)));
        }

        [Fact]
        public void InstallNewestInstallerDownloadsAndRunsItWithTheNonprofitName()
        {
            string download = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "temp");
            Directory.CreateDirectory(download);
            // Removes any earlier run's output so the assertion only sees this run's file.
            File.Delete(Path.Combine(download, "installer-args.txt"));
            // The argument file is read from this folder after the installer runs.
            Directory.SetCurrentDirectory(download);
            My.MySettings.Default["MasterUrl"] = StandInServer + "installer/master";

            start.InstallNewestInstaller();

            Assert.True(File.Exists(Path.Combine(download, "Penny.Helper.Installer.exe")));
            Assert.Equal("pennyhelper-n-3-1_20", File.ReadAllText(Path.Combine(download, "installer-args.txt")));
        }

        [Fact]
        public void CheckForInternetConnectionAsksConnectionUrl()
        {
            My.MySettings.Default["ConnectionUrl"] = StandInServer;
            Assert.True(start.CheckForInternetConnection());

            // Port 1 is expected to have no listener, so the check must return false.
            My.MySettings.Default["ConnectionUrl"] = "http://127.0.0.1:1/";
            Assert.False(start.CheckForInternetConnection());
        }
    }
}
