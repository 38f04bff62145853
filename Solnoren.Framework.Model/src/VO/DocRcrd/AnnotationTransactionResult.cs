/*
 * Holds three settable strings on top of DtoEntityBase, with no logic of its own.
 */
namespace Solnoren.Framework.Model.VO.DocRcrd
{
    public class AnnotationTransactionResult : DtoEntityBase
    {
        public string annactionresult { get; set; }
        public string annactioncd { get; set; }
        public string annactionmsg { get; set; }
    }
}
