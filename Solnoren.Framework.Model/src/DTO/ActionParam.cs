using Solnoren.Framework.Model.Enum;
using System.Threading;
using System.Windows.Forms;

namespace Solnoren.Framework.Model.DTO
{

    /// <summary>
    /// winform 기능들을 위해 공통적으로 쓰이는 객체를 모두 포함한 파라메터
    /// </summary>
    public class ActionParam
    {
        /// <summary>
        /// Form that the action applies to, for example the one made topmost.
        /// </summary>
        public Form frm { get; set; }

        /// <summary>
        /// 텍스트 컨트롤 처리 필요 시
        /// </summary>
        public Control ctrl { get; set; }

        /// <summary>
        ///  상황별 값
        /// </summary>
        public object actionValue { get; set; }

        public ActionDefine action { get; set; }

        /// <summary>
        /// Callback that an action can schedule or run, typed to fit a System.Threading.Timer.
        /// </summary>
        public TimerCallback actionName { get; set; }

    }
}
