/*
 * Holds an agent address and its action target, and builds a dotted four-part address text,
 * putting "0" in place of each blank segment.
 */
using Solnoren.Framework.Model.ScAgent.Enum;

namespace Solnoren.Framework.Model.ScAgent.DTO
{
    public class AgentIpAddress
    {
        public static string PortNo = "59112";
        public string IpAddress { get; set; }

        public ActionTarget ActionTarget;

        public static string BuildIpAddress(string segment1, string segment2, string segment3, string segment4)
        {
            return $"{(string.IsNullOrWhiteSpace(segment1) ? "0" : segment1)}.{(string.IsNullOrWhiteSpace(segment2) ? "0" : segment2)}.{(string.IsNullOrWhiteSpace(segment3) ? "0" : segment3)}.{(string.IsNullOrWhiteSpace(segment4) ? "0" : segment4)}";
        }
    }
}
