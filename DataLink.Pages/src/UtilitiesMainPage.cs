/*
 * Shows a page offering three utility choices; ActivateScreen makes it visible on the UI thread,
 * preselects Delete Maps and enables Clean only for a legacy database, while DeActivateScreen
 * hides it.
 */
#pragma warning disable 1591

using System.Windows.Forms;

namespace DataLink.Pages
{
    public partial class UtilitiesMainPage : UserControl
    {
        public bool isActive;

        public UtilitiesMainPage()
        {
            InitializeComponent();
            isActive = false;
        }

        public void ActivateScreen(bool isLegacyDB)
        {
            isActive = true;
            // The two branches differ only in whether Clean can be chosen.
            if (!isLegacyDB)
            {
                    this.Invoke((MethodInvoker)delegate
            	    {
		                this.Visible = true;
		                radioButton_Clean.Enabled = false;
		                radioButton_DeleteMaps.Checked = true;
            	    });
            }
            else
            {
                    
                    this.Invoke((MethodInvoker)delegate
            	    {
		                this.Visible = true;
						radioButton_Clean.Enabled = true;
						radioButton_DeleteMaps.Checked = true;	
            	    });
                
            }
        }
        
		public void DeActivateScreen()
        {
            // Unlike ActivateScreen, this sets Visible without Invoke, so call it from the UI
            // thread.
            this.Visible = false;
            isActive = false;
        }
    }
}
