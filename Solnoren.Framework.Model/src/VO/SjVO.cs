/*
 * Holds one entry's data as settable properties plus one public field, with no logic.
 * SeoJeongListVO and SjIbVO derive from it, and their Copy methods move values over by reflecting
 * on its public properties. A member added here as a property is therefore copied automatically,
 * while one added as a field is not. All properties are strings except ibList, a list of IbVO, and
 * dwldCurst, an int.
 */
using System.Collections.Generic;

namespace Solnoren.Framework.Model.VO
{
    public class SjVO
    {
        /// <summary>
        /// A public field rather than a property, so typeof(SjVO).GetProperties() does not list it
        /// and the Copy methods of SeoJeongListVO and SjIbVO leave it null in the copy. A caller
        /// that needs it there must assign it separately.
        /// </summary>
        public Repository.RepositoryProgress repositorySjMokProgress;
        public string dcmevdMarkNm { get; set; }
        public string dgtzYn { get; set; }
        public string elcJgNm { get; set; }
        public string dcmevdBrncNoDtlCtt { get; set; }
        public string sbmsnDxdyDgr { get; set; }
        public string dcmevdRcgnYnDxdyYmd { get; set; }
        public string dcmevdRcgnYnDxdyDgr { get; set; }
        public string orglFileEdmsDocId { get; set; }
        public string dcmevdRcgnYnDxdyKndNm { get; set; }
        public string dcmevdMarkSeq { get; set; }
        public string docCnstrDvsNm { get; set; }
        public string dcmevdRcgnYnDxdyKndCd { get; set; }
        public string dcmevdPndgYn { get; set; }
        public string eprNm { get; set; }
        public string dcmevdRcptProgStatCd { get; set; }
        public string wrtrNm { get; set; }
        public string dcmevdDxdy { get; set; }
        public string dcmevdNoIns { get; set; }
        public string dcmevdRcrdngPlcNm { get; set; }
        public string atflSz { get; set; }
        public string dcmevdBrncMarkNm { get; set; }
        public string jchulCfYn { get; set; }
        public string prvIntntCtt { get; set; }
        public string lbrrThrstDxdy { get; set; }
        public string dcsnDxdyDgr { get; set; }
        public string dcmevdRdngLimtScopDvsCd { get; set; }
        public string dcmevdDcsnDxdyYmd { get; set; }
        public string fileEdmsDocId { get; set; }
        public string kofileTurn { get; set; }
        /// <summary>
        /// Starts null. The reflection copies assign this same list reference to the new object, so
        /// adding or removing items through either object changes both.
        /// </summary>
        public IList<IbVO> ibList { get; set; }
        public string ecdocId { get; set; }
        public string systmCd { get; set; }
        public string comTaskTypCd { get; set; }
        /// <summary>
        /// Page numbers such as tlstPageNo, pageNo and bgngPageNo are strings, so arithmetic needs
        /// parsing first and string ordering puts "10" before "9".
        /// </summary>
        public string tlstPageNo { get; set; }
        public string pageNo { get; set; }
        public string dplExstcYn { get; set; }
        public string orglElmntNo { get; set; }
        public string dcmevdSbmsnDxdyYmd { get; set; }
        public string dcmevdRcrdngObjrNm { get; set; }
        public string fileTypCd { get; set; }
        public string dcmevdSeq { get; set; }
        public string ibKndNm { get; set; }
        public string dcmevdNm { get; set; }
        public string jchulNm { get; set; }
        public string edmsUsePurpDvsCd { get; set; }
        public string ecdocFileSeq { get; set; }
        public string dcmevdBrncNo { get; set; }
        public string dcmevdNo { get; set; }
        public string dcmevdRcgnYnThrstCtt { get; set; }
        public string dcmevdInfRmk { get; set; }
        public string cortNm { get; set; }
        public string dplExstcYnNm { get; set; }
        public string dcmevdSort { get; set; }
        public string wrtHm { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string dcmevdPndgRsn { get; set; }
        public string seojBryuSayuView { get; set; }
        public string dcsnDxdyKndCd { get; set; }
        public string wrtYmd { get; set; }
        public string btprtNm { get; set; }
        public string sbmsnDxdyKndNm { get; set; }
        public string csNo { get; set; }
        public string csNm { get; set; }
        public string ibState { get; set; }
        public string dcmevdRcptProgStatNm { get; set; }
        public string dcmevdRcrdngCtt { get; set; }
        public string docCnstrDvsCd { get; set; }
        public string ecdocDcmevdRcgnTypCd { get; set; }
        public string sbmsnDxdyKndCd { get; set; }
        public string bgngPageNo { get; set; }
        public string ecdocDcmevdRcgnTypNm { get; set; }
        public string elctnEvdncYn { get; set; }
        public string lbrrThrstSeq { get; set; }
        public string cortCd { get; set; }
        public string cnstrNm { get; set; }
        /// <summary>
        /// An int, so it starts at 0 and the reflection copy passes it as a boxed value; unlike the
        /// strings, an unset value cannot be told apart from 0.
        /// </summary>
        public int dwldCurst { get; set; }
        public string orglEcdocDtlSeq { get; set; }
        public string progress { get; set; }
        public string dwldImpsRsn { get; set; }
        public string kofileCrtrYmd { get; set; }
        public string dcmevdBrncMarkNmStr { get; set; }
        public string dcmevdBrncMarkSeq { get; set; }
        public string dcmevdRgstryCrtcpUnqNo { get; set; }
        public string inscrtDvs { get; set; }
        public string dcmevdMdfcnYn { get; set; }
        public string etcCtt { get; set; }
        public string colorCd { get; set; }
        public string mdaId { get; set; }
        public string dcmevdDsgnCortCd { get; set; }
        public string dcmevdDsgnCsNo { get; set; }
        public string dcmevdDsgnYn { get; set; }
        public string flngSort { get; set; }
    }
}
