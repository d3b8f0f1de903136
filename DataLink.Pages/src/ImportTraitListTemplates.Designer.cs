namespace DataLink.Pages
{
    public partial class ImportTraitListTemplates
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
            this.topBanner1 = new DataLink.Controls.TopBanner();
            this.label_Warning = new System.Windows.Forms.Label();
            this.label_instructions = new System.Windows.Forms.Label();
            this.checkBox_deleteFiles = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // topBanner1
            // 
            this.topBanner1.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner1.Location = new System.Drawing.Point(0, 0);
            this.topBanner1.Name = "topBanner1";
            this.topBanner1.Size = new System.Drawing.Size(512, 64);
            this.topBanner1.Subtitle = "Master Traits List";
            this.topBanner1.TabIndex = 0;
            this.topBanner1.Title = "Import Step 2";
            // 
            // label_Warning
            // 
            this.label_Warning.AutoSize = true;
            this.label_Warning.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Warning.Location = new System.Drawing.Point(192, 137);
            this.label_Warning.Name = "label_Warning";
            this.label_Warning.Size = new System.Drawing.Size(126, 25);
            this.label_Warning.TabIndex = 1;
            this.label_Warning.Text = "WARNING!";
            // 
            // label_instructions
            // 
            this.label_instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_instructions.Location = new System.Drawing.Point(70, 164);
            this.label_instructions.Name = "label_instructions";
            this.label_instructions.Size = new System.Drawing.Size(367, 65);
            this.label_instructions.TabIndex = 2;
            this.label_instructions.Text = "There are already ' ' traits in BRADALIN. Importing new traits will cause all existing master traits and templates to be deleted!";
            this.label_instructions.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // checkBox_deleteFiles
            // 
            this.checkBox_deleteFiles.AutoSize = true;
            this.checkBox_deleteFiles.Location = new System.Drawing.Point(7, 295);
            this.checkBox_deleteFiles.Name = "checkBox_deleteFiles";
            this.checkBox_deleteFiles.Size = new System.Drawing.Size(222, 17);
            this.checkBox_deleteFiles.TabIndex = 3;
            this.checkBox_deleteFiles.Text = "Delete files from the computer when done";
            this.checkBox_deleteFiles.UseVisualStyleBackColor = true;
            // 
            // ImportTraitListTemplates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_deleteFiles);
            this.Controls.Add(this.label_instructions);
            this.Controls.Add(this.label_Warning);
            this.Controls.Add(this.topBanner1);
            this.Name = "ImportTraitListTemplates";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DataLink.Controls.TopBanner topBanner1;
        private System.Windows.Forms.Label label_Warning;
        private System.Windows.Forms.Label label_instructions;
        public System.Windows.Forms.CheckBox checkBox_deleteFiles;
    }
}
