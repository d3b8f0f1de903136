namespace DataLink.Pages
{
    partial class Importing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Importing));
            this.label_instructions = new System.Windows.Forms.Label();
            this.progressBar_importing = new System.Windows.Forms.ProgressBar();
            this.topBanner1 = new DataLink.Controls.TopBanner();
            this.label_CopyToHandheldReminder = new System.Windows.Forms.Label();
            this.pictureBox_Exclamation = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Exclamation)).BeginInit();
            this.SuspendLayout();
            // 
            // label_instructions
            // 
            this.label_instructions.AutoSize = true;
            this.label_instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_instructions.Location = new System.Drawing.Point(71, 150);
            this.label_instructions.Name = "label_instructions";
            this.label_instructions.Size = new System.Drawing.Size(208, 16);
            this.label_instructions.TabIndex = 1;
            this.label_instructions.Text = "Importing data now. Please Wait...";
            // 
            // progressBar_importing
            // 
            this.progressBar_importing.Location = new System.Drawing.Point(83, 170);
            this.progressBar_importing.Name = "progressBar_importing";
            this.progressBar_importing.Size = new System.Drawing.Size(344, 23);
            this.progressBar_importing.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_importing.TabIndex = 2;
            // 
            // topBanner1
            // 
            this.topBanner1.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner1.Location = new System.Drawing.Point(0, 0);
            this.topBanner1.Name = "topBanner1";
            this.topBanner1.Size = new System.Drawing.Size(512, 64);
            this.topBanner1.Subtitle = "Please Wait";
            this.topBanner1.TabIndex = 0;
            this.topBanner1.Title = "Importing . . .";
            // 
            // label_CopyToHandheldReminder
            // 
            this.label_CopyToHandheldReminder.AutoSize = true;
            this.label_CopyToHandheldReminder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_CopyToHandheldReminder.Location = new System.Drawing.Point(97, 292);
            this.label_CopyToHandheldReminder.Name = "label_CopyToHandheldReminder";
            this.label_CopyToHandheldReminder.Size = new System.Drawing.Size(366, 16);
            this.label_CopyToHandheldReminder.TabIndex = 3;
            this.label_CopyToHandheldReminder.Text = "Be sure to copy this database back to the handheld.";
            // 
            // pictureBox_Exclamation
            // 
            this.pictureBox_Exclamation.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Exclamation.Image")));
            this.pictureBox_Exclamation.Location = new System.Drawing.Point(74, 292);
            this.pictureBox_Exclamation.Name = "pictureBox_Exclamation";
            this.pictureBox_Exclamation.Size = new System.Drawing.Size(21, 20);
            this.pictureBox_Exclamation.TabIndex = 4;
            this.pictureBox_Exclamation.TabStop = false;
            // 
            // Importing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox_Exclamation);
            this.Controls.Add(this.label_CopyToHandheldReminder);
            this.Controls.Add(this.progressBar_importing);
            this.Controls.Add(this.label_instructions);
            this.Controls.Add(this.topBanner1);
            this.Name = "Importing";
            this.Size = new System.Drawing.Size(508, 315);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Exclamation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DataLink.Controls.TopBanner topBanner1;
        public System.Windows.Forms.Label label_instructions;
        public System.Windows.Forms.ProgressBar progressBar_importing;
        public System.Windows.Forms.Label label_CopyToHandheldReminder;
        public System.Windows.Forms.PictureBox pictureBox_Exclamation;
    }
}
