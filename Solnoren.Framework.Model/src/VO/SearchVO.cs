/*
 * Holds thirty settable fields with no logic; every field is a string except dwldCurst, which is
 * an int. Paired values such as kofileCrtrYmd and kofileCrtrYmd2 sit side by side with no check on
 * their order or format.
 */
namespace Solnoren.Framework.Model.VO
{
    public class SearchVO
    {
        public string orglFileEdmsDocId { get; set; }
        public string ecdocId { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string csNo { get; set; }
        public string csNm { get; set; }
        public string ofdocNm { get; set; }
        public string cortNm { get; set; }
        public string cnstrNm { get; set; }
        public string kofileCrtrYmd { get; set; }
        public string kofileCrtrYmd2 { get; set; }
        public string mgType { get; set; }
        /// <summary>
        /// As a value type it starts at 0 rather than null, so a record that never set it reads the
        /// same as one set to 0.
        /// </summary>
        public int dwldCurst { get; set; }
        public string dwldImpsRsn { get; set; }
        public string cnstrDvsCd { get; set; }
        public string ecdocPrcsStatCd { get; set; }
        public string docCnstrDvsCd { get; set; }
        public string evdncSeq { get; set; }
        public string sinjaGbncd { get; set; }
        public string page { get; set; }
        public string wordCnt { get; set; }
        public string intgDocCd { get; set; }
        public string docClCd { get; set; }
        public string evdncDocmtWrtNo { get; set; }
        public string evdncAplyTypCd { get; set; }
        public string evdncNm { get; set; }
        public string evdncObjrNm { get; set; }      
        public string fileEdmsDocId { get; set; }
        public string evdncNo { get; set; }
        public string evdncBrncNo { get; set; }
        public string orderNo { get; set; }
    }
}
