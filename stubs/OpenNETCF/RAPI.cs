// STAND-IN for OpenNETCF.Desktop.Communication, the library that reaches a handheld over
// ActiveSync. No handheld can be had here: the handheld's file system is the folder named by the
// setting (environment variable) DATALINK_DEVICE, and device paths (with \ or /) map under it.
// The handheld is present while that folder exists; ActiveSync raises Active when it appears and
// Disconnect when it goes. Only the members that JSRapi calls are here.
using System;
using System.Collections.Generic;
using System.IO;

namespace OpenNETCF.Desktop.Communication
{
    public delegate void ActiveHandler();
    public delegate void DisconnectHandler();
    public delegate void ErrorHandler();
    public delegate void InactiveHandler();
    public delegate void TerminatedHandler();

    public class RAPIException : Exception
    {
        public RAPIException(string message) : base(message)
        {
        }
    }

    public class FileInformation
    {
        public string FileName { get; internal set; }
        public int FileAttributes { get; internal set; }
    }

    public class FileList : List<FileInformation>
    {
    }

    public class ActiveSync
    {
        public event ActiveHandler Active;
        public event DisconnectHandler Disconnect;
        /// <summary>
        /// Error, Inactive and Terminated are never raised in this stub; the library raises them
        /// from ActiveSync's own notifications.
        /// </summary>
        public event ErrorHandler Error;
        public event InactiveHandler Inactive;
        public event TerminatedHandler Terminated;

        private readonly System.Windows.Forms.Timer _watch = new System.Windows.Forms.Timer { Interval = 1000 };
        private bool _present;

        internal ActiveSync()
        {
            _present = RAPI.DeviceFolderExists();
            // A forms timer ticks on the thread that made the connection, as ActiveSync's
            // notifications reach the window that listens for them.
            _watch.Tick += delegate
            {
                bool present = RAPI.DeviceFolderExists();
                if (present == _present) return;
                _present = present;
                if (present && Active != null) Active();
                if (!present && Disconnect != null) Disconnect();
            };
            _watch.Start();
        }
    }

    public class RAPI
    {
        public enum RAPIFileTime
        {
            LastWriteTime
        }

        public RAPI()
        {
            ActiveSync = new ActiveSync();
        }

        public ActiveSync ActiveSync { get; private set; }

        public bool DevicePresent
        {
            get { return DeviceFolderExists(); }
        }

        public bool Connected { get; private set; }

        public void Connect()
        {
            Root();
            Connected = true;
        }

        public void Disconnect()
        {
            Connected = false;
        }

        public uint GetDeviceFileAttributes(string fileName)
        {
            string path = Local(fileName);
            if (!File.Exists(path) && !Directory.Exists(path))
                throw new RAPIException("Could not get file attributes of " + fileName);
            return (uint)File.GetAttributes(path);
        }

        /// <summary>
        /// The pattern is a device folder and a file pattern; "*" and "*.*" list everything.
        /// </summary>
        public FileList EnumFiles(string fileName)
        {
            string path = Local(fileName);
            string folder = Path.GetDirectoryName(path);
            string pattern = Path.GetFileName(path);
            if (pattern == "*.*") pattern = "*";
            var list = new FileList();
            if (!Directory.Exists(folder))
                return list;
            foreach (string entry in Directory.GetFileSystemEntries(folder, pattern))
                list.Add(new FileInformation { FileName = Path.GetFileName(entry), FileAttributes = (int)File.GetAttributes(entry) });
            return list;
        }

        public void CopyFileFromDevice(string localFile, string remoteFile, bool overwrite)
        {
            Copy(Local(remoteFile), localFile, overwrite);
        }

        public void CopyFileToDevice(string localFile, string remoteFile, bool overwrite)
        {
            Copy(localFile, Local(remoteFile), overwrite);
        }

        public bool DeviceFileExists(string remoteFileName)
        {
            string path = Local(remoteFileName);
            return File.Exists(path) || Directory.Exists(path);
        }

        public void CreateDeviceDirectory(string path)
        {
            Directory.CreateDirectory(Local(path));
        }

        public void RemoveDeviceDirectory(string path, bool recurse)
        {
            Directory.Delete(Local(path), recurse);
        }

        public void DeleteDeviceFile(string fileName)
        {
            string path = Local(fileName);
            if (!File.Exists(path))
                throw new RAPIException("Could not delete " + fileName);
            File.Delete(path);
        }

        /// <summary>
        /// desiredTime is ignored here and the last write time always comes back, whereas the
        /// library returns whichever time is asked for.
        /// </summary>
        public DateTime GetDeviceFileTime(string fileName, RAPIFileTime desiredTime)
        {
            string path = Local(fileName);
            if (!File.Exists(path))
                throw new RAPIException("Could not get the file time of " + fileName);
            return File.GetLastWriteTime(path);
        }

        /// <summary>
        /// whichTime is ignored, so only the last write time is ever set.
        /// </summary>
        public void SetDeviceFileTime(string fileName, RAPIFileTime whichTime, DateTime time)
        {
            string path = Local(fileName);
            if (!File.Exists(path))
                throw new RAPIException("Could not set the file time of " + fileName);
            File.SetLastWriteTime(path, time);
        }

        internal static bool DeviceFolderExists()
        {
            string root = Environment.GetEnvironmentVariable("DATALINK_DEVICE");
            return !string.IsNullOrEmpty(root) && Directory.Exists(root);
        }

        private static string Root()
        {
            if (!DeviceFolderExists())
                throw new RAPIException("No handheld is connected.");
            return Environment.GetEnvironmentVariable("DATALINK_DEVICE");
        }

        private static string Local(string devicePath)
        {
            return Path.Combine(Root(), devicePath.Replace('\\', '/').TrimStart('/'));
        }

        private static void Copy(string from, string to, bool overwrite)
        {
            try
            {
                File.Copy(from, to, overwrite);
            }
            catch (IOException e)
            {
                throw new RAPIException(e.Message);
            }
        }
    }
}
