namespace DataLink.Pages
{
    partial class ExportMapStepThree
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportMapStepThree));
            this.label_instructions = new System.Windows.Forms.Label();
            this.checkedListBox_IDs = new System.Windows.Forms.CheckedListBox();
            this.button_Up = new System.Windows.Forms.Button();
            this.button_down = new System.Windows.Forms.Button();
            this.label_listBoxHeader = new System.Windows.Forms.Label();
            this.topBanner1 = new DataLink.Controls.TopBanner();
            this.label_MapName = new System.Windows.Forms.Label();
            this.button_SelectAll = new System.Windows.Forms.Button();
            this.button_DeSelectAll = new System.Windows.Forms.Button();
            this.checkBox_4RowHarvest = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label_instructions
            // 
            this.label_instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_instructions.Location = new System.Drawing.Point(31, 112);
            this.label_instructions.Name = "label_instructions";
            this.label_instructions.Size = new System.Drawing.Size(227, 57);
            this.label_instructions.TabIndex = 1;
            this.label_instructions.Text = "Select Plot Identifiers to be exported. Use the arrow keys to change the order of" +
                " the identifiers.";
            // 
            // checkedListBox_IDs
            // 
            this.checkedListBox_IDs.FormattingEnabled = true;
            this.checkedListBox_IDs.Location = new System.Drawing.Point(264, 109);
            this.checkedListBox_IDs.Name = "checkedListBox_IDs";
            this.checkedListBox_IDs.Size = new System.Drawing.Size(142, 169);
            this.checkedListBox_IDs.TabIndex = 3;
            // 
            // button_Up
            // 
            this.button_Up.Image = ((System.Drawing.Image)(resources.GetObject("button_Up.Image")));
            this.button_Up.Location = new System.Drawing.Point(412, 136);
            this.button_Up.Name = "button_Up";
            this.button_Up.Size = new System.Drawing.Size(37, 48);
            this.button_Up.TabIndex = 4;
            this.button_Up.UseVisualStyleBackColor = true;
            this.button_Up.Click += new System.EventHandler(this.button_Up_Click);
            // 
            // button_down
            // 
            this.button_down.Image = ((System.Drawing.Image)(resources.GetObject("button_down.Image")));
            this.button_down.Location = new System.Drawing.Point(412, 209);
            this.button_down.Name = "button_down";
            this.button_down.Size = new System.Drawing.Size(37, 48);
            this.button_down.TabIndex = 5;
            this.button_down.UseVisualStyleBackColor = true;
            this.button_down.Click += new System.EventHandler(this.button_down_Click);
            // 
            // label_listBoxHeader
            // 
            this.label_listBoxHeader.AutoSize = true;
            this.label_listBoxHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_listBoxHeader.Location = new System.Drawing.Point(261, 89);
            this.label_listBoxHeader.Name = "label_listBoxHeader";
            this.label_listBoxHeader.Size = new System.Drawing.Size(91, 16);
            this.label_listBoxHeader.TabIndex = 2;
            this.label_listBoxHeader.Text = "Plot Identifiers";
            // 
            // topBanner1
            // 
            this.topBanner1.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner1.Location = new System.Drawing.Point(0, 0);
            this.topBanner1.Name = "topBanner1";
            this.topBanner1.Size = new System.Drawing.Size(512, 64);
            this.topBanner1.Subtitle = "Export ID\'s";
            this.topBanner1.TabIndex = 0;
            this.topBanner1.Title = "Export Step 3";
            // 
            // label_MapName
            // 
            this.label_MapName.AutoSize = true;
            this.label_MapName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MapName.Location = new System.Drawing.Point(3, 67);
            this.label_MapName.Name = "label_MapName";
            this.label_MapName.Size = new System.Drawing.Size(87, 16);
            this.label_MapName.TabIndex = 6;
            this.label_MapName.Text = "Map Name:";
            // 
            // button_SelectAll
            // 
            this.button_SelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_SelectAll.Location = new System.Drawing.Point(264, 286);
            this.button_SelectAll.Name = "button_SelectAll";
            this.button_SelectAll.Size = new System.Drawing.Size(66, 23);
            this.button_SelectAll.TabIndex = 7;
            this.button_SelectAll.Text = "&Select All";
            this.button_SelectAll.UseVisualStyleBackColor = true;
            this.button_SelectAll.Click += new System.EventHandler(this.button_SelectAll_Click);
            // 
            // button_DeSelectAll
            // 
            this.button_DeSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_DeSelectAll.Location = new System.Drawing.Point(340, 286);
            this.button_DeSelectAll.Name = "button_DeSelectAll";
            this.button_DeSelectAll.Size = new System.Drawing.Size(66, 23);
            this.button_DeSelectAll.TabIndex = 8;
            this.button_DeSelectAll.Text = "&De Select All";
            this.button_DeSelectAll.UseVisualStyleBackColor = true;
            this.button_DeSelectAll.Click += new System.EventHandler(this.button_DeSelectAll_Click);
            // 
            // checkBox_4RowHarvest
            // 
            this.checkBox_4RowHarvest.AutoSize = true;
            this.checkBox_4RowHarvest.Location = new System.Drawing.Point(34, 292);
            this.checkBox_4RowHarvest.Name = "checkBox_4RowHarvest";
            this.checkBox_4RowHarvest.Size = new System.Drawing.Size(164, 17);
            this.checkBox_4RowHarvest.TabIndex = 9;
            this.checkBox_4RowHarvest.Text = "Map is a 4 Row Harvest Map";
            this.checkBox_4RowHarvest.UseVisualStyleBackColor = true;
            // 
            // ExportMapStepThree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_4RowHarvest);
            this.Controls.Add(this.button_DeSelectAll);
            this.Controls.Add(this.button_SelectAll);
            this.Controls.Add(this.label_MapName);
            this.Controls.Add(this.label_listBoxHeader);
            this.Controls.Add(this.button_down);
            this.Controls.Add(this.button_Up);
            this.Controls.Add(this.checkedListBox_IDs);
            this.Controls.Add(this.label_instructions);
            this.Controls.Add(this.topBanner1);
            this.Name = "ExportMapStepThree";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.TopBanner topBanner1;
        private System.Windows.Forms.Label label_instructions;
        private System.Windows.Forms.Button button_Up;
        private System.Windows.Forms.Button button_down;
        public System.Windows.Forms.CheckedListBox checkedListBox_IDs;
        public System.Windows.Forms.Label label_listBoxHeader;
        private System.Windows.Forms.Label label_MapName;
        private System.Windows.Forms.Button button_SelectAll;
        private System.Windows.Forms.Button button_DeSelectAll;
        public System.Windows.Forms.CheckBox checkBox_4RowHarvest;
    }
}
