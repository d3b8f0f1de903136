using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;
using System.Globalization;
using System.Runtime.InteropServices;
using JS.Common.Logging;

namespace Database
{
    /// <summary>
    /// This class wraps both formats behind one API. Every operation switches on _databaseVersion,
    /// using the native legacy handle or the MapManager's system and map databases. Results are int
    /// codes, 0 for success.
    /// </summary>
    public class DBManager
    {
        // DBVersion.Legacy:
        private static readonly IntPtr NULL = IntPtr.Zero;

        #region Constants

        // we are using an int instead of a bool because C++ doesn't have a bool type.  What it does have is an int type. 
        // whatever, that's just how it was put together and if it works then it works
        private const int TRUE = 1;
        private const int FALSE = 0;

        #endregion

        #region Private Members

        /// <summary>
        /// What version of the database is loaded?
        /// </summary>
        private DBVersion _databaseVersion = DBVersion.Unknown;

        /// <summary>
        /// The path to the folder where the log files are stored.
        /// </summary>
        private string _logFilePath = null;

        /// <summary>
        /// The logger that will be used for all logging.
        /// </summary>
        private ILogger _logger = null;

        /// <summary>
        /// The database manager for BRADALIN 2.3.  DBVersion._2_3
        /// </summary>
        private MapManager mapManager = null;

        // DBVersion.Legacy:
        private IntPtr LegacyDatabase = NULL;

        // This is being stored for easy translation from MapName to MapID. Saves having to query the DB.
        private Dictionary<string, int> LegacyMapIDs = null;

        // This is being stored for easy translation from TraitName to TraitID. Saves having to query the DB.
        private Dictionary<string, int> TraitID = null;

        // This is being stored for easy translation from TemplateName to TemplateID. Saves having to query the DB.
        private Dictionary<string, int> TemplateID = null;

        #endregion

        #region Public Members

        /// <summary>
        /// Used to ascertain if the currently loaded database is legacy or the newer BRADALIN compatible database.
        /// </summary>
        public bool IsLegacyDB
        {
            // Unknown counts as not legacy, so false here does not mean the newer format is open.
            get { return DBVersion.Legacy == _databaseVersion; }
        }

        /// <summary>
        /// Access this to determine if a database is currently open.
        /// </summary>
        public bool IsOpen { get; private set; }

        #endregion

        #region Managed Code

        #region Constructors

        /// <summary>
        /// Default constructor. Doesn't open databases, so don't call open after using this constructor.
        /// </summary>
        public DBManager()
        {
            // This constructor opens nothing. Every operation then finds no database and returns
            // 803, an empty array or -1.
            IsOpen = false;
        }

        /// <summary>
        /// Initializes a DBManager class to be used in managed code.
        /// </summary>
        /// <param name="logFilePath">The path of the folder where the BRADALIN DLL log files are stored.</param>
        /// <param name="systemDatabasePath">The full path of the BRADALIN database (has extension .mdb or .jsdb).
        /// If non-english chars are used, please make sure it is in UTF-8 encoding.</param>
        /// <param name="mapDatabaseFolder">The path of the folder where the maps DLL is to be stored.</param>
        /// <param name="version">The version of the database to load.</param>
        /// <param name="logger">A reference to the BRADALIN logger.</param>
        public DBManager(string logFilePath, string systemDatabasePath, string mapDatabaseFolder, DBVersion version, ILogger logger)
        {
            this._logger = logger;
            InitDBManager(logFilePath, systemDatabasePath, mapDatabaseFolder, version);
        }

        /// <summary>
        /// Initializes a DBManager class to be used in managed code. This constructor is used primarily for legacy jsdb files.
        /// </summary>
        /// <param name="logFilePath">The path where the BRADALIN DLL log files are stored.</param>
        /// <param name="legacyDatabasePath">The full path of the legacy BRADALIN database. 
        /// If non-english chars are used, please make sure it is in UTF-8 encoding.</param>
        /// <param name="version">The version of the database to load.</param>
        public DBManager(string logFilePath, string legacyDatabasePath, DBVersion version)
        {
            // No logger is passed here, so _logger stays null in this path.
            InitDBManager(logFilePath, legacyDatabasePath, null, version);
        }

        #endregion

        #region Initialize and Close

        /// <summary>
        /// Performs all the actual initializing of the DBManager.
        /// </summary>
        /// <param name="logFilePath">The path where the BRADALIN DLL log files are stored.</param>
        /// <param name="sysdb">The full path of the BRADALIN database.  (Not the maps DLL).
        /// If non-english chars are used, please make sure it is in UTF-8 encoding.</param>
        /// <param name="mapfolder">The path to where the maps DLL is to be stored.  Only applies to log version 2.3.
        /// If non-english chars are used, please make sure it is in UTF-8 encoding.</param>
        /// <param name="version">The version of the database to load.</param>
        /// <returns>0 if successfully opened, an error code otherwise.</returns>
        private int InitDBManager(string logFilePath, string sysdb, string mapfolder, DBVersion version)
        {
            int returnCode = 0;
            this._databaseVersion = version;

            //Make sure the log directory has a \.  We will add a file to the dir later.  Also, it is passed into all managed code
            // and it is easier for the other code to assume a trailing \.
            if (!logFilePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                logFilePath += Path.DirectorySeparatorChar;


            switch (version)
            {
                case DBVersion.BRADALIN_2_3:
                    //if the two dbs were passed in separately, this might work
                    mapManager = new MapManager(logFilePath, mapfolder, sysdb);
                    break;

                case DBVersion.Legacy:
                    // A second open of a legacy database on the same instance is refused with
                    // 12807 instead of replacing the handle.
                    if (NULL == LegacyDatabase)
                    {
                        IntPtr db = NULL;

                        try
                        {
                            // The handle is stored only on a 0 result, so a failed open leaves
                            // LegacyDatabase null and IsOpen false.
                            returnCode = NativeMethods.InitDatabase(logFilePath, sysdb, 0, out db);

                            if (returnCode == 0)
                            {
                                this._logFilePath = logFilePath;
                                LegacyDatabase = db;
                            }
                            else
                                LegacyDatabase = NULL;
                        }
                        catch (Exception ex)
                        {
                            string msg = "A exception thrown while trying to initDatabase.";
                            // Only the five-argument constructor sets _logger, so the
                            // three-argument one logs nothing here.
                            _logger?.Error(msg);
                            msg = "LogPath:";
                            _logger?.Error(msg);
                            _logger?.Error(logFilePath);
                            msg = "sysdb:";
                            _logger?.Error(msg);
                            _logger?.Error(sysdb);
                            _logger?.Error(ex.Message, ex);

                            // An exception from the native open is turned into code 132, so
                            // callers only ever see a return code.
                            returnCode = JS_ERR.DATABASE;
                        }

                        break;
                        //ALERT Upon Closing the DB, you must clear out All information, for example, LegacyMapIDs, which may keep old info and use it if it is there
                    }
                    else
                        returnCode = JS_ERR.DATABASE_OPEN;     // database already opened
                    
                    break;

                case DBVersion.Unknown:
                default:
                    returnCode = 12808;     // unknown database version
                    break;
            }

            // IsOpen only becomes true on a 0 result. In the newer format that result is 0
            // whenever the MapManager constructor returns.
            if (returnCode == 0)
            {
                IsOpen = true;
            }

            return returnCode;
        }

        /// <summary>
        /// This closes the database(s) that are currently open.
        /// </summary>
        /// <returns>returnCode: 0 on success, non-zero otherwise</returns>
        public int Close()
        {
            int returnCode = 0;     // Assumes success (0) unless errors.

            // Each version closes only its own handle. Unknown does nothing but still resets all
            // state below.
            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    returnCode = mapManager.CloseMapManager();
                    break;

                case DBVersion.Legacy:
                    if (IntPtr.Zero != LegacyDatabase)
                    {
                        returnCode = NativeMethods.CloseDataBase(LegacyDatabase);
                    }
                    break;

                case DBVersion.Unknown:
                    break;
            }

            // Clear out everything before finishing.
            _databaseVersion = DBVersion.Unknown;
            _logFilePath = null;
            mapManager = null;
            LegacyDatabase = NULL;
            LegacyMapIDs = null;
            TraitID = null;
            TemplateID = null;
            IsOpen = false;
            return returnCode;
        }
        #endregion Initialize and Close

