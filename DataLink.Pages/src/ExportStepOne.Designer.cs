namespace DataLink.Pages
{
    partial class ExportStepOne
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
            this.label_instructions = new System.Windows.Forms.Label();
            this.groupBox_fileTypes = new System.Windows.Forms.GroupBox();
            this.radioButton_TraitTemplates = new System.Windows.Forms.RadioButton();
            this.radioButton_masterTraitList = new System.Windows.Forms.RadioButton();
            this.radioButton_fieldMaps = new System.Windows.Forms.RadioButton();
            this.checkedListBox_exportOne = new System.Windows.Forms.CheckedListBox();
            this.label_listboxHeader = new System.Windows.Forms.Label();
            this.topBanner1 = new DataLink.Controls.TopBanner();
            this.button_selectAll = new System.Windows.Forms.Button();
            this.button_deSelectAll = new System.Windows.Forms.Button();
            this.checkBox_ExportAll = new System.Windows.Forms.CheckBox();
            this.groupBox_fileTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_instructions
            // 
            this.label_instructions.AutoSize = true;
            this.label_instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_instructions.Location = new System.Drawing.Point(71, 87);
            this.label_instructions.Name = "label_instructions";
            this.label_instructions.Size = new System.Drawing.Size(173, 16);
            this.label_instructions.TabIndex = 1;
            this.label_instructions.Text = "Select the file type to export.";
            // 
            // groupBox_fileTypes
            // 
            this.groupBox_fileTypes.Controls.Add(this.radioButton_TraitTemplates);
            this.groupBox_fileTypes.Controls.Add(this.radioButton_masterTraitList);
            this.groupBox_fileTypes.Controls.Add(this.radioButton_fieldMaps);
            this.groupBox_fileTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_fileTypes.Location = new System.Drawing.Point(74, 106);
            this.groupBox_fileTypes.Name = "groupBox_fileTypes";
            this.groupBox_fileTypes.Size = new System.Drawing.Size(182, 153);
            this.groupBox_fileTypes.TabIndex = 3;
            this.groupBox_fileTypes.TabStop = false;
            this.groupBox_fileTypes.Text = "Type";
            // 
            // radioButton_TraitTemplates
            // 
            this.radioButton_TraitTemplates.AutoSize = true;
            this.radioButton_TraitTemplates.Location = new System.Drawing.Point(24, 105);
            this.radioButton_TraitTemplates.Name = "radioButton_TraitTemplates";
            this.radioButton_TraitTemplates.Size = new System.Drawing.Size(121, 20);
            this.radioButton_TraitTemplates.TabIndex = 2;
            this.radioButton_TraitTemplates.TabStop = true;
            this.radioButton_TraitTemplates.Text = "Trait Templates";
            this.radioButton_TraitTemplates.UseVisualStyleBackColor = true;
            this.radioButton_TraitTemplates.CheckedChanged += new System.EventHandler(this.radioButton_TraitTemplates_CheckedChanged);
            // 
            // radioButton_masterTraitList
            // 
            this.radioButton_masterTraitList.AutoSize = true;
            this.radioButton_masterTraitList.Location = new System.Drawing.Point(24, 67);
            this.radioButton_masterTraitList.Name = "radioButton_masterTraitList";
            this.radioButton_masterTraitList.Size = new System.Drawing.Size(120, 20);
            this.radioButton_masterTraitList.TabIndex = 1;
            this.radioButton_masterTraitList.TabStop = true;
            this.radioButton_masterTraitList.Text = "Master Trait List";
            this.radioButton_masterTraitList.UseVisualStyleBackColor = true;
            this.radioButton_masterTraitList.CheckedChanged += new System.EventHandler(this.radioButton_masterTraitList_CheckedChanged);
            // 
            // radioButton_fieldMaps
            // 
            this.radioButton_fieldMaps.AutoSize = true;
            this.radioButton_fieldMaps.Location = new System.Drawing.Point(24, 29);
            this.radioButton_fieldMaps.Name = "radioButton_fieldMaps";
            this.radioButton_fieldMaps.Size = new System.Drawing.Size(93, 20);
            this.radioButton_fieldMaps.TabIndex = 0;
            this.radioButton_fieldMaps.TabStop = true;
            this.radioButton_fieldMaps.Text = "Field Maps";
            this.radioButton_fieldMaps.UseVisualStyleBackColor = true;
            this.radioButton_fieldMaps.CheckedChanged += new System.EventHandler(this.radioButton_fieldMaps_CheckedChanged);
            // 
            // checkedListBox_exportOne
            // 
            this.checkedListBox_exportOne.FormattingEnabled = true;
            this.checkedListBox_exportOne.Location = new System.Drawing.Point(276, 90);
            this.checkedListBox_exportOne.Name = "checkedListBox_exportOne";
            this.checkedListBox_exportOne.Size = new System.Drawing.Size(150, 169);
            this.checkedListBox_exportOne.TabIndex = 4;
            // 
            // label_listboxHeader
            // 
            this.label_listboxHeader.AutoSize = true;
            this.label_listboxHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_listboxHeader.Location = new System.Drawing.Point(273, 67);
            this.label_listboxHeader.Name = "label_listboxHeader";
            this.label_listboxHeader.Size = new System.Drawing.Size(75, 16);
            this.label_listboxHeader.TabIndex = 2;
            this.label_listboxHeader.Text = "Field Maps";
            // 
            // topBanner1
            // 
            this.topBanner1.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner1.Location = new System.Drawing.Point(0, 0);
            this.topBanner1.Name = "topBanner1";
            this.topBanner1.Size = new System.Drawing.Size(512, 64);
            this.topBanner1.Subtitle = "Export Choices";
            this.topBanner1.TabIndex = 0;
            this.topBanner1.Title = "Export Step 1";
            // 
            // button_selectAll
            // 
            this.button_selectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_selectAll.Location = new System.Drawing.Point(276, 265);
            this.button_selectAll.Name = "button_selectAll";
            this.button_selectAll.Size = new System.Drawing.Size(66, 23);
            this.button_selectAll.TabIndex = 5;
            this.button_selectAll.Text = "Select All";
            this.button_selectAll.UseVisualStyleBackColor = true;
            this.button_selectAll.Click += new System.EventHandler(this.button_selectAll_Click);
            // 
            // button_deSelectAll
            // 
            this.button_deSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button_deSelectAll.Location = new System.Drawing.Point(360, 265);
            this.button_deSelectAll.Name = "button_deSelectAll";
            this.button_deSelectAll.Size = new System.Drawing.Size(66, 23);
            this.button_deSelectAll.TabIndex = 6;
            this.button_deSelectAll.Text = "De Select All";
            this.button_deSelectAll.UseVisualStyleBackColor = true;
            this.button_deSelectAll.Click += new System.EventHandler(this.button_deSelectAll_Click);
            // 
            // checkBox_ExportAll
            // 
            this.checkBox_ExportAll.AutoSize = true;
            this.checkBox_ExportAll.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.checkBox_ExportAll.FlatAppearance.BorderSize = 5;
            this.checkBox_ExportAll.FlatAppearance.CheckedBackColor = System.Drawing.Color.Black;
            this.checkBox_ExportAll.Location = new System.Drawing.Point(7, 294);
            this.checkBox_ExportAll.Name = "checkBox_ExportAll";
            this.checkBox_ExportAll.Size = new System.Drawing.Size(179, 17);
            this.checkBox_ExportAll.TabIndex = 7;
            this.checkBox_ExportAll.Text = "Include previously exported data";
            this.checkBox_ExportAll.UseVisualStyleBackColor = true;
            // 
            // ExportStepOne
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBox_ExportAll);
            this.Controls.Add(this.button_deSelectAll);
            this.Controls.Add(this.button_selectAll);
            this.Controls.Add(this.label_listboxHeader);
            this.Controls.Add(this.checkedListBox_exportOne);
            this.Controls.Add(this.groupBox_fileTypes);
            this.Controls.Add(this.label_instructions);
            this.Controls.Add(this.topBanner1);
            this.Name = "ExportStepOne";
            this.Size = new System.Drawing.Size(508, 315);
            this.groupBox_fileTypes.ResumeLayout(false);
            this.groupBox_fileTypes.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.TopBanner topBanner1;
        private System.Windows.Forms.Label label_instructions;
        private System.Windows.Forms.GroupBox groupBox_fileTypes;
        private System.Windows.Forms.Label label_listboxHeader;
        public System.Windows.Forms.CheckedListBox checkedListBox_exportOne;
        public System.Windows.Forms.RadioButton radioButton_TraitTemplates;
        public System.Windows.Forms.RadioButton radioButton_masterTraitList;
        public System.Windows.Forms.RadioButton radioButton_fieldMaps;
        private System.Windows.Forms.Button button_selectAll;
        private System.Windows.Forms.Button button_deSelectAll;
        public System.Windows.Forms.CheckBox checkBox_ExportAll;
    }
}
