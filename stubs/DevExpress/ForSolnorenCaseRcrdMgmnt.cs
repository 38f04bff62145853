// Stand-in for the DevExpress WinForms types that the case-record manager (SolnorenCaseRcrdMgmnt) uses: each one
// built on the nearest WinForms control, with only the members that the suite calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>Panel whose border is one of the DevExpress border styles.</summary>
    public partial class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }

        public new XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? XtraEditors.Controls.BorderStyles.NoBorder : XtraEditors.Controls.BorderStyles.Default; }
            set { base.BorderStyle = value == XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>Check box whose caption lives in Properties and whose value is EditValue.</summary>
    public partial class CheckEdit : CheckBox
    {
        public CheckEdit() { Properties = new Repository.RepositoryItemCheckEdit(this); }

        public Repository.RepositoryItemCheckEdit Properties { get; private set; }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = Convert.ToBoolean(value); }
        }
    }

    public partial class FormIconOptions
    {
        public Icon Icon
        {
            get { return owner.Icon; }
            set { owner.Icon = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        public string Name { get; set; }
    }

    /// <summary>Settings of a check box; when it belongs to a box, its caption is that box's text.</summary>
    public partial class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox box;
        private string caption;

        public RepositoryItemCheckEdit() { }

        public RepositoryItemCheckEdit(CheckBox box) { this.box = box; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; if (box != null) box.Text = value; }
        }

        public bool AutoHeight { get; set; }

        public object DisplayValueChecked { get; set; }

        public object DisplayValueUnchecked { get; set; }
    }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>The "loading" panel: a label with its caption centred.</summary>
    public partial class ProgressPanel : Label
    {
        /// <summary>
        /// This panel draws no animated wait indicator, unlike the DevExpress one; it shows only
        /// its text, centred.
        /// </summary>
        public ProgressPanel() { TextAlign = ContentAlignment.MiddleCenter; }

        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Grid: a DataGridView showing the visible columns of its MainView over DataSource (a list),
    /// with a check-box column first when the view selects rows by check boxes; a column whose
    /// editor is a progress bar is drawn as one.
    /// </summary>
    public partial class GridControl : DataGridView, ISupportInitialize
    {
        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            BackgroundColor = SystemColors.Window;
        }

        public Views.Base.BaseView MainView { get; set; }

        public Control EmbeddedNavigator { get; } = new Control();

        public List<XtraEditors.Repository.RepositoryItem> RepositoryItems { get; } = new List<XtraEditors.Repository.RepositoryItem>();

        public List<Views.Base.BaseView> ViewCollection { get; } = new List<Views.Base.BaseView>();

        private Views.Grid.GridView View => MainView as Views.Grid.GridView;

        public void BeginInit() { }

        /// <summary>Makes the columns of the main view.</summary>
        public void EndInit()
        {
            // Columns are built once, here. DevExpress grids follow their view's columns at any
            // time, but here columns added, hidden or moved in the view afterwards never show. A
            // MainView that is not a GridView throws at this line.
            var options = View.OptionsSelection;
            if (options.MultiSelectMode == Views.Grid.GridMultiSelectMode.CheckBoxRowSelect)
                Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = options.CheckBoxSelectorField, Width = options.CheckBoxSelectorColumnWidth, ReadOnly = true });
            foreach (var column in View.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                Columns.Add(new DataGridViewTextBoxColumn
                {
                    DataPropertyName = column.FieldName, HeaderText = column.Caption, Width = column.Width, MinimumWidth = Math.Max(2, column.MinWidth),
                    ReadOnly = View.OptionsBehavior.ReadOnly, Tag = column,
                    DefaultCellStyle = { Alignment = column.AppearanceCell.TextOptions.HAlignment == Utils.HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                        : column.AppearanceCell.TextOptions.HAlignment == Utils.HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft }
                });
            if (View.RowHeight > 0) RowTemplate.Height = View.RowHeight;
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            View?.ReadSelection();
        }

        /// <summary>A click on a row's check box selects or unselects the row.</summary>
        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                View?.ToggleRow(e.RowIndex);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || !((Columns[e.ColumnIndex].Tag as Columns.GridColumn)?.ColumnEdit is XtraEditors.Repository.RepositoryItemProgressBar))
                return;
            int percent = Math.Max(0, Math.Min(100, Convert.ToInt32(e.Value ?? 0)));
            Rectangle bar = Rectangle.Inflate(e.CellBounds, -4, -5);
            e.PaintBackground(e.CellBounds, false);
            e.Graphics.FillRectangle(Brushes.SteelBlue, bar.X, bar.Y, bar.Width * percent / 100, bar.Height);
            e.Graphics.DrawRectangle(Pens.Gray, bar);
            TextRenderer.DrawText(e.Graphics, percent + "%", Font, bar, Color.Black);
            e.Handled = true;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    /// <summary>
    /// With CheckBoxSelectorField set, a row is selected when that bool field of its data object
    /// is true, and selecting or unselecting a row sets the field.
    /// </summary>
    public partial class GridView : Base.BaseView
    {
        public GridControl GridControl { get; set; }

        public List<Columns.GridColumn> Columns { get; } = new List<Columns.GridColumn>();

        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();

        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public int DetailHeight { get; set; }

        public int RowHeight { get; set; }

        private IList Rows => GridControl?.DataSource as IList;

        public int RowCount => Rows?.Count ?? 0;

        public int SelectedRowsCount => selectedRows.Count;

        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount ? Rows[rowHandle] : null;

        public void RefreshData() => GridControl?.Invalidate();

        public void UnselectRow(int rowHandle)
        {
            selectedRows.Remove(rowHandle);
            SetSelectorField(rowHandle, false);
            GridControl?.Invalidate();
        }

        private void SetSelectorField(int rowHandle, bool value)
        {
            object row = GetRow(rowHandle);
            if (row != null && !string.IsNullOrEmpty(OptionsSelection.CheckBoxSelectorField))
                TypeDescriptor.GetProperties(row)[OptionsSelection.CheckBoxSelectorField].SetValue(row, value);
        }

        internal void ToggleRow(int rowHandle)
        {
            if (selectedRows.Contains(rowHandle))
            {
                UnselectRow(rowHandle);
                return;
            }
            SelectRow(rowHandle);
            SetSelectorField(rowHandle, true);
            GridControl?.Invalidate();
        }

        /// <summary>Takes the selection from the selector field of the rows.</summary>
        internal void ReadSelection()
        {
            if (string.IsNullOrEmpty(OptionsSelection.CheckBoxSelectorField)) return;
            selectedRows.Clear();
            for (int i = 0; i < RowCount; i++)
                if (true.Equals(TypeDescriptor.GetProperties(Rows[i])[OptionsSelection.CheckBoxSelectorField].GetValue(Rows[i])))
                    selectedRows.Add(i);
        }
    }

    public partial class GridOptionsSelection
    {
        public int CheckBoxSelectorColumnWidth { get; set; } = 40;

        public string CheckBoxSelectorField { get; set; }

        public GridMultiSelectMode MultiSelectMode { get; set; }

        public Utils.DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
    }

    public partial class GridOptionsBehavior
    {
        public bool ReadOnly { get; set; }
    }

    public partial class GridOptionsPrint
    {
        public bool PrintSelectedRowsOnly { get; set; }
    }

    public partial class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; }

        public bool ShowIndicator { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        public string AccessibleName { get; set; }

        public Utils.AppearanceObject AppearanceCell { get; } = new Utils.AppearanceObject();

        public Utils.AppearanceObject AppearanceHeader { get; } = new Utils.AppearanceObject();

        public string Caption { get; set; }

        public string FieldName { get; set; }

        public int MinWidth { get; set; }

        public string Name { get; set; }

        public bool Visible { get; set; }

        public int VisibleIndex { get; set; }

        public int Width { get; set; }

        public XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
    }
}
