namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// 일괄 판사정보.
    /// </summary>
    public class AssistVo
    {
    }
}
