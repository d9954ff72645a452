namespace ServerConfig
{
    partial class frmLicenseAgreement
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
            // 
            // frmLicenseAgreement
            // 
            this.ClientSize = new System.Drawing.Size(400, 120);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenseAgreement";
            this.ShowInTaskbar = false;
            this.Text = "License Agreement";
            this.ResumeLayout(false);
        }
    }
}
