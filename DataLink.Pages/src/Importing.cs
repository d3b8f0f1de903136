/*
 * Runs the import step of the wizard. A caller first calls ActivateScreen with the DBManager to
 * use, then one of the import methods, each of which passes the file work to that DBManager and
 * turns its integer result into an outcome. A result of 0 raises ImportFinished; any other code,
 * or an exception, raises ImportFailed and then shows a modal message box describing the failure.
 * The batch methods walk their path arrays in order and stop importing after the first hard
 * failure, while the 2D batch carries on past unreadable files and duplicate names.
 */
using System;
using System.Windows.Forms;
using Database;
using System.IO;

namespace DataLink.Pages
{
    /// <summary>
    /// This class represents the importing screen. It provides two open events for other classes to use to be notified when an import is finished and whether or not it was successful.
    /// In addition, all the import functions occur here.
    /// </summary>
    public partial class Importing : UserControl
    {
        /// <summary>
        /// Replaced by the DBManager passed to ActivateScreen; until then the import methods would
        /// use this instance created along with the control.
        /// </summary>
        public DBManager dbManager = new DBManager();
        /// <summary>
        /// True from ActivateScreen until DeActivateScreen; it is public and this class never reads
        /// it.
        /// </summary>
        public bool isActive;
        public event EventHandler ImportFinished;
        /// <summary>
        /// Both events are raised with this control as sender and carry empty arguments. On
        /// failure, ImportFailed handlers run before the error message box appears.
        /// </summary>
        public event EventHandler ImportFailed;

        /// <summary>
        /// Set from the Path argument on each ActivateScreen call.
        /// </summary>
        private string LogFilePath;

        /// <summary>
        /// Copied from the isOnDesktop argument on each ActivateScreen call.
        /// </summary>
        bool IsOnDesktop = false;

        public Importing()
        {
            InitializeComponent();
            this.isActive = false;
        }

        ///<summary>
        ///These methods activate or deactivate the screen.
        ///</summary>
        public void ActivateScreen(string Path, bool isOnDesktop, DBManager dbmanager)
        {
            // Must run before any import call so that the import methods use the caller's
            // DBManager rather than the field's initial instance.
            this.dbManager = dbmanager;
            this.IsOnDesktop = isOnDesktop;
            this.Visible = true;
            this.isActive = true;
            // Resets the visible state on each activation: restores the waiting text and progress
            // bar and hides the handheld reminder and its icon, so nothing from an earlier run is
            // left showing.
            this.label_instructions.Text = "Importing data now. Please Wait...";
            this.progressBar_importing.Visible = true;
            this.label_CopyToHandheldReminder.Visible = false;
            this.pictureBox_Exclamation.Visible = false;
            this.LogFilePath = Path;
        }

        ///<summary>
        ///Imports the map. Takes in the information gathered during the other import processes, namely the previous step's file format and whether or not the files should be deleted.
        ///</summary>
        public void DoImportMap(bool ShouldDoImport4Row, string FullPath, ExpFileType format, string MapName, string MapDescrip, int RowsWide, int RangesDeep, int RowInc, int RangeInc, int StartRow, int StartRange, int RowCol, int RangeCol, bool ShouldDeleteFiles)
        {
            int Result = 0;
            string message = string.Empty;
            try
            {
                // Packs the loose layout parameters into one MapDefInfo; RowCol and RangeCol
                // become RowColumn and RangeColumn, separate from the row and range counts and
                // increments.
                DBManager.MapDefInfo Info = new DBManager.MapDefInfo { MapName = MapName, MapDescription = MapDescrip, RowsWide = RowsWide, RangesDeep = RangesDeep, RowIncrement = RowInc, RangeIncrement = RangeInc, StartRow = StartRow, StartRange = StartRange, RowColumn = RowCol, RangeColumn = RangeCol };
                // ImportMap returns 0 on success and a JS_ERR code otherwise; every branch below
                // keys off that integer.
                Result = dbManager.ImportMap(FullPath, ShouldDoImport4Row, format, Info, ShouldDeleteFiles);

                if (0 == Result)
                {
                    // The null checks skip raising an event that has no subscribers, which would
                    // otherwise throw NullReferenceException. If a handler itself throws, the
                    // catch below runs and ImportFailed is raised as well.
                    if (ImportFinished != null)
                    {
                        ImportFinished(this, EventArgs.Empty);
                    }
                }
                else
                {
                    //Raise the failed event if something goes wrong.
                    if (ImportFailed != null)
                    {
                        ImportFailed(this, EventArgs.Empty);
                    }

                    //Give a notification of the error to the user.
                    if (JS_ERR.DUPLICATE_MAP == Result)
                    {
                        // The {0} placeholder is joined to the rest of the text before a single
                        // string.Format fills it; for MapName North the text becomes: Could not
                        // import map "North" - A map with that name already exists.
                        message = "Could not import map \"{0}\"";
                        message += " - A map with that name already exists";
                        message = string.Format(message, MapName);
                    }
                    else
                    {
                        // Any other code is shown as a number next to the method name; for Result
                        // 7 the box reads "There was an error in DoImportMap - Error: 7", then a
                        // blank line and the path that failed.
                        message = "There was an error in {0} - Error: {1}";
                        message = string.Format(message, "DoImportMap", Result);
                        message += string.Format("\n\nFailed to import map \"{0}\"", FullPath);
                    }

                    MessageBox.Show(message, "Import Failed");
                }
            }
            catch (Exception ex)
            {
                if (ImportFailed != null)
                {
                    ImportFailed(this, EventArgs.Empty);
                }

                //Give a notification of the error to the user.
                message = "There was an error in {0} - Error: {1}";
                // Exceptions from building MapDefInfo or from ImportMap end up here, and the
                // exception message takes the place of the numeric code.
                message = string.Format(message, "DoImportMap", ex.Message);
                message += string.Format("\n\nFailed to import map \"{0}\"", FullPath);

                MessageBox.Show(message, "Import Failed");
            }
        }

