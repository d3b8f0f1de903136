using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Text;
using OpenNETCF.Desktop.Communication;
using System.Runtime.InteropServices;

namespace WelvoTix
{
    public class JSRapi
    { 
        private const uint HKCR = 0x80000000;
        private const uint HKLM = 0x80000002;
        private const uint HKCU = 0x80000001;

        private const string BRADALIN_KEY = @"SOFTWARE\Velviza Systems\BRADALIN";
        private const string SH_FOLDERS_KEY = @"System\Explorer\Shell Folders";
        private const string SYS_DB_SUBPATH = "AllaLix\\BRADALIN2\\";

        //Holds various folder strings we need to remember
        //These are always relative to the device root
        private const string SYS_DB_FOLDER = "SystemDatabase";
        private const string MAP_DB_FOLDER = "BRADALIN Maps";
        private const string LEGACY_DB_FOLDER = "Database";
        public const string LOCAL_DB_FOLDER = "Database";

        private const string PROGRAM_TITLE = "Datalink for BRADALIN";

        //public event Delegates
        public delegate void CopyCompleteEventHandler(bool legacyDB);
        public event CopyCompleteEventHandler CopyComplete;
        public event EventHandler CopyFAILED;
        public event EventHandler Progress;
        public delegate void ProgressFileNameEventHandler(string srcPath, string destPath);
        public event ProgressFileNameEventHandler ProgressFileName;
        public event EventHandler CopyToPCFailure;        
        public event EventHandler ConnectionDetected;
        public event EventHandler ConnectionTerminated;
        public event EventHandler ConnectionInactive;
        public event EventHandler ConnectionError;
        public event EventHandler ConnectionDisconnect;
        public delegate void ProgressPropertiesEventHander(int howMuch);
        public event ProgressPropertiesEventHander ProgressProperties;
        
        public bool IsDatabaseModified { get; set; }
        
        private RAPI m_rapi;
        /// <summary>
        /// This stays empty until SetLocalDatabasePath is called, and the copy methods combine
        /// paths from it.
        /// </summary>
        private string LocalDatabasePath = "";
        private string DataPath = "";
        /// <summary>
        /// Set when a folder copy met a connection problem, which it has already reported, so
        /// the whole copy stops short of CopyComplete.
        /// </summary>
        private bool copyFailed;
        /// <summary>
        /// Create an instance of JSRapi
        /// </summary>
        public JSRapi()
        {
            m_rapi = new RAPI();
            // The event handlers are hooked after this presence check, so a connection change
            // before they attach raises no event.
            isConnection = IsConnected();

            m_rapi.ActiveSync.Disconnect += new DisconnectHandler(ActiveSync_Disconnect);
            m_rapi.ActiveSync.Error += new ErrorHandler(ActiveSync_Error);
            m_rapi.ActiveSync.Inactive += new InactiveHandler(ActiveSync_Inactive);
            m_rapi.ActiveSync.Terminated += new TerminatedHandler(ActiveSync_Terminated);
            m_rapi.ActiveSync.Active += new ActiveHandler(ActiveSync_Active);          
            IsDatabaseModified = false;
        }

        public void SetLocalDatabasePath(string dataPath)
        {
            DataPath = dataPath;
            LocalDatabasePath = System.IO.Path.Combine(dataPath, LOCAL_DB_FOLDER);
        }

        /// <summary>
        /// Gets whether the handheld is connected
        /// </summary>
        private bool isConnection
        {
            // This reflects device presence live. The setter discards its value, so the
            // assignments to isConnection elsewhere have no effect.
            get { return m_rapi.DevicePresent; }
            set { }
        }

        /// <summary>
        /// Active sync connection is restablished 
        /// </summary>
        public void ActiveSync_Active()
        {
            isConnection = true;
            if (this.ConnectionDetected != null)
            {
                ConnectionDetected(this, new EventArgs());
            }
        }

