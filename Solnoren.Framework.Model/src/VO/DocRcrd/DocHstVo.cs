/*
 * Holds one record of fifteen settable strings with no logic. Every value, including ecdocHstSeq,
 * is text, so any numeric ordering or parsing of these fields is left to whoever fills and reads
 * them.
 */
namespace Solnoren.Framework.Model.VO.DocRcrd
{
    public class DocHstVo
    {
        public string cortCd { get; set; }
        public string ecdocId { get; set; }
        public string ecdocHstSeq { get; set; }
        public string ecdocCrtHstDvsCd { get; set; }
        public string extnLuserYn { get; set; }
        public string ecdocAcssHstRmk { get; set; }
        public string mvmnBfLocCtt { get; set; }
        public string mvmnAfLocCtt { get; set; }
        public string bchgCtt { get; set; }
        public string achgCtt { get; set; }
        public string jobUserId { get; set; }
        public string frstInptPgmId { get; set; }
        public string frstInptUserId { get; set; }
        public string lastChgPgmId { get; set; }
        public string lastChgUserId { get; set; }
    }
}
