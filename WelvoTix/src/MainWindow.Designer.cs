namespace WelvoTix
{
    partial class MainWindow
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
            this.choicesPage = new DataLink.Pages.ChoicesPage();
            this.copyDatabaseToPCPage = new DataLink.Pages.CopyDatabaseToPCPage();
            this.copyTOhandheld = new DataLink.Pages.CopyTOhandheld();
            this.importStepOne = new DataLink.Pages.ImportStepOne();
            this.importMap = new DataLink.Pages.ImportMap();
            this.importMultiMaps = new DataLink.Pages.ImportMultiMaps();
            this.import2DMap = new DataLink.Pages.Import2DMap();
            this.importTraitListTemplates = new DataLink.Pages.ImportTraitListTemplates();
            this.importing = new DataLink.Pages.Importing();
            this.exportStepOne = new DataLink.Pages.ExportStepOne();
            this.exportMapStepThree = new DataLink.Pages.ExportMapStepThree();
            this.exportStepTwo = new DataLink.Pages.ExportStepTwo();
            this.exporting = new DataLink.Pages.Exporting();
            this.backUp = new DataLink.Pages.BackUp();
            this.restoreDatabase = new DataLink.Pages.RestoreDatabase();
            this.utilitiesMainPage = new DataLink.Pages.UtilitiesMainPage();
            this.cleanUtilityPage = new DataLink.Pages.CleanUtilityPage();
            this.deleteMapsUtilityPage = new DataLink.Pages.DeleteMapsUtilityPage();
            this.copyBackUpLogFilesUtilityPage = new DataLink.Pages.CopyBackUpLogFilesUtilityPage();
            this.copyBackUpLogPart2 = new DataLink.Pages.CopyBackUpLogPart2();
            this.button_Back = new System.Windows.Forms.Button();
            this.button_Next = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // choicesPage
            // 
            this.choicesPage.Location = new System.Drawing.Point(0, 0);
            this.choicesPage.Name = "choicesPage";
            this.choicesPage.Visible = false;
            // 
            // copyDatabaseToPCPage
            // 
            this.copyDatabaseToPCPage.Location = new System.Drawing.Point(0, 0);
            this.copyDatabaseToPCPage.Name = "copyDatabaseToPCPage";
            this.copyDatabaseToPCPage.Visible = false;
            // 
            // copyTOhandheld
            // 
            this.copyTOhandheld.Location = new System.Drawing.Point(0, 0);
            this.copyTOhandheld.Name = "copyTOhandheld";
            this.copyTOhandheld.Visible = false;
            // 
            // importStepOne
            // 
            this.importStepOne.Location = new System.Drawing.Point(0, 0);
            this.importStepOne.Name = "importStepOne";
            this.importStepOne.Visible = false;
            // 
            // importMap
            // 
            this.importMap.Location = new System.Drawing.Point(0, 0);
            this.importMap.Name = "importMap";
            this.importMap.Visible = false;
            // 
            // importMultiMaps
            // 
            this.importMultiMaps.Location = new System.Drawing.Point(0, 0);
            this.importMultiMaps.Name = "importMultiMaps";
            this.importMultiMaps.Visible = false;
            // 
            // import2DMap
            // 
            this.import2DMap.Location = new System.Drawing.Point(0, 0);
            this.import2DMap.Name = "import2DMap";
            this.import2DMap.Visible = false;
            // 
            // importTraitListTemplates
            // 
            this.importTraitListTemplates.Location = new System.Drawing.Point(0, 0);
            this.importTraitListTemplates.Name = "importTraitListTemplates";
            this.importTraitListTemplates.Visible = false;
            // 
            // importing
            // 
            this.importing.Location = new System.Drawing.Point(0, 0);
            this.importing.Name = "importing";
            this.importing.Visible = false;
            // 
            // exportStepOne
            // 
            this.exportStepOne.Location = new System.Drawing.Point(0, 0);
            this.exportStepOne.Name = "exportStepOne";
            this.exportStepOne.Visible = false;
            // 
            // exportMapStepThree
            // 
            this.exportMapStepThree.Location = new System.Drawing.Point(0, 0);
            this.exportMapStepThree.Name = "exportMapStepThree";
            this.exportMapStepThree.Visible = false;
            // 
            // exportStepTwo
            // 
            this.exportStepTwo.Location = new System.Drawing.Point(0, 0);
            this.exportStepTwo.Name = "exportStepTwo";
            this.exportStepTwo.Visible = false;
            // 
            // exporting
            // 
            this.exporting.Location = new System.Drawing.Point(0, 0);
            this.exporting.Name = "exporting";
            this.exporting.Visible = false;
            // 
            // backUp
            // 
            this.backUp.Location = new System.Drawing.Point(0, 0);
            this.backUp.Name = "backUp";
            this.backUp.Visible = false;
            // 
            // restoreDatabase
            // 
            this.restoreDatabase.Location = new System.Drawing.Point(0, 0);
            this.restoreDatabase.Name = "restoreDatabase";
            this.restoreDatabase.Visible = false;
            // 
            // utilitiesMainPage
            // 
            this.utilitiesMainPage.Location = new System.Drawing.Point(0, 0);
            this.utilitiesMainPage.Name = "utilitiesMainPage";
            this.utilitiesMainPage.Visible = false;
            // 
            // cleanUtilityPage
            // 
            this.cleanUtilityPage.Location = new System.Drawing.Point(0, 0);
            this.cleanUtilityPage.Name = "cleanUtilityPage";
            this.cleanUtilityPage.Visible = false;
            // 
            // deleteMapsUtilityPage
            // 
            this.deleteMapsUtilityPage.Location = new System.Drawing.Point(0, 0);
            this.deleteMapsUtilityPage.Name = "deleteMapsUtilityPage";
            this.deleteMapsUtilityPage.Visible = false;
            // 
            // copyBackUpLogFilesUtilityPage
            // 
            this.copyBackUpLogFilesUtilityPage.Location = new System.Drawing.Point(0, 0);
            this.copyBackUpLogFilesUtilityPage.Name = "copyBackUpLogFilesUtilityPage";
            this.copyBackUpLogFilesUtilityPage.Visible = false;
            // 
            // copyBackUpLogPart2
            // 
            this.copyBackUpLogPart2.Location = new System.Drawing.Point(0, 0);
            this.copyBackUpLogPart2.Name = "copyBackUpLogPart2";
            this.copyBackUpLogPart2.Visible = false;
            // 
            // button_Back
            // 
            this.button_Back.Location = new System.Drawing.Point(250, 325);
            this.button_Back.Name = "button_Back";
            this.button_Back.Size = new System.Drawing.Size(75, 23);
            this.button_Back.TabIndex = 1;
            this.button_Back.Text = "&Back";
            this.button_Back.UseVisualStyleBackColor = true;
            this.button_Back.Click += new System.EventHandler(this.button_Back_Click);
            // 
            // button_Next
            // 
            this.button_Next.Location = new System.Drawing.Point(340, 325);
            this.button_Next.Name = "button_Next";
            this.button_Next.Size = new System.Drawing.Size(75, 23);
            this.button_Next.TabIndex = 2;
            this.button_Next.Text = "&Next";
            this.button_Next.UseVisualStyleBackColor = true;
            this.button_Next.Click += new System.EventHandler(this.button_Next_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(430, 325);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(75, 23);
            this.button_Cancel.TabIndex = 3;
            this.button_Cancel.Text = "Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // MainWindow
            // 
            this.AcceptButton = this.button_Next;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(512, 360);
            this.Controls.Add(this.button_Back);
            this.Controls.Add(this.button_Next);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.choicesPage);
            this.Controls.Add(this.copyDatabaseToPCPage);
            this.Controls.Add(this.copyTOhandheld);
            this.Controls.Add(this.importStepOne);
            this.Controls.Add(this.importMap);
            this.Controls.Add(this.importMultiMaps);
            this.Controls.Add(this.import2DMap);
            this.Controls.Add(this.importTraitListTemplates);
            this.Controls.Add(this.importing);
            this.Controls.Add(this.exportStepOne);
            this.Controls.Add(this.exportMapStepThree);
            this.Controls.Add(this.exportStepTwo);
            this.Controls.Add(this.exporting);
            this.Controls.Add(this.backUp);
            this.Controls.Add(this.restoreDatabase);
            this.Controls.Add(this.utilitiesMainPage);
            this.Controls.Add(this.cleanUtilityPage);
            this.Controls.Add(this.deleteMapsUtilityPage);
            this.Controls.Add(this.copyBackUpLogFilesUtilityPage);
            this.Controls.Add(this.copyBackUpLogPart2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DataLink for BRADALIN";
            this.ResumeLayout(false);
        }

        private DataLink.Pages.ChoicesPage choicesPage;
        private DataLink.Pages.CopyDatabaseToPCPage copyDatabaseToPCPage;
        private DataLink.Pages.CopyTOhandheld copyTOhandheld;
        private DataLink.Pages.ImportStepOne importStepOne;
        private DataLink.Pages.ImportMap importMap;
        private DataLink.Pages.ImportMultiMaps importMultiMaps;
        private DataLink.Pages.Import2DMap import2DMap;
        private DataLink.Pages.ImportTraitListTemplates importTraitListTemplates;
        private DataLink.Pages.Importing importing;
        private DataLink.Pages.ExportStepOne exportStepOne;
        private DataLink.Pages.ExportMapStepThree exportMapStepThree;
        private DataLink.Pages.ExportStepTwo exportStepTwo;
        private DataLink.Pages.Exporting exporting;
        private DataLink.Pages.BackUp backUp;
        private DataLink.Pages.RestoreDatabase restoreDatabase;
        private DataLink.Pages.UtilitiesMainPage utilitiesMainPage;
        private DataLink.Pages.CleanUtilityPage cleanUtilityPage;
        private DataLink.Pages.DeleteMapsUtilityPage deleteMapsUtilityPage;
        private DataLink.Pages.CopyBackUpLogFilesUtilityPage copyBackUpLogFilesUtilityPage;
        private DataLink.Pages.CopyBackUpLogPart2 copyBackUpLogPart2;
        private System.Windows.Forms.Button button_Back;
        private System.Windows.Forms.Button button_Next;
        private System.Windows.Forms.Button button_Cancel;
    }
}
