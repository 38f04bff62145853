/*
 * Builds an export row from a JidVO by copying its fields. It then relabels docCnstrDvsNm from the
 * first character of docCnstrDvsCd. CStr and CInt turn null or empty input into "" and 0.
 */
using Solnoren.Framework.Model.VO;
using System;

namespace Solnoren.Framework.Model.VOExcel
{
    public class JID_VO_EXCEL : JidVO
    {
        public String docCnstrDvsNm { get; set; }

        public String progressGbn { get; set; }


        public JID_VO_EXCEL()
        {
        }

        public JID_VO_EXCEL(JidVO pJidVO)
        {
            this.cortCd = pJidVO.cortCd;
            this.csNo = pJidVO.csNo;
            this.userCsNo = pJidVO.userCsNo;
            this.evdncOponRltnrSeq = pJidVO.evdncOponRltnrSeq;
            this.evdncOponRltnr = pJidVO.evdncOponRltnr;
            this.evdncMthdCttViewer = pJidVO.evdncMthdCttViewer;
            this.prvIntntCtt = pJidVO.prvIntntCtt;
            this.aplyEvdncDxdyNm = pJidVO.aplyEvdncDxdyNm;
            this.dcsnEvdncDxdyNm = pJidVO.dcsnEvdncDxdyNm;
            this.evdncSlcnYn = pJidVO.evdncSlcnYn;
            this.evdncExmnDxdyProgCtt = pJidVO.evdncExmnDxdyProgCtt;
            this.evdncReltRmk = pJidVO.evdncReltRmk;
            this.docCnstrDvsCd = pJidVO.docCnstrDvsCd;
            // The copied name stays in place whenever the switch below assigns nothing. That
            // happens for a null or empty code, and for a first character outside 1–4 such as "5".
            this.docCnstrDvsNm = pJidVO.docCnstrDvsNm;
            this.evdncSeq = pJidVO.evdncSeq;
            this.evdncMthd = pJidVO.evdncMthd;
            this.evdncRcrdPageScopCtt = pJidVO.evdncRcrdPageScopCtt;
            this.ecdocId = pJidVO.ecdocId;
            this.regDay = pJidVO.regDay;
            this.csMrgTypCd = pJidVO.csMrgTypCd;
            this.evdncSlcnStatCd = pJidVO.evdncSlcnStatCd;
            this.progress = pJidVO.progress;
            this.userReltCsNo = pJidVO.userReltCsNo;

            // An empty or null docCnstrDvsCd skips the switch, because Substring(0, 1) needs one
            // character.
            switch (!string.IsNullOrEmpty(pJidVO.docCnstrDvsCd) ? pJidVO.docCnstrDvsCd.Substring(0, 1) : "")
            {
                // Only the first character is compared, so "21" and "2" both give the label for
                // "2".
                case "1":
                    this.docCnstrDvsNm = "검사";
                    break;

                case "2":
                    this.docCnstrDvsNm = "피고인";
                    break;

                case "3":
                    this.docCnstrDvsNm = "직권";
                    break;

                case "4":
                    this.docCnstrDvsNm = "피해자·배상신청인";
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
            // Returns "" for null or for an object whose ToString is empty. Anything else goes
            // through Convert.ToString, so 12 becomes "12".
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
            // Returns 0 for null or an empty string form. Anything else goes to Convert.ToInt32,
            // which throws for text such as "abc" and for values outside the Int32 range.
            if (obj == null || obj.ToString() == string.Empty)
                return 0;
            return Convert.ToInt32(obj);
        }
    }
}
