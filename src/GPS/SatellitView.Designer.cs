namespace WAW.GPS
{
    partial class SatellitView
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Name = "SatellitView";
            this.Size = new System.Drawing.Size(330, 330);
            this.Load += new System.EventHandler(this.SatellitView_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.SatellitView_Paint);
            this.ResumeLayout(false);
        }
    }
}
