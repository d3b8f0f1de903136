using System;
using System.Windows.Forms;

namespace DataLink.Pages
{
    /// <summary>
    /// This class has the controls that are needed to restore the database.
    /// </summary>
    public partial class RestoreDatabase : UserControl
    {
        /// <summary>
        /// Flag to indicate whether this screen is active.
        /// </summary>
        public bool isActive;

        /// <summary>
        /// Flag to indicate whether the screen is in its initial state.
        /// </summary>
        public bool isInitialState;

        /// <summary>
        /// The folder selected by the user.
        /// </summary>
        public string selectedFolder;

        /// <summary>
        /// Constructor.
        /// </summary>
        public RestoreDatabase()
        {
            this.InitializeComponent();
            this.isActive = false;
            this.isInitialState = true;
        }

        /// <summary>
        /// Activates this screen.
        /// </summary>
        public void ActivateScreen()
        {                      
            this.isActive = true;            
            this.isInitialState = true;
            
            // Control updates go through Invoke so this may be called off the UI thread. Invoke
            // requires the control's handle to exist.
            this.Invoke((MethodInvoker)delegate
            {
                 this.Visible = true;
                 this.button_browse.Enabled = true;
                 this.progressBar_restoreDatabase.Visible = false;
                 this.label_progress.Visible = false;
                 // Resets the text and bar so status from an earlier restore does not show.
                 this.label_progress.Text = "Restoring database to handheld. Please Wait...";
                 this.progressBar_restoreDatabase.Value = 0;
             });
        }

        /// <summary>
        /// Deactivates this screen.
        /// </summary>
        public void DeActivateScreen()
        {

            this.Invoke((MethodInvoker)delegate
            {
                this.Visible = false;
            });

            this.isActive = false;
            this.isInitialState = true;
        }

        #region Public Methods

        public void DoRestore()
        {
            // False marks a restore in progress. ActivateScreen and DeActivateScreen set it back
            // to true.
            this.isInitialState = false;

            this.Invoke((MethodInvoker)delegate
            {
                this.progressBar_restoreDatabase.Visible = true;
                this.label_progress.Visible = true;
                // Browse is disabled so the folder cannot change while restoring.
                this.button_browse.Enabled = false;
            });
        }

        #endregion

        private void button_browse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog browseFile = new FolderBrowserDialog())
            {
                // On Cancel the folder chosen before is kept.
                if (browseFile.ShowDialog() != DialogResult.OK)
                    return;

                this.selectedFolder = browseFile.SelectedPath;
            }


            this.Invoke((MethodInvoker)delegate
            {
                this.textBox_directory.Text = this.selectedFolder;
            });
        }
	}
}
