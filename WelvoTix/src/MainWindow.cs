using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Database;
using JS.Common.Logging;
using OpenNETCF.Desktop.Communication;

namespace WelvoTix
{
    /// <summary>
    /// DataLink's window: it holds every page, leads from one to the next with Back, Next and
    /// Cancel, and does the work that the pages show (copies, imports, exports, backups and
    /// utilities) through JSRapi and the open DBManager.
    /// </summary>
    public partial class MainWindow : Form
    {
        private const string PROGRAM_TITLE = "DataLink for BRADALIN";
        private const string SYS_DB_FOLDER = "SystemDatabase";
        private const string MAP_DB_FOLDER = "BRADALIN Maps";
        private const string LEGACY_DB_FOLDER = "Database";

        private readonly bool isOnDesktop;
        private readonly ILogger logger;
        private readonly JSRapi jsRapi;
        private DBManager dbManager = new DBManager();

        // Each entry shows a page the user came through; Back shows the last one again.
        private readonly Stack<Action> history = new Stack<Action>();
        /// <summary>
        /// This is the step now on screen. GoTo pushes it so Back can run it again.
        /// </summary>
        private Action currentStep;

        private bool is4Row;
        private string[] importFiles;
        private List<string> exportItems = new List<string>();
        private readonly List<string[]> exportIdentifiers = new List<string[]>();
        private readonly List<bool> exportFourRow = new List<bool>();
        private int exportMapIndex;
        private string[] backUpLogFiles;

        public MainWindow(bool isOnDesktop, ILogger logger)
        {
            InitializeComponent();
            this.isOnDesktop = isOnDesktop;
            this.logger = logger;

            jsRapi = new JSRapi();
            // Every JSRapi handler goes through OnUi, so these events may be raised on any thread.
            jsRapi.ProgressProperties += howMuch => OnUi(() => SetProgressMaximum(howMuch));
            jsRapi.Progress += (sender, e) => OnUi(StepProgress);
            jsRapi.ProgressFileName += (srcPath, destPath) => OnUi(() => ShowFileNames(srcPath, destPath));
            jsRapi.CopyComplete += legacyDB => OnUi(() => CopyComplete(legacyDB));
            jsRapi.CopyFAILED += (sender, e) => OnUi(CopyFailed);
            jsRapi.ConnectionDetected += (sender, e) => OnUi(UpdateHandheldChoices);
            jsRapi.ConnectionTerminated += (sender, e) => OnUi(UpdateHandheldChoices);
            jsRapi.ConnectionInactive += (sender, e) => OnUi(UpdateHandheldChoices);
            jsRapi.ConnectionError += (sender, e) => OnUi(UpdateHandheldChoices);
            jsRapi.ConnectionDisconnect += (sender, e) => OnUi(UpdateHandheldChoices);

            // These handlers call GoBack directly, so they run on whichever thread raises the
            // event.
            importMap.ImportScreenLoadFailure += (sender, e) => GoBack();
            importMultiMaps.ImportMultiMapsScreenLoadFailure += (sender, e) => GoBack();
            importing.ImportFinished += (sender, e) => OnUi(ImportFinished);
            importing.ImportFailed += (sender, e) => OnUi(ImportFailed);
            exporting.ExportFinished += (sender, e) => OnUi(ShowMenu);
            copyBackUpLogFilesUtilityPage.DeleteCalled += (sender, e) => DeleteBackUpLogFiles();

            // Start runs on Load, once the handle exists; OnUi drops work posted before then.
            Load += (sender, e) => Start();
            FormClosed += (sender, e) => dbManager.Close();
        }

        private void Start()
        {
            // The local path must be set before OpenDatabase looks for the copied database.
            jsRapi.SetLocalDatabasePath(Locations.AppDataRoot);
            OpenDatabase();
            ShowMenu();
        }

        #region Database

        private string LocalDatabasePath
        {
            get { return Path.Combine(Locations.AppDataRoot, JSRapi.LOCAL_DB_FOLDER); }
        }

