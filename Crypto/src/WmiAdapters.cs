/*
 * Reads logical disks and network adapters through Windows Management Instrumentation and maps
 * each result row into a HardDrive or NetworkAdapter object. Both properties run a new query on
 * every read, so each read returns a freshly built list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace Crypto
{
    public class WmiAdapters
    {
        public List<HardDrive> ComputerHardDrives
        {
            get { return GetListOfHardDrives(); }
        }

        public List<NetworkAdapter> ComputerNetworkAdapters
        {
            get { return GetListOfNetworkAdapters(); }
        }

        private static List<HardDrive> GetListOfHardDrives()
        {
            var hardDrives = new List<HardDrive>();
            // DriveType=3 limits rows to local disks, so removable, network and optical drives are
            // left out.
            var searcher = new ManagementObjectSearcher(@"SELECT DeviceID, VolumeSerialNumber FROM WIN32_LogicalDisk where DriveType=3");
            foreach (var queryObj in searcher.Get())
            {
                // Each row yields one HardDrive whose serial is the raw VolumeSerialNumber text.
                var drive = new HardDrive { DeviceId = queryObj["DeviceID"].ToString(), SerialNo = queryObj["VolumeSerialNumber"].ToString() };
                hardDrives.Add(drive);
            }
            searcher.Dispose();
            return hardDrives;
        }

        private static List<NetworkAdapter> GetListOfNetworkAdapters()
        {
            var networkAdapters = new List<NetworkAdapter>();
            var searcher = new ManagementObjectSearcher("SELECT * FROM WIN32_NetworkAdapter");
            foreach (var queryObj in searcher.Get())
            {
                // Any property that WMI returns as null becomes UnKnown, or -1 for the type id,
                // instead of throwing.
                var nic = new NetworkAdapter
                {
                    AdapterType = queryObj["AdapterType"] != null ? queryObj["AdapterType"].ToString() : "UnKnown",
                    AdapterTypeId = queryObj["AdapterTypeId"] != null ? Convert.ToUInt16(queryObj["AdapterTypeId"]) : -1,
                    DeviceId = queryObj["DeviceID"] != null ? queryObj["DeviceID"].ToString() : "UnKnown",
                    MacAddress = queryObj["MACAddress"] != null ? queryObj["MACAddress"].ToString() : "UnKnown",
                    Name = queryObj["Name"] != null ? queryObj["Name"].ToString() : "UnKnown",
                };
                // Only adapters whose type id is 0 are kept, so an adapter with a missing id,
                // mapped to -1, is never added.
                if (nic.AdapterTypeId == 0)
                    networkAdapters.Add(nic);
            }
            searcher.Dispose();

            return networkAdapters;
        }
    }
}
