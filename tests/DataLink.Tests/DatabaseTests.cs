using System.IO;
using System.Linq;
using Database;
using Xunit;

namespace DataLink.Tests
{
    /// <summary>
    /// The database jobs through DBManager, as DataLink opens it: a legacy database and the
    /// BRADALIN 2.3 system database with its folder of map databases.
    /// </summary>
    public class DatabaseTests
    {
        private readonly string folder;

        public DatabaseTests()
        {
            // xUnit builds a new instance for each test, so each test gets its own TempFolder
            // call.
            folder = Ui.TempFolder("database");
        }

        private DBManager Open(DBVersion version)
        {
            string logs = Path.Combine(folder, "logs");
            // A legacy database has no map folder. The 2.3 layout opens a system database and a
            // map folder side by side.
            if (version == DBVersion.Legacy)
            {
                Directory.CreateDirectory(Path.Combine(folder, "Database"));
                return new DBManager(logs, Path.Combine(folder, "Database"), DBVersion.Legacy);
            }
            Directory.CreateDirectory(Path.Combine(folder, "SystemDatabase"));
            return new DBManager(logs, Path.Combine(folder, "SystemDatabase"), Path.Combine(folder, "BRADALIN Maps"), version, new TestLogger());
        }

        private string Write(string name, params string[] lines)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        private int ImportRangeRowMap(DBManager db, string name, string file)
        {
            // 2 and 3 are the Range and Row columns, counted from 1. In "Plot,Rng,Rw" they are Rng
            // and Rw, and they come back named Range and Row.
            DBManager.MapDefInfo info = DBManager.GetMapInfo(file, name, "trial", 2, 3);
            return db.ImportMap(file, false, ExpFileType.CSV, info, false);
        }

        [Theory]
        [InlineData(DBVersion.Legacy)]
        [InlineData(DBVersion.BRADALIN_2_3)]
        public void ImportedMapsTraitsAndTemplatesAreListedAndExported(DBVersion version)
        {
            DBManager db = Open(version);
            string map = Write("wheat.csv", "Plot,Rng,Rw,Entry", "101,1,1,A7", "102,1,2,B3", "103,2,1,C9");
            // Each cell is "plot,entry", and cells are split by tabs. Three lines of two cells
            // give 3 ranges by 2 rows. The empty last cell leaves 5 plots, so 205 sits at range 3,
            // row 1.
            string twoD = Write("barley.txt", "Plot\tEntry", "201,X1\t202,X2", "203,X3\t204,X4", "205,X5\t");
            string traits = Write("traits.csv", "Yield,kg", "Height,cm", "Lodging,1-9");
            string templates = Write("templates.csv", "Harvest,Yield,Height");

            Assert.Equal(0, ImportRangeRowMap(db, "Wheat", map));
            Assert.Equal(0, db.Import2DMap(twoD, DBManager.Get2DMapInfo(twoD, "Barley", null), false));
            Assert.Equal(0, db.ImportTraits(traits, ExpFileType.CSV, false));
            Assert.Equal(0, db.ImportTemplates(templates, ExpFileType.CSV, false));

            // Maps are listed in the order they were imported.
            Assert.Equal(new[] { "Wheat", "Barley" }, db.GetFieldMaps());
            Assert.Equal(new[] { "Yield", "Height", "Lodging" }, db.GetMasterTraitList());
            Assert.Equal(new[] { "Harvest" }, db.GetTraitTemplates());
            // The range/row map keeps its column order with the names changed. The 2D map puts
            // Range and Row first.
            Assert.Equal(new[] { "Plot", "Range", "Row", "Entry" }, db.GetPlotIdentifiers("Wheat"));
            Assert.Equal(new[] { "Range", "Row", "Plot", "Entry" }, db.GetPlotIdentifiers("Barley"));

            string exports = Ui.TempFolder("database-exports");
            // The column list is split by the counts {3,3}: Wheat gets Entry,Range,Row and Barley
            // gets Range,Row,Plot.
            Assert.Equal(0, db.ExportMultipleMaps(new[] { "Wheat", "Barley" }, new[] { "Entry", "Range", "Row", "Range", "Row", "Plot" },
                new[] { 3, 3 }, new[] { false, false }, true, ExpFileType.CSV, exports));
            Assert.Equal(new[] { "Entry,Range,Row", "A7,1,1", "B3,1,2", "C9,2,1" }, File.ReadAllLines(Path.Combine(exports, "Wheat.csv")));
            Assert.Equal(new[] { "Range,Row,Plot", "1,1,201", "1,2,202", "2,1,203", "2,2,204", "3,1,205" },
                File.ReadAllLines(Path.Combine(exports, "Barley.csv")));

            string traitFile = Path.Combine(exports, "traits.csv");
            Assert.Equal(0, db.ExportTraits(new[] { "Lodging", "Yield" }, traitFile, ExpFileType.CSV));
            // Traits are exported in the order asked, not the order imported.
            Assert.Equal(new[] { "Lodging,1-9", "Yield,kg" }, File.ReadAllLines(traitFile));
            string templateFile = Path.Combine(exports, "templates.csv");
            Assert.Equal(0, db.ExportTemplates(new[] { "Harvest" }, templateFile, ExpFileType.CSV));
            Assert.Equal(new[] { "Harvest,Yield,Height" }, File.ReadAllLines(templateFile));

            Assert.Equal(0, db.DeleteMap("Wheat"));
            Assert.Equal(0, db.CleanAndCompactDatabase());
            Assert.Equal(new[] { "Barley" }, db.GetFieldMaps());
            Assert.Equal(0, db.Close());
        }