        /// <summary>
        /// Opens DataLink's own copy of the handheld's database, or on the desktop the desktop's
        /// database, where one is.
        /// </summary>
        private void OpenDatabase()
        {
            dbManager.Close();
            string local = LocalDatabasePath;
            // The desktop uses the shared system and map folders. Otherwise the newer
            // SystemDatabase copy wins over a legacy one. With neither, the closed dbManager stays
            // and the menu choices are disabled.
            if (isOnDesktop)
            {
                dbManager = new DBManager(Locations.AppErrorLogRoot,
                    Path.Combine(ShellFolders.GetCommonAppDataPath(), "AllaLix", "BRADALIN2", SYS_DB_FOLDER),
                    Path.Combine(ShellFolders.GetCommonDocumentsPath(), MAP_DB_FOLDER), DBVersion.BRADALIN_2_3, logger);
            }
            else if (Directory.Exists(Path.Combine(local, SYS_DB_FOLDER)))
            {
                OpenCopiedDatabase(false);
            }
            else if (Directory.Exists(Path.Combine(local, LEGACY_DB_FOLDER)))
            {
                OpenCopiedDatabase(true);
            }
        }

        private void OpenCopiedDatabase(bool legacyDB)
        {
            string local = LocalDatabasePath;
            dbManager.Close();
            if (legacyDB)
                dbManager = new DBManager(Locations.AppErrorLogRoot, Path.Combine(local, LEGACY_DB_FOLDER), DBVersion.Legacy);
            else
                dbManager = new DBManager(Locations.AppErrorLogRoot, Path.Combine(local, SYS_DB_FOLDER),
                    Path.Combine(local, MAP_DB_FOLDER), DBVersion.BRADALIN_2_3, logger);
        }

        private void DatabaseModified()
        {
            // This marks the PC copy as differing from the handheld. CopyComplete clears the mark.
            jsRapi.IsDatabaseModified = true;
            choicesPage.MakeWarningSignVisible(isOnDesktop);
        }

        #endregion

        #region Pages and buttons

        private void OnUi(Action action)
        {
            // Work is posted asynchronously and silently dropped before the handle exists or after
            // disposal, e.g. for events arriving after the window closes.
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(action);
        }

        private void HidePages()
        {
            if (choicesPage.isActive) choicesPage.DeActivateScreen();
            if (copyDatabaseToPCPage.isActive) copyDatabaseToPCPage.DeActivateScreen();
            if (copyTOhandheld.isActive) copyTOhandheld.DeActivateScreen();
            if (importStepOne.isActive) importStepOne.DeActivateScreen();
            if (importMap.isActive) importMap.DeActivateScreen();
            if (importMultiMaps.isActive) importMultiMaps.DeActivateScreen();
            if (import2DMap.isActive) import2DMap.DeActivateScreen();
            if (importTraitListTemplates.isActive) importTraitListTemplates.DeActivateScreen();
            if (importing.isActive) importing.DeActivateScreen();
            if (exportStepOne.isActive) exportStepOne.DeActivateScreen();
            if (exportMapStepThree.isActive) exportMapStepThree.DeActivateScreen();
            if (exportStepTwo.isActive) exportStepTwo.DeActivateScreen();
            if (exporting.isActive) exporting.DeActivateScreen();
            if (backUp.isActive) backUp.DeActivateScreen();
            if (restoreDatabase.isActive) restoreDatabase.DeActivateScreen();
            if (utilitiesMainPage.isActive) utilitiesMainPage.DeActivateScreen();
            if (cleanUtilityPage.isActive) cleanUtilityPage.DeActivateScreen();
            if (deleteMapsUtilityPage.isActive) deleteMapsUtilityPage.DeActivateScreen();
            if (copyBackUpLogFilesUtilityPage.isActive) copyBackUpLogFilesUtilityPage.DeActivateScreen();
            if (copyBackUpLogPart2.isActive) copyBackUpLogPart2.DeActivateScreen();
        }

        /// <summary>
        /// Shows the next step; Back returns to the step shown before it.
        /// </summary>
        private void GoTo(Action step)
        {
            // On the menu, currentStep is ShowMenu. Back from the first page runs ShowMenu again,
            // which clears the history.
            history.Push(currentStep);
            Show(step);
        }

