// Stand-in for the DevExpress WinForms types that the updater (SolnorenExternalUpdater) uses: each one built on the
// nearest WinForms control, with only the members that the suite calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>DevExpress form: a plain Form with the icon options.</summary>
    public partial class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }

        [Browsable(false)]
        public FormIconOptions IconOptions { get; private set; }
    }

    public partial class FormIconOptions
    {
        private readonly Form owner;
        private Image image;

        public FormIconOptions(Form owner) { this.owner = owner; }

        /// <summary>The form's icon, drawn from the image.</summary>
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                if (value != null)
                    owner.Icon = Icon.FromHandle(new Bitmap(value, 32, 32).GetHicon());
            }
        }
    }

    /// <summary>Progress bar whose range and step live in Properties and whose value is Position.</summary>
    public partial class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new Repository.RepositoryItemProgressBar(this); }

        public Repository.RepositoryItemProgressBar Properties { get; private set; }

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }

        public new void PerformStep() { Position += Properties.Step; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        public RepositoryItem() { Appearance = new Utils.AppearanceObject(); }

        public Utils.AppearanceObject Appearance { get; private set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>Settings of a progress bar; when it belongs to a bar, its range goes to that bar.</summary>
    public partial class RepositoryItemProgressBar : RepositoryItem
    {
        private readonly ProgressBar bar;
        private int minimum, maximum = 100;

        public RepositoryItemProgressBar() { }

        public RepositoryItemProgressBar(ProgressBar bar) { this.bar = bar; }

        public int Step { get; set; } = 10;

        public bool PercentView { get; set; }

        public Color EndColor { get; set; }

        public Controls.ProgressViewStyle ProgressViewStyle { get; set; }

        public int Minimum
        {
            get { return minimum; }
            set { minimum = value; if (bar != null) bar.Minimum = value; }
        }

        public int Maximum
        {
            get { return maximum; }
            set { maximum = value; if (bar != null) bar.Maximum = value; }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ProgressViewStyle { Solid, Broken }
}

namespace DevExpress.Utils
{
    public partial class AppearanceObject
    {
        public Font Font { get; set; }
    }

    /// <summary>A panel that can fly out; here a plain Panel.</summary>
    public partial class FlyoutPanel : Panel, ISupportInitialize
    {
        public FlyoutPanelButtonOptions OptionsButtonPanel { get; } = new FlyoutPanelButtonOptions();

        public void BeginInit() { }

        public void EndInit() { }
    }

    public partial class FlyoutPanelButtonOptions
    {
        public int ButtonPanelHeight { get; set; }
    }

    /// <summary>The content panel of a FlyoutPanel.</summary>
    public partial class FlyoutPanelControl : Panel, ISupportInitialize
    {
        public FlyoutPanel FlyoutPanel { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraWaitForm
{
    /// <summary>Base of the wait forms that SplashScreenManager shows.</summary>
    public partial class WaitForm : XtraEditors.XtraForm
    {
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
        }
    }
}

namespace DevExpress.XtraSplashScreen
{
    /// <summary>Shows a wait form of the given type over its parent form while work runs.</summary>
    public partial class SplashScreenManager : Component
    {
        private readonly Form parent;
        private readonly Type waitFormType;
        private Form waitForm;

        public SplashScreenManager(Form parentForm, Type waitFormType, bool useFadeIn, bool useFadeOut)
        {
            parent = parentForm;
            this.waitFormType = waitFormType;
        }

        public int ClosingDelay { get; set; }

        public void ShowWaitForm()
        {
            waitForm = (Form)Activator.CreateInstance(waitFormType);
            waitForm.TopMost = true;
            waitForm.Show();
            waitForm.Refresh();
        }

        public void CloseWaitForm()
        {
            if (waitForm == null) return;
            waitForm.Close();
            waitForm = null;
        }
    }
}
