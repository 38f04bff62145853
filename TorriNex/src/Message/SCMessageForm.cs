/*
 * Shows a borderless, always-on-top message dialog with a painted title band, a message area sized
 * by text length, and buttons that are built at load time for OK or Yes/No. The constructor must
 * run InitializeComponent before assigning messageText, because that setter writes into the
 * designer's label and memo controls. Clicking a button sets DialogResult and closes the form, and
 * a left click on the form body drags the window.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TorriNex.Message
{
	public partial class SCMessageForm : Form
	{
		string messageString = null;

		private MessageBoxButtons typeButtons { set; get; }
		DialogResult focusButton = DialogResult.Yes;
		private string messageText
		{
			get
			{
				return messageString;
			}

			set
			{
				// Text of 290 or more characters goes to the scrollable memo, and 161 to 289
				// characters go to the label with the form raised to 300 pixels. Shorter or null
				// text stays in the label at height 225, so a 200-character message gets the label
				// and height 300.
				this.Width = 380;
				this.Height = 225;
				this.MaximumSize = new Size(380, 300);
				this.Paint += new System.Windows.Forms.PaintEventHandler(ColoredBorderForm_Paint);

				messageString = value;

				int len = messageString?.Length ?? 0;
				
				if (messageString != null && len >= 290)
				{
					// The memo and the label fill the same area, so bringing the memo to the front
					// hides the label.
					txtMessage.BringToFront();
					txtMessage.Text = messageString;
					this.Height = 300;
				}
				else if (messageString != null && len < 290 && len > 160)
				{
					lblMessage.Text = messageString;
					this.Height = 300;
				}
				else
				{
					lblMessage.Text = messageString;
				}

			}
		}

		private void ColoredBorderForm_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			//paint InnerBorder
			using (Pen p = new Pen(Color.Gray, 1))
			{
				// Subtracting 1 keeps the right and bottom edges of the 1-pixel border inside the
				// form.
				e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
			}
		}

		string titleText = "";

		public SCMessageForm(string title, string msg, MessageBoxButtons mbb, DialogResult focusButton = DialogResult.Yes)
		{
			InitializeComponent();
			TopMost = true;
			ShowInTaskbar = true;
			StartPosition = FormStartPosition.CenterScreen;
			titleText = title;
			messageText = msg;
			typeButtons = mbb;
			this.focusButton = focusButton;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			Pen p = new Pen(Color.Gray, 1);
			Brush b = new SolidBrush(Color.FromArgb(102, 117, 140));
			Rectangle r = this.Bounds;
			r.Location = Point.Empty;
			r.Inflate(0, 0);
			// The 50-pixel band sits inside the 60-pixel top padding set in the designer, so the
			// controls never cover the title.
			r.Height = 50;
			g.DrawRectangle(p, r);
			g.FillRectangle(b, r);
			/////////////////////////////////////////////////////////////

			using (Brush ft = new SolidBrush(Color.White))
			{
				g.DrawString(titleText, new Font("나눔고딕", 12, FontStyle.Bold), ft, new PointF(15, 16));
			}

			p.Dispose();
			b.Dispose();
		}
		[DllImport("user32.dll")]
		static extern bool ReleaseCapture();
		[DllImport("user32.dll")]
		static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			const int WM_LBUTTONDOWN = 0x0201;
			const int WM_NCLBUTTONDOWN = 0x00A1;
			const int HTCAPTION = 2;

			base.WndProc(ref m);

			//클릭이벤트
			if (m.Msg == WM_LBUTTONDOWN && Environment.OSVersion.Platform == PlatformID.Win32NT) // user32 exists only on Windows
			{
				// With no border there is no caption bar, so a left click on the client area is
				// passed to the system as a caption click, which lets the user drag the window.
				ReleaseCapture();
				SendMessage(Handle, WM_NCLBUTTONDOWN, HTCAPTION, 0);
			}
		}

		private void lblMessage_Click(object sender, EventArgs e)
		{
			// Clicking the label copies the shown message text to the clipboard.
			Clipboard.SetText(this.lblMessage.Text);
		}

		private void MessageForm_Load(object sender, EventArgs e)
		{
			this.SuspendLayout();
			switch (typeButtons)
			{
				case MessageBoxButtons.OK:
					Button okBtn = new Button();
					okBtn.Text = "확인";
					okBtn.DialogResult = DialogResult.OK;
					pnlButtonArea.Controls.Add(okBtn);
					break;
				case MessageBoxButtons.YesNo:
					Button yesBtn = new Button();
					yesBtn.Text = "예";
					yesBtn.DialogResult = DialogResult.Yes;

					Button noBtn = new Button();
					noBtn.Text = "아니오";
					noBtn.DialogResult = DialogResult.No;

					// The button panel flows right to left, so adding No first puts it at the
					// right edge with Yes to its left.
					pnlButtonArea.Controls.Add(noBtn);
					pnlButtonArea.Controls.Add(yesBtn);

					//기본값 수정
					this.ActiveControl = yesBtn;
					// Yes has focus by default, and passing DialogResult.No to the constructor
					// moves the initial focus to No.
					if (focusButton == DialogResult.No)
					{
						this.ActiveControl = noBtn;
					}

					break;
				// Any other MessageBoxButtons value adds no buttons.
				default:
					break;
			}

			// Attached after the switch so that every button created above gets the same close
			// handler.
			pnlButtonArea.Controls.OfType<Button>().ToList().ForEach(x => x.Click += 
			(object s, EventArgs a) =>
			{
				this.DialogResult = x.DialogResult;
				this.Close();
			});

			this.ResumeLayout();
		}
	}
}
