/*
 * Builds an export row from a JsdVO. The constructor copies the source fields and then derives the
 * display label jgSinGbnNm from the two-digit evdncAplyTypCd. CStr and CInt normalise null or
 * empty values to "" and 0 when other code converts cell values.
 */
using Solnoren.Framework.Model.VO;
using System;

namespace Solnoren.Framework.Model.VOExcel
{
    public class JSD_VO_EXCEL : JsdVO
    {
        public String jgSinGbnNm { get; set; }

        public String progressgbn { get; set; }


        public JSD_VO_EXCEL()
        {
        }

        /// <summary>
        /// pJsdVO must not be null. All copying happens before the switch, and the switch reads
        /// only the source object.
        /// </summary>
        public JSD_VO_EXCEL(JsdVO pJsdVO)
        {
            this.evdncAplyTypCd = pJsdVO.evdncAplyTypCd;
            this.evdncAplyTypCdNm = pJsdVO.evdncAplyTypCdNm;
            this.cortCd = pJsdVO.cortCd;
            this.csNo = pJsdVO.csNo;
            this.csNm = pJsdVO.csNm;
            this.csMrgTypCd = pJsdVO.csMrgTypCd;
            this.evdncOponRltnr = pJsdVO.evdncOponRltnr;
            this.evdncOponRltnrSeq = pJsdVO.evdncOponRltnrSeq;
            this.evdncDocmtWrtNo = pJsdVO.evdncDocmtWrtNo;
            this.regDay = pJsdVO.regDay;
            this.evdncNm = pJsdVO.evdncNm;
            // The target's evdncDcsnCttCdNm comes from the source's Gr-suffixed field, not from
            // the field of the same name.
            this.evdncDcsnCttCdNm = pJsdVO.evdncDcsnCttCdNmGr;
            this.exmnEvdncDxdyDgrCd = pJsdVO.exmnEvdncDxdyDgrCd;
            // Likewise, exmnEvdncDxdyDgrCdNm is taken from exmnEvdncDxdyDgrCdNmGr on the source.
            this.exmnEvdncDxdyDgrCdNm = pJsdVO.exmnEvdncDxdyDgrCdNmGr;
            this.evdncStatCd = pJsdVO.evdncStatCd;
            this.evdncReltRmk = pJsdVO.evdncReltRmk;
            this.evdncReltRmkGr = pJsdVO.evdncReltRmkGr;
            this.evdncDocmtWrtrDvsCd = pJsdVO.evdncDocmtWrtrDvsCd;
            this.evdncDocmtWrtrDvsCdNm = pJsdVO.evdncDocmtWrtrDvsCdNm;
            this.invstRcrdPageScopCtt = pJsdVO.invstRcrdPageScopCtt;
            this.evdncMthdPageScopCtt = pJsdVO.evdncMthdPageScopCtt;
            this.evdncObjrNm = pJsdVO.evdncObjrNm;
            this.refcMtrCtt = pJsdVO.refcMtrCtt;
            this.aplyEvdncDxdyDgrCd = pJsdVO.aplyEvdncDxdyDgrCd;
            this.aplyEvdncDxdyDgrCdNm = pJsdVO.aplyEvdncDxdyDgrCdNm;
            this.oponEvdncDxdyDgrCd = pJsdVO.oponEvdncDxdyDgrCd;
            this.oponEvdncDxdyDgrCdNm = pJsdVO.oponEvdncDxdyDgrCdNm;
            this.evdncOponCtt = pJsdVO.evdncOponCtt;
            this.evdncOponCttNm = pJsdVO.evdncOponCttNm;
            this.dcsnEvdncDxdyDgrCd = pJsdVO.dcsnEvdncDxdyDgrCd;
            this.dcsnEvdncDxdyDgrCdNm = pJsdVO.dcsnEvdncDxdyDgrCdNm;
            this.evdncDcsnCttCd = pJsdVO.evdncDcsnCttCd;
            this.ecdocId = pJsdVO.ecdocId;
            this.progress = pJsdVO.progress;
            this.userReltCsNo = pJsdVO.userReltCsNo;

            // The whole code must match exactly. "01" to "05" each get a label, while "1", null,
            // or any other value leaves jgSinGbnNm null.
            switch (pJsdVO.evdncAplyTypCd)
            {
                case "01":
                    this.jgSinGbnNm = "검사";
                    break;

                case "02":
                    this.jgSinGbnNm = "피고인";
                    break;

                case "03":
                    this.jgSinGbnNm = "직권";
                    break;

                case "04":
                    this.jgSinGbnNm = "배상신청인";
                    break;

                case "05":
                    this.jgSinGbnNm = "피해자";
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
            // Returns "" for null or an empty string form, and Convert.ToString of the value
            // otherwise.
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
            // Returns 0 for null or an empty string form. Otherwise Convert.ToInt32 is used, which
            // throws on non-numeric text or on values too large for Int32.
            if (obj == null || obj.ToString() == string.Empty)
                return 0;
            return Convert.ToInt32(obj);
        }
    }
}
