using System;
using System.IO;
using System.Linq;
using Crypto;
using Xunit;

namespace DataLink.Tests
{
    /// <summary>
    /// Crypto: CryptoSharp's rules and the machine id from WMI (through its stand-in).
    /// </summary>
    public class LibraryTests
    {
        [Fact]
        public void SixteenCharactersEncryptToFortyEightHexAndBack()
        {
            var crypto = new CryptoSharp();
            string encrypted = crypto.Encrypt("ABCDEFGHIJKLMNOP");
            // 16 characters give 48 uppercase hex digits, which is 24 bytes.
            Assert.Matches("^[0-9A-F]{48}$", encrypted);
            Assert.NotEqual(encrypted, crypto.Encrypt("ABCDEFGHIJKLMNOQ"));
            // A fresh instance decrypts, so no state from the encrypting instance is needed.
            Assert.Equal("ABCDEFGHIJKLMNOP", new CryptoSharp().Decrypt(encrypted));
        }

        [Fact]
        public void TextsOfTheWrongLengthAreRefused()
        {
            var crypto = new CryptoSharp();
            Assert.Throws<ArgumentOutOfRangeException>(() => crypto.Encrypt("ABCDEFGHIJKLMNO"));
            // An empty string is refused with ArgumentNullException, not
            // ArgumentOutOfRangeException.
            Assert.Throws<ArgumentNullException>(() => crypto.Encrypt(""));
            Assert.Throws<ArgumentOutOfRangeException>(() => crypto.Decrypt(new string('A', 47)));
        }

        [Fact]
        public void TheMachineIdComesFromDriveCsSerial()
        {
            string data = Path.Combine(Ui.TempFolder("wmi"), "wmi.txt");
            File.WriteAllLines(data, new[]
            {
                "Win32_LogicalDisk; DeviceID=D:; VolumeSerialNumber=99887766; DriveType=3",
                "Win32_LogicalDisk; DeviceID=C:; VolumeSerialNumber=1A2B3C4D; DriveType=3",
                "Win32_NetworkAdapter; AdapterType=Ethernet 802.3; AdapterTypeId=0; DeviceID=1; MACAddress=00:11:22:33:44:55; Name=eth0",
                "Win32_NetworkAdapter; AdapterType=Wireless; AdapterTypeId=9; DeviceID=2; MACAddress=66:77:88:99:AA:BB; Name=wlan0"
            });
            // Set for the whole process, so it stays set for the tests that run after this one.
            Environment.SetEnvironmentVariable("WMI_DATA", data);

            var generator = new MachineIdGenerator();
            // Only drive C: counts, even though D: is listed first. Its serial 1A2B3C4D is padded
            // with 0000 and split into groups of four.
            Assert.Equal("0000-1A2B-3C4D", generator.GenerateId(string.Empty));
            Assert.Equal("00001A2B3C4D", generator.MachineId);
            // wlan0 (AdapterTypeId 9) is left out of the list.
            Assert.Equal(new[] { "eth0" }, new WmiAdapters().ComputerNetworkAdapters.Select(a => a.Name));
        }
    }
}
