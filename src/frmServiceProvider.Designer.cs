namespace ServerConfig
{
    partial class frmServiceProvider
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblURL = new System.Windows.Forms.Label();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.lblCallMethod = new System.Windows.Forms.Label();
            this.cmbCallMethod = new System.Windows.Forms.ComboBox();
            this.lblCallText = new System.Windows.Forms.Label();
            this.txtCallText = new System.Windows.Forms.TextBox();
            this.chkEnabled = new System.Windows.Forms.CheckBox();
            this.chkDefault = new System.Windows.Forms.CheckBox();
            this.lblHeader = new System.Windows.Forms.Label();
            this.dgvHeader = new System.Windows.Forms.DataGridView();
            this.lblCountryCode = new System.Windows.Forms.Label();
            this.dgvCountryCode = new System.Windows.Forms.DataGridView();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCountryCode)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(38, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Name:";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(100, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(360, 20);
            this.txtName.TabIndex = 1;
            // 
            // lblURL
            // 
            this.lblURL.AutoSize = true;
            this.lblURL.Location = new System.Drawing.Point(12, 41);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(32, 13);
            this.lblURL.TabIndex = 2;
            this.lblURL.Text = "URL:";
            // 
            // txtURL
            // 
            this.txtURL.Location = new System.Drawing.Point(100, 38);
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(360, 20);
            this.txtURL.TabIndex = 3;
            // 
            // lblCallMethod
            // 
            this.lblCallMethod.AutoSize = true;
            this.lblCallMethod.Location = new System.Drawing.Point(12, 67);
            this.lblCallMethod.Name = "lblCallMethod";
            this.lblCallMethod.Size = new System.Drawing.Size(66, 13);
            this.lblCallMethod.TabIndex = 4;
            this.lblCallMethod.Text = "Call method:";
            // 
            // cmbCallMethod
            // 
            this.cmbCallMethod.Items.AddRange(new object[] { "GET", "POST" });
            this.cmbCallMethod.Location = new System.Drawing.Point(100, 64);
            this.cmbCallMethod.Name = "cmbCallMethod";
            this.cmbCallMethod.Size = new System.Drawing.Size(100, 21);
            this.cmbCallMethod.TabIndex = 5;
            // 
            // chkEnabled
            // 
            this.chkEnabled.AutoSize = true;
            this.chkEnabled.Location = new System.Drawing.Point(230, 66);
            this.chkEnabled.Name = "chkEnabled";
            this.chkEnabled.Size = new System.Drawing.Size(65, 17);
            this.chkEnabled.TabIndex = 6;
            this.chkEnabled.Text = "Enabled";
            this.chkEnabled.UseVisualStyleBackColor = true;
            // 
            // chkDefault
            // 
            this.chkDefault.AutoSize = true;
            this.chkDefault.Location = new System.Drawing.Point(320, 66);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Size = new System.Drawing.Size(60, 17);
            this.chkDefault.TabIndex = 7;
            this.chkDefault.Text = "Default";
            this.chkDefault.UseVisualStyleBackColor = true;
            // 
            // lblCallText
            // 
            this.lblCallText.AutoSize = true;
            this.lblCallText.Location = new System.Drawing.Point(12, 94);
            this.lblCallText.Name = "lblCallText";
            this.lblCallText.Size = new System.Drawing.Size(51, 13);
            this.lblCallText.TabIndex = 8;
            this.lblCallText.Text = "Call text:";
            // 
            // txtCallText
            // 
            this.txtCallText.Location = new System.Drawing.Point(100, 91);
            this.txtCallText.Multiline = true;
            this.txtCallText.Name = "txtCallText";
            this.txtCallText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCallText.Size = new System.Drawing.Size(360, 60);
            this.txtCallText.TabIndex = 9;
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Location = new System.Drawing.Point(12, 160);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(50, 13);
            this.lblHeader.TabIndex = 10;
            this.lblHeader.Text = "Headers:";
            // 
            // dgvHeader
            // 
            this.dgvHeader.Location = new System.Drawing.Point(15, 176);
            this.dgvHeader.Name = "dgvHeader";
            this.dgvHeader.Size = new System.Drawing.Size(445, 110);
            this.dgvHeader.TabIndex = 11;
            // 
            // lblCountryCode
            // 
            this.lblCountryCode.AutoSize = true;
            this.lblCountryCode.Location = new System.Drawing.Point(12, 294);
            this.lblCountryCode.Name = "lblCountryCode";
            this.lblCountryCode.Size = new System.Drawing.Size(90, 13);
            this.lblCountryCode.TabIndex = 12;
            this.lblCountryCode.Text = "Country prefixes:";
            // 
            // dgvCountryCode
            // 
            this.dgvCountryCode.Location = new System.Drawing.Point(15, 310);
            this.dgvCountryCode.Name = "dgvCountryCode";
            this.dgvCountryCode.Size = new System.Drawing.Size(445, 110);
            this.dgvCountryCode.TabIndex = 13;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(304, 430);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(385, 430);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmServiceProvider
            // 
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(474, 465);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dgvCountryCode);
            this.Controls.Add(this.lblCountryCode);
            this.Controls.Add(this.dgvHeader);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.txtCallText);
            this.Controls.Add(this.lblCallText);
            this.Controls.Add(this.chkDefault);
            this.Controls.Add(this.chkEnabled);
            this.Controls.Add(this.cmbCallMethod);
            this.Controls.Add(this.lblCallMethod);
            this.Controls.Add(this.txtURL);
            this.Controls.Add(this.lblURL);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmServiceProvider";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Service Provider";
            this.Load += new System.EventHandler(this.frmServiceProvider_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCountryCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblURL;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.Label lblCallMethod;
        private System.Windows.Forms.ComboBox cmbCallMethod;
        private System.Windows.Forms.Label lblCallText;
        private System.Windows.Forms.TextBox txtCallText;
        private System.Windows.Forms.CheckBox chkEnabled;
        private System.Windows.Forms.CheckBox chkDefault;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.DataGridView dgvHeader;
        private System.Windows.Forms.Label lblCountryCode;
        private System.Windows.Forms.DataGridView dgvCountryCode;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
