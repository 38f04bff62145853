namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// 알림정보.
    /// </summary>
    public class AlimiVO
    {
    }
}
