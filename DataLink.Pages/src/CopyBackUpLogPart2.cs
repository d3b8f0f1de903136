/*
 * A wizard step in which the user picks a destination folder on the PC for copied backup log
 * files. The Browse handler stores the chosen path, with a trailing backslash, in the public
 * FolderToCopyTo field and shows it in a read-only text box, and outside code reads that field.
 * Activation shows the page, sets isActive and hides the copy progress bar and label, which are
 * public so other code can reveal them.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using DataLink.Controls;

namespace DataLink.Pages
{
    public class CopyBackUpLogPart2 : System.Windows.Forms.UserControl
    {
        private IContainer components;
        private TopBanner topBanner_CopyBackUpPart2;
        public bool isActive;
        private Label label_Instructions;
        /// <summary>
        /// Empty until a folder is chosen; afterwards it ends in a backslash, e.g. picking C:\Logs
        /// stores "C:\Logs\", so a file name can be appended directly.
        /// </summary>
        public String FolderToCopyTo;
        private PictureBox pictureBox_Laptop;
        public Button button_Browse;
        private TextBox textBox_Path;
        private Label label2;
        private PictureBox pictureBox_CopyFiles;
        public ProgressBar progressBar_Copying;
        public Label label_Copying;

        public CopyBackUpLogPart2()
        {
            InitializeComponent();
            FolderToCopyTo = "";
        }

        public void ActivateScreen()
        {
            this.Visible = true;
            isActive = true;
            progressBar_Copying.Visible = false;
            label_Copying.Visible = false;
        }

        public void DeActivateScreen()
        {
            this.Visible = false;
            isActive = false;
        }

        private void button_Browse_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog FBD = new FolderBrowserDialog();
            FBD.ShowNewFolderButton = true;

            DialogResult result = FBD.ShowDialog();
            // On Cancel the previous folder and text box contents are kept unchanged.
            if (result == DialogResult.OK)
            {
                FolderToCopyTo = FBD.SelectedPath + "\\";
                textBox_Path.Text = FolderToCopyTo;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyBackUpLogPart2));
            this.topBanner_CopyBackUpPart2 = new DataLink.Controls.TopBanner();
            this.label_Instructions = new System.Windows.Forms.Label();
            this.pictureBox_Laptop = new System.Windows.Forms.PictureBox();
            this.button_Browse = new System.Windows.Forms.Button();
            this.textBox_Path = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox_CopyFiles = new System.Windows.Forms.PictureBox();
            this.progressBar_Copying = new System.Windows.Forms.ProgressBar();
            this.label_Copying = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Laptop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CopyFiles)).BeginInit();
            this.SuspendLayout();
            // 
            // topBanner_CopyBackUpPart2
            // 
            this.topBanner_CopyBackUpPart2.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner_CopyBackUpPart2.Location = new System.Drawing.Point(0, 0);
            this.topBanner_CopyBackUpPart2.Name = "topBanner_CopyBackUpPart2";
            this.topBanner_CopyBackUpPart2.Size = new System.Drawing.Size(512, 64);
            this.topBanner_CopyBackUpPart2.Subtitle = "Copy backup log files from handheld to PC";
            this.topBanner_CopyBackUpPart2.TabIndex = 0;
            this.topBanner_CopyBackUpPart2.Title = "Copy Backup Log Step 2";
            // 
            // label_Instructions
            // 
            this.label_Instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Instructions.Location = new System.Drawing.Point(169, 129);
            this.label_Instructions.Name = "label_Instructions";
            this.label_Instructions.Size = new System.Drawing.Size(204, 35);
            this.label_Instructions.TabIndex = 1;
            this.label_Instructions.Text = "Select the folder on the desktop you would like to copy to:";
            // 
            // pictureBox_Laptop
            // 
            this.pictureBox_Laptop.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Laptop.Image")));
            this.pictureBox_Laptop.Location = new System.Drawing.Point(24, 116);
            this.pictureBox_Laptop.Name = "pictureBox_Laptop";
            this.pictureBox_Laptop.Size = new System.Drawing.Size(139, 141);
            this.pictureBox_Laptop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox_Laptop.TabIndex = 9;
            this.pictureBox_Laptop.TabStop = false;
            // 
            // button_Browse
            // 
            this.button_Browse.Location = new System.Drawing.Point(394, 167);
            this.button_Browse.Name = "button_Browse";
            this.button_Browse.Size = new System.Drawing.Size(75, 23);
            this.button_Browse.TabIndex = 10;
            this.button_Browse.Text = "B&rowse";
            this.button_Browse.UseVisualStyleBackColor = true;
            this.button_Browse.Click += new System.EventHandler(this.button_Browse_Click);
            // 
            // textBox_Path
            // 
            this.textBox_Path.Location = new System.Drawing.Point(169, 169);
            this.textBox_Path.Name = "textBox_Path";
            this.textBox_Path.ReadOnly = true;
            this.textBox_Path.Size = new System.Drawing.Size(219, 20);
            this.textBox_Path.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(58, 260);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Desktop";
            // 
            // pictureBox_CopyFiles
            // 
            this.pictureBox_CopyFiles.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_CopyFiles.Image")));
            this.pictureBox_CopyFiles.Location = new System.Drawing.Point(2, 156);
            this.pictureBox_CopyFiles.Name = "pictureBox_CopyFiles";
            this.pictureBox_CopyFiles.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_CopyFiles.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox_CopyFiles.TabIndex = 12;
            this.pictureBox_CopyFiles.TabStop = false;
            // 
            // progressBar_Copying
            // 
            this.progressBar_Copying.Location = new System.Drawing.Point(409, 299);
            this.progressBar_Copying.Name = "progressBar_Copying";
            this.progressBar_Copying.Size = new System.Drawing.Size(96, 13);
            this.progressBar_Copying.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_Copying.TabIndex = 7;
            // 
            // label_Copying
            // 
            this.label_Copying.AutoSize = true;
            this.label_Copying.Location = new System.Drawing.Point(406, 283);
            this.label_Copying.Name = "label_Copying";
            this.label_Copying.Size = new System.Drawing.Size(63, 13);
            this.label_Copying.TabIndex = 13;
            this.label_Copying.Text = "Copying . . .";
            // 
            // CopyBackUpLogPart2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Copying);
            this.Controls.Add(this.pictureBox_CopyFiles);
            this.Controls.Add(this.textBox_Path);
            this.Controls.Add(this.button_Browse);
            this.Controls.Add(this.progressBar_Copying);
            this.Controls.Add(this.label_Instructions);
            this.Controls.Add(this.topBanner_CopyBackUpPart2);
            this.Controls.Add(this.pictureBox_Laptop);
            this.Controls.Add(this.label2);
            this.Name = "CopyBackUpLogPart2";
            this.Size = new System.Drawing.Size(508, 315);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Laptop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_CopyFiles)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
