namespace DataLink.Pages
{
    partial class CopyBackUpLogFilesUtilityPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyBackUpLogFilesUtilityPage));
            this.label_HandheldTitle = new System.Windows.Forms.Label();
            this.listBox_BackUpFiles = new System.Windows.Forms.ListBox();
            this.button_Delete = new System.Windows.Forms.Button();
            this.topBanner_CopyBackupLogs = new DataLink.Controls.TopBanner();
            this.label_Instructions = new System.Windows.Forms.Label();
            this.pictureBox_MoveFiles = new System.Windows.Forms.PictureBox();
            this.pictureBox_Handheld = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MoveFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Handheld)).BeginInit();
            this.SuspendLayout();
            // 
            // label_HandheldTitle
            // 
            this.label_HandheldTitle.AutoSize = true;
            this.label_HandheldTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_HandheldTitle.Location = new System.Drawing.Point(351, 262);
            this.label_HandheldTitle.Name = "label_HandheldTitle";
            this.label_HandheldTitle.Size = new System.Drawing.Size(75, 16);
            this.label_HandheldTitle.TabIndex = 4;
            this.label_HandheldTitle.Text = "Handheld";
            // 
            // listBox_BackUpFiles
            // 
            this.listBox_BackUpFiles.FormattingEnabled = true;
            this.listBox_BackUpFiles.Location = new System.Drawing.Point(61, 106);
            this.listBox_BackUpFiles.Name = "listBox_BackUpFiles";
            this.listBox_BackUpFiles.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_BackUpFiles.Size = new System.Drawing.Size(170, 186);
            this.listBox_BackUpFiles.TabIndex = 8;
            // 
            // button_Delete
            // 
            this.button_Delete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Delete.BackgroundImage")));
            this.button_Delete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button_Delete.Location = new System.Drawing.Point(237, 260);
            this.button_Delete.Name = "button_Delete";
            this.button_Delete.Size = new System.Drawing.Size(35, 32);
            this.button_Delete.TabIndex = 11;
            this.button_Delete.UseVisualStyleBackColor = true;
            this.button_Delete.Click += new System.EventHandler(this.button_Delete_Click);
            // 
            // topBanner_CopyBackupLogs
            // 
            this.topBanner_CopyBackupLogs.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner_CopyBackupLogs.Location = new System.Drawing.Point(0, 0);
            this.topBanner_CopyBackupLogs.Name = "topBanner_CopyBackupLogs";
            this.topBanner_CopyBackupLogs.Size = new System.Drawing.Size(512, 64);
            this.topBanner_CopyBackupLogs.Subtitle = "Copy backup log files from handheld to PC";
            this.topBanner_CopyBackupLogs.TabIndex = 0;
            this.topBanner_CopyBackupLogs.Title = "Copy Backup Log Step 1";
            // 
            // label_Instructions
            // 
            this.label_Instructions.AutoSize = true;
            this.label_Instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Instructions.Location = new System.Drawing.Point(26, 73);
            this.label_Instructions.Name = "label_Instructions";
            this.label_Instructions.Size = new System.Drawing.Size(366, 16);
            this.label_Instructions.TabIndex = 12;
            this.label_Instructions.Text = "Select the file(s) you would like to copy up from the handheld:";
            // 
            // pictureBox_MoveFiles
            // 
            this.pictureBox_MoveFiles.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_MoveFiles.Image")));
            this.pictureBox_MoveFiles.Location = new System.Drawing.Point(421, 168);
            this.pictureBox_MoveFiles.Name = "pictureBox_MoveFiles";
            this.pictureBox_MoveFiles.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_MoveFiles.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_MoveFiles.TabIndex = 13;
            this.pictureBox_MoveFiles.TabStop = false;
            // 
            // pictureBox_Handheld
            // 
            this.pictureBox_Handheld.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Handheld.Image")));
            this.pictureBox_Handheld.Location = new System.Drawing.Point(350, 118);
            this.pictureBox_Handheld.Name = "pictureBox_Handheld";
            this.pictureBox_Handheld.Size = new System.Drawing.Size(74, 137);
            this.pictureBox_Handheld.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Handheld.TabIndex = 14;
            this.pictureBox_Handheld.TabStop = false;
            // 
            // CopyBackUpLogFilesUtilityPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox_Handheld);
            this.Controls.Add(this.pictureBox_MoveFiles);
            this.Controls.Add(this.label_Instructions);
            this.Controls.Add(this.button_Delete);
            this.Controls.Add(this.listBox_BackUpFiles);
            this.Controls.Add(this.label_HandheldTitle);
            this.Controls.Add(this.topBanner_CopyBackupLogs);
            this.Name = "CopyBackUpLogFilesUtilityPage";
            this.Size = new System.Drawing.Size(508, 315);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MoveFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Handheld)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataLink.Controls.TopBanner topBanner_CopyBackupLogs;
        private System.Windows.Forms.Label label_HandheldTitle;
        private System.Windows.Forms.Label label_Instructions;
        private System.Windows.Forms.PictureBox pictureBox_MoveFiles;
        private System.Windows.Forms.PictureBox pictureBox_Handheld;
        public System.Windows.Forms.ListBox listBox_BackUpFiles;
        public System.Windows.Forms.Button button_Delete;
    }
}
