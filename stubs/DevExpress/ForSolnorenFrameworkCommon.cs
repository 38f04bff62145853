// Stand-in for the DevExpress WinForms types that the framework common part (Solnoren.Framework.Common) uses: each one
// built on the nearest WinForms class, with only the members that the suite calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, Skin }

    /// <summary>Paint style of a control; kept as set.</summary>
    public partial class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;

        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }

    /// <summary>A button, here a flat WinForms Button that shows its normal, hovered or disabled appearance.</summary>
    public partial class SimpleButton : Button
    {
        private bool hovered;

        public SimpleButton()
        {
            FlatStyle = FlatStyle.Flat;
            ImageOptions = new SimpleButtonImageOptions(this);
        }

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get; } = new DevExpress.LookAndFeel.UserLookAndFeel();

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

        public DevExpress.Utils.AppearanceObject AppearanceDisabled { get; } = new DevExpress.Utils.AppearanceObject();

        public DevExpress.Utils.AppearanceObject AppearanceHovered { get; } = new DevExpress.Utils.AppearanceObject();

        public SimpleButtonImageOptions ImageOptions { get; }

        /// <summary>Puts the colours of the current state's appearance (falling back on the normal one) on the button.</summary>
        protected void ApplyAppearance()
        {
            var state = !Enabled ? AppearanceDisabled : hovered ? AppearanceHovered : null;
            BackColor = state != null && state.Options.UseBackColor ? state.BackColor : Appearance.Options.UseBackColor ? Appearance.BackColor : SystemColors.Control;
            ForeColor = state != null && state.Options.UseForeColor ? state.ForeColor : Appearance.Options.UseForeColor ? Appearance.ForeColor : SystemColors.ControlText;
            FlatAppearance.BorderColor = state != null && state.Options.UseBorderColor ? state.BorderColor : Appearance.Options.UseBorderColor ? Appearance.BorderColor : SystemColors.ControlDark;
        }

        protected override void OnCreateControl() { base.OnCreateControl(); ApplyAppearance(); }

        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); ApplyAppearance(); }

        protected override void OnMouseEnter(EventArgs e) { hovered = true; base.OnMouseEnter(e); ApplyAppearance(); }

        protected override void OnMouseLeave(EventArgs e) { hovered = false; base.OnMouseLeave(e); ApplyAppearance(); }
    }

    /// <summary>The image of a SimpleButton and where it sits against the text.</summary>
    public partial class SimpleButtonImageOptions
    {
        private readonly Button owner;
        private ImageAlignToText imageToTextAlignment;

        public SimpleButtonImageOptions(Button owner) { this.owner = owner; }

        public Image Image { get => owner.Image; set => owner.Image = value; }

        public ImageAlignToText ImageToTextAlignment
        {
            get => imageToTextAlignment;
            set
            {
                imageToTextAlignment = value;
                string name = value.ToString();
                owner.TextImageRelation = value == ImageAlignToText.None ? TextImageRelation.Overlay
                    : name.StartsWith("Left") ? TextImageRelation.ImageBeforeText : name.StartsWith("Right") ? TextImageRelation.TextBeforeImage
                    : name.StartsWith("Top") ? TextImageRelation.ImageAboveText : TextImageRelation.TextAboveImage;
            }
        }
    }
}

namespace DevExpress.Utils
{
    public partial class AppearanceObject
    {
        public Color BackColor { get; set; }
    }

    public partial class AppearanceOptions
    {
        public bool UseBackColor { get; set; }

