/*
 * Installer custom action that, at commit, creates a data folder at the root of the drive holding
 * the install directory and grants the built-in Users group full control over its contents.
 * Failures only show an error dialog and do not stop the commit.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;

namespace InstallerCustomActions
{
    /// <summary>
    /// RunInstaller(true) lets installer tooling find and run this class as a custom action.
    /// </summary>
    [RunInstaller(true)]
    public class CustomInstaller : Installer
    {
        private const string INSTALL_DIR_ACTION_DATA = "InstallDirectory";

        private const string DATA_FOLDER_NAME = "AllaLix";

        private IContainer components;

        public CustomInstaller()
        {
            InitializeComponent();
        }

        public override void Commit(IDictionary savedState)
        {
            // A missing parameter makes GetPathRoot return null, so Combine throws here, outside
            // the try.
            string installDir = Context.Parameters[INSTALL_DIR_ACTION_DATA];
            string driveRoot = Path.GetPathRoot(installDir);
            // For example, an install directory of D:\Apps\Tool gives the root D:\ and the folder
            // directly beneath it.
            string dataFolder = Path.Combine(driveRoot, DATA_FOLDER_NAME);
            DirectoryInfo dataDir = new DirectoryInfo(dataFolder);

            try
            {
                // create the data folder if it doesn't exist
                dataDir.Create();

                // read the current settings for the folder (it should inherit from the root directory)
                DirectorySecurity sec = dataDir.GetAccessControl();
                var users = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                // InheritOnly means the rule applies to children only, not to the folder itself.
                var accessRule = new FileSystemAccessRule(users, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow);

                // add an "allow" entry granting full control to Builtin\Users, inherited by child folders and files
                sec.AddAccessRule(accessRule);
                dataDir.SetAccessControl(sec);
            }
            catch 
            {
                // Any failure above ends up here.
                MessageBox.Show(
                    $"There was an error setting up the data folder at {dataDir}.  Please make sure that the folder exists, and that all users have read/write privileges to it before running DataLink.",
                    "DataLink for BRADALIN Setup",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            // Runs even after a failure, so the install still commits.
            base.Commit(savedState);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
