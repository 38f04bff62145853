using System;
using System.Drawing;
using System.Windows.Forms;

namespace Solnoren.Framework.Common.Controls
{
    public delegate void InputPasswordEventHandler(string password);

    /// <summary>
    /// Asks for the password of a document. "확인" hands the password to InputPasswordEvent and
    /// gives DialogResult.OK; "취소" gives DialogResult.Cancel.
    /// </summary>
    public class SolnorenInputPassword : Form
    {
        private readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true, Location = new Point(12, 60), Width = 296 };

        public event InputPasswordEventHandler InputPasswordEvent;

        public SolnorenInputPassword(string message, bool topMost)
        {
            Text = "비밀번호 입력";
            TopMost = topMost;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 130);
            Button btnOk = new Button { Text = "확인", Location = new Point(152, 94), DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "취소", Location = new Point(233, 94), DialogResult = DialogResult.Cancel };
            // Runs for both a click and Enter, and passes the text as typed, even when empty.
            // Cancel and Esc never raise the event.
            btnOk.Click += (sender, e) => InputPasswordEvent?.Invoke(txtPassword.Text);
            Controls.Add(new Label { Text = message, Location = new Point(12, 10), Size = new Size(296, 44) });
            Controls.AddRange(new Control[] { txtPassword, btnOk, btnCancel });
            // Enter acts as 확인 and Esc as 취소.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