        /// <summary>
        /// Activesync connection is terminated
        /// </summary>
        public void ActiveSync_Terminated()
        {
            // IsDatabaseModified chooses the warning, telling the user that local edits never
            // reached the handheld.
            if (IsDatabaseModified == false)
            {
                MessageBox.Show(Form.ActiveForm, "Handheld disconnected.", PROGRAM_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            else
            {
                MessageBox.Show(Form.ActiveForm, "Handheld disconnected. WARNING: Database not copied to handheld!",
                    PROGRAM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            isConnection = false;
            if (this.ConnectionTerminated != null)
            {
                ConnectionTerminated(this, new EventArgs());
            }
        }

        /// <summary>
        /// Active sync is disconnected
        /// </summary>
        public void ActiveSync_Inactive()
        {
            if (IsDatabaseModified == false)
            {
                MessageBox.Show(Form.ActiveForm, "Handheld disconnected.", PROGRAM_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            else
            {
                MessageBox.Show(Form.ActiveForm, "Handheld disconnected. WARNING: Database not copied to handheld!",
                    PROGRAM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            isConnection = false;
            
            if (this.ConnectionInactive != null)
            {
                ConnectionInactive(this, new EventArgs());
            }
        }

        /// <summary>
        /// An error has occurred with the connection to the handheld
        /// </summary>
        public void ActiveSync_Error()
        {
            if (IsDatabaseModified == false)
            {
                MessageBox.Show(Form.ActiveForm, "Handheld disconnected.", PROGRAM_TITLE,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            else
            {
                MessageBox.Show(Form.ActiveForm, "Handheld disconnected. WARNING: Database not copied to handheld!",
                    PROGRAM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            isConnection = false;
            
            if (this.ConnectionError != null)
            {
                ConnectionError(this, new EventArgs());
            }
        }

        /// <summary>
        /// The connection to the handheld was disconnected
        /// </summary>
        public void ActiveSync_Disconnect()
        {
            if (IsDatabaseModified == false)
            {
                MessageBox.Show(Form.ActiveForm, "Handheld disconnected.", 
                    PROGRAM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

            }
            else
            {
                MessageBox.Show(Form.ActiveForm, "Handheld disconnected. WARNING: Database not copied to handheld!",
                    PROGRAM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            isConnection = false;
            if (this.ConnectionDisconnect != null)
            {
                ConnectionDisconnect(this, new EventArgs());
            }
        }

        #region BRADALIN JSRAPI functionality

        #region Connection

        /// <summary>
        /// Checks if there is a handheld connected to the PC
        /// </summary>
        /// <returns>True if connected</returns>
        public bool IsConnected()
        {
            return m_rapi.DevicePresent;
        }

        #endregion

        #region Copy/Delete Files

        /// <summary>
        /// Copies a single folder (but, potentially recursively) from the handheld to the desktop
        /// </summary>
        /// <param name="sourcePath">Source Path</param>
        /// <param name="destDirectory">Destination Directory</param>
        /// <param name="recursive">if the copy should be recursive</param>
        public void CopyFolderFromDevice(string sourcePath, string destDirectory, bool recursive)
        {
            try {
                if (isConnection)
                {
                    bool disconnect = false;
                    if (m_rapi.Connected == false)
                    {
                        m_rapi.Connect();
                        disconnect = true;
                    }

                    
                    int deviceAttrib = (int)m_rapi.GetDeviceFileAttributes(sourcePath);
                    // 0x10 is the directory attribute bit, so the source must be a folder on the
                    // device.
                    if ((0x00000010 & deviceAttrib) == 0)
                    {
                        throw new ApplicationException("CopyFolderFromDevice() source path must be a directory!");
                    }
                    string directoryName = Path.GetFileName(sourcePath);//Just the directory name
                    string dirForFiles = Path.Combine(destDirectory, directoryName);
                    // The local target folder is wiped first so files removed on the device do not
                    // linger. An IOException during the delete is ignored and the copy goes over
                    // whatever remains.
                    if (Directory.Exists(dirForFiles))
                    {
                        try
                        {
                            Directory.Delete(dirForFiles, true);
                        }
                        catch (IOException) { }
                    }
                    Directory.CreateDirectory(dirForFiles);
                    FileList files = null;
                    try
                    {
                        files = m_rapi.EnumFiles(Path.Combine(sourcePath, "*"));
                    }
                    catch
                    {
                        string err = "Catch: RAPI.EnumFiles(" + sourcePath + ")";
                        err += "\nThere was an unhandled ExecutionEngineException in ";
                        err += "OpenNetCF.Desktop.Communication.dll";
                        MessageBox.Show(err, "Unhandled Exception!");
                        m_rapi.Disconnect();
                        m_rapi.Connect();
                        files = m_rapi.EnumFiles(Path.Combine(sourcePath, "*"));
                    }

                    if (files == null || files.Count == 0)
                    {
                        // With an empty source, the folder has already been created locally.
                        if (disconnect)
                            m_rapi.Disconnect();
                        return;
                    }
                    foreach (OpenNETCF.Desktop.Communication.FileInformation fInfo in files)
                    {
                        string srcDeviceFilePath = Path.Combine(sourcePath, fInfo.FileName);
                        string destFile = Path.Combine(dirForFiles, fInfo.FileName);
                        if ((0x00000010 & fInfo.FileAttributes) != 0)
                        {
                            //This is a directory, do something!
                            if (recursive)
                            {
                                if (this.ProgressFileName != null)
                                    ProgressFileName(srcDeviceFilePath, dirForFiles);
                                // Subfolders are copied into dirForFiles; the recursive call
                                // appends the subfolder name itself.
                                CopyFolderFromDevice(srcDeviceFilePath, dirForFiles, recursive);
                            }
                        }
                        else
                        {
                            // This is a file, copy it
                            try {
                                if (this.ProgressFileName != null)
                                    ProgressFileName(srcDeviceFilePath, destFile);
                                m_rapi.CopyFileFromDevice(destFile, srcDeviceFilePath, true);
                                // Progress is raised without a null check, so a subscriber must be
                                // attached before copying or this throws.
                                Progress(this, new EventArgs());
                            }
                            catch
                            {
                                // The copy is retried once if the destination folder still exists.
                                // A failure here escapes the catch. Otherwise one progress tick is
                                // still raised so the bar total stays in step with
                                // CountDeviceFilesToCopy.
                                if (Directory.Exists(dirForFiles))//Sometimes .bmp thumbnails can't be copied for some reason???
                                {
                                    m_rapi.CopyFileFromDevice(destFile, srcDeviceFilePath, true);
                                    Progress(this, new EventArgs());
                                }
                                else
                                {
                                    Progress(this, EventArgs.Empty);
                                }
                            }
                        }
                    }//end foreach loop
                    if (disconnect)
                    {
                        m_rapi.Disconnect();
                    }
                }
            }
            catch (OpenNETCF.Desktop.Communication.RAPIException)
            {
                copyFailed = true;
                MessageBox.Show("Connection Problem detected. Aborting!\n" +
                    "You will need to perform this operation again to prevent data corruption.",
                    "Problem", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (CopyFAILED != null)
                    CopyFAILED(this, new EventArgs());
            }
        }

        /// <summary>
        /// Copies from desktop computer to a handheld device
        /// </summary>
        /// <param name="sourcePath">Source Path</param>
        /// <param name="destDirectory">Destination Directory</param>
        /// <param name="recursive">if the copy should be recursive</param>
        public void CopyFolderToDevice(string sourcePath, string destDirectory, bool recursive)
        {
            bool disconnect = false;
            try {
                if (!Directory.Exists(sourcePath))
                {
                    string msgErr = "The directory could not be found:\n\"{0}\"";
                    throw new ApplicationException(String.Format(msgErr, sourcePath));
                }
                if (isConnection)
                {
                    if (m_rapi.Connected == false)
                    {
                        m_rapi.Connect();
                        disconnect = true;
                    }
                    FileAttributes localAttr = File.GetAttributes(sourcePath);
                    if ((localAttr & FileAttributes.Directory) == 0)
                    {
                        throw new ApplicationException("CopyFolderToDevice() source path must be a directory!");
                    }
                    string directoryName = Path.GetFileName(sourcePath);//Just the directory name
                    string dirForFiles = Path.Combine(destDirectory, directoryName);
                    // The device folder is removed and recreated so the device ends up holding
                    // exactly the desktop contents.
                    if (m_rapi.DeviceFileExists(dirForFiles) == true)
                    {
                        m_rapi.RemoveDeviceDirectory(dirForFiles, true);
                    }
                    CreateDeviceDir(dirForFiles);//End Create DeviceDir

                    //Now we'll copy all of the files in our source path - the files
                    string[] localFiles = Directory.GetFiles(sourcePath);
                    foreach (string filePath in localFiles)
                    {
                        // Directory.GetFiles already returns full paths, so Path.Combine returns
                        // filePath unchanged.
                        string srcFilePath = Path.Combine(sourcePath, filePath);
                        string destFile = Path.Combine(dirForFiles, Path.GetFileName(filePath));
                        if (this.ProgressFileName != null)
                            ProgressFileName(srcFilePath, destFile);
                        m_rapi.CopyFileToDevice(srcFilePath, destFile, true);

                        Progress(this, new EventArgs());
                    }//End foreach(File In Directory) -  The files

                    if (recursive)
                    {
                        //We'll run into all of the subdirectories for the source path and copy those
                        string[] localSubDirs = Directory.GetDirectories(sourcePath);

                        foreach (string subDir in localSubDirs)
                        {
                            if (this.ProgressFileName != null)
                                ProgressFileName(subDir, dirForFiles);
                            CopyFolderToDevice(subDir, dirForFiles, recursive);
                        }
                    }
                }
            }
            catch (RAPIException)
            {
                copyFailed = true;
                MessageBox.Show("Connection Problem detected. Aborting!\n" +
                    "You will need to perform this operation again to prevent data corruption.",
                    "Problem", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (CopyFAILED != null)
                    CopyFAILED(this, new EventArgs());
            }
            catch(ApplicationException aex)
            {
                string msg = "{0}\n You will need to perform this operation again to prevent data corruption.";
                MessageBox.Show(String.Format(msg, aex.Message),
                    PROGRAM_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (disconnect)
                {
                    m_rapi.Disconnect();
                }
            }
        }

        /// <summary>
        /// Creates a directory on the device
        /// </summary>
        /// <param name="dir">Directory to be created</param>
        private void CreateDeviceDir(string dir)
        {
            if (isConnection)
            {
                bool disconnect = false;
                if (m_rapi.Connected == false)
                {
                    m_rapi.Connect();
                    disconnect = true;
                }

                string parentDir = Path.GetDirectoryName(dir);
                // Parents are created top-down. The Length test stops the recursion at the root,
                // where GetDirectoryName yields "\" or empty.
                if ((false == m_rapi.DeviceFileExists(parentDir)) && (parentDir.Length > 1))
                {
                    CreateDeviceDir(parentDir);
                }
                if (false == m_rapi.DeviceFileExists(dir))
                {
                    m_rapi.CreateDeviceDirectory(dir);
                }

                if (disconnect)
                {
                    m_rapi.Disconnect();
                }
            }
        }//End CreateDeviceDir()

        /// <summary>
        /// Return the number of files that will be copied from a specific directory. Used to set the
        /// MaxValue of the progress bar
        /// </summary>
        /// <param name="sourcePath">Source Path</param>
        /// <param name="recursive">if the copy should be recursive</param>
        /// <returns>Number of files that will be copied from a specific directory</returns>
        public int CountDeviceFilesToCopy(string sourcePath, bool recursive)
        {
            int count = 0;
            bool disconnect = false;
            try 
            {
                if (isConnection)
                {
                    if (m_rapi.Connected == false)
                    {
                        m_rapi.Connect();
                        disconnect = true;
                    }
                    // A missing path counts as 0 and a plain file counts as 1, so the total
                    // matches what a copy would tick.
                    if (m_rapi.DeviceFileExists(sourcePath) == false)
                    {
                        return 0;
                    }
                    int deviceAttrib = (int)m_rapi.GetDeviceFileAttributes(sourcePath);
                    if ((0x00000010 & deviceAttrib) == 0)
                    {
                        return 1;
                    }
                    FileList files = null;
                    try
                    {
                        files = m_rapi.EnumFiles(Path.Combine(sourcePath, "*"));
                    }
                    catch
                    {
                        string err = "Catch: RAPI.EnumFiles(" + sourcePath + ")";
                        err += "\nThere was an unhandled ExecutionEngineException in ";
                        err += "OpenNetCF.Desktop.Communication.dll";
                        MessageBox.Show(err, "Unhandled Exception!");
                        m_rapi.Disconnect();
                        m_rapi.Connect();
                        files = m_rapi.EnumFiles(Path.Combine(sourcePath, "*"));
                    }
                    if (files == null)
                        return 0;
                    foreach (OpenNETCF.Desktop.Communication.FileInformation fInfo in files)
                    {
                        string srcDeviceFilePath = Path.Combine(sourcePath, fInfo.FileName);
                        if ((0x00000010 & fInfo.FileAttributes) != 0)
                        {
                            //This is a directory, do something!
                            if (recursive)
                            {
                                count += CountDeviceFilesToCopy(srcDeviceFilePath, recursive);
                            }
                        }
                        else
                        {
                            ++count;
                        }
                    }
                }
                return count;
            }
            catch(RAPIException)
            {
                // A connection error returns the partial count so far instead of failing.
                return count;
            }
            finally
            {
                if (disconnect)
                {
                    m_rapi.Disconnect();
                }
            }
        }// End -  CountDeviceFilesToCopy()

        /// <summary>
        /// Desktop counterpart to CountDeviceFilesToCopy, used to size the progress bar before
        /// copying to the device. A missing path makes File.GetAttributes throw.
        /// </summary>
        public int CountLocalFilesToCopy(string sourcePath, bool recursive)
        {
            int count = 0;
            FileAttributes localAttr = File.GetAttributes(sourcePath);
            if ((localAttr & FileAttributes.Directory) == 0)
            {
                count = 1;
            }
            else
            {
                //Now we'll copy all of the files in our source path - the files
                count += Directory.GetFiles(sourcePath).Length;
                if (recursive)
                {
                    string[] localSubDirs = Directory.GetDirectories(sourcePath);

                    foreach (string subDir in localSubDirs)
                    {
                        count += CountLocalFilesToCopy(subDir, recursive);
                    }
                }
            }
            return count;
        }

        #endregion

        #region Main BRADALIN JSRAPI functions
        /////////////////////////////////////////////////
        //  Main BRADALIN JSRAPI functions
        /////////////////////////////////////////////////
        /// <summary>
        /// Copy all databases from handheld to desktop
        /// </summary>
        public void CopyFromHandHeld()
        {
            if (isConnection)
            {
                bool disconnect = false;
                try
                {
                    if (m_rapi.Connected == false)
                    {
                        m_rapi.Connect();
                        disconnect = true;
                    }

                    //This info helps keep actions easier to trace (bug fix feature).
                    string systemDbPath = RemoteSystemDBPath;
                    string mapDbPath = RemoteMapsFolderPath;

                    //Determine legacy database status
                    string legacyPath = GetRemoteRegistryString(HKLM, BRADALIN_KEY, "Install Path");
                    string legacyDatabasePath = Path.Combine(legacyPath, LEGACY_DB_FOLDER);
                    // The handheld is treated as legacy when the system DB path resolved by
                    // RemoteSystemDBPath is exactly "<Install Path>\Database", which happens on
                    // the \C_Drive branch or when no AppData system DB folder exists.
                    bool legacyDB = (this.RemoteSystemDBPath == legacyDatabasePath);

                    // The handheld's database is found by now, so the old copy can go.
                    //Delete any old folder so that we have a clean one
                    if (Directory.Exists(LocalDatabasePath))
                    {
                        try
                        {
                            Directory.Delete(LocalDatabasePath, true);//Better be sure we want to delete everything
                            Directory.CreateDirectory(LocalDatabasePath);
                        }
                        catch (Exception e)
                        {
                            string msgDeleteErr = "Error deleting folder: \"{0}\"\n";
                            msgDeleteErr += "\nPlease verify that the directory is not in use by another";
                            msgDeleteErr += " application and try again.\n";
                            msgDeleteErr += "\n{1}";
                            throw new ApplicationException(String.Format(msgDeleteErr, LocalDatabasePath, e.Message));
                        }
                    }
                    else
                    {
                        Directory.CreateDirectory(LocalDatabasePath);
                    }
                    copyFailed = false;

                    //If we're copying the legacy DB, use BEAT COMPATIBILITY!
                    int ProgressMaxValue = 0;
                    if (legacyDB)
                    {
                        //Just a little beat compatibility
                        ProgressMaxValue = CountDeviceFilesToCopy(legacyDatabasePath, false);
                        if (ProgressProperties != null)
                            ProgressProperties(ProgressMaxValue);
                        CopyFolderFromDevice(legacyDatabasePath, LocalDatabasePath, false);
                    }
                    else
                    {
                        //Pull system DB first
                        //We've said that the system DB has no subdirectories so this is a non-recursive copy
                        ProgressMaxValue = CountDeviceFilesToCopy(RemoteSystemDBPath, false);
                        ProgressMaxValue += CountDeviceFilesToCopy(RemoteMapsFolderPath, true);
                        if (ProgressProperties != null)
                            ProgressProperties(ProgressMaxValue);
                        CopyFolderFromDevice(RemoteSystemDBPath, LocalDatabasePath, false);
                        if (!copyFailed)
                            CopyFolderFromDevice(RemoteMapsFolderPath, LocalDatabasePath, true);
                    }
                    // CopyComplete is invoked without a null check, unlike in CopyToHandheld.
                    if (!copyFailed)
                        CopyComplete(legacyDB);
                    
                }
                catch (OpenNETCF.Desktop.Communication.RAPIException)
                {
                    MessageBox.Show("Connection Problem detected. Aborting!\n" +
                    "You will need to perform this operation again to prevent data corruption.",
                    "Problem", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (CopyFAILED != null)
                        CopyFAILED(this, new EventArgs());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, PROGRAM_TITLE
                        , MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    if (CopyFAILED != null)
                        CopyFAILED(this, EventArgs.Empty);
                }
                finally
                {
                    if (disconnect)
                    {
                        m_rapi.Disconnect();
                    }
                }
            }
        }//End - CopyFromHandHeld()

        /// <summary>
        /// Copy the sytem database to a handheld
        /// </summary>
        public void CopyToHandheld()
        {
            bool disconnect = false;
            try
            {
                if (isConnection)
                {
                    #region License and DB versioning checks
                    // The licence and DB version are both checked before anything is written to
                    // the device; a failure raises CopyFAILED and returns early.
                    if (!CheckIfValidLicense())
                    {
                        MessageBox.Show(
                            "Invalid BRADALIN License detected. Unable to perform function.",
                            PROGRAM_TITLE);
                        if (CopyFAILED != null)
                            CopyFAILED(this, new EventArgs());
                        return;
                    }
                    if (!IsValidDataBaseVersion())
                    {
                        MessageBox.Show(
                            "Database Version on handheld incompatible with this " +
                            "version of DataLink for BRADALIN. " +
                            "\n Please upgrade either BRADALIN on the handheld " +
                            "or DataLink for BRADALIN."
                            , PROGRAM_TITLE);
                        if (CopyFAILED != null)
                            CopyFAILED(this, new EventArgs());
                        return;
                    }
                    #endregion

                    if (m_rapi.Connected == false)
                    {
                        m_rapi.Connect();
                        disconnect = true;
                    }

                    string systemDBFolder = Path.Combine(LocalDatabasePath, SYS_DB_FOLDER);
                    string mapDBFolder = Path.Combine(LocalDatabasePath, MAP_DB_FOLDER);
                    string legacyDBFolder = Path.Combine(LocalDatabasePath, LEGACY_DB_FOLDER);
                    copyFailed = false;
                    
                    int ProgressMaxValue = 0;

                    // The new layout wins: the legacy Database folder is used only when no
                    // SystemDatabase folder exists locally.
                    if (Directory.Exists(systemDBFolder))
                    {
                        #region Copy to handheld with new JS DB paths

                        //Pull the system DB first
                        //We've said that the system DB has no subdirectories so we do a non-recursive copy
                        ProgressMaxValue += CountLocalFilesToCopy(systemDBFolder, false);
                        if (Directory.Exists(mapDBFolder))
                            ProgressMaxValue += CountLocalFilesToCopy(mapDBFolder, true);
                        if (ProgressProperties != null)
                            ProgressProperties(ProgressMaxValue);

                        string appDataFolder = GetRemoteRegistryString(HKLM, SH_FOLDERS_KEY, "Application Data");
                        // SYS_DB_SUBPATH ends with a backslash, so the SystemDatabase folder name
                        // is appended beneath it by CopyFolderToDevice.
                        string systemDbPath = Path.Combine(appDataFolder, SYS_DB_SUBPATH);

                        CopyFolderToDevice(systemDBFolder, systemDbPath, false);

                        if (Directory.Exists(mapDBFolder) && !copyFailed)
                        {
                            string docFolder = GetRemoteRegistryString(HKLM, SH_FOLDERS_KEY, "My Documents");
                            // Maps go under My Documents; CopyFolderToDevice appends the "BRADALIN
                            // Maps" folder name.
                            CopyFolderToDevice(mapDBFolder, docFolder, true);
                        }


                        if (CopyComplete != null && !copyFailed)
                            CopyComplete(false);
                        #endregion

                    }
                    else if (Directory.Exists(legacyDBFolder))
                    {
                        #region Copy to handheld with old 1.x DB paths

                        //The we're going to be copying the old legacy DB.  Backwards compatibility is our best friend!
                        ProgressMaxValue += CountLocalFilesToCopy(legacyDBFolder, false);
                        if (ProgressProperties != null)
                            ProgressProperties(ProgressMaxValue);

                        string rootInstallPath = GetRemoteRegistryString(HKLM, BRADALIN_KEY, "Install Path");
                        // A legacy DB is written back as "<Install Path>\Database", replacing that
                        // folder.
                        CopyFolderToDevice(legacyDBFolder, rootInstallPath, false);

                        if (CopyComplete != null && !copyFailed)
                            CopyComplete(true);//There is only one way to copy a legacy database

                        #endregion

                    }
                    else
                    {
                        throw new ApplicationException("The database was not found!");
                    }
                }
            }
            catch (OpenNETCF.Desktop.Communication.RAPIException)
            {
                MessageBox.Show("Connection Problem detected. Aborting!\n" +
                "You will need to perform this operation again to prevent data corruption.",
                "Problem", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (CopyFAILED != null)
                    CopyFAILED(this, new EventArgs());
            }
            catch (IOException)
            {
                MessageBox.Show("There was an IO Exception problem copying the"+
                    " database back to the handheld.\nPlease try again to prevent data corruption.",
                    PROGRAM_TITLE);
                if (CopyFAILED != null)
                    CopyFAILED(this, new EventArgs());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, PROGRAM_TITLE);                
                if (CopyFAILED != null)
                    CopyFAILED(this, new EventArgs());
            }
            finally
            {
                if (disconnect)
                {
                    m_rapi.Disconnect();
                }
            }
        }//End - CopyToHandheld()

        /// <summary>
        /// Checks if BRADALIN is currently open
        /// </summary>
        /// <returns></returns>
        public bool CheckBRADALINOpen()
        {
            if (isConnection)
            {
                bool disconnect = false;
                try
                {

                    if (m_rapi.Connected == false)
                    {
                        m_rapi.Connect();
                        disconnect = true;
                    }
                    string appPath = GetRemoteRegistryString(HKLM, BRADALIN_KEY, "Install Path");

                    string bradalinPath = Path.Combine(appPath, "BRADALIN.exe");
                    // Reading and writing back the same LastWriteTime is used as a probe. If the
                    // write throws, for example while BRADALIN.exe is held open, this method returns
                    // false; any other exception does too.
                    DateTime lastWriteTime = m_rapi.GetDeviceFileTime(bradalinPath, RAPI.RAPIFileTime.LastWriteTime);

                    m_rapi.SetDeviceFileTime(appPath + "\\BRADALIN.exe", RAPI.RAPIFileTime.LastWriteTime, lastWriteTime); 

                }
                catch
                {
                    return false;
                }
                finally
                {
                    if (disconnect)
                    {
                        m_rapi.Disconnect();
                    }
                }
                
            }
            // This also returns true when no device is present.
            return true;
        }

        /// <summary>
        /// Check if BRADALIN database version on the handheld is compatible with this version of DataLink
        /// </summary>
        /// <returns></returns>
        public bool IsValidDataBaseVersion()
        {
            bool valid = false;
            if (isConnection)
            {
                bool disconnect = false;
                try
                {
                    if (m_rapi.Connected == false)
                    {
                        m_rapi.Connect();
                        disconnect = true;
                    }

                    string pcPath = Path.Combine(DataPath, "Temp");
                    string pcName = Path.Combine(pcPath, "JSDBTemp.dll");
                    string dbName = "\\Windows\\" + "JSDB.dll";

                    if (!Directory.Exists(pcPath))
                    {
                        Directory.CreateDirectory(pcPath);
                    }

                    // The device DLL is copied to a local temp file because FileVersionInfo can
                    // only read version resources from a file on the PC.
                    m_rapi.CopyFileFromDevice(pcName, dbName, true);
                }
                catch (RAPIException)
                {
                    return false;
                }
                finally
                {
                    if (disconnect)
                    {
                        m_rapi.Disconnect();
                    }
                }

                try
                {
                    System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo
                        (DataPath + "\\Temp\\JSDBTemp.dll");
                    string mDBversion = versionInfo.ProductMajorPart.ToString();
                    // The temp copy is deleted before the version is compared, so a failed check
                    // leaves no file behind.
                    File.Delete(DataPath + "\\Temp\\JSDBTemp.dll");

                    if (mDBversion == "1" || mDBversion == "2")
                    {
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }

                }
                catch (FileNotFoundException)
                {
                    MessageBox.Show("Error Checking database version.", "Error");
                    return false;
                }

            }
            return valid;
        }

        /// <summary>
        /// Gets remote registry information
        /// </summary>
        /// <param name="HKey">HKLM, HKCR, or HKCU</param>
        /// <param name="subKey">Registry subkey on the handheld</param>
        /// <param name="valueName">Registry value to be found</param>
        /// <returns>Registry Value</returns>
        private string GetRemoteRegistryString(uint HKey, string subKey, string valueName)
        {
            string hkeyStr = @"...\";
            string errMsg = string.Empty;
            uint handleGot;
            uint dwRet;
            string result;

            #region DLL IMPORT CeRapiInit

            // CeRapiInit returns zero on success. Every exit path below, including the thrown
            // errors, runs CeRapiUninit in the finally.
            if (CeRapiInit() == 0)
            {
                #region Try/Finally to call CERapiUninit no matter what.
                try
                {
                    //Get a "Handle" for the device seems this could be a static/uint rather than
                    //passing back the handle we already know
                    dwRet = CeRegOpenKeyEx(HKey, subKey, 0, 0, out handleGot);
                    if (dwRet == 0)
                    {
                        #region Try To Find With CERegQueryValueEx
                        int kType = 0;
                        byte[] lpData = new byte[256];//A buffer for the registry value
                        int lpcbData = lpData.Length;
                        dwRet = CeRegQueryValueEx(handleGot, valueName, 0, ref kType, lpData, ref lpcbData);
                        if (dwRet == 0)
                        {
                            // Decoding ignores lpcbData, so the result depends on the first NUL
                            // inside the buffer rather than the reported length.
                            string regResult = System.Text.Encoding.Unicode.GetString(lpData);
                            // The device returns a UTF-16 string in a fixed 256-byte buffer;
                            // decoding the whole buffer and cutting at the first NUL drops the
                            // terminator and any leftover bytes. A value longer than the buffer
                            // makes the query fail and lands in the error branch below.
                            regResult = regResult.Remove(regResult.IndexOf('\0'));
                            result = regResult;
                        }
                        else
                        {
                            #region Try - InnerRegistry ERROR!
                            if (HKLM == HKey)
                            {
                                hkeyStr = "HKLM\\";
                            }
                            else if (HKCU == HKey)
                            {
                                hkeyStr = "HKCU\\";
                            }
                            else if (HKCR == HKey)
                            {
                                hkeyStr = "HKCR\\";
                            }
                            errMsg = "Unable to find registry value on the handheld:\n\n";
                            errMsg += hkeyStr + subKey + "\\" + valueName;
                            CeRegCloseKey(handleGot);
                            throw new ApplicationException(errMsg);
                            #endregion
                        }

                        // The error branch above closes the key itself before it throws.
                        CeRegCloseKey(handleGot);
                        return result;
                        #endregion
                    }
                    else //Could not get key handle 
                    {
                        #region Catch - OuterRegistry ERROR!
                        if (HKLM == HKey)
                        {
                            hkeyStr = "HKLM\\";
                        }
                        else if (HKCU == HKey)
                        {
                            hkeyStr = "HKCU\\";
                        }
                        else if (HKCR == HKey)
                        {
                            hkeyStr = "HKCR\\";
                        }
                        errMsg = "Unable to open registry key on the handheld:\n\n";
                        errMsg += hkeyStr + subKey;
                        throw new ApplicationException(errMsg);
                        #endregion
                    }
                }
                finally
                {
                    CeRapiUninit();
                }
                #endregion
            }
            throw new ApplicationException("Unable to connect to handheld to retrieve registry values!");
            #endregion
        }

        /// <summary>
        /// Get remote system database file path
        /// </summary>
        private string RemoteSystemDBPath
        {
            // if has subdirectories return proper value. else legacy one
            get 
            {
                bool disconnect = false;
                try
                {
                    if (isConnection)
                    {
                        if (m_rapi.Connected == false)
                        {
                            m_rapi.Connect();
                            disconnect = true;
                        }

                        // When \C_Drive exists, the "Install Path" database folder is always
                        // returned, even if an Application Data system DB is also present.
                        if (m_rapi.DeviceFileExists("\\C_Drive"))
                        {
                            #region We are using the SD Card path and there shouldn't be a DB
                            // JUST A REGISTRY BUG FIX - For some reason, adeviced uses the "Install Path" 
                            //  key instead of whatever database path is in the registry for the device.
                            //  To get around this and copy the latest DB, we need to force step into 
                            //  to using the SD Card path.  SD Cards will obviously have nothing in the
                            //  AllaLix\Database folder, so we don't need worry about copying the
                            //  legacy database.                            
                            string appPath = GetRemoteRegistryString(HKLM, BRADALIN_KEY, "Install Path");
                            return Path.Combine(appPath, LEGACY_DB_FOLDER);
                            #endregion
                        }

                        string sandBoxPath = String.Empty;
                        try
                        {
                            sandBoxPath = GetRemoteRegistryString(HKLM, SH_FOLDERS_KEY, "Application Data");
                        }
                        catch
                        {
                            // Fallback used when the Shell Folders value cannot be read; any
                            // exception from the registry helper is swallowed here.
                            sandBoxPath = "\\Application Data";
                        }
                        //Our new hotness would be under the Application Data folder
                        string systemDBPath = Path.Combine(sandBoxPath, SYS_DB_SUBPATH);
                        //Great! with a little fb we _should_ have all of our DBs under the right pats in the right App Data folder
                        //We should be able to just look in the/our proper dir now and see if there is anything there
                        string systemDBFolder = Path.Combine(systemDBPath, SYS_DB_FOLDER);
                        if (m_rapi.DeviceFileExists(systemDBFolder))
                        {
                            return systemDBFolder;
                        }

                        //We MUST not be using new NET JS DB so we gotta be trying to see if we can find the old DB
                        string installPath = GetRemoteRegistryString(HKLM, BRADALIN_KEY, "Install Path");
                        string legacyDBFolder = Path.Combine(installPath, LEGACY_DB_FOLDER);
                        if (m_rapi.DeviceFileExists(legacyDBFolder))
                        {
                            return legacyDBFolder;//We've been over this kind of thing before!
                        }

                        throw new ApplicationException("No system database found on handheld device.");
                    }
                    else
                    {
                        throw new ApplicationException("The device was not found");
                    }
                }
                finally
                {
                    if (disconnect)
                    {
                        m_rapi.Disconnect();
                    }
                }
            }//End get
        }//End RemoteSystemDBPath

        /// <summary>
        /// Get remote maps folder path
        /// </summary>
        private string RemoteMapsFolderPath
        {
            // if has subdirectories return proper value. else legacy one
            get
            {
                bool disconnect = false;
                try
                {
                    if (isConnection)
                    {
                        if (m_rapi.Connected == false)
                        {
                            m_rapi.Connect();
                            disconnect = true;
                        }

                        // Same \C_Drive rule as RemoteSystemDBPath, so on those devices the maps
                        // path equals the system DB path and CopyFromHandHeld takes the legacy
                        // branch.
                        if (m_rapi.DeviceFileExists("\\C_Drive"))
                        {
                            #region We are using the SD Card path for maps and we may or may not need
                            //  a my documents folder there, we know for a fact the AllaLix\Database
                            //  folder must exists and may contain some of the maps.
                            // JUST A REGISTRY BUG FIX - For some reason, adeviced uses the "Install Path" 
                            //  key instead of whatever database path is in the registry for the device.
                            //  To get around this and copy whatever maps we need, we need to force step 
                            //  to using the SD Card path.  SD Cards may also have a maps folder the "My Documents"
                            //  folder.  
                            string appPath = GetRemoteRegistryString(HKLM, BRADALIN_KEY, "Install Path");
                            return Path.Combine(appPath, LEGACY_DB_FOLDER);
                            #endregion
                        }

                        string mapsPath = string.Empty;
                        try
                        {
                            mapsPath = GetRemoteRegistryString(HKLM, SH_FOLDERS_KEY, "My Documents");
                        }
                        catch
                        {
                            // Fallback when the "My Documents" shell folder value is missing or
                            // unreadable.
                            mapsPath = "\\My Documents";
                        }
                        string mapsFolder = Path.Combine(mapsPath, MAP_DB_FOLDER);

                        string installPath = GetRemoteRegistryString(HKLM, BRADALIN_KEY, "Install Path");
                        string legacyPath = Path.Combine(installPath, LEGACY_DB_FOLDER);

                        if (m_rapi.DeviceFileExists(mapsFolder))
                        {
                            return mapsFolder;
                        }
                        if (m_rapi.DeviceFileExists(legacyPath))
                        {
                            return legacyPath;
                        }

                        // Reading RemoteSystemDBPath here runs its own connect/disconnect and
                        // registry reads, and can throw if no system DB is found. A maps folder is
                        // only created when the system DB is not the legacy one.
                        if (RemoteSystemDBPath != legacyPath)
                        {
                            //For some reason we can't find a mapsPath, so 
                            CreateDeviceDir(mapsFolder);
                            return mapsFolder;
                        }

                        throw new ApplicationException("No map database was found on the handheld device!");
                    }
                    else
                    {
                        throw new ApplicationException("The device was not found!");
                    }
                }
                finally
                {
                    if (disconnect)
                    {
                        m_rapi.Disconnect();
                    }
                }
            }//End get
        }//End RemoteMapsFolderPath

        /// <summary>
        /// Checks for a valid BRADALIN license
        /// </summary>
        /// <returns>True if valid</returns>
        public bool CheckIfValidLicense()
        {
            try
            {
                string regCDkey = GetRemoteRegistryString(HKLM, BRADALIN_KEY, "CDKey");
                string serial = GetRemoteRegistryString(HKLM, BRADALIN_KEY, "Serial");
                serial += "BRADALIN";
                StringBuilder lastError = new StringBuilder();
                // The native check returns an int, and any nonzero value becomes true. The serial
                // has "BRADALIN" appended before it is checked.
                return Convert.ToBoolean(IsValidCDKey(regCDkey, serial, lastError));
            }
            catch (ApplicationException) { }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// This is a hack to get the backup path from the handheld
        /// </summary>
        /// <returns>Backup file path</returns>
        public string BackUpPath
        {
            get 
            {
                string backupPath = string.Empty;
                try
                {
                    backupPath = GetRemoteRegistryString(HKLM, BRADALIN_KEY, "Backup Folder");
                }
                catch
                {
                    string errMsg = "Unable to find remote registry value:\n\n";
                    errMsg += @"HKLM\SOFTWARE\Velviza Systems\BRADALIN\Backup Folder";
                    MessageBox.Show(errMsg, "DataLink for BRADALIN");
                }
                // When the lookup fails, an empty string is returned after the message is shown.
                return backupPath;
            }
        }

        /// <summary>
        /// This always connects and then disconnects, which drops any connection a caller already
        /// held.
        /// </summary>
        public FileList GetFileNamesFromPath(string path)
        {
            FileList fileNames;
            try
            {
                m_rapi.Connect();
                // The path must already end in a separator, because "*.*" is appended directly.
                fileNames = m_rapi.EnumFiles(path + "*.*");
                m_rapi.Disconnect();
                return fileNames;
            }
            catch (OpenNETCF.Desktop.Communication.RAPIException)
            {
                m_rapi.Disconnect();
                MessageBox.Show("Connection Problem!", "Error", MessageBoxButtons.OK);
                return null;
            }
        }

        public void CopyFilesFromDeviceToDesktop(string pathToCopyFrom, string[] fileNames, string pathToCopyTo)
        {
            if (this.IsConnected())
            {
                foreach (string file in fileNames)
                {
                    string pcFilePath = Path.Combine(pathToCopyTo, file);
                    string deviceFilePath = Path.Combine(pathToCopyFrom, file);

                    try
                    {
                        // Each file gets its own connect/disconnect, so one failed file shows a
                        // message and the loop goes on to the next file.
                        m_rapi.Connect();
                        m_rapi.CopyFileFromDevice(pcFilePath, deviceFilePath, true);
                        m_rapi.Disconnect();
                    }
                    catch (RAPIException)
                    {
                        m_rapi.Disconnect();
                        MessageBox.Show("Connection Problem!", "Error", MessageBoxButtons.OK);
                    }
                }
            }
            else
            {
                MessageBox.Show("No handheld connected.",PROGRAM_TITLE);
            }
        }

        /// <summary>
        /// The entries in fileNames must be full device paths, since they are passed to
        /// DeleteDeviceFile unchanged.
        /// </summary>
        public void DeleteFilesFromDevice(string[] fileNames)
        {
            if (this.IsConnected())
            {
                foreach (string file in fileNames)
                {
                    try
                    {
                        m_rapi.Connect();
                        m_rapi.DeleteDeviceFile(file);
                        m_rapi.Disconnect();
                    }
                    catch (RAPIException)
                    {
                        m_rapi.Disconnect();
                        MessageBox.Show("Connection Problem!", "Error", MessageBoxButtons.OK);
                    }
                }
            }
            else
            {
                MessageBox.Show("No BackUp Files detected in backup folder on handheld", 
                    PROGRAM_TITLE);
            }
        }

        public bool CheckBRADALINInstalled()
        {
            if (isConnection)
            {
                bool disconnect = false;
                try
                {
                    if (m_rapi.Connected == false)
                    {
                        m_rapi.Connect();
                        disconnect = true;
                    }
                    string appPath = GetRemoteRegistryString(HKLM, BRADALIN_KEY, "Install Path");

                    string bradalinPath = Path.Combine(appPath, "BRADALIN.exe");
                    // BRADALIN is considered installed when BRADALIN.exe exists under the registry "Install
                    // Path"; any error counts as not installed.
                    return (m_rapi.DeviceFileExists(bradalinPath));
                }
                catch
                {
                    return false;
                }
                finally
                {
                    if (disconnect)
                    {
                        m_rapi.Disconnect();
                    }
                }
            }
            return false;
        }

        #endregion
        #endregion

        #region DLL Imports
        /////////////////////////////////////////////////
        //  DLL Imports
        /////////////////////////////////////////////////
        [DllImport("rapi.dll")]
        private static extern uint CeRapiInit();

        [DllImport("rapi.dll")]
        private static extern uint CeRapiUninit();

        //Required (or not) to get the handle value used by CeRegQueryValueEx()
        [DllImport("rapi.dll", CharSet=CharSet.Unicode)]
        private static extern uint CeRegOpenKeyEx(uint HKEY, string lpSubKey, Int32 ulOptions,
            Int32 samDesired, out uint phkResult);
                
        [DllImport("rapi.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        private static extern uint CeRegQueryValueEx(uint hKey, string lpValueName, Int32 lpReserved,
            ref Int32 lpType, byte[] lpData, ref Int32 lpchData);

        //Nice to only use the connections as you need them.
        [DllImport("rapi.dll")]
        private static extern uint CeRegCloseKey(uint hkey);

        //Verify the license of the user
        [DllImport("DataLinkUtilities.dll", CharSet=CharSet.Unicode)]
        private static extern int IsValidCDKey(string Key, string Serial, StringBuilder LastError);

        #endregion
    }
}
