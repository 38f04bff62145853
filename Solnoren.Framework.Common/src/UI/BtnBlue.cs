/*
 * A DevExpress SimpleButton with fixed blue colors for its normal, disabled and hovered states and
 * an image loaded from resources. The constructor applies these settings first and then sets the
 * Office2003 style.
 */
namespace Solnoren.Framework.Common.UI
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraEditors;

    public class BtnBlue : SimpleButton
    {
        private System.ComponentModel.IContainer components = null;

        public BtnBlue()
        {
            InitializeComponent();

            this.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            // Turning off the default look and feel makes the Office2003 style apply to this
            // button instead of the application-wide default.
            this.LookAndFeel.UseDefaultLookAndFeel = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the colors and the resource image are assigned.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(BtnBlue));
            this.SuspendLayout();
            this.Appearance.BackColor = Color.FromArgb(245, 248, 253);
            this.Appearance.BorderColor = Color.FromArgb(70, 109, 220);
            this.Appearance.ForeColor = Color.FromArgb(70, 109, 220);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            this.AppearanceDisabled.BorderColor = Color.FromArgb(185, 200, 242);
            this.AppearanceDisabled.ForeColor = Color.FromArgb(185, 200, 242);
            this.AppearanceDisabled.Options.UseBorderColor = true;
            this.AppearanceDisabled.Options.UseForeColor = true;
            this.AppearanceHovered.BackColor = Color.FromArgb(215, 226, 247);
            this.AppearanceHovered.BorderColor = Color.FromArgb(70, 109, 220);
            this.AppearanceHovered.Options.UseBackColor = true;
            this.AppearanceHovered.Options.UseBorderColor = true;
            this.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("BtnBlue.ImageOptions.Image")));
            this.ImageOptions.ImageToTextAlignment =
                DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.Name = "btnBlue";
            this.Text = "btnBlue";
            this.ResumeLayout(false);

        }
    }
}
