namespace DataLink.Pages
{
    partial class Exporting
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
            this.progressBar_export = new System.Windows.Forms.ProgressBar();
            this.topBanner1 = new DataLink.Controls.TopBanner();
            this.SuspendLayout();
            // 
            // label_instructions
            // 
            this.label_instructions.AutoSize = true;
            this.label_instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_instructions.Location = new System.Drawing.Point(64, 142);
            this.label_instructions.Name = "label_instructions";
            this.label_instructions.Size = new System.Drawing.Size(209, 16);
            this.label_instructions.TabIndex = 1;
            this.label_instructions.Text = "Exporting data now. Please Wait...";
            // 
            // progressBar_export
            // 
            this.progressBar_export.Location = new System.Drawing.Point(76, 161);
            this.progressBar_export.Name = "progressBar_export";
            this.progressBar_export.Size = new System.Drawing.Size(354, 23);
            this.progressBar_export.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar_export.TabIndex = 2;
            // 
            // topBanner1
            // 
            this.topBanner1.BackColor = System.Drawing.SystemColors.Window;
            this.topBanner1.Location = new System.Drawing.Point(0, 0);
            this.topBanner1.Name = "topBanner1";
            this.topBanner1.Size = new System.Drawing.Size(512, 64);
            this.topBanner1.Subtitle = "Please wait.";
            this.topBanner1.TabIndex = 0;
            this.topBanner1.Title = "Exporting . . .";
            // 
            // Exporting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressBar_export);
            this.Controls.Add(this.label_instructions);
            this.Controls.Add(this.topBanner1);
            this.Name = "Exporting";
            this.Size = new System.Drawing.Size(508, 315);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.TopBanner topBanner1;
        public System.Windows.Forms.Label label_instructions;
        public System.Windows.Forms.ProgressBar progressBar_export;

    }
}
