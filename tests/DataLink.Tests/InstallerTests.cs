using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace DataLink.Tests
{
    /// <summary>
    /// UninstallApp and the setup's custom action, started as their users start them.
    /// </summary>
    public class InstallerTests
    {
        private static string RunUninstallApp(string arguments)
        {
            string log = Path.Combine(Ui.TempFolder("msiexec"), "msiexec.log");
            // UninstallApp runs under mono. MSIEXEC_LOG points the child at a fresh log file, and
            // the command it hands on is read back from there.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(Path.GetDirectoryName(typeof(InstallerTests).Assembly.Location), "UninstallApp.exe") + "\" " + arguments) { UseShellExecute = false };
            start.EnvironmentVariables["MSIEXEC_LOG"] = log;
            using (Process process = Process.Start(start))
                process.WaitForExit();
            // The log may appear after the process exits, so it is polled for up to 5 s. Null
            // means it never appeared.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!File.Exists(log) && DateTime.Now < end)
                Thread.Sleep(100);
            return File.Exists(log) ? File.ReadAllText(log) : null;
        }

        [Fact]
        public void UninstallAppHandsThePackageToWindowsInstaller()
        {
            Assert.Equal("msiexec.exe /x \"/tmp/my packages/DataLink Setup.msi\"\n", RunUninstallApp("\"/u=/tmp/my packages/DataLink Setup.msi\""));
            // Without "/u=" nothing is written, and the call returns null after the full 5-second
            // wait.
            Assert.Null(RunUninstallApp("/x"));
        }

        [Fact]
        public void TheCustomActionMakesTheDataFolderAtTheDriveRoot()
        {
            // The inner folder goes first because the outer one is deleted without recursion. This
            // makes sure the folder is created by this run.
            if (Directory.Exists("/AllaLix/DataLink for BRADALIN"))
                Directory.Delete("/AllaLix/DataLink for BRADALIN", true);
            if (Directory.Exists("/AllaLix"))
                Directory.Delete("/AllaLix");
            string customAction = typeof(InstallerCustomActions.CustomInstaller).Assembly.Location;
            // The private static Main is invoked by reflection with the install directory and the
            // path of the custom action assembly.
            MethodInfo host = Assembly.LoadFrom(Path.Combine(Path.GetDirectoryName(customAction), "InstallerHost.exe"))
                .GetType("InstallerHost.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            using (var dialogs = new Dialogs())
            {
                Assert.Equal(0, host.Invoke(null, new object[] { new[] { "/InstallDirectory=/opt/DataLink", customAction } }));

                Assert.True(Directory.Exists("/AllaLix"));
                // The root folder is made, yet the data-folder error text is still expected.
                Assert.Contains("There was an error setting up the data folder at /AllaLix.", dialogs.All);
            }
        }
    }
}
