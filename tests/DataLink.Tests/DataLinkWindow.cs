using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Database;
using DataLink.Pages;
using WelvoTix;

namespace DataLink.Tests
{
    /// <summary>
    /// DataLink's main window as the program starts it, with its pages and buttons at hand.
    /// </summary>
    public sealed class DataLinkWindow : IDisposable
    {
        /// <summary>
        /// Read by reflection from the program's own assembly, so the tests use the same folder the
        /// program uses. If the type or property is missing, this throws when the class is first
        /// used.
        /// </summary>
        public static readonly string AppDataRoot =
            (string)typeof(MainWindow).Assembly.GetType("WelvoTix.Locations").GetProperty("AppDataRoot").GetValue(null);

        public static readonly string LocalDatabase = Path.Combine(AppDataRoot, "Database");

        public readonly MainWindow Window;
        public readonly Dialogs Dialogs;

        public DataLinkWindow(string handheld, bool isOnDesktop = false)
        {
            // Set before the window is built, so the window looks at the handheld folder named
            // here from the start.
            Environment.SetEnvironmentVariable("DATALINK_DEVICE", handheld);
            Dialogs = new Dialogs();
            Window = new MainWindow(isOnDesktop, new TestLogger());
            Window.Show();
            // The constructor returns only once the menu page is active, so no test acts on a
            // half-built window.
            Ui.WaitFor(() => Menu.isActive, "the menu");
        }

        /// <summary>
        /// Lays out DataLink's own copy of a database, holding the given maps (Range,Row,Plot).
        /// </summary>
        public static void MakeLocalDatabase(bool legacy, params string[] maps)
        {
            // Any earlier copy goes first, so the database holds only the maps given. No maps
            // gives an empty database.
            if (Directory.Exists(LocalDatabase))
                Directory.Delete(LocalDatabase, true);
            // The legacy layout is one database folder with no map folder. The new layout is a
            // system database plus a separate folder of map databases.
            Handheld.MakeDatabase(LocalDatabase, legacy ? "Database" : "SystemDatabase", legacy ? null : "BRADALIN Maps", maps);
        }

        public T Field<T>(string name)
        {
            // Reads a non-public instance field by name. A renamed field makes GetField return
            // null, and this line then throws.
            return (T)typeof(MainWindow).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Window);
        }

        public ChoicesPage Menu
        {
            get { return Field<ChoicesPage>("choicesPage"); }
        }

        public DBManager Database
        {
            get { return Field<DBManager>("dbManager"); }
        }

        private void Press(string button)
        {
            var b = Field<Button>(button);
            // PerformClick does nothing on a disabled button, so the click waits for the button to
            // be enabled first.
            Ui.WaitFor(() => b.Enabled, button + " to be enabled");
            b.PerformClick();
            // Lets the messages queued by the click run before the caller checks the window.
            Application.DoEvents();
        }

        public void Next()
        {
            Press("button_Next");
        }

        public void Back()
        {
            Press("button_Back");
        }

        /// <summary>
        /// Chooses a menu entry and presses Next.
        /// </summary>
        public void Choose(Func<ChoicesPage, RadioButton> choice)
        {
            choice(Menu).Checked = true;
            Next();
        }

        /// <summary>
        /// Waits until the long work of the page is done and DataLink is back at the menu.
        /// </summary>
        public void WaitForMenu()
        {
            // Checks both conditions, because the menu can be active again before the long work
            // re-enables Next.
            Ui.WaitFor(() => Menu.isActive && Field<Button>("button_Next").Enabled, "the menu after the work");
        }

        public void WaitForButtons()
        {
            Ui.WaitFor(() => Field<Button>("button_Next").Enabled, "the work to end");
        }

        public void Dispose()
        {
            Window.Close();
            Window.Dispose();
            Dialogs.Dispose();
        }
    }

    /// <summary>
    /// A handheld as the RAPI stand-in sees it: a folder with BRADALIN, its registry and a
    /// database in the new or the legacy layout.
    /// </summary>
    public static class Handheld
    {
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "datalink-tests", "handheld");

        public static string Create(bool legacy, params string[] maps)
        {
            // Clears every entry, including the "later" and "missing" folders other tests use, so
            // the handheld holds only what is laid out below.
            if (Directory.Exists(Folder))
                foreach (string entry in Directory.GetFileSystemEntries(Folder))
                    if (Directory.Exists(entry)) Directory.Delete(entry, true); else File.Delete(entry);
            Directory.CreateDirectory(Path.Combine(Folder, "Program Files", "BRADALIN"));
            // An empty file: only its presence counts.
            File.WriteAllText(Path.Combine(Folder, "Program Files", "BRADALIN", "BRADALIN.exe"), "");
            Directory.CreateDirectory(Path.Combine(Folder, "My Documents", "Backup"));
            // Paths are relative to the handheld folder. The shell folders here match the folders
            // the new layout uses below.
            File.WriteAllLines(Path.Combine(Folder, "registry.ini"), new[]
            {
                @"[HKLM\SOFTWARE\Velviza Systems\BRADALIN]", @"Install Path=\Program Files\BRADALIN",
                @"Backup Folder=\My Documents\Backup\", @"[HKLM\System\Explorer\Shell Folders]",
                @"Application Data=\Application Data", @"My Documents=\My Documents"
            });
            if (legacy)
                MakeDatabase(Path.Combine(Folder, "Program Files", "BRADALIN"), "Database", null, maps);
            else
            {
                MakeDatabase(Folder, Path.Combine("Application Data", "AllaLix", "BRADALIN2", "SystemDatabase"),
                    Path.Combine("My Documents", "BRADALIN Maps"), maps);
            }
            return Folder;
        }

        public static void MakeDatabase(string root, string database, string mapFolder, string[] maps)
        {
            string logs = Path.Combine(Path.GetTempPath(), "datalink-tests", "logs");
            Directory.CreateDirectory(logs);
            Directory.CreateDirectory(Path.Combine(root, database));
            DBManager db = mapFolder == null
                ? new DBManager(logs, Path.Combine(root, database), DBVersion.Legacy)
                : new DBManager(logs, Path.Combine(root, database), Path.Combine(root, mapFolder), DBVersion.BRADALIN_2_3, new TestLogger());
            // One map file serves every name, so each map gets the same two plots. Columns 1 and 2
            // are Range and Row, counted from 1.
            string file = Path.Combine(Path.GetTempPath(), "datalink-tests", "map.csv");
            File.WriteAllLines(file, new[] { "Range,Row,Plot", "1,1,101", "1,2,102" });
            foreach (string map in maps)
                db.ImportMap(file, false, ExpFileType.CSV, DBManager.GetMapInfo(file, map, null, 1, 2), false);
            // Closes the database so its files are released before DataLink copies or opens them.
            db.Close();
        }
    }
}
