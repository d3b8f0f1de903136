/*
 * Shows the main menu of activities and lets outside code show, hide and lock it. Every control
 * change goes through Invoke, which runs it on the thread that owns the control and waits for it
 * to finish, so these methods can be called from a worker thread; Invoke needs the control's
 * handle to exist. isActive is set on the calling thread, outside Invoke.
 */
using System.Windows.Forms;

namespace DataLink.Pages
{
    public partial class ChoicesPage : UserControl
    {
        public bool isActive;

        public ChoicesPage()
        {
            this.InitializeComponent();
            this.isActive = false;
        }

        public void ActivateScreen(bool isDesktop)
        {
            isActive = true;
            this.Invoke(new MethodInvoker(() => { this.Visible = true; }));
            // Checking one radio button unchecks the others in groupBox_choices, so this sets the
            // default choice: Import on the desktop, copying the database from the handheld
            // otherwise.
            if (!isDesktop)
            {
                this.Invoke(new MethodInvoker(() => { radioButton_GetNewDatabase.Checked = true; }));
            }
            else
            {
                this.Invoke(new MethodInvoker(() => { radioButton_Import.Checked = true; }));
            }
        }

        public void DeActivateScreen()
        {
            this.isActive = false;
            this.Invoke(new MethodInvoker(() => { this.Visible = false; } ));
        }

        public void EnableRadioButtons()
        {
            // All the changes run in one Invoke, so the buttons switch together in a single
            // UI-thread call.
            this.Invoke(
            new MethodInvoker(() =>
            {
                radioButton_Import.Enabled = true;
                radioButton_Export.Enabled = true;
                radioButton_Copy.Enabled = true;
                radioButton_BackUp.Enabled = true;
                radioButton_RestoreDatabase.Enabled = true;
                radioButton_Utilities.Enabled = true;
            }));
        }

        public void DisableRadioButtons()
        {
            this.Invoke(
            new MethodInvoker(() =>
            {
                radioButton_Import.Enabled = false;
                radioButton_Export.Enabled = false;
                radioButton_Copy.Enabled = false;
                radioButton_BackUp.Enabled = false;
                radioButton_Utilities.Enabled = false;
            }));
        }

        /// <summary>
        /// MakeWarningSignVisible
        /// </summary>
        /// <param name="isOnDesktop">Flag to determine which window we are on</param>
        public void MakeWarningSignVisible(bool isOnDesktop)
        {
            // On the desktop nothing happens and the sign keeps whatever visibility it had.
            if (!isOnDesktop)
            {
                this.Invoke(
                    new MethodInvoker(() => { this.pictureBox_Exclamation.Visible = true; }));
            }
        }

        public void MakeWarningSignInvisible()
        {
            // Hidden whichever window is shown.
            this.Invoke(new MethodInvoker(() => { this.pictureBox_Exclamation.Visible = false; }));
        }
    }
}
