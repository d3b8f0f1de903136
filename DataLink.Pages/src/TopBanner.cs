using System.Drawing;
using System.Windows.Forms;

namespace DataLink.Controls
{
    /// <summary>
    /// The banner across the top of each page: a bold title over a subtitle.
    /// </summary>
    public class TopBanner : UserControl
    {
        private readonly Label label_Title = new Label();
        private readonly Label label_Subtitle = new Label();

        public TopBanner()
        {
            BackColor = SystemColors.Window;
            // The width of 512 equals the main window's client width, so the banner spans it.
            Size = new Size(512, 64);
            label_Title.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            label_Title.SetBounds(12, 10, 490, 20);
            // The subtitle is indented 12 px more than the title and is 12 px narrower, so both
            // end at x = 502 (12 + 490 and 24 + 478), 10 px inside the banner.
            label_Subtitle.SetBounds(24, 34, 478, 20);
            Controls.Add(label_Title);
            Controls.Add(label_Subtitle);
        }

        public string Title
        {
            get { return label_Title.Text; }
            set { label_Title.Text = value; }
        }

        public string Subtitle
        {
            get { return label_Subtitle.Text; }
            set { label_Subtitle.Text = value; }
        }
    }
}
