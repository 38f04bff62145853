namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// 주석메모분류정보.
    /// </summary>
    public class AnnotationMemoClVO
    {
    }
}
