/*
 * Keeps the backup page's state in public fields that outside code reads: isActive while the page
 * is shown, isInitialState until DoBackUp runs, and the folder picked with Browse. ActivateScreen
 * returns the page to its pick-a-folder look, DoBackUp switches it to its in-progress look, and
 * DeActivateScreen hides it.
 */
using System;
using System.Windows.Forms;

namespace DataLink.Pages
{
    public partial class BackUp : UserControl
    {
        public bool isActive;
        public bool isInitialState;
        public string selectedFolder;

        public BackUp()
        {
            InitializeComponent();
            isActive = false;
            isInitialState = true;
        }

        public void ActivateScreen()
        {
            Visible = true;
            isActive = true;
            // Set back to true here as well, so a page shown again after DoBackUp starts in its
            // initial state.
            isInitialState = true;
            button_browse.Enabled = true;
            this.progressBar_backup.Visible = false;
            this.label_progressText.Visible = false;
            // Puts the wait text and zero progress back, replacing whatever a previous run left on
            // these public controls.
            this.label_progressText.Text = "Please Wait. BackUp in progress...";
            this.progressBar_backup.Value = 0;
        }

        public void DeActivateScreen()
        {
            this.Visible = false;
            this.isActive = false;
            this.isInitialState = true;
        }

        private void button_browse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // On Cancel the folder chosen before is kept.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                // Set only on OK, so selectedFolder stays null until the user first confirms a
                // folder.
                this.selectedFolder = dialog.SelectedPath;
            }
            this.textBox_directory.Text = selectedFolder;
        }

        public void DoBackUp()
        {
            // Only the flag and controls change here; Browse stays disabled until ActivateScreen
            // runs again.
            this.isInitialState = false;
            this.progressBar_backup.Visible = true;
            this.label_progressText.Visible = true;
            button_browse.Enabled = false;
        }
    }
}
