using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Database;
using DataLink.Pages;
using Xunit;

namespace DataLink.Tests
{
    /// <summary>
    /// The Import and Export choices of DataLink's menu, step by step as the user goes.
    /// </summary>
    public class ImportExportTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this folder is wiped at the start of each
        /// one.
        /// </summary>
        private readonly string files = Ui.TempFolder("import-export");

        private string Write(string name, params string[] lines)
        {
            string path = Path.Combine(files, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        private static void PickFiles(DataLinkWindow dataLink, string fileType, params string[] paths)
        {
            dataLink.Choose(menu => menu.radioButton_Import);
            Pick(dataLink, fileType, paths);
        }

        /// <summary>
        /// Sets the file type and names directly instead of using Browse. NumberOfFiles must match
        /// the number of paths, and the page that Next opens depends on both.
        /// </summary>
        private static void Pick(DataLinkWindow dataLink, string fileType, params string[] paths)
        {
            var stepOne = dataLink.Field<ImportStepOne>("importStepOne");
            stepOne.comboBox_fileType.SelectedItem = fileType;
            stepOne.FileNames = paths;
            stepOne.NumberOfFiles = paths.Length;
            dataLink.Next();
        }

        private static Importing ImportDone(DataLinkWindow dataLink)
        {
            var importing = dataLink.Field<Importing>("importing");
            // Waits first for the Importing page to become active, then WaitForButtons, before
            // anything about the outcome is asserted.
            Ui.WaitFor(() => importing.isActive, "the import to start");
            dataLink.WaitForButtons();
            return importing;
        }

        [Fact]
        public void OneRangeRowMapIsImportedAndTheDatabaseMarkedModified()
        {
            DataLinkWindow.MakeLocalDatabase(false);
            string map = Write("field 1.csv", "Range,Row,Plot", "1,1,101", "1,2,102", "2,1,103");
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                dataLink.Choose(menu => menu.radioButton_Import);
                // Next with no file chosen shows the Browse prompt and stays on step one.
                dataLink.Next();
                Assert.Contains("Please press Browse and choose a file to import.", dataLink.Dialogs.Texts);

                Pick(dataLink, "Range Row Field Map", map);
                var importMap = dataLink.Field<ImportMap>("importMap");
                // The name is the file name without its extension, "field 1.csv" giving "field 1".
                // Ranges deep is 2 because the rows use ranges 1 and 2.
                Assert.Equal("field 1", importMap.textBox_advMapName.Text);
                Assert.Equal("2", importMap.textBox_advRangesDeep.Text);
                // Renamed before Next, so the database holds "Wheat" and never "field 1".
                importMap.textBox_advMapName.Text = "Wheat";
                dataLink.Next();

                Importing importing = ImportDone(dataLink);
                Assert.True(importing.label_CopyToHandheldReminder.Visible);
                Assert.Equal(new[] { "Wheat" }, dataLink.Database.GetFieldMaps());
                Assert.Equal(new[] { "Range", "Row", "Plot" }, dataLink.Database.GetPlotIdentifiers("Wheat"));

                // Going back to the menu after an import shows the exclamation mark, which flags
                // the database as modified.
                dataLink.Next();
                Assert.True(dataLink.Menu.isActive);
                Assert.True(dataLink.Menu.pictureBox_Exclamation.Visible);
            }
        }

        [Fact]
        public void TheMapPageLooksTheLayoutUpOnceAChangeHoweverOftenItIsShown()
        {
            DataLinkWindow.MakeLocalDatabase(false);
            string map = Write("field.csv", "Range,Row,Plot", "1,1,101");
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                PickFiles(dataLink, "Range Row Field Map", map);
                // Back and a second pick show ImportMap twice. Its range box must still have
                // exactly one SelectedIndexChanged handler, or the layout lookup would run once
                // per showing.
                dataLink.Back();
                Pick(dataLink, "Range Row Field Map", map);
                var importMap = dataLink.Field<ImportMap>("importMap");
                Assert.True(importMap.isActive);

                const BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
                var range = (ComboBox)typeof(ImportMap).GetField("comboBox_simpleRange", hidden).GetValue(importMap);
                // Component keeps its handlers in the protected Events list, keyed by the static
                // SelectedIndexChangedEvent object.
                var events = (EventHandlerList)typeof(Component).GetProperty("Events", hidden).GetValue(range);
                object selectedIndexChanged = typeof(ComboBox).GetField("SelectedIndexChangedEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.Single(events[selectedIndexChanged].GetInvocationList());
            }
        }

        [Fact]
        public void AnImportThatThrowsIsReportedAsFailed()
        {
            // A BRADALIN 2.3 database whose system database is missing has no maps folder.
            var db = new DBManager(files, Path.Combine(files, "SystemDatabase"), Path.Combine(files, "BRADALIN Maps"), DBVersion.BRADALIN_2_3, new TestLogger());
            string map = Write("field.csv", "Range,Row,Plot", "1,1,101");
            string grid = Write("grid.txt", "Plot", "1\t2");
            using (var dialogs = new Dialogs())
            using (var importing = new Importing())
            {
                int failed = 0;
                importing.ImportFailed += (sender, e) => failed++;
                // The page is driven directly with its own database, without the window.
                importing.ActivateScreen(files, false, db);

                importing.DoImportMap(false, map, ExpFileType.CSV, "Field", "", 1, 1, 1, 1, 1, 1, 2, 1, false);
                importing.Import2DMap(grid, "Grid", "", false);

                // Each of the two import paths must raise ImportFailed exactly once.
                Assert.Equal(2, failed);
                // Assert.All also holds when no box was shown at all. The failure count above is
                // what proves both imports ran.
                Assert.All(dialogs.Texts, text => Assert.StartsWith("There was an error in ", text));
            }
        }

        [Fact]
        public void SeveralFourRowMapsAreImportedAtOnce()
        {
            DataLinkWindow.MakeLocalDatabase(true);
            string[] maps = new[] { "north", "south", "east" }
                .Select(name => Write(name + ".csv", "Row,Range,Plot", "1,1,1", "2,1,2", "3,1,3", "4,1,4")).ToArray();
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                PickFiles(dataLink, "4 Row Harvest Field Map", maps);
                // Several files lead to ImportMultiMaps instead of ImportMap, and no map name is
                // asked for.
                var multi = dataLink.Field<ImportMultiMaps>("importMultiMaps");
                Assert.True(multi.isActive);
                Assert.Equal(new[] { 1, 2 }, new[] { multi.RangeCol, multi.RowCol });
                dataLink.Next();

                ImportDone(dataLink);
                // Each map takes its file name, in the order the files were picked.
                Assert.Equal(new[] { "north", "south", "east" }, dataLink.Database.GetFieldMaps());
                // Identifiers are stored as Range, Row, Plot whatever the column order in the
                // file.
                Assert.Equal(new[] { "Range", "Row", "Plot" }, dataLink.Database.GetPlotIdentifiers("east"));
            }
        }