        [Theory]
        [InlineData(DBVersion.Legacy)]
        [InlineData(DBVersion.BRADALIN_2_3)]
        public void ATakenMapNameIsRefusedAndTheMapKept(DBVersion version)
        {
            DBManager db = Open(version);
            string map = Write("wheat.csv", "Plot,Rng,Rw", "101,1,1", "102,1,2");
            Assert.Equal(0, ImportRangeRowMap(db, "Wheat", map));

            // A second import under a taken name returns this code and leaves the first map and
            // its identifiers as they were.
            Assert.Equal(12801, ImportRangeRowMap(db, "Wheat", map));
            Assert.Equal(new[] { "Wheat" }, db.GetFieldMaps());
            Assert.Equal(new[] { "Plot", "Range", "Row" }, db.GetPlotIdentifiers("Wheat"));
        }

        [Fact]
        public void AMapImportedAfterTheListWasReadIsFoundByName()
        {
            DBManager db = Open(DBVersion.Legacy);
            Assert.Equal(0, ImportRangeRowMap(db, "Wheat", Write("wheat.csv", "Plot,Rng,Rw", "101,1,1")));
            Assert.Equal(new[] { "Wheat" }, db.GetFieldMaps());

            // Oats is imported after the map list was read, and must still be found by name.
            Assert.Equal(0, ImportRangeRowMap(db, "Oats", Write("oats.csv", "Entry,Rng,Rw", "A1,1,1")));

            Assert.Equal(new[] { "Entry", "Range", "Row" }, db.GetPlotIdentifiers("Oats"));
        }

        [Fact]
        public void AMapKeepsItsNameWithCommasAndAllItsIdentifiers()
        {
            // 60 identifiers and a name and description holding commas must all survive closing
            // and reopening.
            string[] columns = Enumerable.Range(1, 60).Select(i => "Identifier" + i).ToArray();
            DBManager db = Open(DBVersion.BRADALIN_2_3);
            string map = Write("wide.csv", string.Join(",", columns), string.Join(",", columns.Select((c, i) => (i + 1).ToString())));
            Assert.Equal(0, db.ImportMap(map, false, ExpFileType.CSV, DBManager.GetMapInfo(map, "North, block 2", "wide, with commas", 1, 2), false));
            Assert.Equal(0, db.Close());

            db = Open(DBVersion.BRADALIN_2_3);
            Assert.Equal(new[] { "North, block 2" }, db.GetFieldMaps());
            Assert.Equal(60, db.GetPlotIdentifiers("North, block 2").Length);
            // One unknown map in the list makes the whole export return non-zero.
            Assert.NotEqual(0, db.ExportMultipleMaps(new[] { "North, block 2", "Gone" }, new[] { "Identifier3", "Identifier3" },
                new[] { 1, 1 }, new[] { false, false }, true, ExpFileType.CSV, Ui.TempFolder("database-exports")));
            Assert.Equal(0, db.DeleteMap("North, block 2"));
        }

