#pragma warning disable 1591

namespace DataLink.Pages
{
    partial class UtilitiesMainPage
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	this.topBanner_UtilitiesMain = new DataLink.Controls.TopBanner();
        	this.radioButton_DeleteMaps = new System.Windows.Forms.RadioButton();
        	this.radioButton_Clean = new System.Windows.Forms.RadioButton();
        	this.radioButton_Backup = new System.Windows.Forms.RadioButton();
        	this.groupBox1 = new System.Windows.Forms.GroupBox();
        	this.groupBox1.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// topBanner_UtilitiesMain
        	// 
        	this.topBanner_UtilitiesMain.BackColor = System.Drawing.SystemColors.Window;
        	this.topBanner_UtilitiesMain.Location = new System.Drawing.Point(0, 0);
        	this.topBanner_UtilitiesMain.Name = "topBanner_UtilitiesMain";
        	this.topBanner_UtilitiesMain.Size = new System.Drawing.Size(512, 64);
        	this.topBanner_UtilitiesMain.Subtitle = "Delete maps, clean, or get backup logs";
        	this.topBanner_UtilitiesMain.TabIndex = 0;
        	this.topBanner_UtilitiesMain.Title = "DataLink Utilities";
        	// 
        	// radioButton_DeleteMaps
        	// 
        	this.radioButton_DeleteMaps.AutoSize = true;
        	this.radioButton_DeleteMaps.Location = new System.Drawing.Point(37, 38);
        	this.radioButton_DeleteMaps.Name = "radioButton_DeleteMaps";
        	this.radioButton_DeleteMaps.Size = new System.Drawing.Size(85, 17);
        	this.radioButton_DeleteMaps.TabIndex = 1;
        	this.radioButton_DeleteMaps.TabStop = true;
        	this.radioButton_DeleteMaps.Text = "&Delete Maps";
        	this.radioButton_DeleteMaps.UseVisualStyleBackColor = true;
        	// 
        	// radioButton_Clean
        	// 
        	this.radioButton_Clean.AutoSize = true;
        	this.radioButton_Clean.Location = new System.Drawing.Point(37, 65);
        	this.radioButton_Clean.Name = "radioButton_Clean";
        	this.radioButton_Clean.Size = new System.Drawing.Size(138, 17);
        	this.radioButton_Clean.TabIndex = 2;
        	this.radioButton_Clean.TabStop = true;
        	this.radioButton_Clean.Text = "&Clean Current Database";
        	this.radioButton_Clean.UseVisualStyleBackColor = true;
        	// 
        	// radioButton_Backup
        	// 
        	this.radioButton_Backup.AutoSize = true;
        	this.radioButton_Backup.Location = new System.Drawing.Point(37, 92);
        	this.radioButton_Backup.Name = "radioButton_Backup";
        	this.radioButton_Backup.Size = new System.Drawing.Size(196, 17);
        	this.radioButton_Backup.TabIndex = 3;
        	this.radioButton_Backup.TabStop = true;
        	this.radioButton_Backup.Text = "Copy &backup log files from handheld";
        	this.radioButton_Backup.UseVisualStyleBackColor = true;
        	// 
        	// groupBox1
        	// 
        	this.groupBox1.Controls.Add(this.radioButton_Backup);
        	this.groupBox1.Controls.Add(this.radioButton_Clean);
        	this.groupBox1.Controls.Add(this.radioButton_DeleteMaps);
        	this.groupBox1.Location = new System.Drawing.Point(126, 111);
        	this.groupBox1.Name = "groupBox1";
        	this.groupBox1.Size = new System.Drawing.Size(259, 144);
        	this.groupBox1.TabIndex = 4;
        	this.groupBox1.TabStop = false;
        	this.groupBox1.Text = "Select Utility:";
        	// 
        	// UtilitiesMainPage
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.Controls.Add(this.groupBox1);
        	this.Controls.Add(this.topBanner_UtilitiesMain);
        	this.Name = "UtilitiesMainPage";
        	this.Size = new System.Drawing.Size(508, 315);
        	this.groupBox1.ResumeLayout(false);
        	this.groupBox1.PerformLayout();
        	this.ResumeLayout(false);
        }

        #endregion

        private DataLink.Controls.TopBanner topBanner_UtilitiesMain;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton radioButton_DeleteMaps;
        public System.Windows.Forms.RadioButton radioButton_Clean;
        public System.Windows.Forms.RadioButton radioButton_Backup;

    }
}
