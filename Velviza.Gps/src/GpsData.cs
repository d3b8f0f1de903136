using System;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using Velviza.Gps.Strings;

namespace Velviza.Gps
{
    /// <summary>
    /// Reads NMEA sentences from the GPS receiver's serial port and reports each position fix
    /// ($GPRMC or $GPGGA) through CoordinateOutput: a coordinate, or null while the receiver has
    /// no fix. ComLost is raised when the port fails while reading.
    /// </summary>
    public sealed class GpsData
    {
        /// <summary>
        /// There is only ever one instance, created when the type is first used. All settings and
        /// events are shared through Instance.
        /// </summary>
        private static readonly GpsData instance = new GpsData();

        private SerialPort _port;
        private Thread _reader;

        private GpsData()
        {
            BaudRate = 4800;
            PortName = "COM1";
            Parity = Parity.None;
            StopBits = StopBits.One;
            Mode = Mode.N;
        }

        public static GpsData Instance
        {
            get { return instance; }
        }

        public int BaudRate { get; set; }
        public string PortName { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }
        public bool DtrEnable { get; set; }
        public bool RtsEnable { get; set; }

        /// <summary>
        /// The mode of the last fix; D when it is differential.
        /// </summary>
        public Mode Mode { get; private set; }

        public event EventHandler<GpsCoordinateEventArgs> CoordinateOutput;
        public event EventHandler<SerialPortErrorEventArgs> ComLost;

        public void StartCollecting()
        {
            // Clearing _port first makes any earlier reader thread leave its loop, so at most one
            // reader handles sentences.
            StopCollecting();
            var port = new SerialPort(PortName, BaudRate, Parity, 8, StopBits)
            {
                DtrEnable = DtrEnable,
                RtsEnable = RtsEnable
            };
            try
            {
                port.Open();
            }
            catch (Exception ex)
            {
                throw new GpsReaderException("Unable to open " + PortName, ex);
            }
            // _port is set only after Open succeeds. If Open throws, _port stays null from
            // StopCollecting.
            _port = port;
            // The thread holds its own port, and reads only while _port still refers to that same
            // port.
            _reader = new Thread(() => Read(port)) { IsBackground = true };
            _reader.Start();
        }

        public void StopCollecting()
        {
            SerialPort port = _port;
            _port = null;
            if (port != null)
                port.Close();
        }

        private void Read(SerialPort port)
        {
            var line = new StringBuilder();
            var buffer = new byte[256];
            try
            {
                while (_port == port)
                {
                    // A read that ends with nothing means the port hung up.
                    int count = port.BaseStream.Read(buffer, 0, buffer.Length);
                    if (count == 0)
                        throw new IOException(PortName + " was closed by the receiver.");
                    for (int i = 0; i < count; i++)
                    {
                        // Each byte becomes one char. A trailing '\r' stays in the line and is
                        // removed by Trim in Parse.
                        if (buffer[i] != '\n')
                        {
                            line.Append((char)buffer[i]);
                            continue;
                        }
                        // Parse, and so CoordinateOutput, runs on the reader thread, not on the
                        // caller's.
                        Parse(line.ToString());
                        line.Length = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Closing the port in StopCollecting makes a pending read throw. That exception,
                // or any after this reader was replaced, is ignored, so ComLost reports only
                // failures of the active port.
                if (_port != port)
                    return;
                StopCollecting();
                // The handler is copied first, so a subscriber leaving between the check and the
                // call cannot cause a null call.
                var comLost = ComLost;
                if (comLost != null)
                    comLost(this, new SerialPortErrorEventArgs(ex));
            }
        }

        /// <summary>
        /// Handles one NMEA sentence; others and those with a wrong checksum are skipped.
        /// </summary>
        public void Parse(string sentence)
        {
            sentence = sentence.Trim();
            int star = sentence.IndexOf('*');
            // A sentence without '*' is accepted with no checksum test.
            if (!sentence.StartsWith("$") || (star > 0 && !ChecksumMatches(sentence, star)))
                return;
            // This drops '$' and everything from '*'. f[0] is talker plus type, e.g. GPRMC.
            // EndsWith accepts any talker.
            string[] f = (star > 0 ? sentence.Substring(1, star - 1) : sentence.Substring(1)).Split(',');
            GpsCoordinate coordinate;
            // More than 9 fields are required because f[9], the date, is read.
            if (f[0].EndsWith("RMC") && f.Length > 9)
            {
                // time, status (A valid, V no fix), latitude, N/S, longitude, E/W, speed, course,
                // date, variation, E/W and, from NMEA 2.3, the mode.
                bool fix = f[2] == "A";
                // Without an NMEA 2.3 mode field, Mode keeps its last value while there is a fix,
                // and becomes N only when there is none.
                if (f.Length > 12 && f[12].Length > 0)
                    Mode = ModeOf(f[12][0]);
                else if (!fix)
                    Mode = Mode.N;
                coordinate = fix ? Coordinate(f[3], f[4], f[5], f[6], f[1], f[9]) : null;
            }
            else if (f[0].EndsWith("GGA") && f.Length > 6)
            {
                // time, latitude, N/S, longitude, E/W, quality (0 none, 1 GPS, 2 differential).
                Mode = f[6] == "2" ? Mode.D : (f[6] == "0" || f[6] == "" ? Mode.N : Mode.A);
                // Quality values other than 0, empty or 2 count as A.
                coordinate = Mode == Mode.N ? null : Coordinate(f[2], f[3], f[4], f[5], f[1], null);
            }
            else
            {
                return;
            }
            var output = CoordinateOutput;
            if (output != null)
                output(this, new GpsCoordinateEventArgs(coordinate));
        }

        /// <summary>
        /// The checksum is the XOR of every char between '$' and '*', compared as two hex digits in
        /// any case. A sum of 0x4A must match "4A" or "4a".
        /// </summary>
        private static bool ChecksumMatches(string sentence, int star)
        {
            int sum = 0;
            for (int i = 1; i < star; i++)
                sum ^= sentence[i];
            return string.Equals(sum.ToString("X2"), sentence.Substring(star + 1).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        private static Mode ModeOf(char mode)
        {
            switch (mode)
            {
                case 'A': return Mode.A;
                case 'D': return Mode.D;
                case 'E': return Mode.E;
                default: return Mode.N;
            }
        }

        private static GpsCoordinate Coordinate(string latitude, string northSouth, string longitude, string eastWest,
            string time, string date)
        {
            // Without a date (GGA) or with an unparseable one, today's UTC date is used.
            DateTime utc = DateTime.UtcNow.Date;
            DateTime day;
            if (date != null && DateTime.TryParseExact(date, "ddMMyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out day))
                utc = day;
            double seconds;
            // The time is hhmmss with optional fractions: "123519.50" gives 12 h 35 min 19.5 s.
            // Shorter or unparseable times leave midnight.
            if (time.Length >= 6 && double.TryParse(time.Substring(4), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                utc = utc.AddHours(int.Parse(time.Substring(0, 2))).AddMinutes(int.Parse(time.Substring(2, 2))).AddSeconds(seconds);
            return new GpsCoordinate(latitude, longitude,
                northSouth == "N" ? Direction.North : northSouth == "S" ? Direction.South : Direction.Unknown,
                eastWest == "E" ? Direction.East : eastWest == "W" ? Direction.West : Direction.Unknown, utc);
        }
    }
}
