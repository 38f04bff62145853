// Stand-in for the DevExpress WinForms types that TorriNex uses: each one built on the
// nearest WinForms control, with only the members that the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>Scrolling panel.</summary>
    public partial class XtraScrollableControl : Panel
    {
        public XtraScrollableControl() { AutoScroll = true; }
    }

    /// <summary>Label whose font comes from Appearance; AutoSizeMode None keeps its size and wraps the text.</summary>
    public partial class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }

        /// <summary>
        /// Appearance.Font is read only once, when the control is created; a later change is not
        /// applied, unlike DevExpress, where the label repaints with it.
        /// </summary>
        protected override void OnCreateControl()
        {
            if (Appearance.Font != null) Font = Appearance.Font;
            base.OnCreateControl();
        }
    }

    /// <summary>Multi-line text box with a vertical scroll bar.</summary>
    public partial class MemoEdit : TextBox
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
            Properties = new Repository.RepositoryItemMemoEdit();
        }

        public Repository.RepositoryItemMemoEdit Properties { get; private set; }

        protected override void OnCreateControl()
        {
            if (Properties.Appearance.Font != null) Font = Properties.Appearance.Font;
            if (Properties.BorderStyle == XtraEditors.Controls.BorderStyles.NoBorder) BorderStyle = BorderStyle.None;
            base.OnCreateControl();
        }
    }

    /// <summary>Date picker; the cell style provider is kept in Properties.</summary>
    public partial class DateEdit : DateTimePicker
    {
        public Repository.RepositoryItemDateEdit Properties { get; } = new Repository.RepositoryItemDateEdit();
    }

    /// <summary>Combo box whose Properties.Items are the combo's own items.</summary>
    public partial class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit() { Properties = new Repository.RepositoryItemComboBox(this); }

        public Repository.RepositoryItemComboBox Properties { get; private set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemMemoEdit : RepositoryItem
    {
        public Utils.AppearanceObject AppearanceFocused { get; } = new Utils.AppearanceObject();

        public XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
    }

    public partial class RepositoryItemDateEdit : RepositoryItem
    {
        /// <summary>
        /// Kept only: this stub never calls UpdateAppearance, while DevExpress calls it for each
        /// calendar day cell.
        /// </summary>
        public XtraEditors.Controls.ICalendarCellStyleProvider CellStyleProvider { get; set; }
    }

    public partial class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox combo;

        public RepositoryItemComboBox(ComboBox combo) { this.combo = combo; }

        public ComboBox.ObjectCollection Items { get { return combo.Items; } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    /// <summary>Style of one day cell of a calendar.</summary>
    public partial class CalendarCellStyle
    {
        public DateTime Date { get; set; }

        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
    }

    public interface ICalendarCellStyleProvider
    {
        void UpdateAppearance(CalendarCellStyle cellStyle);
    }
}

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum WordWrap { Default, Wrap, NoWrap }

    public partial class AppearanceObject
    {
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        public Color ForeColor { get; set; }

        public Color BorderColor { get; set; }
    }

    public partial class AppearanceOptions
    {
        public bool UseFont { get; set; }

        public bool UseTextOptions { get; set; }

        public bool UseBorderColor { get; set; }
    }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }

        public VertAlignment VAlignment { get; set; }

        public WordWrap WordWrap { get; set; }
    }
}
