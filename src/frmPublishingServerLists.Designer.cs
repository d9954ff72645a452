namespace ServerConfig
{
    partial class frmPublishingServerLists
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPublishingServerLists));
            this.btnValidatePublishUrl = new System.Windows.Forms.Button();
            this.btnGoPublishUrl = new System.Windows.Forms.Button();
            this.txtPublishSerURL = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtPublishedFolder = new System.Windows.Forms.TextBox();
            this.txtToBePublishedFoldr = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.chkRepublish = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnValidatePublishUrl
            // 
            this.btnValidatePublishUrl.Location = new System.Drawing.Point(473, 69);
            this.btnValidatePublishUrl.Name = "btnValidatePublishUrl";
            this.btnValidatePublishUrl.Size = new System.Drawing.Size(85, 23);
            this.btnValidatePublishUrl.TabIndex = 2;
            this.btnValidatePublishUrl.Text = "&Validate";
            this.btnValidatePublishUrl.UseVisualStyleBackColor = true;
            this.btnValidatePublishUrl.Click += new System.EventHandler(this.btnValidatePublishUrl_Click);
            // 
            // btnGoPublishUrl
            // 
            this.btnGoPublishUrl.Location = new System.Drawing.Point(382, 69);
            this.btnGoPublishUrl.Name = "btnGoPublishUrl";
            this.btnGoPublishUrl.Size = new System.Drawing.Size(85, 23);
            this.btnGoPublishUrl.TabIndex = 1;
            this.btnGoPublishUrl.Text = "&Go";
            this.btnGoPublishUrl.UseVisualStyleBackColor = true;
            this.btnGoPublishUrl.Click += new System.EventHandler(this.btnGoPublishUrl_Click);
            // 
            // txtPublishSerURL
            // 
            this.txtPublishSerURL.Location = new System.Drawing.Point(12, 33);
            this.txtPublishSerURL.MaxLength = 128;
            this.txtPublishSerURL.Name = "txtPublishSerURL";
            this.txtPublishSerURL.Size = new System.Drawing.Size(546, 20);
            this.txtPublishSerURL.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(12, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(142, 17);
            this.label17.TabIndex = 30;
            this.label17.Text = "Publish Server Service URL* :";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(475, 193);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(384, 193);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtPublishedFolder
            // 
            this.txtPublishedFolder.Location = new System.Drawing.Point(158, 126);
            this.txtPublishedFolder.MaxLength = 128;
            this.txtPublishedFolder.Name = "txtPublishedFolder";
            this.txtPublishedFolder.Size = new System.Drawing.Size(401, 20);
            this.txtPublishedFolder.TabIndex = 4;
            // 
            // txtToBePublishedFoldr
            // 
            this.txtToBePublishedFoldr.Location = new System.Drawing.Point(157, 98);
            this.txtToBePublishedFoldr.MaxLength = 128;
            this.txtToBePublishedFoldr.Name = "txtToBePublishedFoldr";
            this.txtToBePublishedFoldr.Size = new System.Drawing.Size(401, 20);
            this.txtToBePublishedFoldr.TabIndex = 3;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(12, 129);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(142, 17);
            this.label19.TabIndex = 37;
            this.label19.Text = "Publishing Folder * :";
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(12, 101);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(142, 17);
            this.label18.TabIndex = 36;
            this.label18.Text = "To be Published Folder * :";
            // 
            // chkRepublish
            // 
            this.chkRepublish.AutoSize = true;
            this.chkRepublish.Location = new System.Drawing.Point(15, 162);
            this.chkRepublish.Name = "chkRepublish";
            this.chkRepublish.Size = new System.Drawing.Size(388, 17);
            this.chkRepublish.TabIndex = 38;
            this.chkRepublish.Text = "Always try to republish the failed documents. (This operation may take longer)";
            this.chkRepublish.UseVisualStyleBackColor = true;
            // 
            // frmPublishingServerLists
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(572, 228);
            this.Controls.Add(this.chkRepublish);
            this.Controls.Add(this.txtPublishedFolder);
            this.Controls.Add(this.txtToBePublishedFoldr);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnValidatePublishUrl);
            this.Controls.Add(this.btnGoPublishUrl);
            this.Controls.Add(this.txtPublishSerURL);
            this.Controls.Add(this.label17);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(559, 227);
            this.Name = "frmPublishingServerLists";
            this.Text = "Publishing Server Details";
            this.Load += new System.EventHandler(this.frmPublishingServerLists_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnValidatePublishUrl;
        private System.Windows.Forms.Button btnGoPublishUrl;
        private System.Windows.Forms.TextBox txtPublishSerURL;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtPublishedFolder;
        private System.Windows.Forms.TextBox txtToBePublishedFoldr;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox chkRepublish;
    }
}