        private void GoBack()
        {
            // Back runs the earlier step's activation again, so that page is shown afresh rather
            // than restored.
            if (history.Count > 0)
                Show(history.Pop());
        }

        private void Show(Action step)
        {
            HidePages();
            currentStep = step;
            // This must follow setting currentStep and popping the history, because Back is
            // enabled from the history count.
            SetButtons(true);
            step();
        }

        private void ShowMenu()
        {
            // With an empty history, Back is disabled on the menu.
            history.Clear();
            HidePages();
            currentStep = ShowMenu;
            SetButtons(true);
            choicesPage.ActivateScreen(isOnDesktop);
            if (dbManager.IsOpen)
                choicesPage.EnableRadioButtons();
            else
                choicesPage.DisableRadioButtons();
            UpdateHandheldChoices();
            if (jsRapi.IsDatabaseModified)
                choicesPage.MakeWarningSignVisible(isOnDesktop);
            else
                choicesPage.MakeWarningSignInvisible();
        }

        /// <summary>
        /// The two handheld choices follow the handheld's connection, and are off on the desktop.
        /// </summary>
        private void UpdateHandheldChoices()
        {
            // Getting a new database needs only a connection. Copying to the handheld also needs
            // an open database.
            bool connected = !isOnDesktop && jsRapi.IsConnected();
            choicesPage.radioButton_GetNewDatabase.Enabled = connected;
            choicesPage.radioButton_Copy.Enabled = connected && dbManager.IsOpen;
        }

        private void SetButtons(bool enabled)
        {
            button_Back.Enabled = enabled && history.Count > 0;
            button_Next.Enabled = enabled;
            button_Cancel.Enabled = enabled;
        }

