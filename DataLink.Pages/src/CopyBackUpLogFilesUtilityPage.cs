/*
 * Lists backup log files for the user to pick and hands deletion to outside code through the
 * DeleteCalled event; the page itself removes nothing. ActivateScreen empties the list, so items
 * have to be added after calling it.
 */
using System;
using System.Windows.Forms;

namespace DataLink.Pages
{
    public partial class CopyBackUpLogFilesUtilityPage : UserControl
    {
        public bool isActive;

        public event EventHandler DeleteCalled;

        public CopyBackUpLogFilesUtilityPage()
        {
            InitializeComponent();
            this.isActive = false;
        }

        public void ActivateScreen()
        {
            Visible = true;
            this.isActive = true;
            this.listBox_BackUpFiles.Items.Clear();
            button_Delete.Enabled = true;
        }

        public void DeActivateScreen()
        {
            Visible = false;
            this.isActive = false;
        }

        private void button_Delete_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing; handlers receive this page as sender,
            // through which listBox_BackUpFiles and its selected items can be reached.
            if (this.DeleteCalled != null)
             this.DeleteCalled(this, new EventArgs());
        }
    }
}
