namespace DataLink.Pages
{
    partial class CleanUtilityPage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.topBanner_CleanPage = new DataLink.Controls.TopBanner();
            this.progressBar_Cleaning = new System.Windows.Forms.ProgressBar();
            this.label_Status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // topBanner_CleanPage
            // 
            this.topBanner_CleanPage.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner_CleanPage.Location = new System.Drawing.Point(0, 0);
            this.topBanner_CleanPage.Name = "topBanner_CleanPage";
            this.topBanner_CleanPage.Size = new System.Drawing.Size(512, 64);
            this.topBanner_CleanPage.Subtitle = "Cleaning Current Database...";
            this.topBanner_CleanPage.TabIndex = 0;
            this.topBanner_CleanPage.Title = "Clean Database";
            // 
            // progressBar_Cleaning
            // 
            this.progressBar_Cleaning.Location = new System.Drawing.Point(83, 164);
            this.progressBar_Cleaning.Name = "progressBar_Cleaning";
            this.progressBar_Cleaning.Size = new System.Drawing.Size(336, 23);
            this.progressBar_Cleaning.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_Cleaning.TabIndex = 1;
            // 
            // label_Status
            // 
            this.label_Status.AutoSize = true;
            this.label_Status.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Status.Location = new System.Drawing.Point(61, 142);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(212, 16);
            this.label_Status.TabIndex = 2;
            this.label_Status.Text = "Cleaning Database. Please Wait...";
            // 
            // CleanUtilityPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Status);
            this.Controls.Add(this.progressBar_Cleaning);
            this.Controls.Add(this.topBanner_CleanPage);
            this.Name = "CleanUtilityPage";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataLink.Controls.TopBanner topBanner_CleanPage;
        public System.Windows.Forms.ProgressBar progressBar_Cleaning;
        public System.Windows.Forms.Label label_Status;
    }
}