        [Fact]
        public void OneTwoDMapIsNamedAndSeveralGoStraightIn()
        {
            DataLinkWindow.MakeLocalDatabase(false);
            string[] maps = new[] { "grid a", "grid b", "grid c" }
                .Select(name => Write(name + ".txt", "Plot", "1\t2", "3\t4")).ToArray();
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                // A single 2D file opens Import2DMap for naming. Two or more files skip that page
                // and take their file names.
                PickFiles(dataLink, "2D Field Map", maps[0]);
                var import2D = dataLink.Field<Import2DMap>("import2DMap");
                Assert.True(import2D.isActive);
                import2D.textBox_MapName.Text = "Grid";
                dataLink.Next();
                ImportDone(dataLink);
                // Back to the menu, so PickFiles can choose Import again.
                dataLink.Next();

                PickFiles(dataLink, "2D Field Map", maps[1], maps[2]);
                ImportDone(dataLink);
                // Sorted because the order GetFieldMaps returns in is not under test here.
                Assert.Equal(new[] { "Grid", "grid b", "grid c" }, dataLink.Database.GetFieldMaps().OrderBy(m => m));
            }
        }

        [Fact]
        public void ATraitListAndTemplatesAreImported()
        {
            DataLinkWindow.MakeLocalDatabase(false);
            // Each line holds a trait name followed by its unit.
            string traits = Write("traits.csv", "Yield,kg", "Height,cm");
            // Tab separated: a template name followed by its traits.
            string templates = Write("templates.txt", "Harvest\tYield\tHeight", "Quick\tYield");
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                PickFiles(dataLink, "Master Trait List", traits);
                Assert.True(dataLink.Field<ImportTraitListTemplates>("importTraitListTemplates").isActive);
                dataLink.Next();
                ImportDone(dataLink);
                dataLink.Next();

                PickFiles(dataLink, "Trait Templates", templates);
                dataLink.Next();
                ImportDone(dataLink);

                Assert.Equal(new[] { "Yield", "Height" }, dataLink.Database.GetMasterTraitList());
                Assert.Equal(new[] { "Harvest", "Quick" }, dataLink.Database.GetTraitTemplates());
            }
        }

        [Fact]
        public void ATakenNameOrABlankHeaderImportsNothing()
        {
            // "Wheat" already exists with the identifiers Range, Row, Plot.
            DataLinkWindow.MakeLocalDatabase(true, "Wheat");
            // The file name gives the map name "Wheat", which collides with the existing map.
            string map = Write("Wheat.csv", "Range,Row,Entry", "5,5,Z9");
            string blank = Write("blank.csv", "Range,,Plot", "1,1,1");
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                PickFiles(dataLink, "Range Row Field Map", map);
                dataLink.Next();
                Importing importing = ImportDone(dataLink);
                Assert.Contains("Could not import map \"Wheat\" - A map with that name already exists", dataLink.Dialogs.Texts);
                Assert.StartsWith("Import failed.", importing.label_instructions.Text);
                // The existing map keeps its identifiers. The file's Entry column is not taken.
                Assert.Equal(new[] { "Range", "Row", "Plot" }, dataLink.Database.GetPlotIdentifiers("Wheat"));

                dataLink.Back();
                Assert.True(dataLink.Field<ImportMap>("importMap").isActive);
                // Two more Backs lead from ImportMap to the menu.
                dataLink.Back();
                dataLink.Back();

                PickFiles(dataLink, "Range Row Field Map", blank);
                // A blank header keeps step one open, whether the file is picked alone or together
                // with another.
                Assert.True(dataLink.Field<ImportStepOne>("importStepOne").isActive);
                Pick(dataLink, "Range Row Field Map", blank, map);
                Assert.True(dataLink.Field<ImportStepOne>("importStepOne").isActive);
                // One message is shown per attempt, and the "Wheat" file in the second pick is not
                // imported either.
                Assert.Equal(2, dataLink.Dialogs.Texts.Count(t => t.Contains("You are missing a header (ID)")));
                Assert.Equal(new[] { "Wheat" }, dataLink.Database.GetFieldMaps());
            }
        }

        [Fact]
        public void TwoMapsAreExportedWithTheirChosenIdentifiersInOrder()
        {
            DataLinkWindow.MakeLocalDatabase(false, "Oats", "Rye");
            string folder = Ui.TempFolder("exported maps");
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                dataLink.Choose(menu => menu.radioButton_Export);
                dataLink.Next();
                Assert.Contains("Please check at least one item to export.", dataLink.Dialogs.Texts);
                var stepOne = dataLink.Field<ExportStepOne>("exportStepOne");
                stepOne.checkedListBox_exportOne.SetItemChecked(0, true);
                stepOne.checkedListBox_exportOne.SetItemChecked(1, true);
                // Names are read back from the list, so the expected file names follow the list's
                // own order.
                string[] maps = stepOne.GetCheckedMaps().ToArray();
                dataLink.Next();

                var stepThree = dataLink.Field<ExportMapStepThree>("exportMapStepThree");
                Assert.Equal(new object[] { "Range/Row", "Plot" }, stepThree.checkedListBox_IDs.Items.Cast<object>());
                stepThree.checkedListBox_IDs.SelectedIndex = 1;
                // The private Up handler is invoked directly, with a null sender and null args, to
                // move Plot above Range/Row.
                typeof(ExportMapStepThree).GetMethod("button_Up_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(stepThree, new object[] { null, null });
                stepThree.checkedListBox_IDs.SetItemChecked(0, true);
                dataLink.Next();

                // The same page is shown again for the second map. With no identifier checked,
                // Next is refused.
                stepThree.checkedListBox_IDs.SetItemChecked(0, false);
                dataLink.Next();
                Assert.Contains("Please check at least one identifier to export.", dataLink.Dialogs.Texts);
                stepThree.checkedListBox_IDs.SetItemChecked(1, true);
                dataLink.Next();

                // Typed in instead of using Browse.
                dataLink.Field<ExportStepTwo>("exportStepTwo").textBox_Directory.Text = folder;
                dataLink.Next();
                // The files are read only once the window is back at the menu.
                dataLink.WaitForMenu();

                // The first map keeps the moved order, with Plot first. The second map has only
                // Plot.
                Assert.Equal(new[] { "Plot,Range,Row", "101,1,1", "102,1,2" }, File.ReadAllLines(Path.Combine(folder, maps[0] + ".csv")));
                Assert.Equal(new[] { "Plot", "101", "102" }, File.ReadAllLines(Path.Combine(folder, maps[1] + ".csv")));
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void CheckedTraitsOrTemplatesAreExportedToAFile(bool traits)
        {
            DataLinkWindow.MakeLocalDatabase(false);
            var db = new DBManager(files, Path.Combine(DataLinkWindow.LocalDatabase, "SystemDatabase"),
                Path.Combine(DataLinkWindow.LocalDatabase, "BRADALIN Maps"), DBVersion.BRADALIN_2_3, new TestLogger());
            db.ImportTraits(Write("traits.csv", "Yield,kg", "Height,cm"), ExpFileType.CSV, false);
            db.ImportTemplates(Write("templates.csv", "Harvest,Yield", "Quick,Height"), ExpFileType.CSV, false);
            // Closed before the window opens the same database.
            db.Close();
            string file = Path.Combine(files, "exported.csv");
            using (var dataLink = new DataLinkWindow(Handheld.Create(false)))
            {
                dataLink.Choose(menu => menu.radioButton_Export);
                var stepOne = dataLink.Field<ExportStepOne>("exportStepOne");
                (traits ? stepOne.radioButton_masterTraitList : stepOne.radioButton_TraitTemplates).Checked = true;
                // Only the second item is checked, so only Height or Quick is written.
                stepOne.checkedListBox_exportOne.SetItemChecked(1, true);
                dataLink.Next();

                // The second Next comes with no target chosen and shows the Browse prompt.
                dataLink.Next();
                Assert.Contains("Please press Browse and choose where to export to.", dataLink.Dialogs.Texts);
                // For traits and templates the box takes a file path, not a folder.
                dataLink.Field<ExportStepTwo>("exportStepTwo").textBox_Directory.Text = file;
                dataLink.Next();
                dataLink.WaitForMenu();

                Assert.Equal(new[] { traits ? "Height,cm" : "Quick,Height" }, File.ReadAllLines(file));
            }
        }
    }
}
