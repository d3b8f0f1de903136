using System.Drawing;
using System.Windows.Forms;
using DataLink.Pages;
using Xunit;

namespace DataLink.Tests
{
    public class PagesTests
    {
        [Fact]
        public void PagesShowTheirBannerAndImages()
        {
            using (var form = new Form())
            {
                var choices = new ChoicesPage();
                var logs = new CopyBackUpLogFilesUtilityPage();
                var ids = new ExportMapStepThree();
                form.Controls.AddRange(new Control[] { choices, logs, ids, new CopyBackUpLogPart2(), new Importing() });
                // Showing the form and pumping once creates the handles, so the images and the
                // banner are set before they are read.
                form.Show();
                Application.DoEvents();

                Assert.Equal(new Size(16, 16), choices.pictureBox_Exclamation.Image.Size);
                Assert.NotNull(logs.button_Delete.BackgroundImage);
                // Searched without recursion, so the banner must be a direct child of the page.
                // button_Up is searched recursively.
                var banner = (Controls.TopBanner)logs.Controls.Find("topBanner_CopyBackupLogs", false)[0];
                Assert.Equal("Copy Backup Log Step 1", banner.Title);
                Assert.Equal("Copy backup log files from handheld to PC", banner.Subtitle);
                Assert.True(banner.Visible);
                Assert.NotNull(((Button)ids.Controls.Find("button_Up", true)[0]).Image);
            }
        }
    }
}