        [Fact]
        public void MissingFilesAndAnUnopenedDatabaseGiveTheirCodes()
        {
            DBManager db = Open(DBVersion.Legacy);
            string missing = Path.Combine(folder, "missing.csv");
            // A missing file gives 804 and creates no map.
            Assert.Equal(804, ImportRangeRowMap(db, "Gone", missing));
            Assert.Equal(804, db.ImportTraits(missing, ExpFileType.CSV, false));
            Assert.Empty(db.GetFieldMaps());

            // A DBManager with no database gives 803 for jobs and -1 for counts.
            var closed = new DBManager();
            Assert.Equal(803, closed.ImportTraits(Write("traits.csv", "Yield"), ExpFileType.CSV, false));
            Assert.Equal(803, closed.DeleteMap("Wheat"));
            Assert.Equal(803, closed.CleanAndCompactDatabase());
            Assert.Equal(-1, closed.GetNumberOfExistingTraits());
        }

        [Fact]
        public void ATraitListReplacesTraitsAndTemplatesAndIsDeletedWhenAsked()
        {
            DBManager db = Open(DBVersion.BRADALIN_2_3);
            Assert.Empty(db.GetMasterTraitList());
            db.ImportTraits(Write("old.csv", "Colour"), ExpFileType.CSV, false);
            db.ImportTemplates(Write("templates.txt", "Spring\tColour"), ExpFileType.TXT, false);
            Assert.Equal(1, db.GetNumberOfExistingTemplates());

            // The blank line is skipped. The import drops the old trait and the template that used
            // it. The last argument deletes the source file.
            string traits = Write("traits.txt", "Yield\tkg", "", "Height\tcm");
            Assert.Equal(0, db.ImportTraits(traits, ExpFileType.TXT, true));

            Assert.Equal(new[] { "Yield", "Height" }, db.GetMasterTraitList());
            Assert.Equal(2, db.GetNumberOfExistingTraits());
            Assert.Equal(0, db.GetNumberOfExistingTemplates());
            Assert.False(File.Exists(traits));
        }

        [Fact]
        public void MapLayoutIsReadFromTheRangeAndRowColumns()
        {
            string map = Write("layout.csv", "Plot,Range,Row", "1,10,2", "2,10,4", "3,12,2", "4,12,4", "5,14,6");

            // An empty name falls back to the file name without its extension. A null description
            // becomes "An Imported Map".
            DBManager.MapDefInfo info = DBManager.GetMapInfo(map, "", null, 2, 3);

            Assert.Equal("layout", info.MapName);
            Assert.Equal("An Imported Map", info.MapDescription);
            // Ranges 10, 12 and 14 give 3 deep, starting at 10, step 2. Rows 2, 4 and 6 give 3
            // wide, starting at 2, step 2.
            Assert.Equal(new[] { 3, 10, 2 }, new[] { info.RangesDeep, info.StartRange, info.RangeIncrement });
            Assert.Equal(new[] { 3, 2, 2 }, new[] { info.RowsWide, info.StartRow, info.RowIncrement });
        }

        [Fact]
        public void A2DMapGivesItsDimensionsAndAFileWithoutIdsNone()
        {
            string map = Write("grid.txt", "Plot\tEntry", "1,A\t2,B\t3,C", "4,D\t5,E\t6,F");
            DBManager.MapDefInfo info = DBManager.Get2DMapInfo(map, null, null);
            // 2 lines of 3 cells give 2 deep and 3 wide. Each cell "plot,entry" carries 2
            // identifiers.
            Assert.Equal(new[] { 2, 3, 2 }, new[] { info.RangesDeep, info.RowsWide, info.NumOfIDs });
            Assert.Equal("grid", info.MapName);

            // An empty file yields no identifiers.
            Assert.Equal(0, DBManager.Get2DMapInfo(Write("empty.txt", ""), null, null).NumOfIDs);
        }
    }
}
