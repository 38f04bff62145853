/*
 * Holds five settable strings, including zoom, all kept as text with no parsing or defaults.
 */
namespace Solnoren.Framework.Model.VO.DocRcrd
{
    public class DocRcrdEnvVO
    {
        public string viewMode { get; set; }
        public string showMode { get; set; }
        public string toolbarMode { get; set; }
        public string previewMode { get; set; }
        public string zoom { get; set; }
    }
}
