using System;
using System.Drawing;
using System.Windows.Forms;

namespace Solnoren.Framework.Common.Controls
{
    public delegate void SetPasswordEventHandler(string password);

    /// <summary>
    /// Asks for a new password, entered twice. "확인" with two equal, non-empty entries hands the
    /// password to SetPasswordEvent and closes with DialogResult.OK; "취소" gives DialogResult.Cancel.
    /// </summary>
    public class SolnorenSetPassword : Form
    {
        private readonly TextBox txtPassword = new TextBox { UseSystemPasswordChar = true, Location = new Point(110, 12), Width = 198 };
        private readonly TextBox txtConfirm = new TextBox { UseSystemPasswordChar = true, Location = new Point(110, 44), Width = 198 };

        public event SetPasswordEventHandler SetPasswordEvent;

        public SolnorenSetPassword(bool topMost)
        {
            Text = "비밀번호 설정";
            TopMost = topMost;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new Size(320, 120);
            // No DialogResult here, so the dialog stays open until btnOk_Click accepts the
            // entries.
            Button btnOk = new Button { Text = "확인", Location = new Point(152, 84) };
            Button btnCancel = new Button { Text = "취소", Location = new Point(233, 84), DialogResult = DialogResult.Cancel };
            btnOk.Click += btnOk_Click;
            Controls.Add(new Label { Text = "비밀번호", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = "비밀번호 확인", Location = new Point(12, 47), AutoSize = true });
            Controls.AddRange(new Control[] { txtPassword, txtConfirm, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Ordinal comparison without trimming, so leading or trailing spaces count as part of
            // the password.
            if (txtPassword.Text.Length == 0 || txtPassword.Text != txtConfirm.Text)
            {
                MessageBox.Show(this, "비밀번호가 비어 있거나 서로 다릅니다. 다시 입력해주세요.", "비밀번호 설정", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The dialog stays open with both entries kept for correction.
                return;
            }
            // The modal form closes after this handler returns, so subscribers run while it is
            // still shown.
            DialogResult = DialogResult.OK;
            SetPasswordEvent?.Invoke(txtPassword.Text);
        }
    }
}
