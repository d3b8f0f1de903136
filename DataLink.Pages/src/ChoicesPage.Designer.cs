namespace DataLink.Pages
{
    partial class ChoicesPage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChoicesPage));
            this.groupBox_choices = new System.Windows.Forms.GroupBox();
            this.radioButton_Utilities = new System.Windows.Forms.RadioButton();
            this.pictureBox_Exclamation = new System.Windows.Forms.PictureBox();
            this.radioButton_RestoreDatabase = new System.Windows.Forms.RadioButton();
            this.radioButton_GetNewDatabase = new System.Windows.Forms.RadioButton();
            this.radioButton_Copy = new System.Windows.Forms.RadioButton();
            this.radioButton_BackUp = new System.Windows.Forms.RadioButton();
            this.radioButton_Export = new System.Windows.Forms.RadioButton();
            this.radioButton_Import = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_Header = new System.Windows.Forms.Label();
            this.groupBox_choices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Exclamation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_choices
            // 
            this.groupBox_choices.Controls.Add(this.radioButton_Utilities);
            this.groupBox_choices.Controls.Add(this.pictureBox_Exclamation);
            this.groupBox_choices.Controls.Add(this.radioButton_RestoreDatabase);
            this.groupBox_choices.Controls.Add(this.radioButton_GetNewDatabase);
            this.groupBox_choices.Controls.Add(this.radioButton_Copy);
            this.groupBox_choices.Controls.Add(this.radioButton_BackUp);
            this.groupBox_choices.Controls.Add(this.radioButton_Export);
            this.groupBox_choices.Controls.Add(this.radioButton_Import);
            this.groupBox_choices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_choices.Location = new System.Drawing.Point(169, 57);
            this.groupBox_choices.Name = "groupBox_choices";
            this.groupBox_choices.Size = new System.Drawing.Size(336, 255);
            this.groupBox_choices.TabIndex = 1;
            this.groupBox_choices.TabStop = false;
            this.groupBox_choices.Text = "Select an activity from the choices below:";
            // 
            // radioButton_Utilities
            // 
            this.radioButton_Utilities.AutoSize = true;
            this.radioButton_Utilities.Location = new System.Drawing.Point(16, 199);
            this.radioButton_Utilities.Name = "radioButton_Utilities";
            this.radioButton_Utilities.Size = new System.Drawing.Size(125, 20);
            this.radioButton_Utilities.TabIndex = 6;
            this.radioButton_Utilities.TabStop = true;
            this.radioButton_Utilities.Text = "DataLink &Utilities";
            this.radioButton_Utilities.UseVisualStyleBackColor = true;
            // 
            // pictureBox_Exclamation
            // 
            this.pictureBox_Exclamation.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Exclamation.Image")));
            this.pictureBox_Exclamation.Location = new System.Drawing.Point(306, 233);
            this.pictureBox_Exclamation.Name = "pictureBox_Exclamation";
            this.pictureBox_Exclamation.Size = new System.Drawing.Size(24, 20);
            this.pictureBox_Exclamation.TabIndex = 5;
            this.pictureBox_Exclamation.TabStop = false;
            // 
            // radioButton_RestoreDatabase
            // 
            this.radioButton_RestoreDatabase.AutoSize = true;
            this.radioButton_RestoreDatabase.Location = new System.Drawing.Point(16, 165);
            this.radioButton_RestoreDatabase.Name = "radioButton_RestoreDatabase";
            this.radioButton_RestoreDatabase.Size = new System.Drawing.Size(249, 20);
            this.radioButton_RestoreDatabase.TabIndex = 5;
            this.radioButton_RestoreDatabase.TabStop = true;
            this.radioButton_RestoreDatabase.Text = "&Restore database from backup folder";
            this.radioButton_RestoreDatabase.UseVisualStyleBackColor = true;
            // 
            // radioButton_GetNewDatabase
            // 
            this.radioButton_GetNewDatabase.AutoSize = true;
            this.radioButton_GetNewDatabase.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_GetNewDatabase.Location = new System.Drawing.Point(16, 24);
            this.radioButton_GetNewDatabase.Name = "radioButton_GetNewDatabase";
            this.radioButton_GetNewDatabase.Size = new System.Drawing.Size(294, 20);
            this.radioButton_GetNewDatabase.TabIndex = 4;
            this.radioButton_GetNewDatabase.TabStop = true;
            this.radioButton_GetNewDatabase.Text = "&Copy database from handheld to desktop PC";
            this.radioButton_GetNewDatabase.UseVisualStyleBackColor = true;
            // 
            // radioButton_Copy
            // 
            this.radioButton_Copy.AutoSize = true;
            this.radioButton_Copy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Copy.Location = new System.Drawing.Point(16, 231);
            this.radioButton_Copy.Name = "radioButton_Copy";
            this.radioButton_Copy.Size = new System.Drawing.Size(242, 20);
            this.radioButton_Copy.TabIndex = 3;
            this.radioButton_Copy.TabStop = true;
            this.radioButton_Copy.Text = "Sa&ve database from PC to handheld";
            this.radioButton_Copy.UseVisualStyleBackColor = true;
            // 
            // radioButton_BackUp
            // 
            this.radioButton_BackUp.AutoSize = true;
            this.radioButton_BackUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_BackUp.Location = new System.Drawing.Point(16, 130);
            this.radioButton_BackUp.Name = "radioButton_BackUp";
            this.radioButton_BackUp.Size = new System.Drawing.Size(275, 20);
            this.radioButton_BackUp.TabIndex = 2;
            this.radioButton_BackUp.TabStop = true;
            this.radioButton_BackUp.Text = "B&ackup database to folder on desktop PC";
            this.radioButton_BackUp.UseVisualStyleBackColor = true;
            // 
            // radioButton_Export
            // 
            this.radioButton_Export.AutoSize = true;
            this.radioButton_Export.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Export.Location = new System.Drawing.Point(16, 94);
            this.radioButton_Export.Name = "radioButton_Export";
            this.radioButton_Export.Size = new System.Drawing.Size(268, 20);
            this.radioButton_Export.TabIndex = 1;
            this.radioButton_Export.TabStop = true;
            this.radioButton_Export.Text = "&Export files from database to desktop PC";
            this.radioButton_Export.UseVisualStyleBackColor = true;
            // 
            // radioButton_Import
            // 
            this.radioButton_Import.AutoSize = true;
            this.radioButton_Import.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioButton_Import.Location = new System.Drawing.Point(16, 59);
            this.radioButton_Import.Name = "radioButton_Import";
            this.radioButton_Import.Size = new System.Drawing.Size(267, 20);
            this.radioButton_Import.TabIndex = 0;
            this.radioButton_Import.TabStop = true;
            this.radioButton_Import.Text = "&Import files to database from desktop PC";
            this.radioButton_Import.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(7, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(153, 315);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // label_Header
            // 
            this.label_Header.AutoSize = true;
            this.label_Header.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Header.Location = new System.Drawing.Point(163, 12);
            this.label_Header.Name = "label_Header";
            this.label_Header.Size = new System.Drawing.Size(81, 31);
            this.label_Header.TabIndex = 0;
            this.label_Header.Text = "Menu";
            // 
            // ChoicesPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label_Header);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.groupBox_choices);
            this.Name = "ChoicesPage";
            this.Size = new System.Drawing.Size(508, 315);
            this.groupBox_choices.ResumeLayout(false);
            this.groupBox_choices.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Exclamation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_Header;
        public System.Windows.Forms.RadioButton radioButton_GetNewDatabase;
        public System.Windows.Forms.RadioButton radioButton_Copy;
        public System.Windows.Forms.RadioButton radioButton_BackUp;
        public System.Windows.Forms.RadioButton radioButton_Export;
        public System.Windows.Forms.RadioButton radioButton_Import;
        public System.Windows.Forms.RadioButton radioButton_RestoreDatabase;
        public System.Windows.Forms.PictureBox pictureBox_Exclamation;
        public System.Windows.Forms.RadioButton radioButton_Utilities;
        public System.Windows.Forms.GroupBox groupBox_choices;
    }
}
