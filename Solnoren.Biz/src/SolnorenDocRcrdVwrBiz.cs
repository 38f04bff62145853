/*
 * Declares SolnorenDocRcrdVwrBiz as an empty class with no members.
 */
using Solnoren.Dac;
using Solnoren.Framework.Common.Log;

namespace Solnoren.Biz
{
    public class SolnorenDocRcrdVwrBiz
    {
    }
}
