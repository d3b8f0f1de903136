namespace DataLink.Pages
{
    public partial class ImportMultiMaps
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
            this.comboBox_simpleRow = new System.Windows.Forms.ComboBox();
            this.comboBox_simpleRange = new System.Windows.Forms.ComboBox();
            this.label_simpleInstructions = new System.Windows.Forms.Label();
            this.label_simpleRange = new System.Windows.Forms.Label();
            this.label_simpleRow = new System.Windows.Forms.Label();
            this.checkBox_deleteFiles = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // topBanner1
            // 
            this.topBanner1.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner1.Location = new System.Drawing.Point(0, 0);
            this.topBanner1.Name = "topBanner1";
            this.topBanner1.Size = new System.Drawing.Size(512, 64);
            this.topBanner1.Subtitle = "Import Multiple Field Maps";
            this.topBanner1.TabIndex = 0;
            this.topBanner1.Title = "Import Step 2";
            // 
            // comboBox_simpleRow
            // 
            this.comboBox_simpleRow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_simpleRow.FormattingEnabled = true;
            this.comboBox_simpleRow.Location = new System.Drawing.Point(176, 179);
            this.comboBox_simpleRow.Name = "comboBox_simpleRow";
            this.comboBox_simpleRow.Size = new System.Drawing.Size(166, 21);
            this.comboBox_simpleRow.TabIndex = 11;
            // 
            // comboBox_simpleRange
            // 
            this.comboBox_simpleRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_simpleRange.FormattingEnabled = true;
            this.comboBox_simpleRange.Location = new System.Drawing.Point(176, 144);
            this.comboBox_simpleRange.Name = "comboBox_simpleRange";
            this.comboBox_simpleRange.Size = new System.Drawing.Size(166, 21);
            this.comboBox_simpleRange.TabIndex = 10;
            // 
            // label_simpleInstructions
            // 
            this.label_simpleInstructions.AutoSize = true;
            this.label_simpleInstructions.Location = new System.Drawing.Point(108, 115);
            this.label_simpleInstructions.Name = "label_simpleInstructions";
            this.label_simpleInstructions.Size = new System.Drawing.Size(292, 13);
            this.label_simpleInstructions.TabIndex = 9;
            this.label_simpleInstructions.Text = "Select the location for Range and Row and then press Next.";
            // 
            // label_simpleRange
            // 
            this.label_simpleRange.AutoSize = true;
            this.label_simpleRange.Location = new System.Drawing.Point(129, 147);
            this.label_simpleRange.Name = "label_simpleRange";
            this.label_simpleRange.Size = new System.Drawing.Size(42, 13);
            this.label_simpleRange.TabIndex = 12;
            this.label_simpleRange.Text = "Range:";
            // 
            // label_simpleRow
            // 
            this.label_simpleRow.AutoSize = true;
            this.label_simpleRow.Location = new System.Drawing.Point(139, 182);
            this.label_simpleRow.Name = "label_simpleRow";
            this.label_simpleRow.Size = new System.Drawing.Size(32, 13);
            this.label_simpleRow.TabIndex = 13;
            this.label_simpleRow.Text = "Row:";
            // 
            // checkBox_deleteFiles
            // 
            this.checkBox_deleteFiles.AutoSize = true;
            this.checkBox_deleteFiles.Location = new System.Drawing.Point(3, 290);
            this.checkBox_deleteFiles.Name = "checkBox_deleteFiles";
            this.checkBox_deleteFiles.Size = new System.Drawing.Size(222, 17);
            this.checkBox_deleteFiles.TabIndex = 15;
            this.checkBox_deleteFiles.Text = "&Delete files from the computer when done";
            this.checkBox_deleteFiles.UseVisualStyleBackColor = true;
            // 
            // ImportMultiMaps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_deleteFiles);
            this.Controls.Add(this.label_simpleRange);
            this.Controls.Add(this.label_simpleRow);
            this.Controls.Add(this.comboBox_simpleRow);
            this.Controls.Add(this.comboBox_simpleRange);
            this.Controls.Add(this.label_simpleInstructions);
            this.Controls.Add(this.topBanner1);
            this.Name = "ImportMultiMaps";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DataLink.Controls.TopBanner topBanner1;
        private System.Windows.Forms.ComboBox comboBox_simpleRow;
        private System.Windows.Forms.ComboBox comboBox_simpleRange;
        private System.Windows.Forms.Label label_simpleInstructions;
        private System.Windows.Forms.Label label_simpleRange;
        private System.Windows.Forms.Label label_simpleRow;
        public System.Windows.Forms.CheckBox checkBox_deleteFiles;
    }
}
