/*
 * Carries one csNo string, null until set, with no logic.
 */
namespace Solnoren.Framework.Model.VO
{
    public class SagunListVO
    {
        public string csNo { get; set; }      // 저장된 사건번호
    }
}
