using System;
using System.Windows.Forms;

namespace DataLink.Pages
{
    /// <summary>
    /// This control represents the second step in the export process - asking where the file should be stored.
    /// </summary>
    public partial class ExportStepTwo : UserControl
    {
        public bool isActive;
        /// <summary>
        /// Set on each activation. It decides whether Browse asks for a folder or for a single CSV
        /// file.
        /// </summary>
        private bool isExportMap;

        public ExportStepTwo()
        {
            InitializeComponent();
            isActive = false;
        }

        //Methods to activate or deactivate the screen.
        public void ActivateScreen(bool ExportMap)
        {
            this.Visible = true;
            this.isActive = true;
            this.isExportMap = ExportMap;
        }
        public void DeActivateScreen()
        {
            this.Visible = false;
            this.isActive = false;
        }

        /// <summary>
        /// This method opens a SaveFileDialog box to let the user place where they want the export file to go.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button_browse_Click(object sender, EventArgs e)
        {
            if (!this.isExportMap)
            {
                SaveFileDialog sfd = new SaveFileDialog();

                sfd.AddExtension = true;
                sfd.DefaultExt = ".csv";
                sfd.Filter = "CSV Files (*.csv)|*.csv";
                if (DialogResult.OK == sfd.ShowDialog())
                {
                    // With no backslash in the path, Index is -1 and Substring(0) keeps the whole
                    // name. For example, "C:\out\a.csv" gives "a.csv".
                    int Index = sfd.FileName.LastIndexOf('\\');
                    this.textBox_FileName.Text = sfd.FileName.Substring(Index + 1);
                    // The directory box receives the full path, including the file name.
                    this.textBox_Directory.Text = sfd.FileName;
                }
            }
            else
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (DialogResult.OK == fbd.ShowDialog())
                {
                    // Map export picks only a folder, so no file name is chosen here.
                    this.textBox_FileName.Text = "Automatically Determined";
                    this.textBox_Directory.Text = fbd.SelectedPath;
                }
            }
        }
    }
}
