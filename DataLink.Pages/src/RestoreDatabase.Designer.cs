namespace DataLink.Pages
{
    public partial class RestoreDatabase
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
            this.topBanner_RestoreDatabase = new DataLink.Controls.TopBanner();
            this.button_browse = new System.Windows.Forms.Button();
            this.textBox_directory = new System.Windows.Forms.TextBox();
            this.label_directory = new System.Windows.Forms.Label();
            this.label_instructions = new System.Windows.Forms.Label();
            this.progressBar_restoreDatabase = new System.Windows.Forms.ProgressBar();
            this.label_progress = new System.Windows.Forms.Label();
            this.label_note = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // topBanner_RestoreDatabase
            // 
            this.topBanner_RestoreDatabase.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner_RestoreDatabase.Location = new System.Drawing.Point(0, 0);
            this.topBanner_RestoreDatabase.Name = "topBanner_RestoreDatabase";
            this.topBanner_RestoreDatabase.Size = new System.Drawing.Size(512, 64);
            this.topBanner_RestoreDatabase.Subtitle = "Restore a previously backed up database to a handheld";
            this.topBanner_RestoreDatabase.TabIndex = 0;
            this.topBanner_RestoreDatabase.Title = "Restore Database";
            // 
            // button_browse
            // 
            this.button_browse.Location = new System.Drawing.Point(361, 135);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(75, 23);
            this.button_browse.TabIndex = 1;
            this.button_browse.Text = "B&rowse";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // textBox_directory
            // 
            this.textBox_directory.Location = new System.Drawing.Point(160, 137);
            this.textBox_directory.Name = "textBox_directory";
            this.textBox_directory.ReadOnly = true;
            this.textBox_directory.Size = new System.Drawing.Size(186, 20);
            this.textBox_directory.TabIndex = 2;
            // 
            // label_directory
            // 
            this.label_directory.AutoSize = true;
            this.label_directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_directory.Location = new System.Drawing.Point(83, 138);
            this.label_directory.Name = "label_directory";
            this.label_directory.Size = new System.Drawing.Size(71, 16);
            this.label_directory.TabIndex = 3;
            this.label_directory.Text = "Database:";
            // 
            // label_instructions
            // 
            this.label_instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_instructions.Location = new System.Drawing.Point(70, 82);
            this.label_instructions.Name = "label_instructions";
            this.label_instructions.Size = new System.Drawing.Size(244, 41);
            this.label_instructions.TabIndex = 4;
            this.label_instructions.Text = "Press the Browse button to select the database that you would like to restore. ";
            // 
            // progressBar_restoreDatabase
            // 
            this.progressBar_restoreDatabase.Location = new System.Drawing.Point(86, 219);
            this.progressBar_restoreDatabase.Name = "progressBar_restoreDatabase";
            this.progressBar_restoreDatabase.Size = new System.Drawing.Size(350, 23);
            this.progressBar_restoreDatabase.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar_restoreDatabase.TabIndex = 5;
            this.progressBar_restoreDatabase.Visible = false;
            // 
            // label_progress
            // 
            this.label_progress.AutoSize = true;
            this.label_progress.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_progress.Location = new System.Drawing.Point(70, 200);
            this.label_progress.Name = "label_progress";
            this.label_progress.Size = new System.Drawing.Size(288, 16);
            this.label_progress.TabIndex = 6;
            this.label_progress.Text = "Restoring database to handheld. Please Wait...";
            this.label_progress.Visible = false;
            // 
            // label_note
            // 
            this.label_note.AutoSize = true;
            this.label_note.Location = new System.Drawing.Point(3, 292);
            this.label_note.Name = "label_note";
            this.label_note.Size = new System.Drawing.Size(376, 13);
            this.label_note.TabIndex = 7;
            this.label_note.Text = "Note: Restoring a database restores only to DataLink, but not to the handheld.";
            // 
            // RestoreDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_note);
            this.Controls.Add(this.label_progress);
            this.Controls.Add(this.progressBar_restoreDatabase);
            this.Controls.Add(this.label_instructions);
            this.Controls.Add(this.label_directory);
            this.Controls.Add(this.textBox_directory);
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.topBanner_RestoreDatabase);
            this.Name = "RestoreDatabase";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DataLink.Controls.TopBanner topBanner_RestoreDatabase;
        private System.Windows.Forms.Button button_browse;
        private System.Windows.Forms.Label label_directory;
        private System.Windows.Forms.Label label_instructions;
        public System.Windows.Forms.ProgressBar progressBar_restoreDatabase;
        public System.Windows.Forms.Label label_progress;
        public System.Windows.Forms.TextBox textBox_directory;
        private System.Windows.Forms.Label label_note;
    }
}
