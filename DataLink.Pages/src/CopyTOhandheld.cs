/*
 * A progress page for copying the database back to the handheld that only displays state; its
 * public instruction label, progress bar and file-name label are written by outside code during
 * the copy. ActivateScreen shows the page and resets those controls, DeActivateScreen hides it,
 * and isActive follows both.
 */
using System.Windows.Forms;
using System.ComponentModel;

using DataLink.Controls;

namespace DataLink.Pages
{
    public class CopyTOhandheld : System.Windows.Forms.UserControl
    {
        private IContainer components;
        private TopBanner topBanner1;
        public bool isActive;
        public Label label_instructions;
        public ProgressBar progressBar_copyBacktoHandheld;
        public Label label_fileName;

        public CopyTOhandheld()
        {
            
            InitializeComponent();
            isActive = false;
        }

        public void ActivateScreen()
        {
            this.Visible = true;
            isActive = true;
            progressBar_copyBacktoHandheld.Visible = true;
            progressBar_copyBacktoHandheld.Value = 0;
            // Restored on each activation because the label is public and its text may have been
            // replaced since the last run.
            label_instructions.Text = "Copying database back to handheld. Please wait...";
            label_fileName.Text = string.Empty;
            label_fileName.Visible = true;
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
            this.topBanner1 = new DataLink.Controls.TopBanner();
            this.label_instructions = new System.Windows.Forms.Label();
            this.progressBar_copyBacktoHandheld = new System.Windows.Forms.ProgressBar();
            this.label_fileName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // topBanner1
            // 
            this.topBanner1.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner1.Location = new System.Drawing.Point(0, 0);
            this.topBanner1.Name = "topBanner1";
            this.topBanner1.Size = new System.Drawing.Size(512, 64);
            this.topBanner1.Subtitle = "Copy in progress . . .";
            this.topBanner1.TabIndex = 0;
            this.topBanner1.Title = "Copy Database to Handheld";
            // 
            // label_instructions
            // 
            this.label_instructions.AutoSize = true;
            this.label_instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_instructions.Location = new System.Drawing.Point(54, 139);
            this.label_instructions.Name = "label_instructions";
            this.label_instructions.Size = new System.Drawing.Size(309, 16);
            this.label_instructions.TabIndex = 1;
            this.label_instructions.Text = "Copying database back to handheld. Please wait...";
            // 
            // progressBar_copyBacktoHandheld
            // 
            this.progressBar_copyBacktoHandheld.Location = new System.Drawing.Point(67, 158);
            this.progressBar_copyBacktoHandheld.Name = "progressBar_copyBacktoHandheld";
            this.progressBar_copyBacktoHandheld.Size = new System.Drawing.Size(373, 23);
            this.progressBar_copyBacktoHandheld.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_copyBacktoHandheld.TabIndex = 2;
            // 
            // label_fileName
            // 
            this.label_fileName.AutoEllipsis = true;
            this.label_fileName.Location = new System.Drawing.Point(64, 184);
            this.label_fileName.Name = "label_fileName";
            this.label_fileName.Size = new System.Drawing.Size(441, 15);
            this.label_fileName.TabIndex = 3;
            this.label_fileName.Text = "<fileName>";
            this.label_fileName.Visible = false;
            // 
            // CopyTOhandheld
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_fileName);
            this.Controls.Add(this.progressBar_copyBacktoHandheld);
            this.Controls.Add(this.label_instructions);
            this.Controls.Add(this.topBanner1);
            this.Name = "CopyTOhandheld";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
