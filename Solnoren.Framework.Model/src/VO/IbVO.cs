using System;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Evidence-recognition entry. The sequence numbers are strings, so "10" sorts before "9"
    /// unless a caller converts them.
    /// </summary>
    public class IbVO 
    {
        /// <summary>
        /// 전자문서증거인식유형코드
        /// </summary>
        public String ecdocDcmevdRcgnTypCd {get; set;}

        /// <summary>
        /// 증거인식여부소명내용
        /// </summary>
        public String dcmevdRcgnYnThrstCtt {get; set;}

        /// <summary>
        /// 증거인식여부다시읽은일자
        /// </summary>
        public String dcmevdRcgnYnDxdyYmd {get; set;}

        /// <summary>
        /// 단체명
        /// </summary>
        public String btprtNm {get; set;}

        /// <summary>
        /// 서증순번
        /// </summary>
        public String dcmevdSeq {get; set;}

        /// <summary>
        /// 운송장번호소명순번
        /// </summary>
        public String lbrrThrstSeq {get; set;}
    }
}
