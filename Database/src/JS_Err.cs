using System.Linq;

namespace Database
{
    /// <summary>
    /// Status codes shared with the native database layer. SUCCESS is 0 and every method here
    /// returns one of these, so values must match the native side.
    /// </summary>
    public static class JS_ERR
    {
        /// <summary>
        /// Codes raised by the map manager itself; these sit apart from the native ranges below.
        /// </summary>
        public const int DUPLICATE_MAP = 12801;
        public const int NO_MAP_DIRECTORIES = 12802;
        public const int NO_MAP_INFO_FILE = 12803;
        public const int NO_COMMON_INFO_FILE = 12804;
        public const int INVALID_MAP_NAME = 12805;
        public const int MAP_NOT_EXIST = 12806;
        public const int DATABASE_OPEN = 12807;
        public const int ACCESS_DENIED = 12808;
        public const int INVALID_SYSTEM_DB_PATH = 12809;
        /// <summary>
        /// A size rather than an error code, kept alongside the codes.
        /// </summary>
        public const int BUFFER_SIZE = 60;
        /// <summary>
        /// The only negative code here.
        /// </summary>
        public const int FAIL = -1;
        public const int SUCCESS = 0;
        /// <summary>
        /// Values 1 to 4 report navigation positions or states rather than failures.
        /// </summary>
        public const int BEGINING = 1;
        public const int LAST_PLOT = 2;
        public const int FIRST_PLOT = 3;
        public const int FINISHED = 4;
        /// <summary>
        /// General validation and runtime failures.
        /// </summary>
        public const int FILE_OPEN = 100;
        public const int INVALID_INT_VALUE = 101;
        public const int INVALID_LOCATION = 102;
        public const int INVALID_DIRECTION = 103;
        public const int INVALID_PATTERN = 104;
        public const int INVALID_MAP_WIDTH = 105;
        public const int INVALID_MAP_DEPTH = 106;
        public const int INVALID_OBSERVER_COUNT = 107;
        public const int MEMORY_ALLOCATION = 108;
        public const int INVALID_HANDLE = 109;
        public const int INVALID_POINTER = 110;
        public const int INVALID_TRAIT_ID = 111;
        public const int LIST_EMPTY = 112;
        public const int LIST_CURNODE_INVALID = 113;
        public const int INVALID_NEXT_NODE = 114;
        public const int INVALID_PLOTS_LIST = 115;
        public const int INVALID_DATA_TYPE = 116;
        public const int INVALID_STRING_LENGTH = 117;
        public const int EMPTY_IDENTIFIER_NAME = 118;
        public const int GRID_SETCELLTYPE = 119;
        public const int INVALID_DC = 120;
        public const int INVALID_POSITION = 121;
        public const int INVALID_YEAR_DIGITS = 122;
        public const int INVALID_MONTH_DIGITS = 123;
        public const int INVALID_DAY_DIGITS = 124;
        public const int INVALID_FORMAT_CHAR = 125;
        public const int NOT_IMPLEMENTED = 126;
        public const int INVALID_START_LOC = 127;
        public const int PLOT_NOT_IN_PATH = 128;
        public const int INVALID_LIST_ROW = 129;
        public const int INVALID_YEAR_DIGITS_MODIFIED = 130;
        public const int CREATE_PDR = 131;
        public const int DATABASE = 132;
        public const int DATA_IS_EMPTY = 133;
        public const int INVALID_RANGE = 134;
        public const int INVALID_ROW = 135;
        public const int INVALID_MAPID = 136;
        public const int BUFFER_TO_SMALL = 137;
        public const int FOUND = 138;
        public const int NOT_FOUND = 139;
        public const int INVALID_PLOTID = 140;
        public const int FMH_PLOT_ID_NOT_UPDATED = 141;
        public const int CREATE_THREAD = 142;
        public const int CONVERT_TCHAR_TO_CHAR = 143;
        public const int INVALID_VALUE = 144;
        public const int OBTAINING_DISK_SPACE = 145;
        public const int LOW_DISK_SPACE = 146;
        /// <summary>
        /// Codes from 200 onward are raised by the native database handler.
        /// </summary>
        public const int ALLOC_TABLE = 200;  // Database Handler Definition Codes
        public const int TABLE_OPEN = 201;
        public const int NO_TABLE_TO_OPEN = 202;
        public const int ADD_FIELD = 203;
        public const int ADD_INDEX = 204;
        public const int TABLE_CREATE = 205;
        public const int ALLOC_SESSION = 206;
        public const int DB_LOGON = 207;
        public const int DB_LOGOUT = 208;
        public const int ALLOC_RECORD = 209;
        public const int SET_FIELD = 210;
        public const int WRITE_RECORD = 211;
        public const int CLEAR_RECORD = 212;
        public const int SET_INDEX = 213;
        public const int FIND_RECORD = 214;
        public const int DELETE_RECORD = 215;
        public const int GET_FIELD = 216;
        public const int NO_MORE_SLOTS = 217;
        public const int INVALID_OFFSET = 218;
        public const int RECORD_NOT_FOUND = 219;
        public const int BAD_SEGMENT_COUNT = 220;
        public const int RECORD_SET_ON = 221;
        public const int FIRST_RECORD = 222;
        public const int NEXT_RECORD = 223;
        public const int FIELD_NUMBER = 224;
        public const int INDEX_NUMBER = 225;
        public const int TABLE_CLOSE = 226;
        public const int RECORD_EXISTS = 227;			// an IsamWrite would not succeed because the record already exists
        public const int SET_TABLE_PATH = 228;
        public const int BEGIN_TRANSACTION = 229;
        public const int COMMIT_TRANSACTION = 230;
        public const int ABORT_TRANSACTION = 231;
        public const int SET_SESSION_PATH = 232;
        public const int CREATE_SESSION = 233;
        public const int ALLOC_DATABASE = 234;
        public const int DB_CREATE = 235;
        public const int DB_CONNECT = 236;
        public const int DB_DISCONNECT = 237;
        public const int SET_LOG_PATH = 238;
        public const int TRANSACTION_ACTIVE = 239;
        public const int NO_TRANSACTION = 240;
        public const int SET_SESSION_PARAMS = 241;
        public const int OPEN_REG_KEY = 242;
        public const int SET_REG_VALUE = 243;
        public const int START_THREAD = 244;
        public const int INVALID_COMMAND = 245;
        public const int INVALID_SLOT = 246;
        public const int DATABASE_BLOCK = 247;
        public const int DB_ADD = 248;
        public const int SET_PATHPREFIX = 249;
        public const int REBUILD_TABLES = 250;
        public const int WAIT_FAILED = 251;
        public const int WAIT_TIMEOUT = 252;
        public const int TABLE_ADD = 253;
        public const int INIT_ISAM = 260;
        public const int ISAM_CLOSE = 261;
        public const int ISAM_COMPACTIFILE = 262;
        public const int ISAM_OPENFIL = 263;
        public const int ISAM_GETIFIL = 264;
        public const int ISAM_CLSFIL = 265;
        public const int LOCK_RECORD = 266;
        public const int ALTER_TABLE = 267;
        public const int CREATE_DEFAULT_RECORD = 268;
        public const int GET_FIRST_TABLE = 269;
        public const int GET_NEXT_TABLE = 270;
        public const int VALIDATING_FOLDER = 271;
        public const int ISAM_PUTIFIL = 272;
        public const int GET_RELATIVE_PATH = 273;
        public const int PATH_NULL = 274;
        public const int GET_PREFIX_PATH = 275;
        /// <summary>
        /// Messaging and queue failures.
        /// </summary>
        public const int UNAVAILABLE = 300;
        public const int CREATE_EVENT = 301;
        public const int POST_MESSAGE = 302;
        public const int NOTIFY_TYPE = 303;
        public const int NO_MESSAGE = 304;
        public const int MESSAGE_TOOBIG = 305;
        public const int OUT_OF_RANGE = 306;
        public const int NO_EMPTIES = 307;
        public const int STRUCT_NOT_FOUND = 308;
        public const int CORRUPT_LINK = 309;
        public const int INVALID_PARAMS = 310;
        public const int TIMEOUT_ERROR = 311;
        public const int SENDING_MSG = 312;
        public const int RECEIVED_MSG = 313;
        public const int EMPTY_MSG = 314;
        /// <summary>
        /// Watchdog settings and disk or memory warning failures.
        /// </summary>
        public const int START_WATCHDOG = 400;
        public const int INVALID_WDCOMMAND = 401;
        public const int DISK_WARN_LEVEL = 402;
        public const int MEM_WARN_LEVEL = 403;
        public const int WARN_PERIOD = 404;
        public const int DELETE_PER_PASS = 405;
        public const int DELETE_PERIOD = 406;
        public const int FIND_FIRST_FILE = 407;
        public const int GET_DISK_USAGE = 408;
        public const int OBJ_WARN_LEVEL = 409;
        public const int GET_RECORD_SET = 410;
        public const int FREE_RECORD_SET = 411;
        public const int WD_RECORD_TYPE = 412;
        public const int CHECK_PERIOD = 413;
        /// <summary>
        /// Device and data-source failures.
        /// </summary>
        public const int NOT_HANDLED = 501;
        public const int DEVICE_NOT_LOADED = 502;
        public const int INVALID_BASE_PATH = 503;
        public const int INVALID_DEVICES_PATH = 504;
        public const int NO_DEVICES = 505;
        public const int DEVICE_REG_VALUE = 506;
        public const int START_DEV_HANDLER = 507;
        public const int UNKNOWN_DEVICE = 508;		/* startup error */
        public const int WRITE_REG_FAILED = 509;
        public const int MISSING_DATASOURCE = 510;		/* errors detected by PackageHarvestedData() */
        public const int MISSING_TRAIT = 511;
        public const int INVALID_DECIMAL = 512;
        public const int INVALID_WEIGHT = 513;
        public const int INVALID_VOLUME = 514;
        public const int INVALID_LENGTH = 515;
        public const int INVALID_MODE = 516;
        public const int NULL_DATABASE = 517;
        public const int INVALID_IDENTIFIER = 518;		/* data source identifier was invalid */
        public const int INVALID_FUNCTION = 519;		/* shared library function could not be found */
        public const int INVALID_PROCADDRESS = 520;		/* shared library function could not be found */
        public const int CREATE_HARVEST_FORM_PANEL = 521;		/* create event handler thread - unable to create harvest form window */
        public const int UNKNOWN_ACTIVITY = 522;		/* request to set up an unknown activity was requested */
        public const int USER_CANCEL = 523;		/* user cancelled activity startup */
        public const int CREATE_DEVICEWND = 524;		/* (not used) create event handler thread - unable to create device window */
        public const int CREATE_DEVICE_WAIT_EVENT = 525;		/* (not used) create event handler thread - unable to create wait event */
        public const int INVALID_TIMEOUT_MODE = 526;
        public const int RETRIEVE_DEFAULT = 527;		/* using default device setting */
        public const int NOTIFY_PM = 528;		/* device notification failed (for PM) */
        /// <summary>
        /// Data handler, setup file, device script and device communication failures.
        /// </summary>
        public const int START_DHTHREAD = 600;		/* DataHandler failed to start */
        public const int GET_EMPTY_DHSTR = 601;		/* no empty messages */
        public const int BAD_QUEUE_POSITION = 602;
        public const int BAD_STRUCT_OFFSET = 603;		/* memory offset of data.... not at start of a structure */
        public const int OPEN_SETUP_FILE = 604;		/* unable to open setup file */
        public const int READ_SETUP_FILE = 605;		/* general read failure */
        public const int WRITE_SETUP_FILE = 606;		/* general write failure */
        public const int BAD_BLOCK_TYPE = 607;		/* not a valid device dependent setup block */
        public const int BAD_END_BLOCK = 608;		/* device dependent setup file block"s length is to small to hold all of the data */
        public const int BAD_DATA_READ = 609;		/* something read does not match the expected value */
        public const int BAD_DATA_TYPE = 610;		/* an error occurred reading a numeric value */
        public const int BAD_DATA_VALUE = 611;		/* a data value is out of the acceptable range */
        public const int VALUE_OUTOF_RANGE = 612;		/* the data value is not within the required range */
        public const int NO_DEFAULT_SETUP = 613;		/* a setup file could not be found */
        public const int BAD_SETUP_COPY = 614;		/* the copy of the setup file from the default to the current setup directory failed */
        public const int PDD_INITIALIZE = 615;		/* unable to initialize the PDD */
        public const int PDD_READQUEUE = 616;		/* PDD message queue read failed */
        public const int MR_EVENTHANDLE = 617;		/* unable to access event handle */
        public const int MSGQ_READ = 618;		/* Unable to read message from queue (weighing) */
        public const int BAD_PDD_MESSAGE = 619;		/* bad or missing PDD message passed to CCU_PDDREQUEST */
        public const int BAD_RQST_TYPE = 620;		/* bad or missing PDD rqsttype field within the PDD message */
        public const int BAD_BUCKET_NAME = 621;		/* bad or missing PDD BucketName field within the PDD message */
        public const int CCU_SEND_ERROR = 622;		/* ccu_send failed */
        public const int READING_DATA = 623;		/* unable to read a reading */
        public const int BAD_PORT_NAME = 624;		/* empty or invalid port name found */
        public const int BAD_ENUM_VALUE = 625;		/* the setup item has an unexpected value */
        public const int CLOSE_FINDFILE = 626;		/* failed to close a CCU_FindFirstFile handle */
        public const int FINDFILE_NOTFOUND = 627;		/* no files found matching the criteria */
        public const int FINDFILE_NOHANDLE = 628;		/* bad or missing handle on a CCU_FindNextFile */
        public const int DELETE_FINDFILE = 629;		/* failed to delete a find file handle */
        public const int IOS_ERROR = 630;		/* general I/O support error */
        public const int NO_PACKET_REPLY = 631;		/* no packet assembly response was received */
        public const int RETARE_ELEMENTS = 632;		/*  set tare failed */
        public const int ELEMENT_NOT_USED = 633;		/*  element not used for data */
        public const int SET_ATTRIBUTES = 634;		/*  setup attributes data failed */
        public const int PDD_COMMDOWN = 635;		/* PDD is shutting down */
        public const int OPEN_SCRIPT_FILE = 636;		/* device script file open error */
        public const int READ_SCRIPT_FILE = 637;		/* script file read failed */
        public const int SCRIPT_PARAM_COUNT = 638;		/* invalid number of parameters in a script command */
        public const int SCRIPT_COMMAND = 639;		/* unknown script command */
        public const int SCRIPT_NOTREADY = 640;		/* Not ready to execute script commands */
        public const int SCRIPT_NOTEMPTY = 641;		/* Waiting for response */
        public const int WINMSG_TIMEOUT = 642;		/* wait for PDD timed out (some devices) */
        public const int WINMSG_FAILED = 643;		/* message SendMessage/PostMessage failed */
        public const int OPEN_SETUP_FILE_READONLY = 644;		/* readonly setup file found */
        public const int LOADA_MIN_VOLTAGE = 645;		/* Load A voltage was too low to start a weighing */
        public const int LOADA_VOLTAGE_CHANGE = 646;		/* Load A voltage dropped while performing a weighing */
        public const int LOADB_MIN_VOLTAGE = 647;		/* Load B voltage was too low to start a weighing */
        public const int LOADB_VOLTAGE_CHANGE = 648;		/* Load B voltage dropped while performing a weighing */
        public const int BLOCK_WRITE_DATA = 649;		/* invalid data on a block write */
        public const int BAD_CHECKTARE = 650;		/* invalid data on a checktare read */
        public const int CONNECT = 701;		/* device failed to connect */
        public const int PACKAGER_NOT_FOUND = 702;		/* packager not found (from call to FindResource) */
        /// <summary>
        /// Path, handle and data file failures.
        /// </summary>
        public const int INVALID_LOG_PATH = 801;
        public const int INVALID_DATABASE_PATH = 802;
        public const int DATABASE_HANDLE_NULL = 803;
        public const int FILE_NOT_FOUND = 804;
        public const int INVALID_HEADER = 805;
        public const int INVALID_MAP_TYPE = 806;
        public const int BAD_DATA_FILE = 807;
    }
}
