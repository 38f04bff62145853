using System.Drawing;
using System.Windows.Forms;

namespace SolnorenExternalUpdater
{
    /// <summary>
    /// 버전 확인 중에 보이는 대기 화면.
    /// </summary>
    public class WaitForm1 : DevExpress.XtraWaitForm.WaitForm
    {
        public WaitForm1()
        {
            Label lblWait = new Label();
            // Fills the 260x60 client area so the text stays centered.
            lblWait.Dock = DockStyle.Fill;
            lblWait.TextAlign = ContentAlignment.MiddleCenter;
            lblWait.Text = "업데이트 정보를 확인하고 있습니다...";
            ClientSize = new Size(260, 60);
            Controls.Add(lblWait);
        }
    }
}