        /// <summary>
        /// Imports one 2D map; unlike DoImportMap, the layout comes from Get2DMapInfo reading the
        /// file rather than from parameters.
        /// </summary>
        public void Import2DMap(string FullPath, string MapName, string MapDescrip, bool ShouldDeleteFiles)
        {
            int Result = 0;
            string message = string.Empty;
            try
            {
                // A NumOfIDs below 1 means nothing usable was read, so BAD_DATA_FILE is reported
                // instead of attempting the database import.
                DBManager.MapDefInfo Info = DBManager.Get2DMapInfo(FullPath, MapName, MapDescrip);
                if (1 > Info.NumOfIDs)
                {
                    Result = JS_ERR.BAD_DATA_FILE;
                }
                // Checking Result again keeps the database import from running once the read check
                // has failed.
                if (0 == Result)
                {
                    Result = dbManager.Import2DMap(FullPath, Info, ShouldDeleteFiles);
                }

                if (0 == Result)
                {
                    if (ImportFinished != null)
                    {
                        ImportFinished(this, EventArgs.Empty);
                    }
                }
                else
                {
                    //Raise the failed event if something goes wrong.
                    if (ImportFailed != null)
                    {
                        ImportFailed(this, EventArgs.Empty);
                    }

                    //Give a notification of the error to the user.
                    if (JS_ERR.DUPLICATE_MAP == Result)
                    {
                        message = "Could not import map \"{0}\"";
                        message += " - A map with that name already exists";
                        message = string.Format(message, MapName);
                    }
                    else if (JS_ERR.BAD_DATA_FILE == Result)
                    {
                        message = "Could not read map: \"{0}\"";
                        string FileName = System.IO.Path.GetFileName(MapName);
                        message = string.Format(message, FileName);
                    }
                    else
                    {
                        message = "There was an error in {0} - Error: {1}";
                        message = string.Format(message, "Import2DMap", Result);
                        message += string.Format("\n\nFailed to import map \"{0}\"", FullPath);
                    }

                    MessageBox.Show(message, "Import Failed");
                }
            }
            catch (Exception ex)
            {
                if (ImportFailed != null)
                {
                    ImportFailed(this, EventArgs.Empty);
                }

                //Give a notification of the error to the user.
                message = "There was an error in {0} - Error: {1}";
                message = string.Format(message, "Import2DMap", ex.Message);
                message += string.Format("\n\nFailed to import map \"{0}\"", FullPath);

                MessageBox.Show(message, "Import Failed");
            }
        }

