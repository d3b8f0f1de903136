namespace DataLink.Pages
{
    partial class ExportStepTwo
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
            this.label_instructions = new System.Windows.Forms.Label();
            this.label_directory = new System.Windows.Forms.Label();
            this.label_FileName = new System.Windows.Forms.Label();
            this.textBox_Directory = new System.Windows.Forms.TextBox();
            this.textBox_FileName = new System.Windows.Forms.TextBox();
            this.button_browse = new System.Windows.Forms.Button();
            this.topBanner1 = new DataLink.Controls.TopBanner();
            this.SuspendLayout();
            // 
            // label_instructions
            // 
            this.label_instructions.AutoSize = true;
            this.label_instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_instructions.Location = new System.Drawing.Point(61, 108);
            this.label_instructions.Name = "label_instructions";
            this.label_instructions.Size = new System.Drawing.Size(318, 16);
            this.label_instructions.TabIndex = 1;
            this.label_instructions.Text = "Press the Browse button to select the export location.";
            // 
            // label_directory
            // 
            this.label_directory.AutoSize = true;
            this.label_directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_directory.Location = new System.Drawing.Point(96, 155);
            this.label_directory.Name = "label_directory";
            this.label_directory.Size = new System.Drawing.Size(65, 16);
            this.label_directory.TabIndex = 2;
            this.label_directory.Text = "Directory:";
            // 
            // label_FileName
            // 
            this.label_FileName.AutoSize = true;
            this.label_FileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_FileName.Location = new System.Drawing.Point(91, 188);
            this.label_FileName.Name = "label_FileName";
            this.label_FileName.Size = new System.Drawing.Size(70, 16);
            this.label_FileName.TabIndex = 5;
            this.label_FileName.Text = "FileName:";
            // 
            // textBox_Directory
            // 
            this.textBox_Directory.Location = new System.Drawing.Point(167, 154);
            this.textBox_Directory.Name = "textBox_Directory";
            this.textBox_Directory.ReadOnly = true;
            this.textBox_Directory.Size = new System.Drawing.Size(227, 20);
            this.textBox_Directory.TabIndex = 3;
            // 
            // textBox_FileName
            // 
            this.textBox_FileName.Location = new System.Drawing.Point(167, 187);
            this.textBox_FileName.Name = "textBox_FileName";
            this.textBox_FileName.ReadOnly = true;
            this.textBox_FileName.Size = new System.Drawing.Size(227, 20);
            this.textBox_FileName.TabIndex = 6;
            // 
            // button_browse
            // 
            this.button_browse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_browse.Location = new System.Drawing.Point(400, 168);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(75, 23);
            this.button_browse.TabIndex = 4;
            this.button_browse.Text = "&Browse";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // topBanner1
            // 
            this.topBanner1.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner1.Location = new System.Drawing.Point(0, 0);
            this.topBanner1.Name = "topBanner1";
            this.topBanner1.Size = new System.Drawing.Size(512, 64);
            this.topBanner1.Subtitle = "Select Location";
            this.topBanner1.TabIndex = 0;
            this.topBanner1.Title = "Export Step 2";
            // 
            // ExportStepTwo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.textBox_FileName);
            this.Controls.Add(this.textBox_Directory);
            this.Controls.Add(this.label_FileName);
            this.Controls.Add(this.label_directory);
            this.Controls.Add(this.label_instructions);
            this.Controls.Add(this.topBanner1);
            this.Name = "ExportStepTwo";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DataLink.Controls.TopBanner topBanner1;
        private System.Windows.Forms.Label label_instructions;
        private System.Windows.Forms.Label label_directory;
        private System.Windows.Forms.Label label_FileName;
        private System.Windows.Forms.Button button_browse;
        public System.Windows.Forms.TextBox textBox_Directory;
        public System.Windows.Forms.TextBox textBox_FileName;
    }
}
