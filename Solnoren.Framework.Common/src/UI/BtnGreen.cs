/*
 * A DevExpress SimpleButton preset with a teal-on-pale-green colour scheme for its normal, hovered
 * and disabled states, and an icon placed left of the text.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solnoren.Framework.Common.UI
{
    public class BtnGreen : SimpleButton
    {
        private System.ComponentModel.IContainer components;

        public BtnGreen()
        {
            InitializeComponent();
            // UseDefaultLookAndFeel is turned off so the application-wide default does not
            // override the Office2003 style set here.
            this.LookAndFeel.Style = LookAndFeelStyle.Office2003;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
        }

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
            this.SuspendLayout();
            // 
            // base.Appearance
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 249, 248);
            this.Appearance.BorderColor = System.Drawing.Color.FromArgb(28, 129, 127);
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(28, 129, 127);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseBorderColor = true;
            this.Appearance.Options.UseForeColor = true;
            // 
            // AppearanceDisabled
            // 
            this.AppearanceDisabled.BorderColor = System.Drawing.Color.FromArgb(156, 233, 231);
            this.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(156, 233, 231);
            this.AppearanceDisabled.Options.UseBorderColor = true;
            this.AppearanceDisabled.Options.UseForeColor = true;
            // 
            // AppearanceHovered
            // 
            this.AppearanceHovered.BackColor = System.Drawing.Color.FromArgb(209, 233, 228);
            this.AppearanceHovered.BorderColor = System.Drawing.Color.FromArgb(84, 218, 215);
            this.AppearanceHovered.Options.UseBackColor = true;
            this.AppearanceHovered.Options.UseBorderColor = true;
            // 
            // ImageOptions
            // 
            this.ImageOptions.Image = Solnoren.Framework.Common.Properties.Resources.ico_btn_openpop;
            this.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            // 
            // btnGreen
            // 
            this.Name = "btnGreen";
            this.Text = "btnGreen";
            this.ResumeLayout(false);

        }
    }
}
