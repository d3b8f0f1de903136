/*
 * Shows the clean-database page; both ActivateScreen and DeActivateScreen put the progress bar and
 * status text back to their wait state, so each showing starts from it. isActive tracks whether
 * the page is shown.
 */
using System.Windows.Forms;

namespace DataLink.Pages
{
    public partial class CleanUtilityPage : UserControl
    {
        public bool isActive;

        public CleanUtilityPage()
        {
            InitializeComponent();
            this.isActive = false;
        }

        public void ActivateScreen()
        {
            this.Visible = true;
            this.isActive = true;
            this.progressBar_Cleaning.Visible = true;
            // label_Status is public, so this replaces any status text set while the page was last
            // shown.
            this.label_Status.Text = "Cleaning Database. Please Wait...";
        }

        public void DeActivateScreen()
        {
            Visible = false;
            this.isActive = false;
            this.progressBar_Cleaning.Visible = true;
            this.label_Status.Text = "Cleaning Database. Please Wait...";
        }
    }
}
