/*
 * Relays fixes from a serial GPS receiver to another window, sending each one as a WM_COPYDATA
 * text message. The constructor finds that window by class and title, subscribes to the GpsData
 * singleton's events, and calls StartGps. StartGps finds the install directory in the registry,
 * reads port settings from a file and opens the port. After one retry, a timer starts, and each
 * tick sends the latest coordinate. The coordinate event handler writes the two coordinate strings
 * and the timer path reads them. Registry, connection and lost-port problems go to the same window
 * as fixed status words.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Velviza.Gps;
using Strings = Velviza.Gps.Strings;
using Microsoft.Win32;

namespace Win32GPSYieldMapper {

    public partial class YieldMapper : Form {
        /// <summary>
        /// Message id for WM_COPYDATA; every send in this class uses it.
        /// </summary>
        private const int WmCopydata = 0x4A;
        /// <summary>
        /// Holds text of the latest fix: "Y" until the first GPS event and "X" when an event has no
        /// coordinate. SendGpsInfo tests only for "X", so a tick before any event sends "Y,Y".
        /// </summary>
        private string _currentLatitudeCoordinate = "Y";
        private string _currentLongitudeCoordinate = "Y";
        /// <summary>
        /// Every message, status words included, goes to this handle.
        /// </summary>
        private readonly IntPtr _hmDeviceWindowHandle;
        private readonly GpsData _gpsDevice;
        private readonly Timer _timerSendCoordinates;
        private bool _isConnectionError;
        private bool _isRegistryError;

        /// <summary>
        /// Kept as delegates so Invoke can run each send on the thread that owns the form's handle,
        /// which CreateHandle makes available in the constructor.
        /// </summary>
        private readonly SendComLost _onSendComLost;
        private readonly SendBadRegistry _onSendBadRegistry;
        private readonly SendCantConnect _onSendCantConnect;
        private readonly SendGpsData _onSendGpsData;

        [DllImport("coredll.dll")]
        public static extern IntPtr FindWindow(string className, string windowName);

        [DllImport("coredll.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        public YieldMapper() {
            InitializeComponent();
            CreateHandle(); // the sends below run before the form is shown
            _onSendGpsData = SendGpsInfo;
            _onSendCantConnect = SendCantConnectInfo;
            _onSendBadRegistry = SendBadRegistryInfo;
            _onSendComLost = SendComLostInfo;

            // A zero handle means no window with class "Dialog" and that title exists. The form
            // then closes, and the GPS and timer fields stay null.
            _hmDeviceWindowHandle = FindWindow("Dialog", "HMDEVWND");
            if (_hmDeviceWindowHandle.ToInt32() == 0) {
                MessageBox.Show("GPS Error. Unable to find HMDEVWND!",
                    "BRADALIN GPS", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1);

                Close();
                return;
            }

            _gpsDevice = GpsData.Instance;
            _gpsDevice.CoordinateOutput += GpsDataOnReturnCoordinateOutput;
            _gpsDevice.ComLost += GpsDataOnComLost;
            _isConnectionError = false;
            _isRegistryError = false;

            StartGps();

            // Retry only when the port failed to open, not when the registry lookup failed; a
            // registry failure reports BADREGISTRY and never starts the timer.
            if (_isConnectionError == true && _isRegistryError == false) {
                //retry connection once
                try {
                    _isConnectionError = false;
                    _gpsDevice.StartCollecting();
                } catch (GpsReaderException) {
                    Invoke(_onSendCantConnect);
                    _isConnectionError = true;
                    DisconnectGps();
                }
            }

            // First tick comes after 2000 ms.
            if (_isConnectionError == false && _isRegistryError == false) {
                //Starts the GPS Mapping
                _timerSendCoordinates = new Timer { Interval = 2000 };
                _timerSendCoordinates.Tick += TimerSendCoordinatesTick;
                _timerSendCoordinates.Enabled = true;
            }
        }

        /// <summary>
        /// The steps run in order: registry lookup, settings file, port properties, then
        /// StartCollecting. If the registry lookup throws, installDir stays empty and the settings
        /// path becomes "\GPSSettings.dat".
        /// </summary>
        private void StartGps() {
            var installDir = string.Empty;

            //attempt to open the registry using 32bit and 64bit paths
            try {
                RegistryKey rk = Registry.LocalMachine;
                rk = rk.OpenSubKey("Software");
                rk = rk.OpenSubKey("Velviza Systems");
                // Null here means the key is not under the native view, so the Wow6432Node branch
                // is tried instead.
                if (rk == null) {
                    rk = Registry.LocalMachine;
                    rk = rk.OpenSubKey("Software");
                    rk = rk.OpenSubKey("Wow6432Node");
                    rk = rk.OpenSubKey("Velviza Systems");
                }
                rk = rk.OpenSubKey("BRADALIN");
                installDir = (string)rk.GetValue("InstallDir");
                // Either value name is accepted, and "InstallDir" takes precedence.
                if (installDir==null)
                  installDir = (string) rk.GetValue("Install Path");
            } catch {
                Invoke(_onSendBadRegistry);
                _isRegistryError = true;
            }

            //default values, in case GPSSettings doesn't exist
            var settings = new string[3];
            if (!File.Exists(installDir + "\\GPSSettings.dat")) {
                settings[1] = "1";
                settings[2] = "4800";
            } else {
                //settings from GPSSettings.dat
                try {
                    var settingreader = new StreamReader(installDir + "\\GPSSettings.dat");
                    settings[0] = settingreader.ReadLine();
                    settings[1] = settingreader.ReadLine();
                    settings[2] = settingreader.ReadLine();
                    settingreader.Close();
                } catch (Exception) {
                    settings[1] = "1";
                    settings[2] = "4800";
                }
            }

            _gpsDevice.BaudRate = Convert.ToInt32(settings[2]);
            _gpsDevice.PortName = "COM" + settings[1];
            _gpsDevice.Parity = Parity.None;
            _gpsDevice.StopBits = StopBits.One;
            _gpsDevice.DtrEnable = false;
            _gpsDevice.RtsEnable = false;

            // On failure the device is stopped and the flag is set, so the constructor can try
            // once more.
            try {
                _gpsDevice.StartCollecting(); //May throw an error stating it can't connect to the port
            } catch (GpsReaderException) {
                //Throw: can't open COM x
                DisconnectGps();
                _isConnectionError = true;
            }
        }

        public void DisconnectGps() {
            _gpsDevice.StopCollecting();
        }

        private void GpsDataOnComLost(object sender, SerialPortErrorEventArgs e) {
            Invoke(_onSendComLost);
        }

        /// <summary>
        /// Values are formatted with the invariant culture, so the decimal point is always "."; for
        /// example, 51.5 and -0.12 become "51.5" and "-0.12".
        /// </summary>
        private void GpsDataOnReturnCoordinateOutput(object sender, GpsCoordinateEventArgs e) {
            if (e.GpsCoordinate == null) {
                _currentLatitudeCoordinate = "X";
                _currentLongitudeCoordinate = "X";
            } else {
                //If there is an available coordinate it is scrubbed here
                _currentLatitudeCoordinate = e.GpsCoordinate.LatitudeDecimal.ToString(CultureInfo.InvariantCulture);
                _currentLongitudeCoordinate = e.GpsCoordinate.LongitudeDecimal.ToString(CultureInfo.InvariantCulture);
            }
        }

        //Sends message with the Format "String" (String must be #,# where # is numeric)
        public void SendMessageWithData(IntPtr destHandle, [MarshalAs(UnmanagedType.LPWStr)] string str, IntPtr srcHandle) {
            // Builds a COPYDATASTRUCT: DwData carries this form's handle, and LpData points to the
            // ASCII bytes of the text plus a terminating zero in unmanaged memory. The struct
            // itself is copied into CoTaskMem memory. SendMessage returns only after the receiver
            // handles the message, so both blocks are freed right after it. For "X": str is "X\0",
            // CbData is 3 and the buffer is 4 bytes.
            var dataStruct = new Copydatastruct();
            dataStruct.DwData = srcHandle;
            str = str + '\x0';
            dataStruct.CbData = str.Length + 1;

            var bytes = Encoding.ASCII.GetBytes(str);
            var strPtr = Marshal.AllocHGlobal(bytes.Length + 2);
            Marshal.Copy(bytes, 0, strPtr, bytes.Length);
            Marshal.WriteInt16(strPtr, bytes.Length, 0);
            dataStruct.LpData = strPtr;

            var cbDataPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(Copydatastruct)));
            Marshal.StructureToPtr(dataStruct, cbDataPtr, false);

            SendMessage(destHandle, WmCopydata, IntPtr.Zero, cbDataPtr);
            Marshal.FreeHGlobal(dataStruct.LpData);
            Marshal.FreeCoTaskMem(cbDataPtr);
        }

        //SendMessageWithData variant using HGlobal memory
        public void SendMessageWithDataUsingHGlobal(IntPtr destHandle, string str, IntPtr srcHandle) {
            // Same message layout as SendMessageWithData, but both blocks come from AllocHGlobal
            // and the terminator is a single zero byte.
            var dataStruct = new Copydatastruct();
            dataStruct.DwData = srcHandle;
            str = str + '\x0';
            dataStruct.CbData = str.Length + 1;

            dataStruct.LpData = Marshal.AllocHGlobal(dataStruct.CbData);
            Marshal.Copy(Encoding.ASCII.GetBytes(str), 0, dataStruct.LpData, str.Length);
            Marshal.WriteByte(dataStruct.LpData, str.Length, 0);

            var cbDataPtr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Copydatastruct)));
            Marshal.StructureToPtr(dataStruct, cbDataPtr, true);

            SendMessage(destHandle, WmCopydata, IntPtr.Zero, cbDataPtr);
            Marshal.FreeHGlobal(dataStruct.LpData);
            Marshal.FreeHGlobal(cbDataPtr);
        }

        /// <summary>
        /// The loading form is hidden on the first tick, so it shows only until sending begins.
        /// </summary>
        private void TimerSendCoordinatesTick(object sender, EventArgs e) {
            //hide form window
            Hide();

            //period adjustments
            if (_timerSendCoordinates.Interval == 1000) {
                _timerSendCoordinates.Interval = 500;
            }

            Invoke(_onSendGpsData);
        }

        /// <summary>
        /// A missing fix sends just "X" and returns, so no mode letter follows it. Otherwise it
        /// sends "lat,lon" and then "A" when the mode is not D. Latitude 51.5, longitude -0.12 in a
        /// mode other than D sends "51.5,-0.12" followed by "A".
        /// </summary>
        private void SendGpsInfo() {
            string availabilityLetter;
            if (_gpsDevice.Mode == Strings.Mode.D) {
                availabilityLetter = "D";
            } else {
                availabilityLetter = "A";
            }

            if (_currentLatitudeCoordinate == "X" || _currentLongitudeCoordinate == "X") {
                SendMessageWithData(_hmDeviceWindowHandle, "X", Handle);
                return;
            }

            // BRADALIN reads "#,#" whatever the regional settings, so the separator is always a
            // comma (a Dutch (Netherlands) list separator, ";", would stop the GPS).
            var separatorChar = ",";
            var gpsCoordinate = _currentLatitudeCoordinate + separatorChar + _currentLongitudeCoordinate;

            SendMessageWithData(_hmDeviceWindowHandle, gpsCoordinate, Handle);

            //if the mode is not the differential one, report it
            if (availabilityLetter == "A") {
                SendMessageWithData(_hmDeviceWindowHandle, availabilityLetter, Handle);
            }
        }

        /// <summary>
        /// Each status sender passes one fixed word through the same WM_COPYDATA path as
        /// coordinates.
        /// </summary>
        private void SendBadRegistryInfo() {
            SendMessageWithData(_hmDeviceWindowHandle, "BADREGISTRY", Handle);
        }

        private void SendCantConnectInfo() {
            SendMessageWithData(_hmDeviceWindowHandle, "CANTCONNECT", Handle);
        }

        private void SendComLostInfo() {
            SendMessageWithData(_hmDeviceWindowHandle, "COMLOST", Handle);
        }

        private delegate void SendComLost();

        private delegate void SendBadRegistry();

        private delegate void SendCantConnect();

        private delegate void SendGpsData();
    }

    /// <summary>
    /// Fields are in the order of the Win32 COPYDATASTRUCT, which is the order StructureToPtr
    /// writes them in for a struct with default sequential layout.
    /// </summary>
    public struct Copydatastruct {
        public IntPtr DwData;
        public int CbData;
        public IntPtr LpData;
    }
}
