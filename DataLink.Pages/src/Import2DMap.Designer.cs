namespace DataLink.Pages
{
    partial class Import2DMap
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
            this.label_MapName = new System.Windows.Forms.Label();
            this.label_MapDesc = new System.Windows.Forms.Label();
            this.checkBox_Delete = new System.Windows.Forms.CheckBox();
            this.textBox_MapName = new System.Windows.Forms.TextBox();
            this.textBox_MapDesc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // topBanner1
            // 
            this.topBanner1.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner1.Location = new System.Drawing.Point(0, 0);
            this.topBanner1.Name = "topBanner1";
            this.topBanner1.Size = new System.Drawing.Size(512, 64);
            this.topBanner1.Subtitle = "Import 2D Map";
            this.topBanner1.TabIndex = 0;
            this.topBanner1.Title = "Import Step 2";
            // 
            // label_MapName
            // 
            this.label_MapName.AutoSize = true;
            this.label_MapName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MapName.Location = new System.Drawing.Point(107, 164);
            this.label_MapName.Name = "label_MapName";
            this.label_MapName.Size = new System.Drawing.Size(78, 16);
            this.label_MapName.TabIndex = 1;
            this.label_MapName.Text = "Map Name:";
            // 
            // label_MapDesc
            // 
            this.label_MapDesc.AutoSize = true;
            this.label_MapDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MapDesc.Location = new System.Drawing.Point(76, 207);
            this.label_MapDesc.Name = "label_MapDesc";
            this.label_MapDesc.Size = new System.Drawing.Size(109, 16);
            this.label_MapDesc.TabIndex = 2;
            this.label_MapDesc.Text = "Map Description:";
            // 
            // checkBox_Delete
            // 
            this.checkBox_Delete.AutoSize = true;
            this.checkBox_Delete.Location = new System.Drawing.Point(7, 296);
            this.checkBox_Delete.Name = "checkBox_Delete";
            this.checkBox_Delete.Size = new System.Drawing.Size(222, 17);
            this.checkBox_Delete.TabIndex = 3;
            this.checkBox_Delete.Text = "&Delete files from the computer when done";
            this.checkBox_Delete.UseVisualStyleBackColor = true;
            // 
            // textBox_MapName
            // 
            this.textBox_MapName.Location = new System.Drawing.Point(191, 163);
            this.textBox_MapName.Name = "textBox_MapName";
            this.textBox_MapName.Size = new System.Drawing.Size(207, 20);
            this.textBox_MapName.TabIndex = 4;
            // 
            // textBox_MapDesc
            // 
            this.textBox_MapDesc.Location = new System.Drawing.Point(191, 206);
            this.textBox_MapDesc.Name = "textBox_MapDesc";
            this.textBox_MapDesc.Size = new System.Drawing.Size(207, 20);
            this.textBox_MapDesc.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(18, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(361, 37);
            this.label1.TabIndex = 6;
            this.label1.Text = "Enter the map name, map description, or whether or not you want the file to be deleted once the import is complete.";
            // 
            // Import2DMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_MapDesc);
            this.Controls.Add(this.textBox_MapName);
            this.Controls.Add(this.checkBox_Delete);
            this.Controls.Add(this.label_MapDesc);
            this.Controls.Add(this.label_MapName);
            this.Controls.Add(this.topBanner1);
            this.Name = "Import2DMap";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DataLink.Controls.TopBanner topBanner1;
        private System.Windows.Forms.Label label_MapName;
        private System.Windows.Forms.Label label_MapDesc;
        public System.Windows.Forms.TextBox textBox_MapName;
        public System.Windows.Forms.TextBox textBox_MapDesc;
        public System.Windows.Forms.CheckBox checkBox_Delete;
        private System.Windows.Forms.Label label1;
    }
}
