using System;
using System.IO;
using System.Linq;
using System.Reflection;
using DataLink.Pages;
using Xunit;

namespace DataLink.Tests
{
    /// <summary>
    /// The menu's backup and restore choices and DataLink's utilities.
    /// </summary>
    public class BackupUtilitiesTests
    {
        /// <summary>
        /// Paths come back relative to folder and sorted, so two trees compare by layout regardless
        /// of root or enumeration order. The leading separator is kept: "/tmp/b/BRADALIN
        /// Maps/Oats/map0.txt" under "/tmp/b" gives "/BRADALIN Maps/Oats/map0.txt".
        /// </summary>
        private static string[] Listing(string folder)
        {
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories)
                .Select(f => f.Substring(folder.Length)).OrderBy(f => f).ToArray();
        }

        [Fact]
        public void ABackupHoldsTheWholeDatabase()
        {
            DataLinkWindow.MakeLocalDatabase(false, "Oats", "Rye");
            string backup = Ui.TempFolder("backup");
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                dataLink.Choose(menu => menu.radioButton_BackUp);
                dataLink.Next();
                Assert.Contains("Please press Browse and choose a folder to back the database up to.", dataLink.Dialogs.Texts);

                dataLink.Field<BackUp>("backUp").selectedFolder = backup;
                dataLink.Next();
                dataLink.WaitForMenu();

                // Equal listings mean the backup holds every file of the database and nothing
                // besides.
                Assert.Equal(Listing(DataLinkWindow.LocalDatabase), Listing(backup));
                // This expected path begins with a separator to match what Listing keeps.
                Assert.Contains(Path.Combine("/BRADALIN Maps", "Oats", "map0.txt"), Listing(backup));
            }
        }

        [Fact]
        public void ARestoreBringsBackAMapDeletedAfterTheBackup()
        {
            DataLinkWindow.MakeLocalDatabase(true, "Oats", "Rye");
            string backup = Ui.TempFolder("restore");
            // The copy is taken before a map is deleted, so the backup holds a map the database
            // later lacks. Swapping the root prefix keeps each file's subfolders.
            foreach (string file in Directory.GetFiles(DataLinkWindow.LocalDatabase, "*", SearchOption.AllDirectories))
            {
                string target = backup + file.Substring(DataLinkWindow.LocalDatabase.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                // The assertion expects DeleteMap to give 0 when the map is removed.
                Assert.Equal(0, dataLink.Database.DeleteMap("Oats"));
                dataLink.Choose(menu => menu.radioButton_RestoreDatabase);
                dataLink.Field<RestoreDatabase>("restoreDatabase").selectedFolder = backup;
                dataLink.Next();
                dataLink.WaitForMenu();

                Assert.Equal(new[] { "Oats", "Rye" }, dataLink.Database.GetFieldMaps().OrderBy(m => m));
                Assert.True(dataLink.Menu.pictureBox_Exclamation.Visible);
            }
        }

        [Fact]
        public void CancellingTheFolderChoiceKeepsTheFolderChosenBefore()
        {
            DataLinkWindow.MakeLocalDatabase(false, "Oats");
            string backup = Ui.TempFolder("restore");
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                dataLink.Choose(menu => menu.radioButton_RestoreDatabase);
                var restore = dataLink.Field<RestoreDatabase>("restoreDatabase");
                restore.selectedFolder = backup;

                // The handler is private, so it is invoked by reflection. The test expects the
                // browse to end without a choice and to leave selectedFolder as set.
                typeof(RestoreDatabase).GetMethod("button_browse_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(restore, new object[] { null, EventArgs.Empty });

                Assert.Equal(backup, restore.selectedFolder);
            }
        }

        [Fact]
        public void CleaningALegacyDatabaseTellsItsOutcome()
        {
            DataLinkWindow.MakeLocalDatabase(false, "Oats");
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                dataLink.Choose(menu => menu.radioButton_Utilities);
                // With false the Clean choice must be disabled. The database is then rebuilt with
                // true and a new window is opened, so no state carries over.
                Assert.False(dataLink.Field<UtilitiesMainPage>("utilitiesMainPage").radioButton_Clean.Enabled);
            }

            DataLinkWindow.MakeLocalDatabase(true, "Oats");
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                dataLink.Choose(menu => menu.radioButton_Utilities);
                var utilities = dataLink.Field<UtilitiesMainPage>("utilitiesMainPage");
                utilities.radioButton_Clean.Checked = true;
                dataLink.Next();
                dataLink.WaitForButtons();

                var clean = dataLink.Field<CleanUtilityPage>("cleanUtilityPage");
                Assert.True(clean.isActive);
                Assert.StartsWith("The database was cleaned.", clean.label_Status.Text);
                Assert.Equal(new[] { "Oats" }, dataLink.Database.GetFieldMaps());
            }
        }

        [Fact]
        public void TwoOfThreeMapsAreDeleted()
        {
            DataLinkWindow.MakeLocalDatabase(false, "Oats", "Rye", "Spelt");
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                dataLink.Choose(menu => menu.radioButton_Utilities);
                // No utility is checked, so this Next relies on the page's default choice leading
                // to deleting maps.
                dataLink.Next();
                var delete = dataLink.Field<DeleteMapsUtilityPage>("deleteMapsUtilityPage");
                Assert.True(delete.isActive);
                // With nothing checked, Next must warn and stay on the page.
                dataLink.Next();
                Assert.Contains("Please check at least one map to delete.", dataLink.Dialogs.Texts);

                var maps = (System.Windows.Forms.CheckedListBox)typeof(DeleteMapsUtilityPage)
                    .GetField("checkedListBox_Maps", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(delete);
                // The middle item is read before deleting, so the check does not depend on how the
                // list orders the maps. Of three maps, two are deleted, so exactly one must remain
                // in both the database and the list.
                string kept = (string)maps.Items[1];
                maps.SetItemChecked(0, true);
                maps.SetItemChecked(2, true);
                dataLink.Next();
                dataLink.WaitForButtons();

                Assert.Contains("Delete 2 map(s) from the database?", dataLink.Dialogs.Texts);
                Assert.Equal(new[] { kept }, dataLink.Database.GetFieldMaps());
                Assert.Equal(new object[] { kept }, maps.Items.Cast<object>());
            }
        }

        [Fact]
        public void BackupLogFilesAreCopiedFromAndDeletedOnTheHandheld()
        {
            DataLinkWindow.MakeLocalDatabase(false);
            string handheld = Handheld.Create(false);
            // File.WriteAllText does not create folders, so Handheld.Create must already have made
            // My Documents/Backup.
            string logs = Path.Combine(handheld, "My Documents", "Backup");
            File.WriteAllText(Path.Combine(logs, "monday.log"), "plots 1-20");
            File.WriteAllText(Path.Combine(logs, "tuesday.log"), "plots 21-40");
            string folder = Ui.TempFolder("backup logs");
            using (var dataLink = new DataLinkWindow(handheld))
            {
                dataLink.Choose(menu => menu.radioButton_Utilities);
                dataLink.Field<UtilitiesMainPage>("utilitiesMainPage").radioButton_Backup.Checked = true;
                dataLink.Next();
                var list = dataLink.Field<CopyBackUpLogFilesUtilityPage>("copyBackUpLogFilesUtilityPage").listBox_BackUpFiles;
                // The order of the handheld listing is not fixed, so it is sorted before
                // comparing.
                Assert.Equal(new object[] { "monday.log", "tuesday.log" }, list.Items.Cast<object>().OrderBy(f => f));

                list.SelectedItem = "monday.log";
                dataLink.Field<CopyBackUpLogFilesUtilityPage>("copyBackUpLogFilesUtilityPage").button_Delete.PerformClick();
                // Delete acts on the handheld at once and drops the entry from the list.
                Assert.False(File.Exists(Path.Combine(logs, "monday.log")));
                Assert.Equal(new object[] { "tuesday.log" }, list.Items.Cast<object>());

                list.SelectedItem = "tuesday.log";
                dataLink.Next();
                dataLink.Field<CopyBackUpLogPart2>("copyBackUpLogPart2").FolderToCopyTo = folder + "\\";
                dataLink.Next();
                dataLink.WaitForMenu();

                Assert.Equal("plots 21-40", File.ReadAllText(Path.Combine(folder, "tuesday.log")));
            }
        }
    }
}
