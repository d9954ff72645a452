/*
 * Shows every row of the ORIGIN table in a checkbox grid and returns the rows the user ticks. The
 * caller supplies the connection string and may preload oDsSelected with earlier picks. On Load,
 * FillOrigin reads the table through GetData, merges those earlier picks in to re-tick them, and
 * binds the result. Double-click or the Select button runs SelectOrigin, which replaces
 * oDsSelected with the ticked rows, and then the form closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace ServerConfig
{
	public class frmSelectOrigin : System.Windows.Forms.Form
	{

		#region Variable Declaration		

		/// <summary>
		/// Must be set before Load; if it is empty, GetData throws and FillOrigin shows the error
		/// instead of filling the grid.
		/// </summary>
		public string sConnectionString;

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.GroupBox groupBox1;
		private DevExpress.XtraGrid.GridControl grdOrigin;
		private DevExpress.XtraGrid.Views.Grid.GridView gvOrigin;
		private DevExpress.XtraGrid.Columns.GridColumn gcOriginName;
		private DevExpress.XtraGrid.Columns.GridColumn gcOriginType;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView24;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView25;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView26;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView27;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView28;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView29;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView30;
		private DevExpress.XtraGrid.Columns.GridColumn gcOriginCode;
		private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox rpiOrgType;
		private DevExpress.XtraGrid.Columns.GridColumn gcChk;
		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit rpiChk;

		/// <summary>
		/// Used only for the message box caption, which falls back to empty while this is null.
		/// </summary>
		private Shared.Tools oTools = null;
		private System.Data.DataSet oDsOrigin = new System.Data.DataSet();

		public string sOriginName = string.Empty;
		public string sOriginCode = string.Empty;
		public int iOriginType = -1;
		public string sOriginTypeName = string.Empty;
		public bool bIsMultySelect = false;
        /// <summary>
        /// Both input and output: before showing, a table with ORIGIN and ORIGIN_CODE columns
        /// pre-ticks rows; after selection it holds one table of ticked rows, or no table when none
        /// were ticked.
        /// </summary>
        public System.Data.DataSet oDsSelected = new DataSet();

		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor

		public frmSelectOrigin()
		{
			InitializeComponent();
		}
        public frmSelectOrigin(string ConnectionString)
        {
            InitializeComponent();
            sConnectionString = ConnectionString;
        }
		#endregion 

		#region Functions

		/// <summary>
		/// FillOrigin reports its own errors, so anything else is ignored here.
		/// </summary>
		private void frmSelectOrigin_Load(object sender, System.EventArgs e)
		{
			try
			{
				FillOrigin();
			}
			catch
			{
			}
		}


		private void FillOrigin()
		{
			string sSQLOrg = string.Empty;
			try
			{
                // The constant SELECTED column backs gcChk, whose editor stores 1 for checked and
                // 0 for unchecked, so every row starts unticked.
                sSQLOrg = @"SELECT 0 AS SELECTED,ORIGIN ,ORIGIN_TYPE ,ORIGIN_CODE,ORIGIN_NAME FROM ORIGIN";

                oDsOrigin = GetData(sConnectionString, sSQLOrg);
				if (oDsOrigin != null && oDsOrigin.Tables.Count > 0)
				{
                    if (oDsSelected != null && oDsSelected.Tables.Count > 0 && oDsSelected.Tables[0].Columns.Contains("ORIGIN") && oDsSelected.Tables[0].Columns.Contains("ORIGIN_CODE"))
                    {
                        // Keys on both tables make Merge match rows by ORIGIN plus ORIGIN_CODE.
                        // For example, a preset row (5, "A", SELECTED=1) overwrites the loaded row
                        // (5, "A", SELECTED=0) and ticks it, while unmatched preset rows are
                        // appended.
                        oDsSelected.Tables[0].PrimaryKey =new System.Data.DataColumn[2] { 
                            oDsSelected.Tables[0].Columns["ORIGIN"], 
                            oDsSelected.Tables[0].Columns["ORIGIN_CODE"]
                        };

                        oDsOrigin.Tables[0].PrimaryKey = new System.Data.DataColumn[2] { 
                            oDsOrigin.Tables[0].Columns["ORIGIN"], 
                            oDsOrigin.Tables[0].Columns["ORIGIN_CODE"]
                        };
                        

                        oDsOrigin.Tables[0].Merge(oDsSelected.Tables[0]);
                    }
                        grdOrigin.DataSource = oDsOrigin.Tables[0];
					 

					// A failure to expand the group row is ignored so the bound grid still shows.
					try
					{
						gvOrigin.ExpandGroupRow(-1);
					}
					catch
					{
					}
					
				}
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, oTools != null ? oTools.ApplicationName : string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		private void gvOrigin_DoubleClick(object sender, System.EventArgs e)
		{
            // The form stays open when SelectOrigin reports an error.
            if (SelectOrigin() == 1) this.Close();
		}

		private int SelectOrigin()
		{
		    System.Data.DataRow[] dradd = null;
			try
			{
                // Earlier picks are discarded first, so an exception past this point leaves an
                // empty set.
                oDsSelected = new System.Data.DataSet();
                dradd = oDsOrigin.Tables[0].Select("SELECTED=1");

                if (dradd != null && dradd.Length > 0)
				{
                    // The copy keeps the ORIGIN and ORIGIN_CODE columns, so feeding this set back
                    // in satisfies FillOrigin's pre-tick check.
                    System.Data.DataTable dtadd = dradd.CopyToDataTable();
                    oDsSelected.Tables.Add(dtadd);
                }
				return 1;
			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message, oTools != null ? oTools.ApplicationName : string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return -1;
			}
		}


		private void btnSelect_Click(object sender, System.EventArgs e)
		{
		    // Unlike double-click, this closes even if SelectOrigin failed.
		    SelectOrigin();
			this.Close();
		
		}

        private DataSet GetData(string ConnectionString, string SQL)
        {
            System.Data.SqlClient.SqlDataAdapter adap = null;
            System.Data.DataSet ds = new System.Data.DataSet();
            // A null string throws here on Trim rather than with the empty-string message.
            if (ConnectionString.Trim().Equals(string.Empty))
            {
                throw new System.Exception("Connection string is empty");
            }
            if (SQL.Trim().Equals(string.Empty))
            {
                throw new System.Exception("Command string is empty");
            }
            // The adapter opens and closes the connection itself during Fill.
            adap = new System.Data.SqlClient.SqlDataAdapter(SQL, ConnectionString);
            adap.Fill(ds);
            return ds;
        }
		#endregion

		#region Windows Form Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// btnCancel closes with DialogResult.Cancel without calling SelectOrigin, so oDsSelected
		/// keeps what the caller passed in.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectOrigin));
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSelect = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.grdOrigin = new DevExpress.XtraGrid.GridControl();
			this.gvOrigin = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gcChk = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiChk = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gcOriginCode = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcOriginName = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gcOriginType = new DevExpress.XtraGrid.Columns.GridColumn();
			this.rpiOrgType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
			this.gridView24 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView25 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView26 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView27 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView28 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView29 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView30 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdOrigin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gvOrigin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiChk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiOrgType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView30)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnSelect);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnSelect
			// 
			resources.ApplyResources(this.btnSelect, "btnSelect");
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.UseVisualStyleBackColor = true;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.grdOrigin);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// grdOrigin
			// 
			this.grdOrigin.AllowDrop = true;
			resources.ApplyResources(this.grdOrigin, "grdOrigin");
			this.grdOrigin.MainView = this.gvOrigin;
			this.grdOrigin.Name = "grdOrigin";
			this.grdOrigin.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.rpiOrgType,
				this.rpiChk});
			this.grdOrigin.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.gvOrigin,
				this.gridView24,
				this.gridView25,
				this.gridView26,
				this.gridView27,
				this.gridView28,
				this.gridView29,
				this.gridView30});
			// 
			// gvOrigin
			// 
			this.gvOrigin.Appearance.GroupPanel.BackColor = System.Drawing.SystemColors.Control;
			this.gvOrigin.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
			this.gvOrigin.Appearance.GroupPanel.Options.UseBackColor = true;
			this.gvOrigin.Appearance.GroupPanel.Options.UseForeColor = true;
			this.gvOrigin.Appearance.GroupRow.BackColor = System.Drawing.SystemColors.Window;
			this.gvOrigin.Appearance.GroupRow.ForeColor = System.Drawing.Color.Blue;
			this.gvOrigin.Appearance.GroupRow.Options.UseBackColor = true;
			this.gvOrigin.Appearance.GroupRow.Options.UseForeColor = true;
			this.gvOrigin.Appearance.HeaderPanel.BackColor = System.Drawing.SystemColors.Control;
			this.gvOrigin.Appearance.HeaderPanel.Options.UseBackColor = true;
			this.gvOrigin.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.gcChk,
				this.gcOriginCode,
				this.gcOriginName,
				this.gcOriginType});
			this.gvOrigin.GridControl = this.grdOrigin;
			this.gvOrigin.GroupCount = 1;
			resources.ApplyResources(this.gvOrigin, "gvOrigin");
			this.gvOrigin.Name = "gvOrigin";
			this.gvOrigin.OptionsMenu.EnableGroupPanelMenu = false;
			this.gvOrigin.OptionsMenu.ShowGroupSortSummaryItems = false;
			this.gvOrigin.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gvOrigin.OptionsView.ShowAutoFilterRow = true;
			this.gvOrigin.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gcOriginType, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.gvOrigin.DoubleClick += new System.EventHandler(this.gvOrigin_DoubleClick);
			// 
			// gcChk
			// 
			resources.ApplyResources(this.gcChk, "gcChk");
			this.gcChk.ColumnEdit = this.rpiChk;
			this.gcChk.FieldName = "SELECTED";
			this.gcChk.Name = "gcChk";
			this.gcChk.OptionsColumn.AllowMove = false;
			this.gcChk.OptionsColumn.AllowSize = false;
			// 
			// rpiChk
			// 
			resources.ApplyResources(this.rpiChk, "rpiChk");
			this.rpiChk.Name = "rpiChk";
			this.rpiChk.ValueChecked = 1;
			this.rpiChk.ValueUnchecked = 0;
			// 
			// gcOriginCode
			// 
			resources.ApplyResources(this.gcOriginCode, "gcOriginCode");
			this.gcOriginCode.FieldName = "ORIGIN_CODE";
			this.gcOriginCode.Name = "gcOriginCode";
			// 
			// gcOriginName
			// 
			resources.ApplyResources(this.gcOriginName, "gcOriginName");
			this.gcOriginName.FieldName = "ORIGIN_NAME";
			this.gcOriginName.Name = "gcOriginName";
			this.gcOriginName.OptionsColumn.AllowShowHide = false;
			this.gcOriginName.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// gcOriginType
			// 
			resources.ApplyResources(this.gcOriginType, "gcOriginType");
			this.gcOriginType.FieldName = "ORIGIN_TYPE";
			this.gcOriginType.Name = "gcOriginType";
			this.gcOriginType.OptionsColumn.AllowEdit = false;
			this.gcOriginType.OptionsColumn.AllowMove = false;
			this.gcOriginType.OptionsColumn.AllowShowHide = false;
			this.gcOriginType.OptionsColumn.ReadOnly = true;
			this.gcOriginType.OptionsColumn.ShowInCustomizationForm = false;
			this.gcOriginType.OptionsFilter.AllowAutoFilter = false;
			this.gcOriginType.OptionsFilter.AllowFilter = false;
			this.gcOriginType.OptionsFilter.ImmediateUpdateAutoFilter = false;
			this.gcOriginType.OptionsFilter.ImmediateUpdatePopupDateFilterOnCheck = DevExpress.Utils.DefaultBoolean.False;
			// 
			// rpiOrgType
			// 
			resources.ApplyResources(this.rpiOrgType, "rpiOrgType");
			this.rpiOrgType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("rpiOrgType.Buttons"))))});
			this.rpiOrgType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiOrgType.Items"), resources.GetObject("rpiOrgType.Items1"), ((int)(resources.GetObject("rpiOrgType.Items2")))),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiOrgType.Items3"), resources.GetObject("rpiOrgType.Items4"), ((int)(resources.GetObject("rpiOrgType.Items5")))),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiOrgType.Items6"), resources.GetObject("rpiOrgType.Items7"), ((int)(resources.GetObject("rpiOrgType.Items8")))),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("rpiOrgType.Items9"), resources.GetObject("rpiOrgType.Items10"), ((int)(resources.GetObject("rpiOrgType.Items11"))))});
			this.rpiOrgType.Name = "rpiOrgType";
			// 
			// gridView24
			// 
			this.gridView24.GridControl = this.grdOrigin;
			this.gridView24.Name = "gridView24";
			// 
			// gridView25
			// 
			this.gridView25.GridControl = this.grdOrigin;
			this.gridView25.Name = "gridView25";
			// 
			// gridView26
			// 
			this.gridView26.GridControl = this.grdOrigin;
			this.gridView26.Name = "gridView26";
			// 
			// gridView27
			// 
			this.gridView27.GridControl = this.grdOrigin;
			this.gridView27.Name = "gridView27";
			// 
			// gridView28
			// 
			this.gridView28.GridControl = this.grdOrigin;
			this.gridView28.Name = "gridView28";
			// 
			// gridView29
			// 
			this.gridView29.GridControl = this.grdOrigin;
			this.gridView29.Name = "gridView29";
			// 
			// gridView30
			// 
			this.gridView30.GridControl = this.grdOrigin;
			this.gridView30.Name = "gridView30";
			// 
			// frmSelectOrigin
			// 
			this.AcceptButton = this.btnSelect;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectOrigin";
			this.Load += new System.EventHandler(this.frmSelectOrigin_Load);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdOrigin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gvOrigin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiChk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rpiOrgType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView30)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
    }
}
