namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// 법원정보.
    /// </summary>
    public class CourtVO
    {
    }
}