        #region Methods Used for Both Databases


        public int CleanAndCompactDatabase()
        {
            int returnCode = 0;

            IntPtr dbToCompact = NULL;
            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    dbToCompact = mapManager.SysDB;
                    break;

                case DBVersion.Legacy:
                    dbToCompact = LegacyDatabase;
                    break;

                case DBVersion.Unknown:
                    break;
            }

            // 803 is returned when no database is open for the current version, including Unknown.
            if (returnCode == 0 && NULL == dbToCompact)
            {
                // The DB pointer is null
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                // The return value of the clean step is ignored. Only a compaction failure is
                // reported.
                NativeMethods.CleanDatabase(dbToCompact);
            }

            if (returnCode == 0)
            {
                returnCode = NativeMethods.CompactDatabase(dbToCompact);
            }

            return returnCode;
        }

        public int DeleteMap(string mapName)
        {
            int returnCode = 0;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    returnCode = mapManager.DeleteMapDataBase(mapName);
                    break;

                case DBVersion.Legacy:
                    // Get the MapID
                    int mapID = -1;
                    // GetFieldMaps fills LegacyMapIDs as a side effect.
                    if (LegacyMapIDs == null)
                    {
                        GetFieldMaps(LegacyDatabase);
                    }
                    if (LegacyMapIDs != null && LegacyMapIDs.Count > 0 && LegacyMapIDs.ContainsKey(mapName))
                    {
                        mapID = LegacyMapIDs[mapName];
                    }

                    // -1 survives only when the name was not found in the cache, so the native
                    // delete is never called with an unknown id.
                    if (mapID < 0)
                    {
                        // Invalid mapID, the map was not found
                        returnCode = JS_ERR.MAP_NOT_EXIST;
                    }

                    // Mark the map as deleted
                    if (returnCode == 0)
                    {
                        returnCode = NativeMethods.MarkMapAsDeleted(mapID, LegacyDatabase);
                    }

                    // Clean up the database
                    if (returnCode == 0)
                    {
                        // Marking alone leaves the rows in place. Cleaning and compacting
                        // afterwards is what removes them from the file.
                        returnCode = CleanAndCompactDatabase();
                    }

                    // Remove it from the cache
                    if (returnCode == 0)
                    {
                        // The cache entry is removed only after the delete and the compaction both
                        // succeed, so a failed delete still resolves the name on a retry.
                        LegacyMapIDs.Remove(mapName);
                    }

                    break;

                case DBVersion.Unknown:
                default:
                    returnCode = JS_ERR.DATABASE_HANDLE_NULL;       // null database pointer
                    break;
            }

