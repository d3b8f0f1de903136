namespace DataLink.Pages
{
    public partial class ImportStepOne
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
            this.label_fileType = new System.Windows.Forms.Label();
            this.label_directory = new System.Windows.Forms.Label();
            this.label_Filename = new System.Windows.Forms.Label();
            this.textBox_Directory = new System.Windows.Forms.TextBox();
            this.textBox_Filename = new System.Windows.Forms.TextBox();
            this.comboBox_fileType = new System.Windows.Forms.ComboBox();
            this.button_browse = new System.Windows.Forms.Button();
            this.topBanner1 = new DataLink.Controls.TopBanner();
            this.SuspendLayout();
            // 
            // label_instructions
            // 
            this.label_instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_instructions.Location = new System.Drawing.Point(25, 91);
            this.label_instructions.Name = "label_instructions";
            this.label_instructions.Size = new System.Drawing.Size(299, 33);
            this.label_instructions.TabIndex = 1;
            this.label_instructions.Text = "Select the file type for import. Press the Browse button to select the location of the file for import.";
            // 
            // label_fileType
            // 
            this.label_fileType.AutoSize = true;
            this.label_fileType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_fileType.Location = new System.Drawing.Point(65, 142);
            this.label_fileType.Name = "label_fileType";
            this.label_fileType.Size = new System.Drawing.Size(68, 16);
            this.label_fileType.TabIndex = 2;
            this.label_fileType.Text = "File Type:";
            // 
            // label_directory
            // 
            this.label_directory.AutoSize = true;
            this.label_directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_directory.Location = new System.Drawing.Point(68, 182);
            this.label_directory.Name = "label_directory";
            this.label_directory.Size = new System.Drawing.Size(65, 16);
            this.label_directory.TabIndex = 4;
            this.label_directory.Text = "Directory:";
            // 
            // label_Filename
            // 
            this.label_Filename.AutoSize = true;
            this.label_Filename.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Filename.Location = new System.Drawing.Point(51, 222);
            this.label_Filename.Name = "label_Filename";
            this.label_Filename.Size = new System.Drawing.Size(82, 16);
            this.label_Filename.TabIndex = 7;
            this.label_Filename.Text = "Filename(s):";
            // 
            // textBox_Directory
            // 
            this.textBox_Directory.Location = new System.Drawing.Point(139, 181);
            this.textBox_Directory.Name = "textBox_Directory";
            this.textBox_Directory.ReadOnly = true;
            this.textBox_Directory.Size = new System.Drawing.Size(228, 20);
            this.textBox_Directory.TabIndex = 5;
            // 
            // textBox_Filename
            // 
            this.textBox_Filename.Location = new System.Drawing.Point(139, 221);
            this.textBox_Filename.Name = "textBox_Filename";
            this.textBox_Filename.ReadOnly = true;
            this.textBox_Filename.Size = new System.Drawing.Size(228, 20);
            this.textBox_Filename.TabIndex = 8;
            // 
            // comboBox_fileType
            // 
            this.comboBox_fileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_fileType.FormattingEnabled = true;
            this.comboBox_fileType.Location = new System.Drawing.Point(139, 141);
            this.comboBox_fileType.Name = "comboBox_fileType";
            this.comboBox_fileType.Size = new System.Drawing.Size(228, 21);
            this.comboBox_fileType.TabIndex = 3;
            this.comboBox_fileType.SelectedIndexChanged += new System.EventHandler(this.comboBox_fileType_SelectedIndexChanged);
            // 
            // button_browse
            // 
            this.button_browse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_browse.Location = new System.Drawing.Point(386, 179);
            this.button_browse.Name = "button_browse";
            this.button_browse.Size = new System.Drawing.Size(75, 23);
            this.button_browse.TabIndex = 6;
            this.button_browse.Text = "Browse";
            this.button_browse.UseVisualStyleBackColor = true;
            this.button_browse.Click += new System.EventHandler(this.button_browse_Click);
            // 
            // topBanner1
            // 
            this.topBanner1.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner1.Location = new System.Drawing.Point(0, 0);
            this.topBanner1.Name = "topBanner1";
            this.topBanner1.Size = new System.Drawing.Size(512, 64);
            this.topBanner1.Subtitle = "Select file type and directory";
            this.topBanner1.TabIndex = 0;
            this.topBanner1.Title = "Import Step 1";
            // 
            // ImportStepOne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.button_browse);
            this.Controls.Add(this.comboBox_fileType);
            this.Controls.Add(this.textBox_Filename);
            this.Controls.Add(this.textBox_Directory);
            this.Controls.Add(this.label_Filename);
            this.Controls.Add(this.label_directory);
            this.Controls.Add(this.label_fileType);
            this.Controls.Add(this.label_instructions);
            this.Controls.Add(this.topBanner1);
            this.Name = "ImportStepOne";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DataLink.Controls.TopBanner topBanner1;
        private System.Windows.Forms.Label label_instructions;
        private System.Windows.Forms.Label label_fileType;
        private System.Windows.Forms.Label label_directory;
        private System.Windows.Forms.Label label_Filename;
        private System.Windows.Forms.Button button_browse;
        public System.Windows.Forms.TextBox textBox_Directory;
        public System.Windows.Forms.TextBox textBox_Filename;
        public System.Windows.Forms.ComboBox comboBox_fileType;
    }
}
