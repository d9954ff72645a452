// Stand-in for the DevExpress WinForms controls (namespaces DevExpress.XtraGrid, .XtraGrid.Views.Base,
// .XtraGrid.Views.Grid and .XtraGrid.Columns), written from the calls in this program: the designer code of
// frmSatellite.Designer.cs, frmWatchFolders.Designer.cs and frmSelectOrigin.cs, and the run-time uses in
// frmServerConfig*.cs, frmSatellite*.cs and frmWatchFolders.cs.
// A GridControl hosts a plain DataGridView. Its MainView lists the columns (FieldName, Caption, Visible,
// VisibleIndex, Width, OptionsColumn); the rows come from DataSource (DataTable, DataView, the first table of
// a DataSet, or a list). A row handle is the row's index in the DataGridView. Check-box columns (a
// RepositoryItemCheckEdit or a bool field) write ValueChecked/ValueUnchecked into the row when clicked;
// other editable cells are edited in place. Grouping and appearances are kept but not drawn: rows are shown
// in SortInfo order.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;

        internal readonly DataGridView oGrid = new DataGridView();
        private BaseView oMainView;
        private object oDataSource;
        private bool bInit;
        private int iDirtyRow = -1;   // the row with edits not yet validated (Mono does not track this)

        public GridControl()
        {
            oGrid.Dock = DockStyle.Fill;
            oGrid.BindingContext = new BindingContext();
            oGrid.AutoGenerateColumns = false;
            oGrid.AllowUserToAddRows = false;
            oGrid.AllowUserToDeleteRows = false;
            oGrid.AllowUserToResizeRows = false;
            oGrid.RowHeadersVisible = false;
            oGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            oGrid.MultiSelect = false;
            oGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            oGrid.BackgroundColor = SystemColors.Window;
            oGrid.CellFormatting += Grid_CellFormatting;
            oGrid.CellClick += Grid_CellClick;
            oGrid.CellValidating += Grid_CellValidating;
            oGrid.CellEndEdit += Grid_CellEndEdit;
            oGrid.RowEnter += (s, e) => { if (e.RowIndex != iDirtyRow) ValidateDirtyRow(); };
            oGrid.DataError += (s, e) => e.ThrowException = false;
            oGrid.Leave += (s, e) => { EndEdit(); ValidateDirtyRow(); };
            oGrid.KeyDown += Grid_KeyDown;
            oGrid.KeyUp += (s, e) => OnKeyUp(e);
            oGrid.Click += (s, e) => OnClick(e);
            oGrid.DoubleClick += Grid_DoubleClick;
            oGrid.MouseDown += (s, e) => OnMouseDown(e);
            oGrid.MouseUp += (s, e) => OnMouseUp(e);
            oGrid.MouseClick += (s, e) => OnMouseClick(e);
            Controls.Add(oGrid);
            MainView = new GridView();
        }

        public BaseView MainView
        {
            get { return oMainView; }
            set
            {
                oMainView = value;
                if (value != null) value.GridControl = this;
                Bind(false);
            }
        }

        public BaseView DefaultView { get { return oMainView; } }
        public BaseView FocusedView { get { return oMainView; } }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public object DataSource
        {
            get { return oDataSource; }
            set { oDataSource = value; Bind(false); }
        }

        public void RefreshDataSource()
        {
            Bind(true);
        }

        public void BeginInit()
        {
            bInit = true;
        }

        public void EndInit()
        {
            bInit = false;
            Bind(false);
        }

        /// <summary>Rebuilds the DataGridView columns from the main view and binds the rows again.</summary>
        internal void Bind(bool bKeepFocus)
        {
            if (bInit) return;
            int iFocus = bKeepFocus ? FocusedRow : -1;
            ColumnView oView = oMainView as ColumnView;
            GridView oGv = oMainView as GridView;
            bool bEditable = oGv == null || (oGv.OptionsBehavior.Editable && !oGv.OptionsBehavior.ReadOnly);
            object oSrc = oDataSource;
            DataSet oDs = oSrc as DataSet;
            if (oDs != null) oSrc = oDs.Tables.Count > 0 ? oDs.Tables[0] : null;

            iDirtyRow = -1;
            oGrid.DataSource = null;
            oGrid.Columns.Clear();
            oGrid.MultiSelect = oGv != null && oGv.OptionsSelection.MultiSelect;
            oGrid.AutoGenerateColumns = oView == null || oView.Columns.oList.Count == 0;
            if (!oGrid.AutoGenerateColumns)
            {
                foreach (GridColumn oCol in oView.Columns.VisibleColumns())
                    oGrid.Columns.Add(MakeColumn(oCol, bEditable, oSrc));
                ApplySort(oView, oSrc);
            }
            oGrid.DataSource = oSrc;
            foreach (DataGridViewColumn oCol in oGrid.Columns)
            {
                // Header clicks never sort here, unlike the DevExpress grid, where a click on a
                // column header sorts the rows by that column by default.
                oCol.SortMode = DataGridViewColumnSortMode.NotSortable;
                if (oCol.Tag == null) oCol.ReadOnly = !bEditable;
            }
            if (iFocus >= 0) SetFocusedRow(Math.Min(iFocus, oGrid.Rows.Count - 1));
        }

        private DataGridViewColumn MakeColumn(GridColumn oCol, bool bEditable, object oSrc)
        {
            PropertyDescriptor oProp = oSrc == null ? null : ListBindingHelper.GetListItemProperties(oSrc).Find(oCol.FieldName ?? "", true);
            oCol.bCheck = oCol.ColumnEdit is RepositoryItemCheckEdit || (oProp != null && oProp.PropertyType == typeof(bool));
            // An image-combo column is never editable here, while in DevExpress its editor lets
            // the user pick one of the items' values in the cell.
            oCol.bCanEdit = bEditable && oCol.OptionsColumn.AllowEdit && !oCol.OptionsColumn.ReadOnly
                && !(oCol.ColumnEdit is RepositoryItemImageComboBox);
            DataGridViewColumn oGc = oCol.bCheck ? new DataGridViewCheckBoxColumn { CellTemplate = new CheckCell() } : (DataGridViewColumn)new DataGridViewTextBoxColumn();
            oGc.DataPropertyName = oCol.FieldName;
            oGc.HeaderText = oCol.HeaderText;
            oGc.FillWeight = Math.Max(1, oCol.Width);
            oGc.ReadOnly = oCol.bCheck || !oCol.bCanEdit;
            oGc.Tag = oCol;
            return oGc;
        }

        private static void ApplySort(ColumnView oView, object oSrc)
        {
            DataView oDv = oSrc as DataView ?? (oSrc as DataTable)?.DefaultView;
            if (oDv == null || oView.SortInfo.oList.Count == 0) return;
            string sSort = "";
            // Every sort column is added as ascending, whatever its sort order, unlike DevExpress,
            // which sorts a column descending for ColumnSortOrder.Descending.
            foreach (GridColumnSortInfo oInfo in oView.SortInfo.oList)
                if (oInfo.oColumn.FieldName != null && oDv.Table.Columns.Contains(oInfo.oColumn.FieldName))
                    sSort += (sSort.Length > 0 ? ", " : "") + "[" + oInfo.oColumn.FieldName + "] ASC";
            // This sets Sort on the bound DataView itself, a table's DefaultView included, so
            // anything else reading that view sees the new order; the DevExpress grid sorts inside
            // its own data layer and leaves the source's Sort as it was.
            oDv.Sort = sSort;
        }

        internal void UpdateCaption(GridColumn oCol)
        {
            foreach (DataGridViewColumn oGc in oGrid.Columns)
                if (oGc.Tag == oCol) oGc.HeaderText = oCol.HeaderText;
        }

        internal int FocusedRow
        {
            get { return oGrid.CurrentRow != null ? oGrid.CurrentRow.Index : -1; }
        }

        internal void SetFocusedRow(int iRow)
        {
            if (iRow < 0 || iRow >= oGrid.Rows.Count) return;
            foreach (DataGridViewCell oCell in oGrid.Rows[iRow].Cells)
            {
                if (!oCell.Visible) continue;
                try { oGrid.CurrentCell = oCell; } catch (InvalidOperationException) { }
                break;
            }
            oGrid.Rows[iRow].Selected = true;
        }

        internal int[] SelectedRows()
        {
            List<int> oRows = new List<int>();
            if (!oGrid.MultiSelect)
            {
                if (FocusedRow >= 0) oRows.Add(FocusedRow);
            }
            else
            {
                foreach (DataGridViewRow oRow in oGrid.SelectedRows) oRows.Add(oRow.Index);
                oRows.Sort();
            }
            return oRows.ToArray();
        }

        internal object RowItem(int iRow)
        {
            return iRow >= 0 && iRow < oGrid.Rows.Count ? oGrid.Rows[iRow].DataBoundItem : null;
        }

        internal static object GetValue(object oItem, string sField)
        {
            DataRowView oDrv = oItem as DataRowView;
            if (oDrv != null)
                return oDrv.Row.Table.Columns.Contains(sField) ? oDrv.Row[sField] : null;
            PropertyDescriptor oProp = oItem == null ? null : TypeDescriptor.GetProperties(oItem).Find(sField, true);
            return oProp?.GetValue(oItem);
        }

        private static void SetValue(object oItem, string sField, object oValue)
        {
            DataRowView oDrv = oItem as DataRowView;
            if (oDrv != null)
            {
                DataColumn oCol = oDrv.Row.Table.Columns[sField];
                if (oCol == null) return;
                if (oValue == null) oValue = DBNull.Value;
                else if (oValue is IConvertible && oCol.DataType != typeof(object) && oCol.DataType != oValue.GetType())
                    oValue = Convert.ChangeType(oValue, oCol.DataType, CultureInfo.InvariantCulture);
                oDrv.Row[oCol] = oValue;
                return;
            }
            PropertyDescriptor oProp = oItem == null ? null : TypeDescriptor.GetProperties(oItem).Find(sField, true);
            if (oProp != null && !oProp.IsReadOnly) oProp.SetValue(oItem, oValue);
        }

        internal static bool SameValue(object oA, object oB)
        {
            if (oA == null || oB == null || oA is DBNull || oB is DBNull) return false;
            return oA.Equals(oB) || string.Equals(Convert.ToString(oA, CultureInfo.InvariantCulture),
                Convert.ToString(oB, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsChecked(object oValue, GridColumn oCol)
        {
            RepositoryItemCheckEdit oEdit = oCol.ColumnEdit as RepositoryItemCheckEdit;
            return SameValue(oValue, oEdit != null ? oEdit.ValueChecked : true);
        }

        internal static string DisplayText(object oValue, GridColumn oCol)
        {
            RepositoryItemImageComboBox oCombo = oCol?.ColumnEdit as RepositoryItemImageComboBox;
            if (oCombo != null)
                foreach (var oItem in oCombo.Items.oList)
                    if (SameValue(oValue, oItem.oValue)) return oItem.sDescription;
            return Convert.ToString(oValue);
        }

        private void ToggleCheck(int iRow, GridColumn oCol)
        {
            RepositoryItemCheckEdit oEdit = oCol.ColumnEdit as RepositoryItemCheckEdit;
            object oItem = RowItem(iRow);
            bool bChecked = IsChecked(GetValue(oItem, oCol.FieldName), oCol);
            object oNew = bChecked ? (oEdit != null ? oEdit.ValueUnchecked : false) : (oEdit != null ? oEdit.ValueChecked : true);
            SetValue(oItem, oCol.FieldName, oNew);
            iDirtyRow = iRow;
            oGrid.InvalidateRow(iRow);
        }

        internal bool EndEdit()
        {
            bool bOk = oGrid.EndEdit();
            if (bOk && oGrid.DataSource != null)
                (oGrid.BindingContext[oGrid.DataSource] as CurrencyManager)?.EndCurrentEdit();
            return bOk;
        }

        private GridColumn ColumnAt(int iCol)
        {
            return iCol >= 0 && iCol < oGrid.Columns.Count ? oGrid.Columns[iCol].Tag as GridColumn : null;
        }

        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            GridColumn oCol = ColumnAt(e.ColumnIndex);
            if (oCol == null) return;
            if (oCol.ColumnEdit is RepositoryItemImageComboBox)
            {
                e.Value = DisplayText(e.Value, oCol);
                e.FormattingApplied = true;
            }
        }

        /// <summary>A check-box cell whose value is whether the row holds the column's checked value
        /// (Mono draws a check box from a bool value only).</summary>
        private class CheckCell : DataGridViewCheckBoxCell
        {
            protected override object GetValue(int rowIndex)
            {
                GridColumn oCol = OwningColumn?.Tag as GridColumn;
                return oCol != null && IsChecked(base.GetValue(rowIndex), oCol);
            }
        }

        private void Grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            GridColumn oCol = ColumnAt(e.ColumnIndex);
            if (e.RowIndex >= 0 && oCol != null && oCol.bCheck && oCol.bCanEdit)
                ToggleCheck(e.RowIndex, oCol);
        }

        private void Grid_KeyDown(object sender, KeyEventArgs e)
        {
            GridColumn oCol = oGrid.CurrentCell == null ? null : ColumnAt(oGrid.CurrentCell.ColumnIndex);
            if (e.KeyCode == Keys.Space && oCol != null && oCol.bCheck && oCol.bCanEdit)
            {
                ToggleCheck(oGrid.CurrentCell.RowIndex, oCol);
                e.Handled = true;
            }
            OnKeyDown(e);
        }

        /// <summary>A spin editor takes numbers only; after the edit the number is brought into
        /// MinValue..MaxValue unless both are equal.</summary>
        private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            RepositoryItemSpinEdit oSpin = ColumnAt(e.ColumnIndex)?.ColumnEdit as RepositoryItemSpinEdit;
            if (oSpin == null || !oGrid.IsCurrentCellInEditMode) return;
            string sText = Convert.ToString(e.FormattedValue).Trim();
            decimal dValue;
            if (sText.Length > 0 && !decimal.TryParse(sText, NumberStyles.Number, CultureInfo.CurrentCulture, out dValue))
                e.Cancel = true;
        }

        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            iDirtyRow = e.RowIndex;
            GridColumn oCol = ColumnAt(e.ColumnIndex);
            RepositoryItemSpinEdit oSpin = oCol?.ColumnEdit as RepositoryItemSpinEdit;
            if (oSpin == null || oSpin.MinValue == oSpin.MaxValue) return;
            object oItem = RowItem(e.RowIndex);
            object oValue = GetValue(oItem, oCol.FieldName);
            if (oValue == null || oValue is DBNull) return;
            decimal dValue = Convert.ToDecimal(oValue, CultureInfo.InvariantCulture);
            decimal dIn = Math.Min(oSpin.MaxValue, Math.Max(oSpin.MinValue, dValue));
            if (dIn != dValue) SetValue(oItem, oCol.FieldName, dIn);
        }

        /// <summary>Moving to another row, or out of the grid, after an edit raises ValidateRow; an invalid
        /// row shows ErrorText and gets the focus back (Mono raises no RowValidating to cancel the move).</summary>
        private void ValidateDirtyRow()
        {
            int iRow = iDirtyRow;
            ColumnView oView = oMainView as ColumnView;
            if (oView == null || iRow < 0 || iRow >= oGrid.Rows.Count) return;
            ValidateRowEventArgs oArgs = new ValidateRowEventArgs();
            oView.RaiseValidateRow(oArgs);
            oGrid.Rows[iRow].ErrorText = oArgs.Valid ? "" : oArgs.ErrorText;
            if (oArgs.Valid) iDirtyRow = -1;
            else if (IsHandleCreated) BeginInvoke((Action)(() => SetFocusedRow(iRow)));
        }

        /// <summary>The view's DoubleClick, except on a check box or a cell being edited (DevExpress gives
        /// those clicks to the in-place editor).</summary>
        private void Grid_DoubleClick(object sender, EventArgs e)
        {
            OnDoubleClick(e);
            Point oAt = e is MouseEventArgs ? ((MouseEventArgs)e).Location : oGrid.PointToClient(MousePosition);
            DataGridView.HitTestInfo oHit = oGrid.HitTest(oAt.X, oAt.Y);
            GridColumn oCol = ColumnAt(oHit.ColumnIndex);
            if (oGrid.IsCurrentCellInEditMode || (oHit.RowIndex >= 0 && oCol != null && oCol.bCheck)) return;
            oMainView?.RaiseDoubleClick(e);
        }
    }

    public class ViewRepositoryCollection
    {
        internal readonly List<BaseView> oList = new List<BaseView>();

        public void AddRange(BaseView[] views)
        {
            oList.AddRange(views);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void ValidateRowEventHandler(object sender, ValidateRowEventArgs e);

    public class ValidateRowEventArgs : EventArgs
    {
        public bool Valid { get; set; } = true;
        public string ErrorText { get; set; }
    }

    public enum ShowFilterPanelMode
    {
        Never
    }

    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public event EventHandler DoubleClick;

        /// <summary>The grid that shows this view, or null while it is not the grid's MainView.</summary>
        internal GridControl Host
        {
            get { return GridControl != null && GridControl.MainView == this ? GridControl : null; }
        }

        public int RowCount
        {
            get { return Host == null ? 0 : Host.oGrid.Rows.Count; }
        }

        /// <summary>Writes the cell being edited into its row.</summary>
        public bool PostEditor()
        {
            return Host != null && Host.EndEdit();
        }

        public void RefreshData()
        {
            Host?.Bind(true);
        }

        /// <summary>
        /// Both are empty here, as each column change rebinds at once, while in DevExpress they
        /// hold back the view's updates until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        internal void RaiseDoubleClick(EventArgs e)
        {
            DoubleClick?.Invoke(this, e);
        }
    }

    public class ColumnView : BaseView
    {
        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public event ValidateRowEventHandler ValidateRow;

        public int FocusedRowHandle
        {
            get { return Host != null && Host.FocusedRow >= 0 ? Host.FocusedRow : GridControl.InvalidRowHandle; }
            set { Host?.SetFocusedRow(value); }
        }

        public int SelectedRowsCount
        {
            get { return GetSelectedRows().Length; }
        }

        public int[] GetSelectedRows()
        {
            return Host == null ? new int[0] : Host.SelectedRows();
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return (Host?.RowItem(rowHandle) as DataRowView)?.Row;
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            if (Host == null) return "";
            GridColumn oCol = Columns.oList.Find(c => c.FieldName == fieldName);
            // Only an image-combo description replaces the raw value here; the display format and
            // editor formatting that DevExpress applies to this text are not used.
            return GridControl.DisplayText(GridControl.GetValue(Host.RowItem(rowHandle), fieldName), oCol);
        }

        internal void ColumnsChanged()
        {
            Host?.Bind(true);
        }

        internal void RaiseValidateRow(ValidateRowEventArgs e)
        {
            ValidateRow?.Invoke(this, e);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        /// <summary>Kept only: rows are not grouped, they are shown in SortInfo order.</summary>
        public int GroupCount { get; set; }

        /// <summary>Nothing to do: with no group rows every row is always shown.</summary>
        public void ExpandGroupRow(int rowHandle) { }
    }

    public class GridViewAppearances
    {
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    /// <summary>Read when the grid binds: Editable false or ReadOnly true makes every cell read-only.</summary>
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    /// <summary>
    /// These are kept only: nothing here reads them, and the column moving, filtering and grouping
    /// they govern in DevExpress do not exist in this grid.
    /// </summary>
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    /// <summary>
    /// Kept only; nothing here reads them and no filter editor or filter list is offered.
    /// </summary>
    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    /// <summary>
    /// Kept only; no group panel menu or sort and summary items are shown.
    /// </summary>
    public class GridOptionsMenu
    {
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
    }

    /// <summary>Read when the grid binds: MultiSelect lets several rows be selected.</summary>
    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    /// <summary>
    /// ShowFilterPanelMode, ShowGroupPanel and ShowAutoFilterRow are kept only: nothing reads them,
    /// so no filter panel, group panel or auto-filter row is shown, as DevExpress would show them.
    /// </summary>
    public class GridOptionsView
    {
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        internal ColumnView oView;
        internal bool bCheck, bCanEdit;
        private string sCaption, sFieldName;
        private int iVisibleIndex = -1, iWidth = 75;
        private RepositoryItem oColumnEdit;

        public string Name { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();

        public string Caption
        {
            get { return sCaption; }
            set { sCaption = value; oView?.Host?.UpdateCaption(this); }
        }

        public string FieldName
        {
            get { return sFieldName; }
            set { sFieldName = value; oView?.ColumnsChanged(); }
        }

        /// <summary>Visible is VisibleIndex >= 0; making a column visible puts it after the visible ones.</summary>
        public bool Visible
        {
            get { return iVisibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                int iNext = 0;
                if (value && oView != null)
                    foreach (GridColumn oCol in oView.Columns.oList)
                        if (oCol != this && oCol.iVisibleIndex >= iNext) iNext = oCol.iVisibleIndex + 1;
                VisibleIndex = value ? iNext : -1;
            }
        }

        public int VisibleIndex
        {
            get { return iVisibleIndex; }
            set { iVisibleIndex = value < 0 ? -1 : value; oView?.ColumnsChanged(); }
        }

        public int Width
        {
            get { return iWidth; }
            set { iWidth = value; oView?.ColumnsChanged(); }
        }

        public RepositoryItem ColumnEdit
        {
            get { return oColumnEdit; }
            set { oColumnEdit = value; oView?.ColumnsChanged(); }
        }

        internal string HeaderText
        {
            get { return string.IsNullOrEmpty(sCaption) ? sFieldName : sCaption; }
        }
    }

    public class GridColumnCollection
    {
        private readonly ColumnView oView;
        internal readonly List<GridColumn> oList = new List<GridColumn>();

        internal GridColumnCollection(ColumnView view)
        {
            oView = view;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn oCol in columns)
            {
                oCol.oView = oView;
                oList.Add(oCol);
            }
            oView.ColumnsChanged();
        }

        /// <summary>The visible columns by VisibleIndex (ties keep the collection order).</summary>
        internal List<GridColumn> VisibleColumns()
        {
            List<GridColumn> oVisible = oList.FindAll(c => c.Visible);
            List<GridColumn> oSorted = new List<GridColumn>();
            foreach (GridColumn oCol in oVisible)
            {
                int i = 0;
                while (i < oSorted.Count && oSorted[i].VisibleIndex <= oCol.VisibleIndex) i++;
                oSorted.Insert(i, oCol);
            }
            return oSorted;
        }
    }

    public class GridColumnSortInfo
    {
        internal readonly GridColumn oColumn;
        internal readonly DevExpress.Data.ColumnSortOrder eSortOrder;

        public GridColumnSortInfo(GridColumn column, DevExpress.Data.ColumnSortOrder sortOrder)
        {
            oColumn = column;
            eSortOrder = sortOrder;
        }
    }

    public class GridColumnSortInfoCollection
    {
        private readonly ColumnView oView;
        internal readonly List<GridColumnSortInfo> oList = new List<GridColumnSortInfo>();

        internal GridColumnSortInfoCollection(ColumnView view)
        {
            oView = view;
        }

        public void AddRange(GridColumnSortInfo[] sortInfos)
        {
            oList.AddRange(sortInfos);
            oView.ColumnsChanged();
        }
    }

    /// <summary>Read when the grid binds: AllowEdit false or ReadOnly true makes the column read-only.</summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        /// <summary>
        /// AllowMove, AllowShowHide, AllowSize and ShowInCustomizationForm are kept only; of these
        /// options the grid reads only AllowEdit and ReadOnly.
        /// </summary>
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>
    /// Kept only; no auto-filter or column filter is offered here.
    /// </summary>
    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
        public DefaultBoolean ImmediateUpdatePopupDateFilterOnCheck { get; set; }
    }
}
