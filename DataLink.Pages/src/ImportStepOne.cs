/*
 * First page of the import wizard, where the user picks a file type and then one or more files to
 * import. Picking a type sets how the browse dialog works: the three field map types allow several
 * files, and the two trait types allow only one. After browsing, the chosen paths are stored in
 * FileNames and counted in NumberOfFiles, and the text boxes show the short names. ActivateScreen
 * must run before browsing, because the logger it supplies is used when the dialog fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JS.Common.Logging;

namespace DataLink.Pages
{
    /// <summary>
    /// This class contains the controls and logic to import data.
    /// </summary>
    public partial class ImportStepOne : UserControl
    {
        /// <summary>
        /// True between ActivateScreen and DeActivateScreen.
        /// </summary>
        public bool isActive;

        /// <summary>
        /// Set only by the browse handler, to the dialog's full paths.
        /// </summary>
        public string[] FileNames { get; set; }

        /// <summary>
        /// Counts the paths added by the last browse. Activation, a new browse and the constructor
        /// reset it to zero.
        /// </summary>
        public int NumberOfFiles { get; set; }

        /// <summary>
        /// Set by ActivateScreen and used only to log a failed browse.
        /// </summary>
        private ILogger _logger { get; set; }

        public ImportStepOne()
        {
            this.InitializeComponent();
            this.isActive = false;
            this.NumberOfFiles = 0;
            // These strings must match the literals that the browse handler compares against, or a
            // type gets the wrong dialog settings.
            this.comboBox_fileType.Items.Add("Range Row Field Map");
            this.comboBox_fileType.Items.Add("2D Field Map");
            this.comboBox_fileType.Items.Add("4 Row Harvest Field Map");
            this.comboBox_fileType.Items.Add("Master Trait List");
            this.comboBox_fileType.Items.Add("Trait Templates");
            this.comboBox_fileType.SelectedItem = "Range Row Field Map";
        }

        /// <summary>
        /// Activates this screen.
        /// </summary>
        /// <param name="logger">The logger.</param>
        public void ActivateScreen(ILogger logger)
        {
            // Each activation reuses this control, so the fields left from an earlier import are
            // cleared here.
            this._logger = logger;
            this.Visible = true;
            this.isActive = true;   
            this.NumberOfFiles = 0;
            this.textBox_Directory.Text = "";
            this.textBox_Filename.Text = "";
        }

        /// <summary>
        /// Deactivates this screen.
        /// </summary>
        public void DeActivateScreen()
        {
            this.Visible = false;
            this.isActive = false;
        }

        /// <summary>
        /// The event handler for the click event of the browse button.
        /// </summary>
        /// <param name="sender">The object calling this method.</param>
        /// <param name="e">The event arguments.</param>
        private void button_browse_Click(object sender, EventArgs e)
        {
            // Each browse replaces the previous selection rather than adding to it.
            this.textBox_Directory.Text = "";
            this.textBox_Filename.Text = "";
            this.NumberOfFiles = 0;

            string strMessage = string.Empty;

            OpenFileDialog ofdBrowseFile = new OpenFileDialog();
            try
            {
                ofdBrowseFile.AddExtension = true;
                ofdBrowseFile.InitialDirectory = Environment.GetFolderPath(
                   Environment.SpecialFolder.Personal
                    );

                ofdBrowseFile.AutoUpgradeEnabled = false;

                // Multiselect is turned on only for the three field map types.
                if (this.comboBox_fileType.SelectedItem.ToString() == "2D Field Map" ||
                    this.comboBox_fileType.SelectedItem.ToString() == "Range Row Field Map" ||
                    this.comboBox_fileType.SelectedItem.ToString() == "4 Row Harvest Field Map")
                {
                    ofdBrowseFile.Multiselect = true;
                }
                else
                {
                    ofdBrowseFile.Multiselect = false;
                }

                // 2D Field Map files are filtered as .txt, and every other type is filtered as
                // .csv.
                if (this.comboBox_fileType.SelectedItem.ToString() == "2D Field Map")
                {
                    ofdBrowseFile.DefaultExt = ".txt";
                    ofdBrowseFile.Filter = "Text Files (*.txt)|*.txt";
                }
                else
                {
                    ofdBrowseFile.DefaultExt = ".csv";
                    ofdBrowseFile.Filter = "CSV Files (*.csv)|*.csv";
                    
                }

                // The result is not checked. On Cancel, FileNames is an empty array, so the loop
                // is skipped and NumberOfFiles stays 0.
                ofdBrowseFile.ShowDialog();

                foreach (string file in ofdBrowseFile.FileNames)
                {
                    // The name starts after the last backslash. For "C:\maps\a.csv" the index is
                    // 7, giving "a.csv". With no backslash the index is -1, so the whole string is
                    // kept.
                    int finalExtIndex = file.LastIndexOf('\\');

                    if (this.textBox_Filename.Text == "")
                    {
                        this.textBox_Filename.Text = file.Substring(finalExtIndex + 1);
                    }
                    else
                    {
                        // Names are joined with spaces, so a.csv then b.csv shows "a.csv b.csv".
                        this.textBox_Filename.Text += " " + file.Substring(finalExtIndex + 1);
                    }

                    // After the loop this holds the full path of the last file.
                    this.textBox_Directory.Text = file;
                    this.NumberOfFiles++;
                }

                this.FileNames = ofdBrowseFile.FileNames;
            }
            catch (Exception ex)
            {

                string strLog = "Exception occurred opening file dialog.";
                this._logger.Error(strLog);
                this._logger.Error(ex.Message, ex);
                strMessage = string.Format("There was an error opening the browse button - Error: {0}", ex.Message);
                MessageBox.Show(strMessage, "Operation Failed.");
            }
            finally
            {
                // Runs on both success and failure, so the dialog is always disposed.
                ofdBrowseFile.Dispose();
            }
        }
        private void comboBox_fileType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new type clears the displayed names, so the names shown never belong to a
            // different type.
            this.textBox_Directory.Text = "";
            this.textBox_Filename.Text = "";
        }
	}
}
