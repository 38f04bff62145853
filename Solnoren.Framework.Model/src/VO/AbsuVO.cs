namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// 압수물정보.
    /// </summary>
    public class AbsuVO
    {
    }
}