        /// <summary>
        /// Does an import of multiple maps.
        /// </summary>
        /// <param name="ShouldDoImport4Row">Whether or not two orientations are present.</param>
        /// <param name="FullPathAndNames">The list of files to import.</param>
        /// <param name="format">The name of the file format being used.</param>
        /// <param name="RangeCol">The column with the range values in it.</param>
        /// <param name="RowCol">The column with the row values in it.</param>
        /// <param name="ShouldDeleteFiles">Whether or not to delete the files after import.</param>
        public void DoImportMultiMaps(bool ShouldDoImport4Row, string[] FullPathAndNames, ExpFileType format, int RangeCol, int RowCol, bool ShouldDeleteFiles)
        {
            int Result = 0;
            string message = string.Empty, FileName = string.Empty;
            try
            {
                // Files are handled in array order. Once any ImportMap returns non-zero, the loop
                // keeps iterating but the 0 == Result guard skips every later file, so files after
                // a failure are never imported.
                foreach (string curFileName in FullPathAndNames)
                {
                    if (0 == Result)
                    {
                        // FileName tracks the last file attempted, which is the failing one when
                        // the loop ends with a non-zero Result.
                        FileName = curFileName;
                        // Each file gets its own MapDefInfo from GetMapInfo, with null name and
                        // description and the shared column numbers; here the range column is
                        // passed before the row column.
                        DBManager.MapDefInfo Info = DBManager.GetMapInfo(curFileName, null, null, RangeCol, RowCol);
                        Result = dbManager.ImportMap(curFileName, ShouldDoImport4Row, format, Info, ShouldDeleteFiles);
                    }
                }

                // With an empty array Result stays 0 and ImportFinished is raised with nothing
                // imported; a null array throws in foreach and reaches the catch with FileName
                // still empty.
                if (Result == 0)
                {
                    if (ImportFinished != null)
                    {
                        ImportFinished(this, EventArgs.Empty);
                    }
                }
                else
                {
                    if (ImportFailed != null)
                    {
                        ImportFailed(this, EventArgs.Empty);
                    }

                    message = "There was an error in {0} - Error: {1}";
                    message = string.Format(message, "DoImportMultiMaps", Result);
                    message += string.Format("\n\nFailed to import map \"{0}\"", FileName);

                    MessageBox.Show(message, "Import Failed");
                }
            }
            catch (Exception ex)
            {
                if (ImportFailed != null)
                {
                    ImportFailed(this, EventArgs.Empty);
                }

                message = "There was an error in {0} - Error: {1}";
                message = string.Format(message, "DoImportMultiMaps", ex.Message);
                message += string.Format("\n\nFailed to import map \"{0}\"", FileName);

                MessageBox.Show(message, "Import Failed");                
            }
        }

        /// <summary>
        /// Batch form of Import2DMap that passes null for each file's name and description and
        /// always passes false for deleting source files.
        /// </summary>
        public void DoImportMulti2DMaps(string[] FullPathAndNames)
        {
            int Result = 0;
            // Initialised here because Info is assigned and read in separate if blocks; the
            // definite-assignment rule would otherwise reject reading it at the import call.
            DBManager.MapDefInfo Info = new DBManager.MapDefInfo();
            string FileName = string.Empty;
            try
            {
                // A null or empty list is reported as FILE_NOT_FOUND through the generic failure
                // path, with an empty file name in the message.
                if (null == FullPathAndNames || 1 > FullPathAndNames.Length)
                {
                    Result = JS_ERR.FILE_NOT_FOUND;
                }
                if (0 == Result)
                {
                    foreach (string curFileName in FullPathAndNames)
                    {
                        // Success is reset for each file. An unreadable file (NumOfIDs below 1)
                        // gets its own message box and is skipped, but Result stays 0, so the
                        // remaining files are still processed.
                        bool Success = true;
                        if (0 == Result)
                        {
                            Info = DBManager.Get2DMapInfo(curFileName, null, null);
                            if (1 > Info.NumOfIDs)
                            {
                                Success = false;
                                string message = "Could not read map: \"{0}\"";
                                string tempName = Path.GetFileName(curFileName);
                                MessageBox.Show(string.Format(message, tempName), "Import Error");
                            }
                        }
                        if (0 == Result)
                        {
                            if (Success)
                            {
                                // FileName is updated only for files actually sent to the
                                // database, so a later failure message names the last file
                                // imported.
                                FileName = curFileName;
                                Result = dbManager.Import2DMap(curFileName, Info, false);
                            }
                            // A duplicate name is reported and Result is cleared back to 0 so the
                            // batch continues; any other non-zero code stops later imports and
                            // fails the batch. Example: for files A, B, C where B duplicates an
                            // existing map, A and C import, B shows a Duplicate Map Name box, and
                            // ImportFinished is raised.
                            if (JS_ERR.DUPLICATE_MAP == Result)
                            {
                                string message = "Could not import map \"{0}\"";
                                message += " - A map with that name already exists";
                                MessageBox.Show(string.Format(message, Info.MapName), "Duplicate Map Name");
                                Result = 0;
                            }
                        }
                    }
                }
                if (0 == Result)
                {
                    if (ImportFinished != null)
                    {
                        ImportFinished(this, EventArgs.Empty);
                    }
                }
                else
                {
                    //Raise the failed event if something goes wrong.
                    if (ImportFailed != null)
                    {
                        ImportFailed(this, EventArgs.Empty);
                    }

                    string message = "There was an error in {0} - Error: {1}";
                    message = string.Format(message, "DoImportMulti2DMaps", Result);
                    message += string.Format("\n\nFailed to import map \"{0}\"", FileName);

                    MessageBox.Show(message, "Import Failed");
                }
            }
            catch (Exception ex)
            {
                //Raise the failed event if something goes wrong.
                if (ImportFailed != null)
                {
                    ImportFailed(this, EventArgs.Empty);
                }

                string message = "There was an error in {0} - Error: {1}";
                message = string.Format(message, "DoImportMulti2DMaps", ex.Message);
                message += string.Format("\n\nFailed to import map \"{0}\"", FileName);

                MessageBox.Show(message, "Import Failed");
            }
        }

