using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Velviza.Gps;
using Velviza.Gps.Strings;
using Xunit;

namespace DataLink.Tests
{
    /// <summary>
    /// Velviza.Gps' NMEA reading and the yield mapper's messages to BRADALIN's window.
    /// </summary>
    public class GpsTests
    {
        private static string Sentence(string body)
        {
            // The NMEA checksum is the XOR of every character between '$' and '*', written as two
            // uppercase hex digits.
            int sum = body.Aggregate(0, (s, c) => s ^ c);
            return "$" + body + "*" + sum.ToString("X2");
        }

        [Fact]
        public void FixesAreReadFromRmcAndGgaSentences()
        {
            var coordinates = new List<GpsCoordinate>();
            EventHandler<GpsCoordinateEventArgs> handler = (sender, e) => coordinates.Add(e.GpsCoordinate);
            // The instance is shared, so the handler is removed in finally to keep later parses
            // from adding to this list.
            GpsData gps = GpsData.Instance;
            gps.CoordinateOutput += handler;
            try
            {
                // Fields are degrees and minutes: 4807.038 N is 48 + 7.038/60 = 48.1173, and
                // 01131.000 E is 11 + 31/60 = 11.5167.
                gps.Parse(Sentence("GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W,D"));
                Assert.Equal(Mode.D, gps.Mode);
                // S and W give negatives: -(33 + 51/60) = -33.85 and -(151 + 12.5/60) = -151.2083.
                gps.Parse(Sentence("GPGGA,123520,3351.000,S,15112.500,W,1,08,0.9,545.4,M,46.9,M,,"));
                Assert.Equal(Mode.A, gps.Mode);
                // A void fix still raises the event, with a null coordinate as the third entry.
                gps.Parse(Sentence("GPRMC,123521,V,,,,,,,230394,,,N"));
                // The checksum here does not match, so this sentence adds nothing. The GSV line
                // below adds nothing either, which leaves the count at 3.
                gps.Parse("$GPGGA,123522,4807.040,N,01131.002,E,2,08,0.9,545.4,M,46.9,M,,*00");
                gps.Parse(Sentence("GPGSV,3,1,11,03,03,111,00"));
            }
            finally
            {
                gps.CoordinateOutput -= handler;
            }

            Assert.Equal(3, coordinates.Count);
            Assert.Equal(48.1173, coordinates[0].LatitudeDecimal, 4);
            Assert.Equal(11.5167, coordinates[0].LongitudeDecimal, 4);
            Assert.Equal(new DateTime(1994, 3, 23, 12, 35, 19), coordinates[0].UtcTime);
            Assert.Equal(-33.85, coordinates[1].LatitudeDecimal, 4);
            Assert.Equal(-151.2083, coordinates[1].LongitudeDecimal, 4);
            Assert.Null(coordinates[2]);

            // Negative degrees give South and West. 30 minutes is 0.5 and 15 minutes is 0.25.
            var southWest = new GpsCoordinate(-33, 30, -151, 15);
            Assert.Equal(new[] { -33.5, -151.25 }, new[] { southWest.LatitudeDecimal, southWest.LongitudeDecimal });
            Assert.Equal(new[] { Direction.South, Direction.West }, new[] { southWest.LatitudeDirection, southWest.LongitudeDirection });
        }

        [Fact]
        public void DrawersShapesLandInThePicture()
        {
            string picture = Path.Combine(Ui.TempFolder("drawer"), "shapes.png");
            Type.GetType("GpsDrawerExample.Program, GpsDrawerExample").GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                .Invoke(null, new object[] { new[] { picture } });

            using (var bitmap = new System.Drawing.Bitmap(picture))
            {
                Assert.Equal(System.Drawing.Color.Blue.ToArgb(), bitmap.GetPixel(30, 30).ToArgb());
                Assert.Equal(System.Drawing.Color.Red.ToArgb(), bitmap.GetPixel(90, 30).ToArgb());
                Assert.Equal(System.Drawing.Color.Green.ToArgb(), bitmap.GetPixel(150, 32).ToArgb());
                Assert.Equal(System.Drawing.Color.Khaki.ToArgb(), bitmap.GetPixel(80, 120).ToArgb());
                Assert.Equal(System.Drawing.Color.White.ToArgb(), bitmap.GetPixel(310, 10).ToArgb());
            }
        }

