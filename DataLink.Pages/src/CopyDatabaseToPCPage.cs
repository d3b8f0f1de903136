/*
 * A progress page for copying the database to the PC that only displays state; its progress bars
 * and labels are public so outside code can update them during the copy. ActivateScreen shows the
 * page and resets those controls, DeActivateScreen hides it, and isActive follows whichever was
 * called last.
 */
using System.Windows.Forms;
using System.ComponentModel;

using DataLink.Controls;

namespace DataLink.Pages
{
    public class CopyDatabaseToPCPage : System.Windows.Forms.UserControl
    {
        private IContainer components;
        public ProgressBar progressBar_copyDatabase;
        public Label label_copyDatabase;
        private TopBanner topBanner_copyDatabase;
        public bool isActive;
        public ProgressBar progressBar_LilProgress;
        public Label label_LilStatus;
        public Label label_srcFileName;
        public Label label_destFileName;

        public CopyDatabaseToPCPage()
        {

            InitializeComponent();
            isActive = false;
        }

        public void ActivateScreen()
        {
            this.Visible = true;
            isActive = true;

            progressBar_copyDatabase.Visible = true;
            
            label_copyDatabase.Visible = true;
            label_copyDatabase.Text = "Copying database to PC...";
            // Reset so a previous run's progress is not shown; with the designer's Step of 5 and
            // the default Maximum of 100, 20 PerformStep calls fill the bar.
            progressBar_copyDatabase.Value = 0;

            progressBar_LilProgress.Visible = true;
            label_LilStatus.Visible = true;

            label_srcFileName.Visible = true;
            label_srcFileName.Text = string.Empty;

            // Only the text is cleared; visibility is left alone, so the label stays hidden from
            // its designer setting unless other code shows it.
            label_destFileName.Text = string.Empty;

        }



        public void DeActivateScreen()
        {

            this.Visible = false;
            isActive = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar_copyDatabase = new System.Windows.Forms.ProgressBar();
            this.label_copyDatabase = new System.Windows.Forms.Label();
            this.topBanner_copyDatabase = new DataLink.Controls.TopBanner();
            this.progressBar_LilProgress = new System.Windows.Forms.ProgressBar();
            this.label_LilStatus = new System.Windows.Forms.Label();
            this.label_srcFileName = new System.Windows.Forms.Label();
            this.label_destFileName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar_copyDatabase
            // 
            this.progressBar_copyDatabase.Location = new System.Drawing.Point(119, 172);
            this.progressBar_copyDatabase.Name = "progressBar_copyDatabase";
            this.progressBar_copyDatabase.Size = new System.Drawing.Size(284, 23);
            this.progressBar_copyDatabase.Step = 5;
            this.progressBar_copyDatabase.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_copyDatabase.TabIndex = 3;
            // 
            // label_copyDatabase
            // 
            this.label_copyDatabase.AutoSize = true;
            this.label_copyDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_copyDatabase.Location = new System.Drawing.Point(114, 152);
            this.label_copyDatabase.Name = "label_copyDatabase";
            this.label_copyDatabase.Size = new System.Drawing.Size(163, 16);
            this.label_copyDatabase.TabIndex = 2;
            this.label_copyDatabase.Text = "Copying database to PC...";
            // 
            // topBanner_copyDatabase
            // 
            this.topBanner_copyDatabase.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner_copyDatabase.Location = new System.Drawing.Point(0, 0);
            this.topBanner_copyDatabase.Name = "topBanner_copyDatabase";
            this.topBanner_copyDatabase.Size = new System.Drawing.Size(512, 64);
            this.topBanner_copyDatabase.Subtitle = "Make sure handheld is connected";
            this.topBanner_copyDatabase.TabIndex = 5;
            this.topBanner_copyDatabase.Title = "Copy Database to PC";
            // 
            // progressBar_LilProgress
            // 
            this.progressBar_LilProgress.Location = new System.Drawing.Point(407, 299);
            this.progressBar_LilProgress.Name = "progressBar_LilProgress";
            this.progressBar_LilProgress.Size = new System.Drawing.Size(98, 13);
            this.progressBar_LilProgress.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_LilProgress.TabIndex = 6;
            // 
            // label_LilStatus
            // 
            this.label_LilStatus.AutoSize = true;
            this.label_LilStatus.Location = new System.Drawing.Point(404, 283);
            this.label_LilStatus.Name = "label_LilStatus";
            this.label_LilStatus.Size = new System.Drawing.Size(82, 13);
            this.label_LilStatus.TabIndex = 7;
            this.label_LilStatus.Text = "Please Wait . . .";
            // 
            // label_srcFileName
            // 
            this.label_srcFileName.AutoEllipsis = true;
            this.label_srcFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_srcFileName.Location = new System.Drawing.Point(117, 198);
            this.label_srcFileName.Name = "label_srcFileName";
            this.label_srcFileName.Size = new System.Drawing.Size(375, 13);
            this.label_srcFileName.TabIndex = 8;
            this.label_srcFileName.Text = "{FileName}";
            this.label_srcFileName.Visible = false;
            // 
            // label_destFileName
            // 
            this.label_destFileName.AutoEllipsis = true;
            this.label_destFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_destFileName.Location = new System.Drawing.Point(3, 245);
            this.label_destFileName.Name = "label_destFileName";
            this.label_destFileName.Size = new System.Drawing.Size(489, 29);
            this.label_destFileName.TabIndex = 8;
            this.label_destFileName.Text = "Copy to:\n  {FileName}";
            this.label_destFileName.Visible = false;
            // 
            // CopyDatabaseToPCPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_destFileName);
            this.Controls.Add(this.label_srcFileName);
            this.Controls.Add(this.label_LilStatus);
            this.Controls.Add(this.progressBar_LilProgress);
            this.Controls.Add(this.topBanner_copyDatabase);
            this.Controls.Add(this.label_copyDatabase);
            this.Controls.Add(this.progressBar_copyDatabase);
            this.Name = "CopyDatabaseToPCPage";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion
    }
}
