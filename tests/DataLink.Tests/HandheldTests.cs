using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace DataLink.Tests
{
    /// <summary>
    /// DataLink's start, the copies between handheld and PC, and the handheld's comings and
    /// goings.
    /// </summary>
    public class HandheldTests
    {
        [Fact]
        public void TheProgramWritesItsLogSettingsAndLogsOnStart()
        {
            // Old logs go first, so the wait sees a log written by this start.
            string logs = Path.Combine(DataLinkWindow.AppDataRoot, "ErrorLogs");
            if (Directory.Exists(logs))
                Directory.Delete(logs, true);
            string exe = typeof(WelvoTix.MainWindow).Assembly.Location;
            using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" desktop") { UseShellExecute = false }))
            {
                string log = Path.Combine(logs, "DataLinkForBRADALIN", "DataLinkForBRADALIN_log.txt");
                try
                {
                    Ui.WaitFor(() => File.Exists(log) && File.ReadAllText(log).Contains("Logger initialized."), "the log");
                    // The program must still be running after it has logged.
                    Assert.False(program.HasExited);
                }
                finally
                {
                    program.Kill();
                }
                // The logging settings file written on start names the pattern converter.
                Assert.Contains("WelvoTix.Log4NetFilePatternConverter", File.ReadAllText(Path.Combine(logs, "DataLinkForBRADALIN.xml")));
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CopyFromTheHandheldOpensTheCopy(bool legacy)
        {
            // The PC copy starts empty, so the maps listed can only have come from the handheld.
            DataLinkWindow.MakeLocalDatabase(false);
            string handheld = Handheld.Create(legacy, "Oats", "Rye");
            using (var dataLink = new DataLinkWindow(handheld))
            {
                dataLink.Choose(menu => menu.radioButton_GetNewDatabase);
                dataLink.WaitForMenu();

                // The copied folder's name follows the handheld's layout.
                string copied = Path.Combine(DataLinkWindow.LocalDatabase, legacy ? "Database" : "SystemDatabase");
                Assert.True(Directory.Exists(copied));
                Assert.Equal(legacy, dataLink.Database.IsLegacyDB);
                // Sorted before comparing, so the test does not rely on the order the maps are
                // listed in.
                Assert.Equal(new[] { "Oats", "Rye" }, dataLink.Database.GetFieldMaps().OrderBy(m => m));
                Assert.True(dataLink.Menu.radioButton_Export.Enabled);
            }
        }

        [Fact]
        public void AHandheldWithoutADatabaseLeavesThePCsCopyAlone()
        {
            DataLinkWindow.MakeLocalDatabase(false, "Wheat");
            string handheld = Handheld.Create(false);
            // Removing this folder removes the new layout's system database, along with everything
            // else under it.
            Directory.Delete(Path.Combine(handheld, "Application Data"), true);
            using (var dataLink = new DataLinkWindow(handheld))
            {
                dataLink.Choose(menu => menu.radioButton_GetNewDatabase);
                dataLink.WaitForMenu();

                Assert.Contains("No system database found on handheld device.", dataLink.Dialogs.Texts);
                Assert.Equal(new[] { "Wheat" }, dataLink.Database.GetFieldMaps());
            }
        }

        [Fact]
        public void SavingToTheHandheldIsRefusedWithoutALicence()
        {
            DataLinkWindow.MakeLocalDatabase(false, "Wheat");
            string handheld = Handheld.Create(false, "Oats");
            // Only entry names are compared, so any file written or removed on the handheld shows
            // up, but changed contents do not.
            string[] before = Directory.GetFileSystemEntries(handheld, "*", SearchOption.AllDirectories);
            using (var dataLink = new DataLinkWindow(handheld))
            {
                dataLink.Choose(menu => menu.radioButton_Copy);
                dataLink.WaitForMenu();

                Assert.Contains("Invalid BRADALIN License detected. Unable to perform function.", dataLink.Dialogs.Texts);
                Assert.Equal(before, Directory.GetFileSystemEntries(handheld, "*", SearchOption.AllDirectories));
            }
        }

        [Fact]
        public void WithoutAHandheldTheMenuSaysSo()
        {
            DataLinkWindow.MakeLocalDatabase(false);
            // A folder that does not exist means no handheld is connected.
            using (var dataLink = new DataLinkWindow(Path.Combine(Handheld.Folder, "missing")))
            {
                Assert.False(dataLink.Menu.radioButton_Copy.Enabled);
                dataLink.Next();
                Ui.WaitFor(() => dataLink.Dialogs.Texts.Any(t => t.StartsWith("No handheld connected.")), "the notice");
                Assert.True(dataLink.Menu.isActive);
            }
        }

        [Fact]
        public void OnTheDesktopTheHandheldChoicesAreOff()
        {
            // The same handheld is connected in both cases. Only isOnDesktop turns the handheld
            // choices off.
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                Assert.True(dataLink.Menu.radioButton_GetNewDatabase.Enabled);
            }
            using (var dataLink = new DataLinkWindow(Handheld.Create(false), isOnDesktop: true))
            {
                Assert.True(dataLink.Menu.radioButton_Import.Checked);
                Assert.False(dataLink.Menu.radioButton_GetNewDatabase.Enabled);
                Assert.False(dataLink.Menu.radioButton_Copy.Enabled);
            }
        }

        [Fact]
        public void TheMenuFollowsTheHandheldComingAndGoing()
        {
            DataLinkWindow.MakeLocalDatabase(false, "Wheat");
            // The folder is absent at start. Creating and deleting it plays the handheld's arrival
            // and departure.
            string handheld = Path.Combine(Handheld.Folder, "later");
            if (Directory.Exists(handheld))
                Directory.Delete(handheld, true);
            using (var dataLink = new DataLinkWindow(handheld))
            {
                Assert.False(dataLink.Menu.radioButton_GetNewDatabase.Enabled);
                Directory.CreateDirectory(handheld);
                Ui.WaitFor(() => dataLink.Menu.radioButton_GetNewDatabase.Enabled, "the handheld to be seen");

                Directory.Delete(handheld);
                Ui.WaitFor(() => !dataLink.Menu.radioButton_GetNewDatabase.Enabled, "the handheld to go");
                Assert.Contains("Handheld disconnected.", dataLink.Dialogs.Texts);
            }
        }
    }
}