        /// <summary>
        /// Starts the mapper as BRADALIN does, beside a receiver fed with the sentences given (none:
        /// no receiver), and returns what BRADALIN's window received once it holds the line awaited.
        /// </summary>
        private static string[] RunMapper(string folder, string[] sentences, string awaited, bool unplug = false, string language = null)
        {
            string bin = Path.GetDirectoryName(typeof(GpsTests).Assembly.Location);
            string log = Path.Combine(folder, "hmdevwnd.log");
            // The old log goes first, so the waits below see only this run's lines.
            File.Delete(log);
            Process receiver = null;
            if (sentences != null)
            {
                File.WriteAllLines(Path.Combine(folder, "nmea.txt"), sentences);
                string script = Path.Combine(bin, "..", "..", "..", "..", "stubs", "gps-receiver.sh");
                // The 5 is the port number; it matches the COM5 awaited below and the port in
                // GPSSettings.dat.
                receiver = Process.Start(new ProcessStartInfo("sh", "\"" + script + "\" 5 nmea.txt 0.2") { UseShellExecute = false, WorkingDirectory = folder });
                // The mapper starts only after the port exists, so it can connect at once.
                Ui.WaitFor(() => File.Exists(Path.Combine(folder, "COM5")), "the receiver's port");
            }
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "Win32GPSYieldMapper.exe") + "\"") { UseShellExecute = false, WorkingDirectory = folder };
            start.EnvironmentVariables["HMDEVWND_LOG"] = log;
            start.EnvironmentVariables["LD_PRELOAD"] = Path.Combine(bin, "libptyserial.so");
            if (language != null)
                start.EnvironmentVariables["LANG"] = start.EnvironmentVariables["LC_ALL"] = language;
            using (Process mapper = Process.Start(start))
            {
                try
                {
                    // The log may not exist yet, so an empty list stands for no lines.
                    Func<string[]> lines = () => File.Exists(log) ? File.ReadAllLines(log) : new string[0];
                    if (unplug)
                    {
                        // Unplugging after a first position makes the mapper lose a working
                        // connection, which is the COMLOST case.
                        Ui.WaitFor(() => lines().Length > 0, "a first position");
                        Unplug(receiver);
                    }
                    Ui.WaitFor(() => lines().Contains(awaited), awaited);
                    return lines();
                }
                finally
                {
                    mapper.Kill();
                    if (receiver != null && !receiver.HasExited)
                        Unplug(receiver);
                }
            }
        }

        /// <summary>
        /// Stops the receiver as a user does, so that it takes its port and its feed with it.
        /// </summary>
        private static void Unplug(Process receiver)
        {
            // The plain kill command sends SIGTERM, which lets the script remove its port and stop
            // its feed before it exits.
            Process.Start("kill", receiver.Id.ToString()).WaitForExit();
            receiver.WaitForExit();
        }

        [Fact]
        public void TheMapperSendsPositionsAndItsTroublesToBradalinsWindow()
        {
            string folder = Ui.TempFolder("gps");
            File.WriteAllLines(Path.Combine(folder, "GPSSettings.dat"), new[] { "GPS", "5", "4800" });
            // The install directory points at this folder, so the mapper finds GPSSettings.dat
            // there.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Velviza Systems\BRADALIN"))
            {
                key.SetValue("InstallDir", folder);
                key.Flush();
            }
            string differential = Sentence("GPRMC,123519,A,4807.038,N,01131.000,E,022.4,084.4,230394,003.1,W,D");
            string autonomous = Sentence("GPGGA,123520,3351.000,S,15112.500,E,1,08,0.9,545.4,M,46.9,M,,");

            // The same position is logged repeatedly, hence Distinct. The longitude is written
            // with 15 significant digits.
            Assert.Equal(new[] { "48.1173,11.5166666666667" }, RunMapper(folder, new[] { differential }, "48.1173,11.5166666666667").Distinct());
            // The Dutch locale must still give '.' as the decimal separator.
            Assert.Equal(new[] { "48.1173,11.5166666666667" },
                RunMapper(folder, new[] { differential }, "48.1173,11.5166666666667", language: "nl_NL.UTF-8").Distinct());
            // With E here, the longitude is positive. The GGA fix also logs the mode line "A".
            Assert.Contains("A", RunMapper(folder, new[] { autonomous }, "-33.85,151.208333333333"));
            RunMapper(folder, new[] { Sentence("GPRMC,123521,V,,,,,,,230394,,,N") }, "X");
            RunMapper(folder, new[] { differential }, "COMLOST", unplug: true);
            RunMapper(folder, null, "CANTCONNECT");

            // With the install key removed, the mapper reports BADREGISTRY.
            Registry.LocalMachine.OpenSubKey("Software", true).DeleteSubKeyTree("Velviza Systems");
            RunMapper(folder, null, "BADREGISTRY");
        }
    }
}
