/*
 * Holds a single settable string, codeList, with no parsing or logic.
 */
namespace Solnoren.Framework.Model.VO
{
    public class UserCodeVO
    {
        public string codeList { get; set; }
    }
}
