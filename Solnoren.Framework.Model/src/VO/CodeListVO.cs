/*
 * Wraps a single userCode string, null until set, with no checks.
 */
namespace Solnoren.Framework.Model.VO
{
    public class CodeListVO
    {
        public string userCode { get; set; }

    }
}