        /// <summary>
        /// If traits import is selected, this method handles the import process.
        /// </summary>
        /// <param name="FullPath">The directory and name of the file.</param>
        /// <param name="format">The format used in the file - comma delimited or Plot ID first, etc.</param>
        /// <param name="ShouldDeleteFiles">Whether or not to delete the file after import completion.</param>
        public void DoImportTraits(string FullPath, ExpFileType format, bool ShouldDeleteFiles)
        {
            int Result = 0;
            try
            {
                // Single-file import whose failure message names no file: only the method name and
                // the code or exception text are shown.
                Result = dbManager.ImportTraits(FullPath, format, ShouldDeleteFiles);

                if (0 == Result)
                {
                    if (ImportFinished != null)
                    {
                        ImportFinished(this, new EventArgs());
                    }
                }
                else
                {
                    //Raise the failed event if something goes wrong.
                    if (ImportFailed != null)
                    {
                        ImportFailed(this, new EventArgs());
                    }

                    string message = "There was an error in {0} - Error: {1}";
                    message = string.Format(message, "DoImportTraits", Result);

                    MessageBox.Show(message, "Import Failed");
                }
            }
            catch (Exception ex)
            {
                //Raise the failed event if something goes wrong.
                if (ImportFailed != null)
                {
                    ImportFailed(this, new EventArgs());
                }

                string message = "There was an error in {0} - Error: {1}";
                message = string.Format(message, "DoImportTraits", ex.Message);

                MessageBox.Show(message, "Import Failed");
            }
        }

        public void DoImportTemplates(string FullPath, ExpFileType format, bool ShouldDeleteFiles)
        {
            int Result = 0;
            try
            {
                // Same outcome handling as DoImportTraits, but delegating to ImportTemplates: 0
                // raises ImportFinished, and anything else raises ImportFailed and then shows the
                // code.
                Result = dbManager.ImportTemplates(FullPath, format, ShouldDeleteFiles);

                if (0 == Result)
                {
                    if (ImportFinished != null)
                    {
                        ImportFinished(this, new EventArgs());
                    }
                }
                else
                {
                    //Raise the failed event if something goes wrong.
                    if (ImportFailed != null)
                    {
                        ImportFailed(this, new EventArgs());
                    }

                    string message = "There was an error in {0} - Error: {1}";
                    message = string.Format(message, "DoImportTemplates", Result);
                    
                    MessageBox.Show(message, "Import Failed");
                }
            }
            catch (Exception ex)
            {
                //Raise the failed event if something goes wrong.
                if (ImportFailed != null)
                {
                    ImportFailed(this, new EventArgs());
                }

                string message = "There was an error in {0} - Error: {1}";
                message = string.Format(message, "DoImportTemplates", ex.Message);
                
                MessageBox.Show(message, "Import Failed");
            }
        }
        //Deactivates the screen.
        public void DeActivateScreen()
        {
            // Only hides the screen; the label, progress bar and reminder are reset on the next
            // ActivateScreen rather than here.
            this.Visible = false;
            this.isActive = false;
        }        
    }
}
