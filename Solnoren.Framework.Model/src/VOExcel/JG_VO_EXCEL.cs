using Solnoren.Framework.Model.VO;
using System;

namespace Solnoren.Framework.Model.VOExcel
{
    /// <summary>
    /// Export row for the record type this class derives from; it copies the source fields and adds
    /// a readable party label in docCnstrDvsNm.
    /// </summary>
    public class JG_VO_EXCEL : JgVO
    {
        public String docCnstrDvsNm { get; set; }

        public String progressGbn { get; set; }


        public JG_VO_EXCEL()
        {
        }

        /// <summary>
        /// Only the first character of docCnstrDvsCd picks the label. For example "21" gives the
        /// same label as "2", and "4" and "5" share one label. A null code, an empty code or any
        /// other first character falls to the default label. An empty string never reaches Substring,
        /// because Substring(0, 1) needs at least one character.
        /// </summary>
        public JG_VO_EXCEL(JgVO pJgVO)
        {
            this.evdncReltRmk = pJgVO.evdncReltRmk;
            this.cortCd = pJgVO.cortCd;
            this.cnstrNm = pJgVO.cnstrNm;
            this.ecdocId = pJgVO.ecdocId;
            this.ecazDocSrno = pJgVO.ecazDocSrno;
            this.elctnEvdncYn = pJgVO.elctnEvdncYn;
            this.dcsnDxdyDgr = pJgVO.dcsnDxdyDgr;
            this.dcsnDxdyKndCd = pJgVO.dcsnDxdyKndCd;
            this.dcsnDxdyKndNm = pJgVO.dcsnDxdyKndNm;
            this.ipaddressForTrace = pJgVO.ipaddressForTrace;
            this.evdncPndgRsn = pJgVO.evdncPndgRsn;
            this.evdncPndgYn = pJgVO.evdncPndgYn;
            this.evdncDcsnDxdyYmd = pJgVO.evdncDcsnDxdyYmd;
            this.evdncDcsnDxdyHm = pJgVO.evdncDcsnDxdyHm;
            this.evdncMthdCtt = pJgVO.evdncMthdCtt;
            this.evdncClctMthdCd = pJgVO.evdncClctMthdCd;
            this.evdncClctMthdCdNm = pJgVO.evdncClctMthdCdNm;
            this.evdncMthdCttViewer = pJgVO.evdncMthdCttViewer;
            this.evdncSlcnStatCd = pJgVO.evdncSlcnStatCd;
            this.evdncSlcnStatNm = pJgVO.evdncSlcnStatNm;
            this.evdncSeq = pJgVO.evdncSeq;
            this.evdncExmnAplyDxdyYmd = pJgVO.evdncExmnAplyDxdyYmd;
            this.evdncExmnAplyDxdyHm = pJgVO.evdncExmnAplyDxdyHm;
            this.csNo = pJgVO.csNo;
            this.sequenceForTrace = pJgVO.sequenceForTrace;
            this.aplyDxdyDgr = pJgVO.aplyDxdyDgr;
            this.dxdyKndCd = pJgVO.dxdyKndCd;
            this.dxdyKndNm = pJgVO.dxdyKndNm;
            this.docCnstrDvsCd = pJgVO.docCnstrDvsCd;
            this.userId = pJgVO.userId;
            this.useridForTrace = pJgVO.useridForTrace;


            switch (!string.IsNullOrEmpty(pJgVO.docCnstrDvsCd) ? pJgVO.docCnstrDvsCd.Substring(0, 1) : "")
            {
                case "1":
                    this.docCnstrDvsNm = "원고";
                    break;

                case "2":
                    this.docCnstrDvsNm = "피고";
                    break;

                case "3":
                    this.docCnstrDvsNm = "독립";
                    break;

                case "4":
                    this.docCnstrDvsNm = "직권";
                    break;

                case "5":
                    this.docCnstrDvsNm = "직권";
                    break;

                // Unlike the other export classes, this one always sets a label, so docCnstrDvsNm
                // is never null after this constructor.
                default:
                    this.docCnstrDvsNm = "보류";
                    break;
            }
        }

        /// <summary>
        /// String으로 형변환
        /// </summary>
        /// <param name="obj">입력받는 object 값</param>
        /// <returns> String 값</returns>
        public String CStr(object obj)
        {
            // Null and values whose ToString is empty both come back as string.Empty, never null.
            if (obj == null || obj.ToString() == "")
                return string.Empty;
            return Convert.ToString(obj);
        }

        /// <summary>
        /// Int로 형변환 
        /// </summary>
        /// <param name="obj">입력받는 object 값</param>
        /// <returns> Int 값 </returns>
        public static Int32 CInt(object obj)
        {
            // Null or empty gives 0. Other text must parse as Int32, or Convert throws
            // FormatException or OverflowException.
            if (obj == null || obj.ToString() == string.Empty)
                return 0;
            return Convert.ToInt32(obj);
        }
    }
}