        /// <summary>
        /// Runs long work off the UI thread with the buttons off; done runs on the UI thread after.
        /// </summary>
        private void RunInBackground(Action work, Action done)
        {
            // done runs even when work throws, which is only logged. done therefore cannot tell
            // success from failure.
            SetButtons(false);
            var thread = new Thread(() =>
            {
                try
                {
                    work();
                }
                catch (Exception ex)
                {
                    logger.Error(ex.Message, ex);
                }
                finally
                {
                    OnUi(() =>
                    {
                        SetButtons(true);
                        if (done != null) done();
                    });
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            // The background flag keeps an unfinished job from holding the process open after the
            // window closes.
            thread.IsBackground = true;
            thread.Start();
        }

        private void Tell(string message)
        {
            MessageBox.Show(this, message, PROGRAM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void button_Back_Click(object sender, EventArgs e)
        {
            GoBack();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            ShowMenu();
        }

        private void button_Next_Click(object sender, EventArgs e)
        {
            // The first active page in this order wins. Backup and restore route here only in
            // their initial state. Every other page, e.g. a finished import, returns to the menu.
            if (choicesPage.isActive) MenuNext();
            else if (importStepOne.isActive) ImportStepOneNext();
            else if (importMap.isActive) ImportMapNext();
            else if (importMultiMaps.isActive) ImportMultiMapsNext();
            else if (import2DMap.isActive) Import2DMapNext();
            else if (importTraitListTemplates.isActive) ImportTraitListTemplatesNext();
            else if (exportStepOne.isActive) ExportStepOneNext();
            else if (exportMapStepThree.isActive) ExportMapStepThreeNext();
            else if (exportStepTwo.isActive) ExportStepTwoNext();
            else if (backUp.isActive && backUp.isInitialState) BackUpNext();
            else if (restoreDatabase.isActive && restoreDatabase.isInitialState) RestoreNext();
            else if (utilitiesMainPage.isActive) UtilitiesNext();
            else if (deleteMapsUtilityPage.isActive) DeleteMapsNext();
            else if (copyBackUpLogFilesUtilityPage.isActive) CopyBackUpLogFilesNext();
            else if (copyBackUpLogPart2.isActive) CopyBackUpLogPart2Next();
            else ShowMenu();
        }

        private void MenuNext()
        {
            // With no choice checked, Next does nothing.
            if (choicesPage.radioButton_GetNewDatabase.Checked) CopyDatabaseToPC();
            else if (choicesPage.radioButton_Copy.Checked) CopyDatabaseToHandheld();
            else if (choicesPage.radioButton_Import.Checked) GoTo(() => importStepOne.ActivateScreen(logger));
            else if (choicesPage.radioButton_Export.Checked) GoTo(() => exportStepOne.ActivateScreen(dbManager));
            else if (choicesPage.radioButton_BackUp.Checked) GoTo(backUp.ActivateScreen);
            else if (choicesPage.radioButton_RestoreDatabase.Checked) GoTo(restoreDatabase.ActivateScreen);
            else if (choicesPage.radioButton_Utilities.Checked) GoTo(() => utilitiesMainPage.ActivateScreen(dbManager.IsLegacyDB));
        }

        #endregion

        #region Copy between handheld and PC

        private void CopyDatabaseToPC()
        {
            if (!jsRapi.IsConnected())
            {
                Tell("No handheld connected. Connect the handheld and try again.");
                return;
            }
            if (!jsRapi.CheckBRADALINInstalled())
            {
                Tell("BRADALIN is not installed on the handheld.");
                return;
            }
            // A false result is treated as BRADALIN running on the handheld.
            if (!jsRapi.CheckBRADALINOpen())
            {
                Tell("BRADALIN is open on the handheld. Close BRADALIN on the handheld and try again.");
                return;
            }
            // The database is closed before the copy replaces its files. CopyComplete or
            // CopyFailed opens it again.
            dbManager.Close();
            // The page is activated before the copy starts so that progress events find it active
            // and update the right bar. RunInBackground then disables the buttons that GoTo
            // enabled.
            GoTo(copyDatabaseToPCPage.ActivateScreen);
            RunInBackground(jsRapi.CopyFromHandHeld, null);
        }

        private void CopyDatabaseToHandheld()
        {
            if (!jsRapi.IsConnected())
            {
                Tell("No handheld connected. Connect the handheld and try again.");
                return;
            }
            GoTo(copyTOhandheld.ActivateScreen);
            RunInBackground(jsRapi.CopyToHandheld, null);
        }

        private ProgressBar CopyProgressBar
        {
            // Any page other than copy-to-handheld gets the copy-to-PC bar.
            get { return copyTOhandheld.isActive ? copyTOhandheld.progressBar_copyBacktoHandheld : copyDatabaseToPCPage.progressBar_copyDatabase; }
        }

        private void SetProgressMaximum(int howMuch)
        {
            // A count of 0 still gives a maximum of 1.
            CopyProgressBar.Maximum = Math.Max(howMuch, 1);
            CopyProgressBar.Value = 0;
        }

        private void StepProgress()
        {
            // Surplus progress events are ignored. Raising Value past Maximum would throw.
            if (CopyProgressBar.Value < CopyProgressBar.Maximum)
                CopyProgressBar.Value++;
        }

        private void ShowFileNames(string srcPath, string destPath)
        {
            if (copyTOhandheld.isActive)
            {
                copyTOhandheld.label_fileName.Text = Path.GetFileName(srcPath);
            }
            else
            {
                copyDatabaseToPCPage.label_srcFileName.Text = srcPath;
                copyDatabaseToPCPage.label_destFileName.Text = destPath;
            }
        }

        /// <summary>
        /// A copy to the PC opens the fresh files in the format the copy reports. A copy to the
        /// handheld keeps the open database.
        /// </summary>
        private void CopyComplete(bool legacyDB)
        {
            // Either way the PC and the handheld now hold the same database.
            if (!copyTOhandheld.isActive)
                OpenCopiedDatabase(legacyDB);
            jsRapi.IsDatabaseModified = false;
            ShowMenu();
        }

        private void CopyFailed()
        {
            // The copy to the PC had closed the database, so whatever is now on disk is opened
            // again.
            if (copyDatabaseToPCPage.isActive)
                OpenDatabase();
            ShowMenu();
        }

        #endregion

        #region Import

        private static ExpFileType FormatOf(string path)
        {
            // Any extension other than .txt, including none, is treated as CSV.
            return string.Equals(Path.GetExtension(path), ".txt", StringComparison.OrdinalIgnoreCase) ? ExpFileType.TXT : ExpFileType.CSV;
        }

        private static int Number(TextBox box)
        {
            int value;
            // Empty or non-numeric text gives 0.
            int.TryParse(box.Text, out value);
            return value;
        }

        private void ImportStepOneNext()
        {
            if (importStepOne.NumberOfFiles == 0)
            {
                Tell("Please press Browse and choose a file to import.");
                return;
            }
            string fileType = importStepOne.comboBox_fileType.SelectedItem.ToString();
            string[] files = importStepOne.FileNames;
            importFiles = files;
            // These strings must match the file type list's items exactly. Any other item falls to
            // the trait list and template branch.
            is4Row = fileType == "4 Row Harvest Field Map";
            if (fileType == "Range Row Field Map" || is4Row)
            {
                if (files.Length == 1)
                    GoTo(() => importMap.ActivateScreen(files[0]));
                else
                    GoTo(() => importMultiMaps.ActivateScreen(files[0]));
            }
            else if (fileType == "2D Field Map")
            {
                // Several 2D maps are imported straight away, without a settings page.
                if (files.Length == 1)
                    GoTo(import2DMap.ActivateScreen);
                else
                    Import(() => importing.DoImportMulti2DMaps(files));
            }
            else
            {
                // This is set before the page is activated and is read again when Next imports.
                importTraitListTemplates.isList = fileType == "Master Trait List";
                GoTo(() => importTraitListTemplates.ActivateScreen(files[0], isOnDesktop, dbManager, button_Next));
            }
        }

        private void ImportMapNext()
        {
            // All values are read from the controls here, on the UI thread, so the import thread
            // never touches them.
            string path = importMap.m_MapPath;
            bool fourRow = is4Row;
            string name = importMap.textBox_advMapName.Text;
            string description = importMap.textBox_advMapDescription.Text;
            int rowsWide = Number(importMap.textBox_advRowsWide), rangesDeep = Number(importMap.textBox_advRangesDeep);
            int rowInc = Number(importMap.textBox_advRowIncrement), rangeInc = Number(importMap.textBox_advRangeIncrement);
            int startRow = Number(importMap.textBox_advRowStarting), startRange = Number(importMap.textBox_advRangeStarting);
            int rowCol = Number(importMap.textBox_advRowColumn), rangeCol = Number(importMap.textBox_advRangeColumn);
            bool delete = importMap.checkBox_deleteFiles.Checked;
            Import(() => importing.DoImportMap(fourRow, path, FormatOf(path), name, description, rowsWide, rangesDeep,
                rowInc, rangeInc, startRow, startRange, rowCol, rangeCol, delete));
        }

        private void ImportMultiMapsNext()
        {
            string[] files = importFiles;
            bool fourRow = is4Row;
            int rangeCol = importMultiMaps.RangeCol, rowCol = importMultiMaps.RowCol;
            bool delete = importMultiMaps.checkBox_deleteFiles.Checked;
            // The format of every file is taken from the first file's extension.
            Import(() => importing.DoImportMultiMaps(fourRow, files, FormatOf(files[0]), rangeCol, rowCol, delete));
        }

        private void Import2DMapNext()
        {
            string path = importFiles[0];
            string name = import2DMap.textBox_MapName.Text, description = import2DMap.textBox_MapDesc.Text;
            bool delete = import2DMap.checkBox_Delete.Checked;
            Import(() => importing.Import2DMap(path, name, description, delete));
        }

        private void ImportTraitListTemplatesNext()
        {
            string path = importFiles[0];
            bool delete = importTraitListTemplates.checkBox_deleteFiles.Checked;
            if (importTraitListTemplates.isList)
                Import(() => importing.DoImportTraits(path, FormatOf(path), delete));
            else
                Import(() => importing.DoImportTemplates(path, FormatOf(path), delete));
        }

        private void Import(Action import)
        {
            // The importing page is shown before the work starts, so its finished and failed
            // events find it active.
            GoTo(() => importing.ActivateScreen(Locations.AppErrorLogRoot, isOnDesktop, dbManager));
            RunInBackground(import, null);
        }

        private void ImportFinished()
        {
            DatabaseModified();
            importing.progressBar_importing.Visible = false;
            importing.label_instructions.Text = "Import complete. Press Next to return to the menu.";
            // The reminder to copy to the handheld appears only off the desktop. A failed import
            // does not mark the database modified.
            if (!isOnDesktop)
            {
                importing.label_CopyToHandheldReminder.Visible = true;
                importing.pictureBox_Exclamation.Visible = true;
            }
        }

        private void ImportFailed()
        {
            importing.progressBar_importing.Visible = false;
            importing.label_instructions.Text = "Import failed. Press Back to change the import, or Next to return to the menu.";
        }

        #endregion

        #region Export

        private void ExportStepOneNext()
        {
            // The list is rebuilt on each Next, so earlier choices do not carry over.
            exportItems = exportStepOne.GetCheckedMaps();
            if (exportItems.Count == 0)
            {
                Tell("Please check at least one item to export.");
                return;
            }
            if (exportStepOne.radioButton_fieldMaps.Checked)
                ShowExportMap(0);
            else
                GoTo(() => exportStepTwo.ActivateScreen(false));
        }

        private void ShowExportMap(int index)
        {
            GoTo(() =>
            {
                // Setting the index inside the step means Back to an earlier map restores its
                // index as well.
                exportMapIndex = index;
                // This keeps entry i of exportIdentifiers and exportFourRow tied to
                // exportItems[i]. With three maps, Back from map 3 to map 2 trims two entries to
                // one, so map 2's Next replaces its entries instead of adding a duplicate.
                exportIdentifiers.RemoveRange(index, exportIdentifiers.Count - index);
                exportFourRow.RemoveRange(index, exportFourRow.Count - index);
                exportMapStepThree.ActivateScreen(dbManager, exportItems[index], logger);
            });
        }

        private void ExportMapStepThreeNext()
        {
            if (!exportMapStepThree.isAnyIDsChecked())
            {
                Tell("Please check at least one identifier to export.");
                return;
            }
            var identifiers = new List<string>();
            foreach (string id in exportMapStepThree.checkedListBox_IDs.CheckedItems)
            {
                // The combined range/row choice expands to two identifiers.
                if (id == DataLink.Pages.ExportMapStepThree.RANGE_ROW)
                    identifiers.AddRange(new[] { DataLink.Pages.ExportMapStepThree.RANGE, DataLink.Pages.ExportMapStepThree.ROW });
                else
                    identifiers.Add(id);
            }
            exportIdentifiers.Add(identifiers.ToArray());
            exportFourRow.Add(exportMapStepThree.checkBox_4RowHarvest.Checked);
            if (exportMapIndex + 1 < exportItems.Count)
                ShowExportMap(exportMapIndex + 1);
            else
                GoTo(() => exportStepTwo.ActivateScreen(true));
        }

        private void ExportStepTwoNext()
        {
            string place = exportStepTwo.textBox_Directory.Text;
            if (string.IsNullOrEmpty(place))
            {
                Tell("Please press Browse and choose where to export to.");
                return;
            }
            string[] items = exportItems.ToArray();
            Action export;
            if (exportStepOne.radioButton_fieldMaps.Checked)
            {
                bool[] fourRow = exportFourRow.ToArray();
                bool exportAll = exportStepOne.checkBox_ExportAll.Checked;
                // The identifiers are flattened and idsPerMap gives the count for each map.
                // [[A,B],[C]] becomes A,B,C with counts 2,1.
                string[] identifiers = exportIdentifiers.SelectMany(ids => ids).ToArray();
                int[] idsPerMap = exportIdentifiers.Select(ids => ids.Length).ToArray();
                // Exports are always written as CSV.
                export = () => exporting.ExportMaps(items, fourRow, exportAll, place, identifiers, idsPerMap, ExpFileType.CSV);
            }
            else if (exportStepOne.radioButton_masterTraitList.Checked)
                export = () => exporting.ExportTraits(place, items, ExpFileType.CSV);
            else
                export = () => exporting.ExportTemplates(place, items, ExpFileType.CSV);
            GoTo(() => exporting.ActivateScreen(dbManager));
            RunInBackground(export, null);
        }

        #endregion

        #region Backup and restore

        /// <summary>
        /// Copies every file under one folder into another, advancing the progress bar per file.
        /// </summary>
        private void CopyFolder(string from, string to, ProgressBar progressBar)
        {
            string[] files = Directory.GetFiles(from, "*", SearchOption.AllDirectories);
            // CopyFolder runs on a worker thread, so every control access waits on Invoke. An
            // empty folder still gets a maximum of 1.
            Invoke((MethodInvoker)(() => { progressBar.Maximum = Math.Max(files.Length, 1); progressBar.Value = 0; }));
            foreach (string file in files)
            {
                // The target keeps the path relative to the source: from C:\a, the file
                // C:\a\x\y.db goes to to\x\y.db.
                string target = Path.Combine(to, file.Substring(from.Length).TrimStart(Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // Existing files at the target are overwritten.
                File.Copy(file, target, true);
                Invoke((MethodInvoker)(() => progressBar.Value++));
            }
        }

        private void BackUpNext()
        {
            string folder = backUp.selectedFolder;
            if (string.IsNullOrEmpty(folder))
            {
                Tell("Please press Browse and choose a folder to back the database up to.");
                return;
            }
            if (!Directory.Exists(LocalDatabasePath))
            {
                Tell("There is no database to back up.");
                return;
            }
            backUp.DoBackUp();
            string local = LocalDatabasePath;
            RunInBackground(() => CopyFolder(local, folder, backUp.progressBar_backup), ShowMenu);
        }

        private void RestoreNext()
        {
            string folder = restoreDatabase.selectedFolder;
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                Tell("Please press Browse and choose the backup folder to restore from.");
                return;
            }
            restoreDatabase.DoRestore();
            // The database is closed before its folder is deleted and replaced. done opens it
            // again.
            dbManager.Close();
            string local = LocalDatabasePath;
            RunInBackground(() =>
            {
                // The restore replaces the local copy wholesale; nothing is merged. done runs
                // whether or not the copy finished.
                if (Directory.Exists(local))
                    Directory.Delete(local, true);
                CopyFolder(folder, local, restoreDatabase.progressBar_restoreDatabase);
            }, () =>
            {
                OpenDatabase();
                // The restored database may differ from the handheld's, so the warning sign is
                // shown.
                DatabaseModified();
                ShowMenu();
            });
        }

        #endregion

        #region Utilities

        private void UtilitiesNext()
        {
            if (utilitiesMainPage.radioButton_Clean.Checked)
            {
                GoTo(cleanUtilityPage.ActivateScreen);
                // result is written on the worker thread and read in done, after the work ends. 0
                // means success.
                int result = 0;
                RunInBackground(() => result = dbManager.CleanAndCompactDatabase(), () =>
                {
                    cleanUtilityPage.progressBar_Cleaning.Visible = false;
                    cleanUtilityPage.label_Status.Text = result == 0
                        ? "The database was cleaned. Press Next to return to the menu."
                        : "The database could not be cleaned - Error: " + result;
                    if (result == 0)
                        DatabaseModified();
                });
            }
            else if (utilitiesMainPage.radioButton_DeleteMaps.Checked)
            {
                GoTo(() => deleteMapsUtilityPage.ActivateScreen(dbManager));
            }
            else if (utilitiesMainPage.radioButton_Backup.Checked)
            {
                GoTo(() =>
                {
                    copyBackUpLogFilesUtilityPage.ActivateScreen();
                    ListBackUpLogFiles();
                });
            }
        }

        private void DeleteMapsNext()
        {
            List<string> maps = deleteMapsUtilityPage.GetCheckedMaps();
            if (maps.Count == 0)
            {
                Tell("Please check at least one map to delete.");
                return;
            }
            if (MessageBox.Show(this, string.Format("Delete {0} map(s) from the database?", maps.Count), PROGRAM_TITLE,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            deleteMapsUtilityPage.DisableControls();
            // The count is at least 1 here, because an empty selection returned above.
            deleteMapsUtilityPage.progressBar_Deleting.Maximum = maps.Count;
            deleteMapsUtilityPage.progressBar_Deleting.Value = 0;
            deleteMapsUtilityPage.progressBar_Deleting.Visible = true;
            deleteMapsUtilityPage.label_Status.Text = "Deleting maps. Please Wait...";
            deleteMapsUtilityPage.label_Status.Visible = true;
            var failed = new List<string>();
            RunInBackground(() =>
            {
                foreach (string map in maps)
                {
                    // A non-zero result counts as a failure, and the remaining maps are still
                    // deleted.
                    if (dbManager.DeleteMap(map) != 0)
                        failed.Add(map);
                    Invoke((MethodInvoker)(() => deleteMapsUtilityPage.progressBar_Deleting.Value++));
                }
            }, () =>
            {
                // The database is marked modified even if every deletion failed.
                DatabaseModified();
                if (failed.Count > 0)
                    Tell("These maps could not be deleted:\n" + string.Join("\n", failed));
                deleteMapsUtilityPage.EnableControls();
                // Activating the page again refreshes the map list after the deletions.
                deleteMapsUtilityPage.ActivateScreen(dbManager);
            });
        }

        private void ListBackUpLogFiles()
        {
            ListBox list = copyBackUpLogFilesUtilityPage.listBox_BackUpFiles;
            list.Items.Clear();
            string backUpPath = jsRapi.BackUpPath;
            // An empty backup path, or no listing, leaves the list empty.
            FileList files = backUpPath.Length > 0 ? jsRapi.GetFileNamesFromPath(backUpPath) : null;
            if (files == null)
                return;
            foreach (FileInformation file in files)
            {
                // Entries with the directory attribute (0x10) are left out, so only files are
                // listed.
                if ((file.FileAttributes & 0x10) == 0)
                    list.Items.Add(file.FileName);
            }
        }

        private void DeleteBackUpLogFiles()
        {
            string backUpPath = jsRapi.BackUpPath;
            // The name is appended directly, so BackUpPath must end with a separator.
            string[] paths = copyBackUpLogFilesUtilityPage.listBox_BackUpFiles.SelectedItems.Cast<string>()
                .Select(name => backUpPath + name).ToArray();
            if (paths.Length == 0)
            {
                Tell("Please select the backup log files to delete.");
                return;
            }
            jsRapi.DeleteFilesFromDevice(paths);
            ListBackUpLogFiles();
        }

        private void CopyBackUpLogFilesNext()
        {
            // The selection is kept for the next page, which copies these names from BackUpPath.
            backUpLogFiles = copyBackUpLogFilesUtilityPage.listBox_BackUpFiles.SelectedItems.Cast<string>().ToArray();
            if (backUpLogFiles.Length == 0)
            {
                Tell("Please select the backup log files to copy.");
                return;
            }
            GoTo(copyBackUpLogPart2.ActivateScreen);
        }

        private void CopyBackUpLogPart2Next()
        {
            string folder = copyBackUpLogPart2.FolderToCopyTo;
            if (string.IsNullOrEmpty(folder))
            {
                Tell("Please press Browse and choose the folder to copy the files to.");
                return;
            }
            string backUpPath = jsRapi.BackUpPath;
            string[] files = backUpLogFiles;
            copyBackUpLogPart2.progressBar_Copying.Visible = true;
            copyBackUpLogPart2.label_Copying.Visible = true;
            RunInBackground(() => jsRapi.CopyFilesFromDeviceToDesktop(backUpPath, files, folder), ShowMenu);
        }

        #endregion
    }
}