            return returnCode;
        }

        /// <summary>
        /// Returns a list of predefined Field-Maps
        /// From the system database
        /// </summary>
        public string[] GetFieldMaps()
        {
            string[] fieldMapNames;
            int currentIndex = 0;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    List<MapInfo> maps = mapManager.GetMaps();

                    if (maps == null || maps.Count < 1)
                    {
                        fieldMapNames = new string[0];
                    }
                    else
                    {
                        fieldMapNames = new string[maps.Count];
                        foreach (MapInfo map in maps)
                        {
                            fieldMapNames[currentIndex++] = map.mapName;
                        }
                    }
                    break;

                case DBVersion.Legacy:
                    Dictionary<string, int> maps1 = GetFieldMaps(LegacyDatabase);
                    fieldMapNames = new string[maps1.Count];
                    foreach (string mapName in maps1.Keys)
                    {
                        fieldMapNames[currentIndex++] = mapName;
                    }
                    break;

                case DBVersion.Unknown:
                default:
                    fieldMapNames = new string[0];
                    break;
            }

            return fieldMapNames;
        }

        /// <summary>
        /// This function calls the legacy db's code to get a list of field maps.
        /// NOTE: The db struct is storing all of its local data in one huge array of chars, 
        /// and communicates its results to the outside world using individual ints and a char.
        /// In the end, we can only pull one column out at a time.
        /// </summary>
        /// <param name="ptrJSDB">The legacy database.</param>
        /// <returns>Returns a dictionary of maps. Key = MapName, Value = MapID. Will return an 
        /// empty Dictionary if the db has no predefined maps in it.</returns>
        public Dictionary<string, int> GetFieldMaps(IntPtr ptrJSDB)
        {
            Dictionary<string, int> names_ids = new Dictionary<string, int>();

            int returnCode = 0;
            int CountsSize = 0; //Values returned
            int NamesSize = 0; //Values returned
            // These zero-length placeholders exist only so the variables are assigned on every
            // path. They are reallocated once the real sizes are known.
            int[] out_ids = new int[CountsSize]; //Values returned
            StringBuilder out_names = new StringBuilder(NamesSize); // Returns comma delimited list

            if (IntPtr.Zero == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                // The sizes are asked for first so that the id array and the name buffer can be
                // allocated at the capacity the native call writes into.
                returnCode = NativeMethods.GetFieldMapsSize(out CountsSize, out NamesSize, ptrJSDB);
            }

            if (returnCode == 0)
            {
                // These buffers replace the zero-sized placeholders made above. The second native
                // call fills them and its return code is not checked.
                out_ids = new int[CountsSize];
                out_names = new StringBuilder(NamesSize);
                NativeMethods.GetFieldMaps(out_ids, out_names, ptrJSDB);
            }

            if (returnCode == 0)
            {
                //we're done with work on the native side, lets package this up in CSharp
                // If your probably wondering, we always get names and ids, so we need both!

                // Remove the first and last commas, then split it by the commas.
                string temp = out_names.ToString().Trim(new char[] { ',', ';' });
                string[] strArr = temp.Split(new char[] { ',', ';' });

                // An empty buffer still splits into one empty string. This check keeps that from
                // being added as a map name with the first id.
                if (out_names.Length > 0)
                {
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        // Each name is paired with the id at the same position, so the native side
                        // must return names in the same order as out_ids. A duplicate name makes
                        // Dictionary.Add throw.
                        names_ids.Add(strArr[i], out_ids[i]);
                    }
                }

                if (DBVersion.Legacy == _databaseVersion)
                {
                    // This assignment is the only place the legacy map-name cache is filled.
                    // DeleteMap, GetPlotIdentifiers, the export paths and MapIDsFromNames call
                    // this method only for that side effect and ignore its return value.
                    LegacyMapIDs = names_ids;
                }
            }

            return names_ids;
        }

        /// <summary>
        /// Returns a list of traits in the DB
        /// </summary>
        public string[] GetMasterTraitList()
        {
            string[] traitNames;
            int currentIndex = 0;

            IntPtr ptrJSDB = NULL;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    ptrJSDB = mapManager.SysDB;
                    break;

                case DBVersion.Legacy:
                    ptrJSDB = LegacyDatabase;
                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (NULL == ptrJSDB)
            {
                traitNames = new string[0];
            }
            else
            {
                Dictionary<string, int> traits = GetMasterTraitList(ptrJSDB);
                traitNames = new string[traits.Count];

                foreach (string traitName in traits.Keys)
                {
                    traitNames[currentIndex++] = traitName;
                }
            }

            return traitNames;
        }

        /// <summary>
        /// Returns a list of Trait Names and their associated TraitIDs
        /// </summary>
        public Dictionary<string, int> GetMasterTraitList(IntPtr ptrJSDB)
        {
            Dictionary<string, int> names_ids = new Dictionary<string, int>();

            int returnCode = 0;

            int TraitCounts = 0;
            int NamesSize = 0;

            StringBuilder out_names = new StringBuilder(NamesSize);
            int[] out_ids = new int[TraitCounts];

            if (IntPtr.Zero == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                returnCode = NativeMethods.GetMasterTraitListSize(out TraitCounts, out NamesSize, ptrJSDB);
            }

            if (returnCode == 0)
            {
                out_names = new StringBuilder(NamesSize);
                // This uses the same two-step pattern as the field maps: the sizes first, then
                // buffers of exactly that capacity for the native call to fill.
                out_ids = new int[TraitCounts];
                returnCode = NativeMethods.GetMasterTraitList(out_ids, out_names, ptrJSDB);
            }

            if (returnCode == 0)
            {
                //we're done with work on the native side, lets package this up in CSharp
                // If your probably wondering, we always get names and ids, so we need both!

                // Remove the first and last commas, then split it by the commas.
                string temp = out_names.ToString().Trim(new char[] { ',', ';' });
                string[] strArr = temp.Split(new char[] { ',', ';' });

                // As in the map and template readers, an empty buffer adds no entry.
                if (out_names.Length > 0)
                {
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        names_ids.Add(strArr[i], out_ids[i]);
                    }
                }

                // This refreshes the trait-name cache that ExportTraits reads. It is only replaced
                // when the native calls return 0.
                TraitID = names_ids;
            }

            return names_ids;
        }


        /// <summary>
        /// Returns a list of trait templates in the db.
        /// </summary>
        public string[] GetTraitTemplates()
        {
            string[] templateNames;
            int currentIndex = 0;
            IntPtr ptrJSDB = NULL;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    ptrJSDB = mapManager.SysDB;
                    break;

                case DBVersion.Legacy:
                    ptrJSDB = LegacyDatabase;
                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (NULL == ptrJSDB)
            {
                templateNames = new string[0];
            }
            else
            {
                Dictionary<string, int> traits = GetTraitTemplates(ptrJSDB);
                templateNames = new string[traits.Count];

                foreach (string name in traits.Keys)
                {
                    templateNames[currentIndex++] = name;
                }
            }

            return templateNames;
        }

        /// <summary>
        /// Returns a list of trait templates (names and ids) in the db
        /// </summary>
        public Dictionary<string, int> GetTraitTemplates(IntPtr ptrJSDB)
        {
            Dictionary<string, int> names_ids = new Dictionary<string, int>();

            int returnCode = 0;

            int TemplateCounts = 0;
            int NamesSize = 0;

            StringBuilder out_names = new StringBuilder(NamesSize);
            int[] out_ids = new int[TemplateCounts];

            if (IntPtr.Zero == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                returnCode = NativeMethods.GetTraitTemplatesSize(out TemplateCounts, out NamesSize, ptrJSDB);
            }

            if (returnCode == 0)
            {
                out_names = new StringBuilder(NamesSize);
                out_ids = new int[TemplateCounts];
                returnCode = NativeMethods.GetTraitTemplates(out_ids, out_names, ptrJSDB);
            }

            if (returnCode == 0)
            {
                //we're done with work on the native side, lets package this up in CSharp
                // If your probably wondering, we always get names and ids, so we need both!

                // Remove the first and last commas, then split it by the commas.
                string temp = out_names.ToString().Trim(new char[] { ',', ';' });
                string[] strArr = temp.Split(new char[] { ',', ';' });
                // The template cache is only set when at least one name came back. With an empty
                // list, TemplateID stays null and ExportTemplates returns 109.
                if (out_names.Length > 0)
                {
                    for (int i = 0; i < strArr.Length; i++)
                    {
                        names_ids.Add(strArr[i], out_ids[i]);
                    }

                    TemplateID = names_ids;
                }
            }

            return names_ids;
        }

        public string[] GetPlotIdentifiers(string mapName)
        {
            string[] plotIdentifiers = new string[0];
            int currentIndex = 0;

            int returnCode = 0;
            IntPtr ptrJSDB = NULL;
            int mapId = 0;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    // The newer format keeps one map database open at a time. When another map is
                    // asked for, the current one is closed and the requested one opened, and
                    // inside that database the map id is always 0.
                    if (mapName != mapManager.CurrentMapName)
                    {
                        returnCode = mapManager.CloseMapDatabase();

                        if (returnCode == 0)
                            returnCode = mapManager.OpenMapDatabase(mapName);
                    }

                    if (returnCode == 0)
                    {
                        ptrJSDB = mapManager.MapDB;
                        mapId = 0;
                    }
                    break;

                case DBVersion.Legacy:
                    if (LegacyMapIDs == null)
                    {
                        GetFieldMaps(LegacyDatabase);
                    }

                    if (LegacyMapIDs != null && LegacyMapIDs.Count > 0)
                    {
                        // The indexer throws KeyNotFoundException when mapName is not in the
                        // cache. When the cache is empty, ptrJSDB stays null and the method
                        // returns an empty array.
                        mapId = LegacyMapIDs[mapName];
                        ptrJSDB = LegacyDatabase;
                    }

                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (returnCode == 0 && NULL == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                Dictionary<string, int> plots = GetPlotIdentifiers(mapId, ptrJSDB);
                plotIdentifiers = new string[plots.Count];

                foreach (string plotIdentifier in plots.Keys)
                {
                    plotIdentifiers[currentIndex++] = plotIdentifier;
                }
            }

            return plotIdentifiers;
        }

        /// <summary>
        /// Returns a Dictionary (list) of PlotIDs and GenotypeIDs
        /// </summary>
        /// <param name="mapID"></param>
        /// <param name="ptrJSDB"></param>
        // NativeMethods.GetMapIDs needs to store it in a smarter way, but for now this is the easiest way to get back PlotIDs and GenotypeIDs to the frontend
        public Dictionary<string, int> GetPlotIdentifiers(int mapID, IntPtr ptrJSDB)
        {
            Dictionary<string, int> names = new Dictionary<string, int>();

            int returnCode = 0;
            // The native call writes both lists without a capacity, so each buffer has room for
            // the 1000 identifiers (0 - 999) it can list, each name up to 255 characters.
            int lengthOfStrings = 1000 * 256;
            int currentIndex = 0;

            StringBuilder identifierNames = new StringBuilder(lengthOfStrings);
            StringBuilder identifierIds = new StringBuilder(lengthOfStrings);

            if (IntPtr.Zero == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                returnCode = NativeMethods.GetMapIDs(mapID, identifierNames, identifierIds, ptrJSDB);
            }

            if (returnCode == 0)
            {
                //we're done with work on the native side, lets package this up in CSharp
                // If your probably wondering, we always get names and ids, so we need both!

                // Remove the first and last commas, then split it by the commas.
                string temp = identifierNames.ToString().Trim(new char[] { ',' });
                string[] nameArr = temp.Split(new char[] { ',' });

                temp = identifierIds.ToString().Trim(new char[] { ',' });
                string[] idArr = temp.Split(new char[] { ',' });

                if (identifierNames.Length > 0)
                {
                    foreach (string key in nameArr)
                    {
                        // The plot identifier at a position is paired with the numeric id at the
                        // same position in the second list. Convert.ToInt32 throws if that entry
                        // is not an integer, and Add throws on a repeated identifier.
                        names.Add(nameArr[currentIndex], Convert.ToInt32(idArr[currentIndex]));
                        currentIndex++;
                    }
                }
            }

            return names;
        }

        /// <summary>
        /// Exports a single map to the specified location.
        /// </summary>
        /// <param name="mapName">The name of the map to export.</param>
        /// <param name="plotIdentifiers">An array of the identifiers of the plots to export.</param>
        /// <param name="isFourRow">Whether to export as a four row map or a range row map.</param>
        /// <param name="exportAll">True if all plots are to be exported.</param>
        /// <param name="format">Whether to export as a CSV file or a TXT file.</param>
        /// <param name="exportDir">The directory to export to.</param>
        /// <returns>returnCode: 0 on success, non-zero otherwise</returns>
        public int ExportSingleMap(string mapName, string[] plotIdentifiers, bool isFourRow, bool exportAll, ExpFileType format, string exportDir)
        {
            int returnCode = 0;

            IntPtr ptrJSDB = NULL;
            int mapId = 0;
            int numPlots = 0;
            int currentIndex = 0;

            // This path is built but not used below; the native export is given only the
            // directory.
            string pathAndFileName = Path.Combine(exportDir, mapName + "DEF.csv");

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    if (mapManager == null)
                    {
                        returnCode = JS_ERR.INVALID_HANDLE;       // manager is null
                    }

                    if (returnCode == 0 && mapName != mapManager.CurrentMapName)
                    {
                        returnCode = mapManager.CloseMapDatabase();

                        if (returnCode == 0)
                            returnCode = mapManager.OpenMapDatabase(mapName);
                    }

                    if (returnCode == 0)
                    {
                        ptrJSDB = mapManager.MapDB;
                        mapId = 0;
                    }
                    break;

                case DBVersion.Legacy:
                    if (LegacyMapIDs == null)
                    {
                        GetFieldMaps(LegacyDatabase);
                    }

                    if (LegacyMapIDs != null && LegacyMapIDs.Count > 0)
                    {
                        ptrJSDB = LegacyDatabase;
                        mapId = LegacyMapIDs[mapName];
                    }

                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (returnCode == 0 && NULL == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                int exportAllInt = Convert.ToInt32(exportAll);
                int[] isFourRowIntArr = { Convert.ToInt32(isFourRow) };
                int formatInt = Convert.ToInt32(format);

                if (!exportDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    exportDir += Path.DirectorySeparatorChar;

                Int32[] mapIdsArr = { mapId };
                int numMapIds = 1;

                // The native side reads listOfIDs in blocks of numberOfIDsPerMapArr entries per
                // map, so these two arrays must agree in size.
                int[] numberOfIDsPerMapArr = { plotIdentifiers.Length };

                numPlots = plotIdentifiers.Length;
                int[] listOfIDs = new int[numPlots];

                Dictionary<string, int> idMappings = GetPlotIdentifiers(mapId, ptrJSDB);

                // The parameter takes plot identifiers, not ids, so translate them here.
                foreach (string plot in plotIdentifiers)
                {
                    // Callers pass plot identifiers, not ids. A name that is missing from the map
                    // throws KeyNotFoundException here rather than returning an error code.
                    listOfIDs[currentIndex++] = idMappings[plot];
                }

                // The single-map export reuses the multi-map native call with exactly one map
                // whose id count equals plotIdentifiers.Length. The native return code is not
                // passed on.
                NativeMethods.ExportMultiMapsMultiIDs(exportAllInt, isFourRowIntArr, formatInt, exportDir, mapIdsArr, numMapIds, numberOfIDsPerMapArr, listOfIDs, ptrJSDB);
            }

            return returnCode;
        }

        /// <summary>
        /// Exports multiple maps to the specified location.
        /// </summary>
        /// <param name="MapsToExport">An array of names of the maps to be exported.</param>
        /// <param name="IDsToExport">An array containing the identifiers of the plots to export.</param>
        /// <param name="IDsPerMap">An array containing the number of plot identifiers per map to export.</param>
        /// <param name="IsFourRow">An array telling whether to export the maps as four row maps.</param>
        /// <param name="ExportAll">True if all plots are to be exported. False otherwise.</param>
        /// <param name="format">Whether to export as a CSV file or a TXT file.</param>
        /// <param name="path">The folder location to export the maps to.</param>
        /// <returns>returnCode: 0 on success, non-zero otherwise</returns>
        public int ExportMultipleMaps(string[] MapsToExport, string[] IDsToExport, int[] IDsPerMap, bool[] IsFourRow, bool ExportAll, ExpFileType format, string path)
        {
            int returnCode = 0;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    returnCode = ExportMultiMaps_2_3(MapsToExport, IDsToExport, IDsPerMap, IsFourRow, ExportAll, format, path);
                    break;

                case DBVersion.Legacy:
                    returnCode = ExportMultiMaps_Legacy(MapsToExport, IDsToExport, IDsPerMap, IsFourRow, ExportAll, format, path);
                    break;

                case DBVersion.Unknown:
                    returnCode = JS_ERR.DATABASE_HANDLE_NULL;       // null database pointer
                    break;
            }

            return returnCode;
        }

        private int ExportMultiMaps_2_3(string[] MapsToExport, string[] IDsToExport, int[] IDsPerMap, bool[] IsFourRow, bool ExportAll, ExpFileType format, string path)
        {
            int returnCode = 0;
            int plotCounter = 0;

            //It is much easier to just assume all maps will have a trailing / and then add one if the last char isn't one
            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path += Path.DirectorySeparatorChar;

            for (int i = 0; i < MapsToExport.Length; i++)
            {
                List<string> idsToExportList = new List<string>();

                // IDsToExport is a flat list laid out map after map. IDsPerMap[i] says how many
                // entries belong to map i, and plotCounter is where that map's block starts. For
                // example, IDsPerMap {2,3} takes entries 0–1 for map 0 and 2–4 for map 1.
                for (int j = 0; j < IDsPerMap[i]; j++)
                {
                    idsToExportList.Add(IDsToExport[plotCounter + j]);
                }

                plotCounter += IDsPerMap[i];
                // A failed map does not stop the others; the last failure's code is returned.
                int mapResult = ExportSingleMap(MapsToExport[i], idsToExportList.ToArray(), IsFourRow[i], ExportAll, format, path);
                if (mapResult != 0)
                    returnCode = mapResult;
            }

            return returnCode;
        }

        /// <summary>
        /// This does the work for the Export2RowsMultiMapsMultiIDs for legacy
        /// </summary>
        /// <param name="MapsToExport"></param>
        /// <param name="IDsToExport"></param>
        /// <param name="IDsPerMap"></param>
        /// <param name="ExportAll"></param>
        /// <param name="format"></param>
        /// <param name="path"></param>
        private int ExportMultiMaps_Legacy(string[] MapsToExport, string[] IDsToExport, int[] IDsPerMap, bool[] fourRow, bool ExportAll, ExpFileType format, string path)
        {
            int returnCode = 0;

            int ExportAllInt = Convert.ToInt32(ExportAll);

            List<int> fourRowList = new List<int>();
            foreach (bool b in fourRow)
            {
                fourRowList.Add(Convert.ToInt32(b));
            }
            int[] fourRowArr = fourRowList.ToArray();
            
            int formatInt = Convert.ToInt32(format);

            if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                path += Path.DirectorySeparatorChar;

            /*simplify the next part of the marshalling code by splitting each map
            push back a mapID for each map
            push back names of plots or two row indexes, depending on the map type

            once everything is stored, 
            pass the size of the list all the arr's
            */

            int[] mapIDsToExport = MapIDsFromNames(MapsToExport);
            int numMaps = MapsToExport.Length;

            int totalPlotID = 0;
            int[] plotIds = new int[IDsToExport.Length];

            for (int i = 0; i < MapsToExport.Length; i++)
            {
                List<string> idsToExportPerMap = new List<string>();

                for (int j = 0; j < IDsPerMap[i]; j++)
                {
                    idsToExportPerMap.Add(IDsToExport[totalPlotID + j]);
                }

                int[] tempPlots = PlotIdentifiersFromNames(MapsToExport[i], idsToExportPerMap.ToArray());
                
                // Each map's translated ids are copied into the same offset they had in
                // IDsToExport, which keeps plotIds aligned with IDsPerMap for the native call.
                // This requires the sum of IDsPerMap to equal IDsToExport.Length.
                tempPlots.CopyTo(plotIds, totalPlotID);

                totalPlotID += IDsPerMap[i];
            }


            // All maps go to the native side in one call. Its arrays must be parallel: one map id
            // and one four-row flag per map, and IDsPerMap[i] plot ids per map in order.
            NativeMethods.ExportMultiMapsMultiIDs(ExportAllInt, fourRowArr, formatInt, path, mapIDsToExport, numMaps, IDsPerMap, plotIds, LegacyDatabase);


            return returnCode;
        }

        /// <summary>
        /// Get's all of the plot/genotype ids from their respective name.
        /// Currently redundant, but it works for all DB versions and could be heavily optimized.
        /// </summary>
        /// <param name="mapName"></param>
        /// <param name="PlotIDs"></param>
        private int[] PlotIdentifiersFromNames(string mapName, string[] PlotIDs)
        {
            List<int> plotIDList = new List<int>();
            int returnCode = 0;
            IntPtr ptrJSDB = NULL;
            int mapId = 0;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    if (mapManager == null)
                    {
                        returnCode = JS_ERR.INVALID_HANDLE;       // manager is null
                    }

                    if (returnCode == 0 && mapName != mapManager.CurrentMapName)
                    {
                        returnCode = mapManager.CloseMapDatabase();

                        if (returnCode == 0)
                            returnCode = mapManager.OpenMapDatabase(mapName);
                    }

                    if (returnCode == 0)
                    {
                        ptrJSDB = mapManager.MapDB;
                        mapId = 0;
                    }
                    break;

                case DBVersion.Legacy:
                    if (LegacyMapIDs == null)
                    {
                        GetFieldMaps(LegacyDatabase);
                    }

                    if (LegacyMapIDs != null && LegacyMapIDs.Count > 0)
                    {
                        ptrJSDB = LegacyDatabase;
                        mapId = LegacyMapIDs[mapName];
                    }

                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (returnCode == 0 && NULL == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                Dictionary<string, int> idMappings = GetPlotIdentifiers(mapId, ptrJSDB);

                foreach (string plot in PlotIDs)
                {
                    plotIDList.Add(idMappings[plot]);
                }
            }

            return plotIDList.ToArray();
        }

        /// <param name="mapNames"></param>
        private int[] MapIDsFromNames(string[] mapNames)
        {
            List<int> mapIdList = new List<int>();

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    foreach (string map in mapNames)
                    {
                        // In the newer format every map lives in its own database where the map id
                        // is 0. One zero per name keeps the array the same length as mapNames.
                        mapIdList.Add(0);
                    }

                    break;

                case DBVersion.Legacy:
                    if (LegacyMapIDs == null)
                    {
                        GetFieldMaps(LegacyDatabase);
                    }

                    if (LegacyMapIDs != null && LegacyMapIDs.Count > 0)
                    {
                        foreach (string map in mapNames)
                        {
                            mapIdList.Add(LegacyMapIDs[map]);
                        }
                    }

                    break;

                case DBVersion.Unknown:
                    break;
            }

            return mapIdList.ToArray();
        }

        /// <summary>
        /// Exports the given templates to the given path in the given format.
        /// </summary>
        /// <param name="templateNames">An array containing the names of all the templates that are to be exported.</param>
        /// <param name="PathAndFileName">The directory and file name that the templates are to be exported to.</param>
        /// <param name="format">Whether to export as a CSV file or a TXT file.</param>
        /// <returns>returnCode: 0 on success, non-zero otherwise</returns>
        public int ExportTemplates(string[] templateNames, string PathAndFileName, ExpFileType format)
        {
            int returnCode = 0;
            IntPtr ptrJSDB = NULL;

            int[] templateIDs = new int[0];

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    ptrJSDB = mapManager.SysDB;
                    break;

                case DBVersion.Legacy:
                    ptrJSDB = LegacyDatabase;
                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (NULL == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                // The template name-to-id cache is filled on first use. After a Close it is null
                // again and is rebuilt from the open database.
                if (TemplateID == null)
                {
                    GetTraitTemplates(ptrJSDB);
                }

                //convert list of names to list of ids. 
                // go get them if they're not handy
                if (TemplateID != null)
                {
                    List<int> ids = new List<int>(templateNames.Length);
                    foreach (string name in templateNames)
                    {
                        // A template name that is not in the database throws KeyNotFoundException.
                        ids.Add(TemplateID[name]);
                    }

                    templateIDs = ids.ToArray();
                }
                else
                {
                    returnCode = JS_ERR.INVALID_HANDLE;       // list does not contain the expected items
                }
            }

            if (returnCode == 0)
            {

                int formatInt = Convert.ToInt32(format);
                int templateCount = templateNames.Length;
                // templateCount is taken from the names passed in, which equals templateIDs.Length
                // only when the cache lookup succeeded.
                NativeMethods.ExportMultiTemplates(formatInt, PathAndFileName, templateIDs, templateCount, ptrJSDB);
            }

            return returnCode;
        }

        /// <summary>
        /// Exports the given traits to the given path in the given format.
        /// </summary>
        /// <param name="traitNames">An array containing the names of all the traits that are to be exported.</param>
        /// <param name="PathAndFileName">The directory and file name that the traits are to be exported to.</param>
        /// <param name="format">Whether to export as a CSV file or a TXT file.</param>
        /// <returns>returnCode: 0 on success, non-zero otherwise</returns>
        public int ExportTraits(string[] traitNames, string PathAndFileName, ExpFileType format)
        {
            int returnCode = 0;
            IntPtr ptrJSDB = NULL;
            int[] traitIDs = new int[0];

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    ptrJSDB = mapManager.SysDB;
                    break;

                case DBVersion.Legacy:
                    ptrJSDB = LegacyDatabase;
                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (NULL == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                if (TraitID == null)
                {
                    GetMasterTraitList(ptrJSDB);
                }

                //convert list of names to list of ids from the map
                //go get them from the DB if they aren't currently available
                if (TraitID != null)
                {
                    List<int> ids = new List<int>();
                    foreach (string name in traitNames)
                    {
                        // A trait name that is not in the database throws KeyNotFoundException.
                        ids.Add(TraitID[name]);
                    }

                    traitIDs = ids.ToArray();
                }
                else
                {
                    returnCode = JS_ERR.INVALID_HANDLE;       // list does not contain the expected items
                }
            }

            if (returnCode == 0)
            {
                int formatInt = Convert.ToInt32(format);
                int traitCount = traitNames.Length;

                NativeMethods.ExportMultiTraits(formatInt, PathAndFileName, traitIDs, traitCount, ptrJSDB);
            }

            return returnCode;

        }

        #endregion //Methods Used for Both Databases

        /// <summary>
        /// This will read the header line of the .def file and return an array of header names
        /// </summary>
        /// <param name="filePath"> The full path to the .def that should be read </param>
        public static string[] GetHeaderNames(string filePath)
        {
            string[] headerArr = new string[0];
            int returnCode = 0;

            // A missing file and an empty first line both give an empty array; the error code is
            // not returned to the caller.
            if (!File.Exists(filePath))
                returnCode = JS_ERR.FILE_OPEN;       // file does not exist

            if (returnCode == 0)
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    string headerLine = sr.ReadLine();
                    // The header is split on the first character of the current culture's list
                    // separator, so the same file can split differently under a culture that uses
                    // ';' instead of ','.
                    string ListSeparator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;

                    if (!string.IsNullOrEmpty(headerLine))
                    {
                        // Outer whitespace is trimmed before the separators, so a header such as "
                        // A,B, " still yields ["A","B"].
                        string temp = headerLine.Trim().Trim(new char[] { ListSeparator[0] });
                        headerArr = temp.Split(new char[] { ListSeparator[0] });
                    }
                }
            }

            return headerArr;
        }


        public int Import2DMap(string path, MapDefInfo defInfo, bool deleteFiles)
        {
            int returnCode = 0;

            IntPtr ptrJSDB = NULL;
            int mapID = -1;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    string mapName = defInfo.MapName;
                    string mapDesc = defInfo.MapDescription;

                    // The newer map database is created with room for ranges × rows plots, for
                    // example 10 ranges deep × 6 rows wide gives 60.
                    int numPlots = defInfo.RangesDeep * defInfo.RowsWide;

                    returnCode = mapManager.CreateMapDatabase(mapName, mapDesc, numPlots);

                    if (returnCode == 0)
                    {
                        ptrJSDB = mapManager.MapDB;
                        mapID = 0;
                    }

                    break;

                case DBVersion.Legacy:
                    ptrJSDB = LegacyDatabase;
                    // In the legacy format no map row exists yet, so -1 is passed and the native
                    // import creates the map itself.
                    mapID = -1;

                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (returnCode == 0 && NULL == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                //2DMAP is always included as a 2DMAP, there are no filetype conflicts
                ExpFileType ffstype = ExpFileType.TXT;
                MapType mapType = MapType.TwoDimensional;

                returnCode = ImportMap(path, ffstype, defInfo, deleteFiles, mapType, mapID, ptrJSDB);
            }

            return returnCode;
        }

        /// <summary>
        /// Filles a map class with the defined items found in a definition file.
        /// </summary>
        /// <param name="path"> Full file path to either one the following (ex: "C:/localization__wheat-dwarf_yt_6env_.def"  or "2row_triticum_YT.csv")
        /// 1.	 2DMAP.def file 
        /// 2.	 2DMAP.txt file (if the file has extension .txt but not .def, it will be recognized as a 2DMAP.txt file) 
        /// 3.	 2DMAP.csv file (if the file has extension .csv but not .def, it will be recognized as a 2DMAP.csv file) 
        /// 4.	 4Row.txt file (if the file has extension .txt but does not contains the string “def”, it will be recognized as a 4Row.txt file) 
        /// 5.	 4Row.csv file (if the file has extension .csv but does not contains the string “def”, it will be recognized as a 4Row.csv file) 
        /// </param>
        public static MapDefInfo Get2DMapInfo(string path, string mapName, string mapDesc)
        {

            MapDefInfo defInfo = new MapDefInfo();
            int returnCode = 0;

            // Default to what the file is called if they don't want to override it
            defInfo.MapName = mapName;

            // An empty or null name falls back to the file name without its extension.
            if (mapName == null || mapName.Length < 1)
                defInfo.MapName = Path.GetFileNameWithoutExtension(path);

            // Default to what the file is called if they don't give a description
            defInfo.MapDescription = mapDesc;
            // Only null gets the default description; an empty string is kept as given.
            if (mapDesc == null)
                defInfo.MapDescription = "An Imported 2D Map";

            int outColumnsCount;
            int outRangesCount;
            int outNumIDs;

            returnCode = NativeMethods.Get2DMapDimensions(path, out outRangesCount, out outColumnsCount, out outNumIDs);

            // On a native failure the dimensions stay 0 while the name and description are still
            // set, so callers need to check RowsWide and RangesDeep.
            if (returnCode == 0)
            {
                defInfo.RowsWide = outColumnsCount;
                defInfo.RangesDeep = outRangesCount;
                defInfo.NumOfIDs = outNumIDs;
            }


            return defInfo;

        }

        /// <summary>
        /// Imports a four row or range row map into the database.
        /// If the import fails, the partially created map is deleted again.
        /// </summary>
        public int ImportMap(string path, bool isFourRow, ExpFileType format, MapDefInfo defInfo, bool deleteFiles)
        {
            int returnCode = 0;

            IntPtr ptrJSDB = NULL;
            int mapID = -1;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    string mapName = defInfo.MapName;
                    string mapDesc = defInfo.MapDescription;

                    int numPlots = defInfo.RangesDeep * defInfo.RowsWide;

                    returnCode = mapManager.CreateMapDatabase(mapName, mapDesc, numPlots);

                    if (returnCode == 0)
                    {
                        ptrJSDB = mapManager.MapDB;
                        mapID = 0;
                    }

                    break;

                case DBVersion.Legacy:
                    ptrJSDB = LegacyDatabase;
                    mapID = -1;

                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (returnCode == 0 && NULL == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                MapType mapType = isFourRow ? MapType.FourRow : MapType.RangeRow;

                returnCode = ImportMap(path, format, defInfo, deleteFiles, mapType, mapID, ptrJSDB);
            }

            // A failed import removes the map by name so no partial map is left behind. This is
            // skipped when no database pointer was ever obtained, and when the name belongs to a
            // map that was already there; the delete's own result is ignored.
            if (returnCode != 0 && returnCode != JS_ERR.DUPLICATE_MAP && NULL != ptrJSDB)
            {
                DeleteMap(defInfo.MapName);
            }

            return returnCode;
        }

        /// <summary>
        /// Hands the import of a map of the given type over to the native code.
        /// </summary>
        private int ImportMap(string path, ExpFileType format, MapDefInfo defInfo, bool deleteFiles, MapType mapType, int nMapID, IntPtr ptrJSDB)
        {
            int returnCode = 0;

            switch (mapType)
            {
                case MapType.RangeRow:
                    // RangeRow and FourRow imports pass the same definition fields in the same
                    // order. Only the native entry point differs.
                    returnCode = NativeMethods.ImportRRMap(path, Convert.ToInt32(format), nMapID, defInfo.MapName, defInfo.MapDescription,
                        defInfo.RowsWide, defInfo.RangesDeep, defInfo.RowIncrement, defInfo.RangeIncrement, defInfo.StartRow,
                        defInfo.StartRange, defInfo.RowColumn, defInfo.RangeColumn, Convert.ToInt32(deleteFiles), ptrJSDB);
                    break;

                case MapType.FourRow:
                    returnCode = NativeMethods.Import4RowMap(path, Convert.ToInt32(format), nMapID, defInfo.MapName, defInfo.MapDescription,
                        defInfo.RowsWide, defInfo.RangesDeep, defInfo.RowIncrement, defInfo.RangeIncrement, defInfo.StartRow,
                        defInfo.StartRange, defInfo.RowColumn, defInfo.RangeColumn, Convert.ToInt32(deleteFiles), ptrJSDB);
                    break;

                case MapType.TwoDimensional:
                    returnCode = NativeMethods.Import2DMap(path, nMapID, defInfo.MapName, defInfo.MapDescription,
                        defInfo.RowsWide, defInfo.RangesDeep, defInfo.NumOfIDs, Convert.ToInt32(deleteFiles), ptrJSDB);
                    break;

                case MapType.Unknown:
                default:
                    // 806 is returned when the map type is not one of the three handled here.
                    returnCode = JS_ERR.INVALID_MAP_TYPE;       // unknown map type
                    break;
            }

            // The legacy map-name cache no longer holds every map, so it is read again on next use.
            LegacyMapIDs = null;
            return returnCode;
        }

        /// <summary>
        /// Filles a map class with the defined items found in a definition file.
        /// When reading for a four row map, outRangesCount = outRowsWide.
        /// </summary>
        /// <param name="mapFilePath">Full file path to either one the following (ex: "C:/localization__wheat-dwarf_yt_6env_.def"  or "2row_triticum_YT.csv")
        /// 1.	 4ROW.def file 
        /// 2.	 4ROW.txt file (if the file has extension .txt but not .def, it will be recognized as a 4ROW.txt file) 
        /// 3.	 4ROW.csv file (if the file has extension .csv but not .def, it will be recognized as a 4ROW.csv file) 
        /// 4.	 2ROW.txt file (if the file has extension .txt but does contains the string “def”, it will be recognized as a 2ROW.txt file) 
        /// 5.	 2ROW.csv file (if the file has extension .csv but contains the string “def”, it will be recognized as a 2ROW.csv file)
        /// </param>
        /// <param name="mapName"> Name of the imported map. If null or string with length of 0, name of the imported map will be the same as the name of the file that is currently being imported.</param>
        /// <param name="mapDesc">Description of the imported map</param>
        /// <param name="RangeColumn">Index starting at 0</param>
        /// <param name="RowColumn">Index starting at 0</param>
        public static MapDefInfo GetMapInfo(string mapFilePath, string mapName, string mapDesc, int RangeColumn, int RowColumn)
        {

            bool returnCode = true;

            MapDefInfo defInfo = new MapDefInfo();

            StringBuilder outName = new StringBuilder(500);
            StringBuilder outDescription = new StringBuilder(500);
            //**********************************************************************************//

            returnCode = NativeMethods.GetDefFileInfo(mapFilePath, outName, outDescription, out defInfo.RowsWide, out defInfo.RangesDeep,
            out defInfo.RowIncrement, out defInfo.RangeIncrement, out defInfo.StartRow,
            out defInfo.StartRange, out defInfo.RowColumn, out defInfo.RangeColumn);

            if (returnCode)
            {
                defInfo.MapName = outName.ToString();
                defInfo.MapDescription = outDescription.ToString();
            }

            else
            {
                // Default to what the file is called if they don't want to override it
                defInfo.MapName = mapName;

                if (mapName == null || mapName.Length < 1)
                    defInfo.MapName = Path.GetFileNameWithoutExtension(mapFilePath);

                // Default to what the file is called if they don't give a description
                defInfo.MapDescription = mapDesc;
                if (mapDesc == null)
                    defInfo.MapDescription = "An Imported Map";

                defInfo.RangeColumn = RangeColumn;
                defInfo.RowColumn = RowColumn;

                // On the fallback path the layout is inferred from the map data using the given
                // zero-based range and row columns. This call's result is not checked.
                NativeMethods.GetMapInfoFromMap(mapFilePath, RangeColumn, RowColumn, out defInfo.RangesDeep,
                out defInfo.RowsWide, out defInfo.RangeIncrement, out defInfo.RowIncrement,
                out defInfo.StartRow, out defInfo.StartRange);
            }

            return defInfo;
        }

        public int GetNumberOfExistingTraits()
        {
            // -1 is returned when no database is open; otherwise the native count is returned as
            // is.
            int numTraits = -1;
            IntPtr ptrJSDB = NULL;
            int returnCode = 0;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    ptrJSDB = mapManager.SysDB;
                    break;

                case DBVersion.Legacy:
                    ptrJSDB = LegacyDatabase;
                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (returnCode == 0 && NULL == ptrJSDB)
            {
                // The DB pointer is null
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                numTraits = NativeMethods.GetNumOfAlreadyExistingTraits(ptrJSDB);
            }

            return numTraits;
        }

        public int GetNumberOfExistingTemplates()
        {
            // -1 is returned when no database is open; otherwise the native count is returned as
            // is.
            int numTemplates = -1;
            IntPtr ptrJSDB = NULL;
            int returnCode = 0;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    ptrJSDB = mapManager.SysDB;
                    break;

                case DBVersion.Legacy:
                    ptrJSDB = LegacyDatabase;
                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (returnCode == 0 && NULL == ptrJSDB)
            {
                // The DB pointer is null
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                numTemplates = NativeMethods.GetNumOfAlreadyExistingTemplates(ptrJSDB);
            }

            return numTemplates;
        }


        public int ImportTraits(string path, ExpFileType format, bool deleteFiles)
        {
            int returnCode = 0;

            IntPtr ptrJSDB = NULL;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    ptrJSDB = mapManager.SysDB;
                    break;

                case DBVersion.Legacy:
                    ptrJSDB = LegacyDatabase;
                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (returnCode == 0 && NULL == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                int traitFileType = Convert.ToInt32(format);
                int deleteInt = Convert.ToInt32(deleteFiles);

                // The file type and delete flag cross to native code as 0/1 integers.
                returnCode = NativeMethods.ImportTraits(traitFileType, path, deleteInt, ptrJSDB);

                // A trait list can replace the traits and the templates, so both name caches are
                // read again on next use.
                TraitID = null;
                TemplateID = null;
            }

            return returnCode;
        }

        public int ImportTemplates(string path, ExpFileType format, bool deleteFiles)
        {
            int returnCode = 0;
            IntPtr ptrJSDB = NULL;

            switch (_databaseVersion)
            {
                case DBVersion.BRADALIN_2_3:
                    ptrJSDB = mapManager.SysDB;
                    break;

                case DBVersion.Legacy:
                    ptrJSDB = LegacyDatabase;
                    break;

                case DBVersion.Unknown:
                    break;
            }

            if (returnCode == 0 && NULL == ptrJSDB)
            {
                returnCode = JS_ERR.DATABASE_HANDLE_NULL;
            }

            if (returnCode == 0)
            {
                int formatInt = Convert.ToInt32(format);
                int deleteFilesInt = Convert.ToInt32(deleteFiles);

                // The file type and delete flag cross to native code as 0/1 integers.
                returnCode = NativeMethods.ImportTemplates(formatInt, path, deleteFilesInt, ptrJSDB);
                TemplateID = null;
            }

            return returnCode;
        }

        private int ADummyFunctionThatIsJustHoldingSomeCodeForCopyingAndPasting()
        {
            int returnCode = 0;

            switch (_databaseVersion)
            {
                case DBVersion.Unknown:
                    break;

                case DBVersion.Legacy:
                    break;

                case DBVersion.BRADALIN_2_3:
                    break;
            }

            return returnCode;
        }


        #region Utility Classes for Managed Code

        /// <summary>
        /// This class holds the layout of a map definition and is passed field by field to the
        /// native import calls. RowColumn and RangeColumn are zero-based column indexes.
        /// </summary>
        public class MapDefInfo
        {
            public string MapName;

            public string MapDescription;

            public int RowsWide;

            public int RangesDeep;

            public int RowIncrement;

            public int RangeIncrement;

            public int StartRow;

            public int StartRange;

            public int RowColumn;

            public int RangeColumn;

            public int NumOfIDs;
        }

        #endregion //Utility Classes for Managed Code

        #endregion //Managed Code
    }
}
