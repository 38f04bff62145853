/*
 * Holds two settable strings, deari1 and deari2, with no behavior.
 */
namespace Solnoren.Framework.Model.VO
{
    public class DearInfo
    {
        public string deari1 { get; set; }
        public string deari2 { get; set; }
    }
}
