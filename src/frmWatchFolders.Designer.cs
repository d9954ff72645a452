namespace ServerConfig
{
    partial class frmWatchFolders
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWatchFolders));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tSBNew = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.tsbRemove = new System.Windows.Forms.ToolStripButton();
            this.grdWatch = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcGenealogy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcWatchFolderPath = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tSBNew,
            this.tsbEdit,
            this.tsbRemove});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(584, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tSBNew
            // 
            this.tSBNew.Image = global::ServerConfig.Properties.Resources.tsbNew_Image;
            this.tSBNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tSBNew.Name = "tSBNew";
            this.tSBNew.Size = new System.Drawing.Size(51, 22);
            this.tSBNew.Text = "New";
            this.tSBNew.Click += new System.EventHandler(this.tSBNew_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.Image = global::ServerConfig.Properties.Resources.tsbEdit_Image;
            this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(47, 22);
            this.tsbEdit.Text = "Edit";
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // tsbRemove
            // 
            this.tsbRemove.Image = global::ServerConfig.Properties.Resources.tsbRemove_Image;
            this.tsbRemove.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Size = new System.Drawing.Size(70, 22);
            this.tsbRemove.Text = "Remove";
            this.tsbRemove.Click += new System.EventHandler(this.tsbRemove_Click);
            // 
            // grdWatch
            // 
            this.grdWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdWatch.Location = new System.Drawing.Point(0, 25);
            this.grdWatch.MainView = this.gridView1;
            this.grdWatch.Name = "grdWatch";
            this.grdWatch.Size = new System.Drawing.Size(584, 444);
            this.grdWatch.TabIndex = 1;
            this.grdWatch.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcGenealogy,
            this.gcWatchFolderPath,
            this.gcID});
            this.gridView1.GridControl = this.grdWatch;
            this.gridView1.Name = "gridView1";
            // 
            // gcGenealogy
            // 
            this.gcGenealogy.Caption = "Genealogy";
            this.gcGenealogy.FieldName = "GENEALOGY_STRING";
            this.gcGenealogy.Name = "gcGenealogy";
            this.gcGenealogy.OptionsColumn.AllowEdit = false;
            this.gcGenealogy.Visible = true;
            this.gcGenealogy.VisibleIndex = 0;
            // 
            // gcWatchFolderPath
            // 
            this.gcWatchFolderPath.Caption = "Watch Folder Path";
            this.gcWatchFolderPath.FieldName = "WATCH_FOLDER_PATH";
            this.gcWatchFolderPath.Name = "gcWatchFolderPath";
            this.gcWatchFolderPath.OptionsColumn.AllowEdit = false;
            this.gcWatchFolderPath.Visible = true;
            this.gcWatchFolderPath.VisibleIndex = 1;
            // 
            // gcID
            // 
            this.gcID.Caption = "ID";
            this.gcID.FieldName = "ID";
            this.gcID.Name = "gcID";
            // 
            // frmWatchFolders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 469);
            this.Controls.Add(this.grdWatch);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWatchFolders";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Watch Folders";
            this.Load += new System.EventHandler(this.frmWatchFolders_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tSBNew;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripButton tsbRemove;
        private DevExpress.XtraGrid.GridControl grdWatch;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gcGenealogy;
        private DevExpress.XtraGrid.Columns.GridColumn gcWatchFolderPath;
        private DevExpress.XtraGrid.Columns.GridColumn gcID;
    }
}
