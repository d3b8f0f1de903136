namespace DataLink.Pages
{
    partial class BackUp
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
            this.topBanner1 = new DataLink.Controls.TopBanner();
            this.label_instructions = new System.Windows.Forms.Label();
            this.button_browse = new System.Windows.Forms.Button();
            this.textBox_directory = new System.Windows.Forms.TextBox();
            this.label_progressText = new System.Windows.Forms.Label();
            this.progressBar_backup = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // topBanner1
            // 
            this.topBanner1.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner1.Location = new System.Drawing.Point(0, 0);
            this.topBanner1.Name = "topBanner1";
            this.topBanner1.Size = new System.Drawing.Size(512, 64);
            this.topBanner1.Subtitle = "Choose a folder";
            this.topBanner1.TabIndex = 0;
            this.topBanner1.Title = "Backup Database";
            // 
            // label_instructions
            // 
            this.label_instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_instructions.Location = new System.Drawing.Point(101, 84);
            this.label_instructions.Name = "label_instructions";
            this.label_instructions.Size = new System.Drawing.Size(247, 37);
            this.label_instructions.TabIndex = 1;
            this.label_instructions.Text = "Press the Browse button to select a location to copy the database to.";
            // 
            // button_browse
            // 
            this.button_browse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_browse.Location = new System.Drawing.Point(354, 122);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(75, 23);
            this.button_browse.TabIndex = 3;
            this.button_browse.Text = "Browse";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // textBox_directory
            // 
            this.textBox_directory.Location = new System.Drawing.Point(104, 124);
            this.textBox_directory.Name = "textBox_directory";
            this.textBox_directory.ReadOnly = true;
            this.textBox_directory.Size = new System.Drawing.Size(244, 20);
            this.textBox_directory.TabIndex = 2;
            // 
            // label_progressText
            // 
            this.label_progressText.AutoSize = true;
            this.label_progressText.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_progressText.Location = new System.Drawing.Point(98, 185);
            this.label_progressText.Name = "label_progressText";
            this.label_progressText.Size = new System.Drawing.Size(215, 16);
            this.label_progressText.TabIndex = 4;
            this.label_progressText.Text = "Please Wait. BackUp in progress...\r\n";
            this.label_progressText.Visible = false;
            // 
            // progressBar_backup
            // 
            this.progressBar_backup.Location = new System.Drawing.Point(104, 205);
            this.progressBar_backup.Name = "progressBar_backup";
            this.progressBar_backup.Size = new System.Drawing.Size(325, 23);
            this.progressBar_backup.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_backup.TabIndex = 5;
            this.progressBar_backup.Visible = false;
            // 
            // BackUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar_backup);
            this.Controls.Add(this.label_progressText);
            this.Controls.Add(this.textBox_directory);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.label_instructions);
            this.Controls.Add(this.topBanner1);
            this.Name = "BackUp";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataLink.Controls.TopBanner topBanner1;
        private System.Windows.Forms.Label label_instructions;
        public System.Windows.Forms.Label label_progressText;
        public System.Windows.Forms.ProgressBar progressBar_backup;
        public System.Windows.Forms.Button button_browse;
        public System.Windows.Forms.TextBox textBox_directory;
    }
}
