/*
 * Plain holder for four settable string header values, with no logic.
 */
namespace TorriNex.Http
{
    public class RequestHeaders
    {
        public string SCUserId { get; set; }
        public string SCDeptCd { get; set; }
        public string SCPgmId { get; set; }
        public string SCToken { get; set; }
    }
}
