namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Base of the DTOs that the server returns.
    /// </summary>
    public class DtoEntityBase
    {
    }
}
