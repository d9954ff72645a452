namespace ServerConfig
{
    partial class frmWatchFolderEntry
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWatchFolderEntry));
            this.lblGenealogy = new System.Windows.Forms.Label();
            this.txtGen = new System.Windows.Forms.TextBox();
            this.btnGenealogy = new System.Windows.Forms.Button();
            this.lblWatchfolderPath = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.btnFolder = new System.Windows.Forms.Button();
            this.gbWatchFolder = new System.Windows.Forms.GroupBox();
            this.cbActivate = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.gbWatchFolder.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGenealogy
            // 
            this.lblGenealogy.AutoSize = true;
            this.lblGenealogy.Location = new System.Drawing.Point(6, 25);
            this.lblGenealogy.Name = "lblGenealogy";
            this.lblGenealogy.Size = new System.Drawing.Size(61, 13);
            this.lblGenealogy.TabIndex = 0;
            this.lblGenealogy.Text = "Genealogy:";
            // 
            // txtGen
            // 
            this.txtGen.Location = new System.Drawing.Point(111, 26);
            this.txtGen.Name = "txtGen";
            this.txtGen.ReadOnly = true;
            this.txtGen.Size = new System.Drawing.Size(296, 20);
            this.txtGen.TabIndex = 1;
            // 
            // btnGenealogy
            // 
            this.btnGenealogy.Location = new System.Drawing.Point(416, 23);
            this.btnGenealogy.Name = "btnGenealogy";
            this.btnGenealogy.Size = new System.Drawing.Size(31, 23);
            this.btnGenealogy.TabIndex = 2;
            this.btnGenealogy.Text = "...";
            this.btnGenealogy.UseVisualStyleBackColor = true;
            this.btnGenealogy.Click += new System.EventHandler(this.btnGenealogy_Click);
            // 
            // lblWatchfolderPath
            // 
            this.lblWatchfolderPath.AutoSize = true;
            this.lblWatchfolderPath.Location = new System.Drawing.Point(6, 65);
            this.lblWatchfolderPath.Name = "lblWatchfolderPath";
            this.lblWatchfolderPath.Size = new System.Drawing.Size(99, 13);
            this.lblWatchfolderPath.TabIndex = 3;
            this.lblWatchfolderPath.Text = "Watch Folder Path:";
            // 
            // txtFolder
            // 
            this.txtFolder.Location = new System.Drawing.Point(111, 62);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.ReadOnly = true;
            this.txtFolder.Size = new System.Drawing.Size(296, 20);
            this.txtFolder.TabIndex = 4;
            // 
            // btnFolder
            // 
            this.btnFolder.Location = new System.Drawing.Point(416, 60);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(31, 23);
            this.btnFolder.TabIndex = 5;
            this.btnFolder.Text = "...";
            this.btnFolder.UseVisualStyleBackColor = true;
            this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
            // 
            // gbWatchFolder
            // 
            this.gbWatchFolder.Controls.Add(this.cbActivate);
            this.gbWatchFolder.Controls.Add(this.btnCancel);
            this.gbWatchFolder.Controls.Add(this.btnOk);
            this.gbWatchFolder.Controls.Add(this.lblGenealogy);
            this.gbWatchFolder.Controls.Add(this.btnFolder);
            this.gbWatchFolder.Controls.Add(this.txtGen);
            this.gbWatchFolder.Controls.Add(this.txtFolder);
            this.gbWatchFolder.Controls.Add(this.btnGenealogy);
            this.gbWatchFolder.Controls.Add(this.lblWatchfolderPath);
            this.gbWatchFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbWatchFolder.Location = new System.Drawing.Point(0, 0);
            this.gbWatchFolder.Name = "gbWatchFolder";
            this.gbWatchFolder.Size = new System.Drawing.Size(459, 161);
            this.gbWatchFolder.TabIndex = 6;
            this.gbWatchFolder.TabStop = false;
            // 
            // cbActivate
            // 
            this.cbActivate.AutoSize = true;
            this.cbActivate.Location = new System.Drawing.Point(111, 102);
            this.cbActivate.Name = "cbActivate";
            this.cbActivate.Size = new System.Drawing.Size(65, 17);
            this.cbActivate.TabIndex = 9;
            this.cbActivate.Text = "Activate";
            this.cbActivate.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(372, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(290, 126);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // frmWatchFolderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(459, 161);
            this.Controls.Add(this.gbWatchFolder);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWatchFolderEntry";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Watch Folder Entry";
            this.Load += new System.EventHandler(this.frmWatchFolderEntry_Load);
            this.gbWatchFolder.ResumeLayout(false);
            this.gbWatchFolder.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblGenealogy;
        private System.Windows.Forms.TextBox txtGen;
        private System.Windows.Forms.Button btnGenealogy;
        private System.Windows.Forms.Label lblWatchfolderPath;
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Button btnFolder;
        private System.Windows.Forms.GroupBox gbWatchFolder;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox cbActivate;
    }
}
