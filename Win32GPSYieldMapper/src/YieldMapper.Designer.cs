namespace Win32GPSYieldMapper {
    public partial class YieldMapper {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelLoading;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelLoading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.labelLoading.AutoSize = true;
            this.labelLoading.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelLoading.Location = new System.Drawing.Point(15, 121);
            this.labelLoading.Name = "labelLoading";
            this.labelLoading.Size = new System.Drawing.Size(255, 20);
            this.labelLoading.TabIndex = 0;
            this.labelLoading.Text = "GPS Yield Mapper Loading . . .";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ControlBox = false;
            this.Controls.Add(this.labelLoading);
            this.Name = "YieldMapper";
            this.Text = "GPS Yield Mapper";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
