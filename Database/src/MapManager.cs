/*
 * Keeps a list of maps, each a subfolder of a maps directory described by a "<name>-Info.txt" file
 * holding "totalPlots,name,description", and holds native handles for one system database and at
 * most one open map database. The constructor connects the system database first, then scans the
 * folder to build the list; create, open, close and delete then keep the list, the current index
 * and the map handle in step. _currentMapIndex is the shared state: -1 means no map is open, and
 * it must match a position in _mapsInfoList. Session settings collected through the setters go
 * into a CurrentInfo that CreateInfoFile writes as one comma-separated line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Database
{
    using C_HANDLE = IntPtr;

    /// <summary>
    /// This class holds information about this application session
    /// </summary>
    public class CurrentInfo
    {
        /// <summary>
        /// These nine fields are written in declaration order by ToString and read back by position
        /// in FromString, so their order is the line format.
        /// </summary>
        public string curact;
        public string curlang;
        public string curdatfmt;
        public string curmapid;
        public string curtmpid;
        public string wgtunits;
        public string volunits;
        public string lenunits;
        public string decplace;

        public override string ToString()
        {
            // Fields are joined with commas and end in a newline, and a null field prints as empty
            // text. A value holding a comma would split into two fields when read back, shifting
            // every later field.
            return String.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8}\n", curact, curlang, curdatfmt, curmapid, curtmpid, wgtunits, volunits, lenunits, decplace);
        }

        public static CurrentInfo FromString(string currentInfo)
        {
            // Trim drops the trailing newline that ToString adds before the line is split.
            string[] currentInfoArgs = currentInfo.Trim().Split(',');
            int size = currentInfoArgs.Length;
            // Pads with null entries so that indexes 0 to 8 exist. For example, "a,b" gives 2
            // parts plus 7 nulls, so curdatfmt onward are null. Fields beyond the ninth are
            // ignored.
            if(size < 9) 
                currentInfoArgs = currentInfoArgs.Concat(new string [9-size]).ToArray();
            CurrentInfo result =  new CurrentInfo()
            {
                curact = currentInfoArgs[0],
                curlang = currentInfoArgs[1],
                curdatfmt = currentInfoArgs[2],
                curmapid = currentInfoArgs[3],
                curtmpid = currentInfoArgs[4],
                wgtunits = currentInfoArgs[5],
                volunits = currentInfoArgs[6],
                lenunits = currentInfoArgs[7],
                decplace = currentInfoArgs[8]
            };

            return result;
        }
    }

    /// <summary>
    /// One map's entry in the list; its ToString text is the content of the map's info file.
    /// </summary>
    public class MapInfo
    {
        public int totalPlots;
        public string mapName;
        public string mapDescription;

        public MapInfo()
        {
            totalPlots = 0;
            mapName = String.Empty;
            mapDescription = String.Empty;
        }

        /// <summary>
        /// Parses "totalPlots,name,description". For example, "12,North,Field A" gives 12, North
        /// and Field A. Int32.Parse throws on a non-numeric first field, and empty text still
        /// splits into one empty part, so it throws too. Text after a third comma is dropped here;
        /// ReadMapInfoDataFile rebuilds the full description.
        /// </summary>
        public MapInfo(string mapInfo)
        {
            string[] mapArgs = mapInfo.Trim().Split(',');
            int size = mapArgs.Length;
            totalPlots = size > 0 ? Int32.Parse(mapArgs[0]) : 0;
            mapName = size > 1 ? mapArgs[1] : String.Empty;
            mapDescription = size > 2 ? mapArgs[2] : String.Empty;
        }

        public override string ToString()
        {
            string description = mapDescription;
            // An empty description is written as a single space so the line keeps a third field.
            // For example, 0 plots and name North give "0,North, ".
            if(description == null || description.Length < 1)
            {
                description = " ";
            }
            return String.Format("{0},{1},{2}", totalPlots, mapName, description);
        }
    }


    /// <summary>
    /// Owns both native handles; NULL (IntPtr.Zero) marks a handle as not connected.
    /// </summary>
    public class MapManager
    {
        private static readonly C_HANDLE NULL = IntPtr.Zero;
        private const int TRUE = 1;
        private const int FALSE = 0;
        private const string MapInfoFileExtension = "-Info.txt";
        /// <summary>
        /// Index of the open map in _mapsInfoList, or -1 when none is open. IsMapDBOpen and
        /// CurrentMapName are derived from it, so it must be updated whenever entries shift.
        /// </summary>
        private int _currentMapIndex;
        private string _mapsDirectoryPath;
        private string _logFilePath;
        /// <summary>
        /// Has meaning only while _currentMapIndex is 0 or more, because CloseMapDatabase resets
        /// the index but leaves this value.
        /// </summary>
        private C_HANDLE CurrentMapDB;
        private C_HANDLE SystemDatabase;

        private List<MapInfo> _mapsInfoList = new List<MapInfo>();

        CurrentInfo _currentInfo = new CurrentInfo();

        public string CurrentMapName
        {
            get
            {
                if (_currentMapIndex > -1)
                {
                    return _mapsInfoList[_currentMapIndex].mapName;
                }
                return string.Empty;
            }
        }

        public C_HANDLE SysDB
        {
            get
            {
                return SystemDatabase;
            }
        }

        public C_HANDLE MapDB
        {
            get
            {
                // Returns NULL rather than the last handle once the map is closed.
                if (!IsMapDBOpen)
                {
                    return NULL;
                }
                return CurrentMapDB;
            }
        }

        public string CurrentActivity
        {
            set
            {
                // Null or empty values are ignored and the previous setting is kept; every setter
                // below follows the same rule.
                if (IsValidString(value))
                {
                    _currentInfo.curact = value;
                }
            }
        }

        public string CurrentLanguage
        {
            set
            {
                if (IsValidString(value))
                {
                    _currentInfo.curlang = value;
                }
            }
        }

        public string CurrentDateFormat
        {
            set
            {
                if (IsValidString(value))
                {
                    _currentInfo.curdatfmt = value;
                }
            }
        }

        public string CurrentMapId
        {
            set
            {
                if (IsValidString(value))
                {
                    _currentInfo.curmapid = value;
                }
            }
        }

        public string CurrentTemplateId
        {
            set
            {
                if (IsValidString(value))
                {
                    _currentInfo.curtmpid = value;
                }
            }
        }

        public string WeightUnits
        {
            set
            {
                if (IsValidString(value))
                {
                    _currentInfo.wgtunits = value;
                }
            }
        }

        public string VolumeUnits
        {
            set
            {
                if (IsValidString(value))
                {
                    _currentInfo.volunits = value;
                }
            }
        }

        public string LengthUnits
        {
            set
            {
                if (IsValidString(value))
                {
                    _currentInfo.lenunits = value;
                }
            }
        }

        public string DecimalPlace
        {
            set
            {
                if (IsValidString(value))
                {
                    _currentInfo.decplace = value;
                }
            }
        }


        public DBVersion dbVersion = DBVersion.BRADALIN_2_3;

        /// <summary>
        /// Puts every field in its closed state before InitMapManager runs. The result code is
        /// discarded, so callers check IsOpen to see whether the maps folder was taken up.
        /// </summary>
        public MapManager(string logFilePath, string mapsDirectoryPath, string systemDatabasePath)
        {
            _logFilePath = logFilePath;
            CurrentMapDB = NULL;
            SystemDatabase = NULL;
            _currentMapIndex = -1;
            _mapsDirectoryPath = null;
            IsOpen = false;
            InitMapManager(mapsDirectoryPath, systemDatabasePath);

        }

        /// <summary>
        /// The maps folder is scanned only when the system connect succeeded or no system path was
        /// given. IsOpen becomes true once scanning runs, even if some folders lack an info file;
        /// in that case the last such error is returned.
        /// </summary>
        public int InitMapManager(string mapsDirectoryPath, string systemDatabasePath)
        {
            int result = JS_ERR.SUCCESS;

            if (IsValidString(systemDatabasePath))
            {
                result = ConnectSystemDatabase(systemDatabasePath);
            }
            if (result == JS_ERR.SUCCESS && IsValidString(mapsDirectoryPath))
            {
                _mapsDirectoryPath = mapsDirectoryPath;
                // Clearing first means a second call rebuilds the list instead of appending
                // duplicate entries.
                _mapsInfoList.Clear();
                result = CreateMapInfoListFromFolder(_mapsDirectoryPath);
                IsOpen = true;
            }
            return result;
        }

        ~MapManager()
        {
            CloseMapManager();
        }

        public bool IsOpen { get; private set; }

        /// <summary>
        /// Closes the system database, then the map. If the system close fails, the map stays open,
        /// but IsOpen is set false either way.
        /// </summary>
        public int CloseMapManager()
        {
            int result = JS_ERR.SUCCESS;

            if (result == JS_ERR.SUCCESS)
            {
                result = CloseSystemDatabase();
            }
            if (result == JS_ERR.SUCCESS)
            {
                result = CloseMapDatabase();
            }
            IsOpen = false;
            return result;
        }

        /// <summary>
        /// The order matters: validate the name, reject duplicates, close any open map, create the
        /// database, and only then add the entry. An empty name gives INVALID_HANDLE. On success
        /// the new map becomes current with its handle. If the info file cannot be written,
        /// ACCESS_DENIED is returned, but the entry and handle remain.
        /// </summary>
        public int CreateMapDatabase(string mapName, string mapDescription, int totalPlots)
        {
            int result = JS_ERR.SUCCESS;
            C_HANDLE mapHandle = NULL;
            if (!IsValidString(mapName))
            {
                result = JS_ERR.INVALID_HANDLE;
            }
            if (result == JS_ERR.SUCCESS && MapExists(mapName))
            {
                result = JS_ERR.DUPLICATE_MAP;
            }
            if (result == JS_ERR.SUCCESS && IsMapDBOpen)
            {
                result = CloseMapDatabase();
            }
            if (result == JS_ERR.SUCCESS)
            {
                // Needs the maps directory set by InitMapManager, because Path.Combine throws on a
                // null first part.
                string mapPath = Path.Combine(_mapsDirectoryPath, mapName);
                result = CreateFaircomDatabase(mapPath, true, out mapHandle);
            }

            if (result == JS_ERR.SUCCESS)
            {
                MapInfo mapInfo = new MapInfo()
                {
                    mapName = mapName
                };
                if (IsValidString(mapDescription))
                {
                    mapInfo.mapDescription = mapDescription;
                }
                // Zero or negative counts leave totalPlots at 0.
                if (totalPlots > 0)
                {
                    mapInfo.totalPlots = totalPlots;
                }

                _mapsInfoList.Add(mapInfo);
                // Finds the entry just appended, which is the last index.
                _currentMapIndex = MapIndex(mapInfo);
                CurrentMapDB = mapHandle;

                // The map folder must exist by now, or GetMapFolderPath returns empty and the info
                // file path has no folder part.
                result = SaveMapInfoToMapDirectory(mapInfo);
            }

            return result;
        }

        /// <summary>
        /// Returns DATABASE_OPEN while a map is open, so the caller must close it first, unlike
        /// CreateMapDatabase, which closes it itself. The map must already be in the list. The
        /// index and handle change only after the native open succeeds.
        /// </summary>
        public int OpenMapDatabase(string mapName)
        {
            int result = JS_ERR.SUCCESS;
            C_HANDLE selectedMapHandle = NULL;
            int mapIndex = -1;
            if (!IsValidString(mapName))
            {
                result = JS_ERR.INVALID_MAP_NAME;
            }
            if (result == JS_ERR.SUCCESS && IsMapDBOpen)
            {
                result = JS_ERR.DATABASE_OPEN;
            }

            if (result == JS_ERR.SUCCESS)
            {
                mapIndex = MapIndex(FindMap(mapName));
                if (mapIndex < 0)
                {
                    result = JS_ERR.MAP_NOT_EXIST;
                }
            }

            if (result == JS_ERR.SUCCESS)
            {
                string mapPath = GetMapFolderPath(mapName);
                // TRUE marks this as a map database; ConnectSystemDatabase passes FALSE.
                result = NativeMethods.InitDatabase(_logFilePath, mapPath, TRUE, out selectedMapHandle);
            }

            if (result == JS_ERR.SUCCESS)
            {
                _currentMapIndex = mapIndex;
                CurrentMapDB = selectedMapHandle;
            }
            return result;
        }

        /// <summary>
        /// With no map open, returns SUCCESS without a native call. If the native close fails, the
        /// index is kept, so the map still counts as open.
        /// </summary>
        public int CloseMapDatabase()
        {
            int result = JS_ERR.SUCCESS;
            if (_currentMapIndex > -1)
            {
                result = NativeMethods.CloseDataBase(CurrentMapDB);
            }
            if (result == JS_ERR.SUCCESS)
            {
                _currentMapIndex = -1;
            }
            return result;
        }

        /// <summary>
        /// A current map is closed first, with its result ignored, and its folder is deleted
        /// recursively. A name with no folder gives ACCESS_DENIED from DeleteFolder, and the list
        /// is left unchanged.
        /// </summary>
        public int DeleteMapDataBase(string mapToRemove)
        {
            int result = JS_ERR.SUCCESS;
            bool IsCurrentMap = false;

            if (mapToRemove == CurrentMapName)
            {
                CloseMapDatabase();
                IsCurrentMap = true;
            }
            if (result == JS_ERR.SUCCESS)
            {
                result = DeleteFolder(GetMapFolderPath(mapToRemove));
            }
            if (result == JS_ERR.SUCCESS)
            {
                // The name is captured before Remove because CurrentMapName reads by index. After
                // removal, later entries move down: deleting entry 0 while entry 2 is open makes
                // it entry 1.
                string currentMapName = CurrentMapName;
                _mapsInfoList.Remove(FindMap(mapToRemove));
                if (!IsCurrentMap && _currentMapIndex > -1) // Current map is still open
                {
                    _currentMapIndex = MapIndex(FindMap(currentMapName));
                }
            }
            return result;
        }

        public bool IsMapDBOpen
        {
            get
            {
                return (_currentMapIndex >= 0);
            }
        }

        /// <summary>
        /// Returns the live list, not a copy, so changes by the caller alter the manager and can
        /// leave _currentMapIndex pointing at another entry.
        /// </summary>
        public List<MapInfo> GetMaps()
        {
            return _mapsInfoList;
        }

        #region Helper Methods
        /// <summary>
        /// Only null and empty text fail; whitespace counts as valid.
        /// </summary>
        private bool IsValidString(string testString)
        {
            if (testString != null && testString.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates or overwrites the file with the session settings line; any exception is reported
        /// as ACCESS_DENIED.
        /// </summary>
        private int CreateInfoFile(string infoFilePath)
        {
            int result = JS_ERR.SUCCESS;

            try
            {
                using (StreamWriter outFile = new StreamWriter(File.Create(infoFilePath)))
                {
                    outFile.Write(_currentInfo.ToString());
                }
            }
            catch
            {
                result = JS_ERR.ACCESS_DENIED;
            }
            return result;
        }

        /// <summary>
        /// The match is exact and case-sensitive. When names repeat, the first match is returned;
        /// when none match, null is returned.
        /// </summary>
        private MapInfo FindMap(string mapName)
        {
            IEnumerable<MapInfo> findMapResult = _mapsInfoList.Where(m => m.mapName == mapName);
            if (0 < findMapResult.Count())
            {
                return findMapResult.ToArray()[0];
            }
            return null;
        }

        /// <summary>
        /// IndexOf compares references because MapInfo does not override Equals, so the instance
        /// must come from the list, as FindMap's results do.
        /// </summary>
        private int MapIndex(MapInfo map)
        {
            if (map == null)
            {
                return -1;
            }
            return _mapsInfoList.IndexOf(map);
        }

        private bool MapExists(string mapName)
        {
            return (null != FindMap(mapName));
        }

        /// <summary>
        /// Creates or overwrites "&lt;name&gt;-Info.txt" inside the map folder; any exception is
        /// reported as ACCESS_DENIED.
        /// </summary>
        private int SaveMapInfoToMapDirectory(MapInfo mapInfo)
        {
            int result = JS_ERR.SUCCESS;

            try
            {
                string mapFolderPath = GetMapFolderPath(mapInfo.mapName);
                string infoFilePath = Path.Combine(mapFolderPath, mapInfo.mapName + MapInfoFileExtension);

                using (StreamWriter outFile = new StreamWriter(File.Create(infoFilePath)))
                {
                    outFile.Write(mapInfo.ToString());
                }
            }
            catch
            {
                result = JS_ERR.ACCESS_DENIED;
            }
            return result;
        }

        /// <summary>
        /// Keeps scanning past failing folders and returns the last error. For example, three
        /// folders where only the second lacks an info file give NO_MAP_INFO_FILE, with the other
        /// two maps listed.
        /// </summary>
        private int CreateMapInfoListFromFolder(string mapsDirectoryPath)
        {
            int result = JS_ERR.SUCCESS;
            string[] mapFolders = GetListOfMapFolders(mapsDirectoryPath);

            foreach (string folderPath in mapFolders)
            {
                int addResult = AddMapInfoFromFolder(folderPath);
                if (addResult != JS_ERR.SUCCESS)
                {
                    result = addResult;
                }
            }
            return result;
        }

        /// <summary>
        /// A missing or unreadable directory yields an empty array, so the scan adds nothing and
        /// returns SUCCESS.
        /// </summary>
        private string[] GetListOfMapFolders(string mapsDirectoryPath)
        {
            string[] result = new string[0];
            if (Directory.Exists(mapsDirectoryPath))
            {
                try
                {
                    result = Directory.GetDirectories(mapsDirectoryPath);
                }
                catch
                { }
            }
            return result;
        }

        private int AddMapInfoFromFolder(string folderPath)
        {
            int result = JS_ERR.SUCCESS;
            // Only the first matching file is used. The map name is taken from that file's name,
            // not from the folder name.
            string[] mapInfoFiles = Directory.GetFiles(folderPath, "*" + MapInfoFileExtension);
            if (mapInfoFiles.Length < 1)
            {
                result = JS_ERR.NO_MAP_INFO_FILE;
            }
            else
            {
                result = ReadMapInfoDataFile(mapInfoFiles[0]);
            }
            return result;
        }

        private int ReadMapInfoDataFile(string mapInfoFilePath)
        {
            int result = JS_ERR.SUCCESS;
            if (File.Exists(mapInfoFilePath))
            {
                // An empty file adds no entry and still returns SUCCESS.
                using (StreamReader infileStream = new StreamReader(mapInfoFilePath))
                {
                    string mapInfo = infileStream.ReadToEnd();
                    if (IsValidString(mapInfo))
                    {
                        MapInfo map = new MapInfo(mapInfo);
                        // A name may hold commas, so it is taken from the info file's own name
                        // ("<mapName>-Info.txt"), and the description is all that follows it.
                        string fileName = Path.GetFileName(mapInfoFilePath);
                        // For example, "North-Info.txt" gives the name "North".
                        map.mapName = fileName.Substring(0, fileName.Length - MapInfoFileExtension.Length);
                        // For a file "12,North,Field A, east" the head is "12,North," and the
                        // description becomes "Field A, east". If the name inside the file differs
                        // from the file name, the third parsed field is kept instead.
                        string head = map.totalPlots + "," + map.mapName + ",";
                        if (mapInfo.Trim().StartsWith(head))
                            map.mapDescription = mapInfo.Trim().Substring(head.Length);
                        _mapsInfoList.Add(map);
                    }
                }
            }
            else
            {
                result = JS_ERR.NO_MAP_INFO_FILE;
            }
            return result;
        }

        /// <summary>
        /// Returns empty text when the folder does not exist, which DeleteFolder then treats as
        /// missing.
        /// </summary>
        private string GetMapFolderPath(string mapName)
        {
            string mapPath = Path.Combine(_mapsDirectoryPath, mapName);
            if (!Directory.Exists(mapPath))
            {
                mapPath = string.Empty;
            }
            return mapPath;
        }

        private int CreateFaircomDatabase(string dbPath, bool isMapDB, out C_HANDLE ptrJSDB)
        {
            int result = JS_ERR.SUCCESS;
            ptrJSDB = NULL;

            if (!IsValidString(dbPath))
            {
                result = JS_ERR.INVALID_MAP_NAME;
            }
            if (result == JS_ERR.SUCCESS)
            {
                // The native call takes 1 for a map database and 0 otherwise.
                int isMapDBInt = Convert.ToInt32(isMapDB);
                result = NativeMethods.CreateDatabase(_logFilePath, dbPath, isMapDBInt, out ptrJSDB);
            }

            return result;
        }

        /// <summary>
        /// Starts at ACCESS_DENIED, so a missing folder or any exception during the recursive
        /// delete reports that code.
        /// </summary>
        private int DeleteFolder(string folderPath)
        {
            int result = JS_ERR.ACCESS_DENIED;
            if (Directory.Exists(folderPath))
            {
                try
                {
                    Directory.Delete(folderPath, true);
                    result = JS_ERR.SUCCESS;
                }
                catch
                { }
            }
            return result;
        }

        private int ConnectSystemDatabase(string systemDBPath)
        {
            int result = JS_ERR.SUCCESS;

            // A second connect is refused while a handle is held.
            if (NULL != SystemDatabase)
            {
                result = JS_ERR.DATABASE_OPEN;
            }
            if (result == JS_ERR.SUCCESS)
            {
                result = NativeMethods.InitDatabase(_logFilePath, systemDBPath, FALSE, out SystemDatabase);
            }

            if (result != JS_ERR.SUCCESS && result != JS_ERR.DATABASE_OPEN)
            {
                // Keeps NULL as the single "not connected" state whatever the native call wrote
                // into the out parameter; a live handle is kept.
                SystemDatabase = NULL;
            }

            return result;
        }

        private int CloseSystemDatabase()
        {
            int result = JS_ERR.SUCCESS;
            // If the native close fails, the handle is kept, so the database still counts as
            // connected and the close can be tried again.
            if (NULL != SystemDatabase)
            {
                result = NativeMethods.CloseDataBase(SystemDatabase);
            }
            if (result == JS_ERR.SUCCESS)
            {
                SystemDatabase = NULL;
            }
            return result;
        }
        #endregion
    }
}
