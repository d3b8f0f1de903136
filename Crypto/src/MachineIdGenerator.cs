/*
 * Turns the C: drive's volume serial number, read through WmiAdapters, into a machine identifier.
 * GenerateId normalizes the serial to twelve characters for MachineId, then groups them in fours
 * with dashes for ReadableMachineId, which it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Crypto
{
    public class MachineIdGenerator
    {
        private string MacAddress { get; set; }
        public string MachineId { get; private set; }
        public string ReadableMachineId { get; private set; }

        public string GenerateId(string networkAdapterDeviceId)
        {
            var adp = new WmiAdapters();

            HardDrive driveC = adp.ComputerHardDrives.Find(drive => drive.DeviceId.CompareTo("C:") == 0);
            int length = driveC.SerialNo.Length;
            var machineId = new StringBuilder(22);
            machineId.Append("0000000000" + driveC.SerialNo);
            // Keeps the last 12 characters: serial 1A2B3C4D gives 18 padded characters, 6 are
            // removed, leaving 00001A2B3C4D.
            machineId.Remove(0, (length + 10) - 12);
            this.MachineId = machineId.ToString();

            var mnemonic = new StringBuilder(14);
            int position = 1;
            foreach (var ch in MachineId)
            {
                mnemonic.Append(ch);
                // Dashes follow positions 4 and 8 only, so 00001A2B3C4D becomes 0000-1A2B-3C4D.
                if (position % 4 == 0 && position < 12)
                    mnemonic.Append('-');
                position = position + 1;
            }
            this.ReadableMachineId = mnemonic.ToString();
            return this.ReadableMachineId;
        }
    }
}
