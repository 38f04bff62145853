namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// 기안문정보.
    /// </summary>
    public class ApprDocInfoVO
    {
    }
}