        public bool UseForeColor { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum StringId { BoolFilterClauseAnd, BoolFilterClauseAndNot, BoolFilterClauseOr, Close, DialogButtonAbort, DialogButtonClose, DialogButtonIgnore, DialogButtonNo, DialogButtonOK, DialogButtonRetry, DialogButtonYes, FilterClauseBeginsWith, FilterClauseBetween, FilterClauseContains, FilterClauseDoesNotContain, FilterClauseDoesNotEqual, FilterClauseEndsWith, FilterClauseEqual, FilterClauseGreater, FilterClauseGreaterOrEqual, FilterClauseIsNotNull, FilterClauseIsNull, FilterClauseLess, FilterClauseLessOrEqual, FilterClauseLike, FilterClauseNotBetween, FilterClauseNotContains, FilterClauseNotEqual, FilterClauseNotLike, FilterGroupAddGroupSt, FilterGroupAddItemSt, FilterGroupClearAllSt, FilterGroupClearSelfSt, FilterGroupRecalcSt, MenuItemNameCopy, MenuItemNameCut, MenuItemNameDelete, MenuItemNamePaste, MenuItemNameSelectAll, MenuItemNameUndo, OpenList }

    /// <summary>Strings of the editors; controls read them from the active localizer.</summary>
    public partial class Localizer
    {
        public static Localizer Active { get; set; } = new Localizer();

        /// <summary>The default (English) text: the id's name.</summary>
        public virtual string GetLocalizedString(StringId id) => id.ToString();
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId { AutoFilterCustomItem, AutoFilterRowCustomItem, AverageResultDescription, EditorButtonApply, EditorButtonCancel, EditorButtonOk, EditorFilterEditorCaption, FindControlClearButton, FindControlFindButton, FindNavigatorButtonDescription, FindNavigatorNotFound, GridGroupPanelText, GridNewRowText, MenuBandCustomize, MenuColumnBestFit, MenuColumnBestFitAllColumns, MenuColumnClearFilter, MenuColumnClearSorting, MenuColumnColumnCustomization, MenuColumnCountResultDescription, MenuColumnCountResultDescriptionEx, MenuColumnCriteriaModify, MenuColumnFilter, MenuColumnFilterEditor, MenuColumnFilterModes, MenuColumnFilterModesDescription, MenuColumnFilterModesValueDescription, MenuColumnFindFilterHide, MenuColumnFindFilterShow, MenuColumnGroup, MenuColumnGroupBox, MenuColumnGroupIntervalDay, MenuColumnGroupIntervalHour, MenuColumnGroupIntervalMonth, MenuColumnGroupIntervalNone, MenuColumnGroupIntervalSmart, MenuColumnGroupIntervalYear, MenuColumnGroupResultEditor, MenuColumnGroupSummarySortingForm, MenuColumnMaxResultDescription, MenuColumnMinResultDescription, MenuColumnRemoveColumn, MenuColumnResetGroupSummarySorting, MenuColumnShowColumn, MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnSortGroupBy, MenuColumnSumResultDescription, MenuColumnUngroup, MenuGroupPanelClearGrouping, MenuGroupPanelCollapseAll, MenuGroupPanelCustomText, MenuGroupPanelExpandAll, MenuGroupPanelHide, MenuGroupPanelShow, MessageWarningCaption, PopupCalcCancel, PopupCalcOk, PopupFilterAll, PopupFilterBlanks, PopupFilterCustom, PopupFilterNonBlanks, ViewDataErrors }

    /// <summary>Strings of the grid; controls read them from the active localizer.</summary>
    public partial class GridLocalizer
    {
        public static GridLocalizer Active { get; set; } = new GridLocalizer();

        /// <summary>
        /// As with the editors' localizer, this gives the id's enum name, not the English wording
        /// DevExpress returns.
        /// </summary>
        public virtual string GetLocalizedString(GridStringId id) => id.ToString();
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum DocumentManagerStringId { DockMenuItemClose, DockMenuItemCloseAll, DockMenuItemCloseAllButPinned, DockMenuItemCloseAllButThis, DockMenuItemDock, DockMenuItemFloat, DockMenuItemNewHorizontalTabGroup, DockMenuItemNewVerticalTabGroup, DockMenuItemNextTabGroup, DockMenuItemPin, DockMenuItemPinAll, DockMenuItemPreviousTabGroup }

    /// <summary>Strings of the document manager; controls read them from the active localizer.</summary>
    public partial class DocumentManagerLocalizer
    {
        public static DocumentManagerLocalizer Active { get; set; } = new DocumentManagerLocalizer();

        public virtual string GetLocalizedString(DocumentManagerStringId id) => id.ToString();
    }
}

namespace DevExpress.XtraBars.Localization
{
    public enum BarString { AddOrRemove, AllToolbars, AssignedToolbars, Cancel, Close, CollapseSuperTip, CollapseSuperTipContents, Customize, CustomizeQatDescription, CustomizeRibbonDescription, CustomizeToolbarSuperTipDescription, CustomizeToolbarTextDescription, CustomizeWindow, RibbonDescriptionMinimized, RibbonDescriptionMinimizedHover, RibbonDescriptionTabsMinimized, RibbonDescriptionTabsMinimizedExtended, RibbonDescriptionTabsMinimizedExtendedHover, RibbonDescriptionTabsMinimizedHover, RibbonMinimize, RibbonMoveBelow, RibbonMoveDown, RibbonMoveUp, RibbonRemove }

    /// <summary>Strings of bars and ribbons; controls read them from the active localizer.</summary>
    public partial class BarLocalizer
    {
        public static BarLocalizer Active { get; set; } = new BarLocalizer();

        public virtual string GetLocalizedString(BarString id) => id.ToString();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// The rows view of a grid: row handles are data-source indexes, with the focused row and
    /// the selected rows kept here.
    /// </summary>
    public partial class GridView
    {
        private readonly List<int> selectedRows = new List<int>();

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public int FocusedRowHandle { get; set; }

        /// <summary>
        /// The data-source index comes back unchanged here; in DevExpress a row handle follows the
        /// view's sorting and grouping and can differ from the index.
        /// </summary>
        public int GetRowHandle(int dataSourceIndex) => dataSourceIndex;

        /// <summary>Adds the row to the selection; without MultiSelect it replaces it.</summary>
        public void SelectRow(int rowHandle)
        {
            if (!OptionsSelection.MultiSelect) selectedRows.Clear();
            if (!selectedRows.Contains(rowHandle)) selectedRows.Add(rowHandle);
        }

        public int[] GetSelectedRows() => selectedRows.ToArray();
    }

    public partial class GridViewAppearances
    {
        public DevExpress.Utils.AppearanceObject FocusedRow { get; } = new DevExpress.Utils.AppearanceObject();

        public DevExpress.Utils.AppearanceObject SelectedRow { get; } = new DevExpress.Utils.AppearanceObject();
    }

    public partial class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public enum TabsPosition { Bottom, Top, Left, Right }

    public delegate void DockingEventHandler(object sender, DockingEventArgs e);

    public delegate void EndDockingEventHandler(object sender, EndDockingEventArgs e);

    /// <summary>Raised before a panel changes its dock; Cancel keeps it where it is.</summary>
    public partial class DockingEventArgs : CancelEventArgs
    {
        public DockingEventArgs(DockPanel panel, DockingStyle dock) { Panel = panel; Dock = dock; }

        public DockPanel Panel { get; }

        public DockingStyle Dock { get; }
    }

    /// <summary>Raised after a panel has changed its dock.</summary>
    public partial class EndDockingEventArgs : EventArgs
    {
        public EndDockingEventArgs(DockPanel panel) { Panel = panel; }

        public DockPanel Panel { get; }
    }

    /// <summary>Docks panels to its form or lets them float in their own FloatForm.</summary>
    public partial class DockManager : Component
    {
        public DockManager() { }

        public DockManager(ContainerControl form) { Form = form; }

        public ContainerControl Form { get; set; }

        public event DockingEventHandler Docking;

        public event EndDockingEventHandler EndDocking;

        public DockPanel AddPanel(DockingStyle dock)
        {
            var panel = new DockPanel { DockManager = this };
            panel.Dock = dock;
            return panel;
        }

        internal bool RaiseDocking(DockPanel panel, DockingStyle dock)
        {
            var e = new DockingEventArgs(panel, dock);
            Docking?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseEndDocking(DockPanel panel) => EndDocking?.Invoke(this, new EndDockingEventArgs(panel));
    }

    /// <summary>The borderless window that holds a floating panel (the panel is its bounds).</summary>
    public partial class FloatForm : Form
    {
        public FloatForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        /// <summary>Moving the form drags its panel: the manager raises Docking and, unless cancelled, EndDocking.</summary>
        protected override void OnLocationChanged(EventArgs e)
        {
            var panel = Controls.Count > 0 ? Controls[0] as DockPanel : null;
            if (panel?.DockManager != null && panel.DockManager.RaiseDocking(panel, DockingStyle.Float))
                panel.DockManager.RaiseEndDocking(panel);
            base.OnLocationChanged(e);
        }
    }

    /// <summary>
    /// A panel with a 3-pixel border around its ControlContainer; docked to the manager's form,
    /// or floating in a FloatForm at FloatLocation.
    /// </summary>
    public partial class DockPanel : ContainerControl
    {
        private DockingStyle dock = DockingStyle.Fill;
        private Point floatLocation;

        public DockPanel()
        {
            Padding = new Padding(3);
            ControlContainer = new Panel { Dock = DockStyle.Fill };
            Controls.Add(ControlContainer);
        }

        public DockManager DockManager { get; set; }

        public Panel ControlContainer { get; }

        public FloatForm FloatForm { get; private set; }

        public bool Tabbed { get; set; }

        public TabsPosition TabsPosition { get; set; }

        public Point FloatLocation
        {
            get => FloatForm != null ? FloatForm.Location : floatLocation;
            set { floatLocation = value; if (FloatForm != null) FloatForm.Location = value; }
        }

        /// <summary>Moves the panel to the new dock, raising the manager's Docking and EndDocking.</summary>
        public new DockingStyle Dock
        {
            get => dock;
            set
            {
                if (DockManager != null && !DockManager.RaiseDocking(this, value)) return;
                dock = value;
                if (value == DockingStyle.Float)
                {
                    if (FloatForm == null)
                    {
                        FloatForm = new FloatForm { Location = floatLocation, ClientSize = Size };
                        Parent = FloatForm;
                        base.Dock = DockStyle.Fill;
                        FloatForm.Show();
                        FloatForm.Location = floatLocation;
                    }
                }
                else
                {
                    Parent = DockManager?.Form;
                    base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom
                        : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right : DockStyle.Fill;
                    FloatForm?.Dispose();
                    FloatForm = null;
                }
                DockManager?.RaiseEndDocking(this);
            }
        }

        public void MakeFloat() => Dock = DockingStyle.Float;
    }
}
