/*
 * Builds an export row from an SjVO. The constructor first copies the source fields and then
 * derives three text columns. mediaDesc is a multi-line recording summary, and ibState is replaced
 * by a display label for known codes. exlDcmevdRmk is a comma-joined remark built from the receipt
 * status, the examination state, the digitization and file type flags, and the duplicate flag.
 * eDocFileList is walked only for rows whose dgtzYn is "N".
 */
using Solnoren.Framework.Model.VO;
using System;
using System.Collections.Generic;

namespace Solnoren.Framework.Model.VOExcel
{
    public class SJVO_EXCEL : SjVO
    {
        public String mediaDesc { get; set; }      //녹음/녹화(미디어) 내용

        public String excelIbState { get; set; }   //증거조사 상태

        /// <summary>
        /// This column starts as "" further down and only has strings appended, so it is never null
        /// once the constructor finishes.
        /// </summary>
        public String exlDcmevdRmk { get; set; }   //서증/의견서/증거물(원본, 가시화, 의견서검토용)/별도관리/제출상태/진행상태/증거조사 상태

        /// <summary>
        /// pSjVO must not be null. The plain copy runs first, so the later ibState assignment
        /// replaces the copied code only when the code is recognised.
        /// </summary>
        public SJVO_EXCEL(SjVO pSjVO, IList<EDocFileVO> eDocFileList)
        {
            this.dcmevdInfRmk = pSjVO.dcmevdInfRmk;
            this.cortCd = pSjVO.cortCd;
            this.cortNm = pSjVO.cortNm;
            this.cnstrNm = pSjVO.cnstrNm;
            this.ecdocId = pSjVO.ecdocId;
            this.ecdocDtlSeq = pSjVO.ecdocDtlSeq;
            this.dwldCurst = pSjVO.dwldCurst;
            this.btprtNm = pSjVO.btprtNm;
            this.edmsUsePurpDvsCd = pSjVO.edmsUsePurpDvsCd;
            this.fileEdmsDocId = pSjVO.fileEdmsDocId;
            this.elcJgNm = pSjVO.elcJgNm;
            this.elctnEvdncYn = pSjVO.elctnEvdncYn;
            this.eprNm = pSjVO.eprNm;
            this.dgtzYn = pSjVO.dgtzYn;
            this.ecdocFileSeq = pSjVO.ecdocFileSeq;
            this.atflSz = pSjVO.atflSz;
            this.fileTypCd = pSjVO.fileTypCd;
            this.kofileTurn = pSjVO.kofileTurn;
            this.dcsnDxdyDgr = pSjVO.dcsnDxdyDgr;
            this.dcsnDxdyKndCd = pSjVO.dcsnDxdyKndCd;
            this.dcmevdRcgnYnDxdyYmd = pSjVO.dcmevdRcgnYnDxdyYmd;
            this.dcmevdRcgnYnDxdyKndCd = pSjVO.dcmevdRcgnYnDxdyKndCd;
            this.dcmevdRcgnYnDxdyKndNm = pSjVO.dcmevdRcgnYnDxdyKndNm;
            this.ibKndNm = pSjVO.ibKndNm;
            this.ibList = pSjVO.ibList;
            this.ibState = pSjVO.ibState;
            this.ecdocDcmevdRcgnTypCd = pSjVO.ecdocDcmevdRcgnTypCd;
            this.dcmevdRcgnYnDxdyDgr = pSjVO.dcmevdRcgnYnDxdyDgr;
            this.dcmevdRcgnYnThrstCtt = pSjVO.dcmevdRcgnYnThrstCtt;
            this.ecdocDcmevdRcgnTypNm = pSjVO.ecdocDcmevdRcgnTypNm;
            this.lbrrThrstSeq = pSjVO.lbrrThrstSeq;
            this.lbrrThrstDxdy = pSjVO.lbrrThrstDxdy;
            this.prvIntntCtt = pSjVO.prvIntntCtt;
            this.jchulCfYn = pSjVO.jchulCfYn;
            this.sbmsnDxdyDgr = pSjVO.sbmsnDxdyDgr;
            this.sbmsnDxdyKndCd = pSjVO.sbmsnDxdyKndCd;
            this.sbmsnDxdyKndNm = pSjVO.sbmsnDxdyKndNm;
            this.jchulNm = pSjVO.jchulNm;
            this.docCnstrDvsCd = pSjVO.docCnstrDvsCd;
            this.docCnstrDvsNm = pSjVO.docCnstrDvsNm;
            this.tlstPageNo = pSjVO.tlstPageNo;
            this.dwldImpsRsn = pSjVO.dwldImpsRsn;
            this.orglElmntNo = pSjVO.orglElmntNo;
            this.orglFileEdmsDocId = pSjVO.orglFileEdmsDocId;
            this.orglEcdocDtlSeq = pSjVO.orglEcdocDtlSeq;
            this.pageNo = pSjVO.pageNo;
            this.progress = pSjVO.progress;
            this.dcmevdRdngLimtScopDvsCd = pSjVO.dcmevdRdngLimtScopDvsCd;
            this.repositorySjMokProgress = pSjVO.repositorySjMokProgress;
            this.csNm = pSjVO.csNm;
            this.csNo = pSjVO.csNo;
            this.dplExstcYnNm = pSjVO.dplExstcYnNm;
            this.dplExstcYn = pSjVO.dplExstcYn;
            this.dcmevdPndgRsn = pSjVO.dcmevdPndgRsn;
            this.dcmevdPndgYn = pSjVO.dcmevdPndgYn;
            this.dcmevdMarkNm = pSjVO.dcmevdMarkNm;
            this.dcmevdMarkSeq = pSjVO.dcmevdMarkSeq;
            this.dcmevdBrncMarkNm = pSjVO.dcmevdBrncMarkNm;
            this.dcmevdBrncNo = pSjVO.dcmevdBrncNo;
            this.dcmevdBrncNoDtlCtt = pSjVO.dcmevdBrncNoDtlCtt;
            this.dcmevdDcsnDxdyYmd = pSjVO.dcmevdDcsnDxdyYmd;
            this.dcmevdSbmsnDxdyYmd = pSjVO.dcmevdSbmsnDxdyYmd;
            this.dcmevdNm = pSjVO.dcmevdNm;
            this.dcmevdNo = pSjVO.dcmevdNo;
            this.dcmevdNoIns = pSjVO.dcmevdNoIns;
            this.dcmevdRcrdngCtt = pSjVO.dcmevdRcrdngCtt;
            this.dcmevdRcrdngObjrNm = pSjVO.dcmevdRcrdngObjrNm;
            this.dcmevdRcrdngPlcNm = pSjVO.dcmevdRcrdngPlcNm;
            this.dcmevdSeq = pSjVO.dcmevdSeq;
            this.dcmevdRcptProgStatCd = pSjVO.dcmevdRcptProgStatCd;
            this.dcmevdRcptProgStatNm = pSjVO.dcmevdRcptProgStatNm;
            this.dcmevdDxdy = pSjVO.dcmevdDxdy;
            this.dcmevdSort = pSjVO.dcmevdSort;
            this.bgngPageNo = pSjVO.bgngPageNo;
            this.comTaskTypCd = pSjVO.comTaskTypCd;
            this.wrtYmd = pSjVO.wrtYmd;
            this.wrtHm = pSjVO.wrtHm;
            this.wrtrNm = pSjVO.wrtrNm;

            // The summary is built when at least one of the recorded person, place or content is
            // non-empty after CStr turns null into "".
            if ((CStr(pSjVO.dcmevdRcrdngObjrNm) != "") || (CStr(pSjVO.dcmevdRcrdngPlcNm) != "") || (CStr(pSjVO.dcmevdRcrdngCtt) != ""))
            {
                // Each item is on its own line and the text ends with a newline. The size goes
                // through CInt and then CStr, so "2048" stays "2048" and a null size prints "0".
                this.mediaDesc = "녹음(녹화)된 사람 : " + pSjVO.dcmevdRcrdngObjrNm +
                    "\n녹음(녹화)한 사람 : " + pSjVO.wrtrNm +
                    "\n녹음(녹화) 일시 : " + pSjVO.wrtYmd +
                    "\n녹음(녹화) 장소 : " + pSjVO.dcmevdRcrdngPlcNm +
                    "\n녹음(녹화) 주요내용 : " + pSjVO.dcmevdRcrdngCtt +
                    "\n녹음(녹화) 용량 : " + CStr(CInt(pSjVO.atflSz)) +
                    "\n녹음(녹화) 입증할 사항과의 적합한 관련성 : " + pSjVO.prvIntntCtt + "\n";
            }

            // An unrecognised non-empty code falls through every branch, and ibState keeps the raw
            // code copied earlier.
            if (CStr(pSjVO.ibState) != "")
            {
                // These local constants are the codes compared below, and each maps to the label
                // beside it.
                const String ALL = "ALL";             //성립인정
                const string PART = "PART";           //일부인정
                const string NONE = "NONE";           //부지
                const string DENY = "DENY";           //부인
                const string ALLNONE = "ALLNONE";     //성립인정, 입증취지 부인
                const string ALLPART = "ALLPART";     //공문서부분인정, 사문서부분부지
                const string GIGAK = "GIGAK";         //기각
                const string GITA = "GITA";           //기타

                if (ALL == pSjVO.ibState)
                {
                    this.ibState = "성립인정";
                }
                else if (PART == pSjVO.ibState)
                {
                    this.ibState = "일부인정";
                }
                else if (NONE == pSjVO.ibState)
                {
                    this.ibState = "부지";
                }
                else if (DENY == pSjVO.ibState)
                {
                    this.ibState = "부인";
                }
                else if (ALLNONE == pSjVO.ibState)
                {
                    this.ibState = "성립인정, 입증취지부인";
                }
                else if (ALLPART == pSjVO.ibState)
                {
                    this.ibState = "공문서부분인정, 사문서부분부지";
                }
                else if (GIGAK == pSjVO.ibState)
                {
                    this.ibState = "기각";
                }
                else if (GITA == pSjVO.ibState)
                {
                    // For GITA the label is the free text etcCtt, so ibState can end up null or
                    // empty here.
                    this.ibState = pSjVO.etcCtt;
                }


            }

            // The remark is set to "" so that the += steps below start from a known value.
            this.exlDcmevdRmk = "";

            // exlDcmevdRmk2 holds the status name for codes not listed below. It passes into
            // exlDcmevdRmk1, which is appended at the very end.
            string exlDcmevdRmk1 = "";
            string exlDcmevdRmk2 = "";

            // Codes 03, 04, 06, 07 and 09 each add a fixed label with a trailing comma.
            if (pSjVO.dcmevdRcptProgStatCd == "03")
            {
                this.exlDcmevdRmk += "미제출,";
            }
            else if (pSjVO.dcmevdRcptProgStatCd == "04")
            {
                this.exlDcmevdRmk += "채택,";
            }
            else if (pSjVO.dcmevdRcptProgStatCd == "05")
            {
                // Code "05" contributes nothing to the remark.
                this.exlDcmevdRmk += "";
            }
            else if (pSjVO.dcmevdRcptProgStatCd == "06")
            {
                this.exlDcmevdRmk += "철회,";
            }
            else if (pSjVO.dcmevdRcptProgStatCd == "07")
            {
                this.exlDcmevdRmk += "취소,";
            }
            else if (pSjVO.dcmevdRcptProgStatCd == "09")
            {
                this.exlDcmevdRmk += "삭제,";
            }
            else
            {
                // A null code also reaches this line, because null != "" is true. Its status name
                // is then carried to the end of the remark.
                if (pSjVO.dcmevdRcptProgStatCd != "")
                {
                    exlDcmevdRmk2 = pSjVO.dcmevdRcptProgStatNm;
                }
            }

            // Appending the status name to a string that is still empty makes exlDcmevdRmk1 equal
            // to that name.
            exlDcmevdRmk1 += exlDcmevdRmk2;


            // This reads the source's ibState, not the label written into this.ibState above, so
            // the code comparisons still match.
            if (pSjVO.ibState != null && pSjVO.ibState != "")
            {
                if (pSjVO.ibState == "ALL")
                {
                    this.exlDcmevdRmk += "성립인정,";
                }
                else if (pSjVO.ibState == "PART")
                {
                    this.exlDcmevdRmk += "일부인정,";
                }
                else if (pSjVO.ibState == "NONE")
                {
                    this.exlDcmevdRmk += "부지,";
                }
                else if (pSjVO.ibState == "DENY")
                {
                    this.exlDcmevdRmk += "부인,";
                }
                else if (pSjVO.ibState == "ALLNONE")
                {
                    this.exlDcmevdRmk += "성립인정, 입증취지부인,";
                }
                else if (pSjVO.ibState == "ALLPART")
                {
                    this.exlDcmevdRmk += "공문서부분인정, 사문서부분부지,";
                }
                else if (pSjVO.ibState == "GIGAK")
                {
                    this.exlDcmevdRmk += "기각,";
                }
                else if (pSjVO.ibState == "GITA")
                {
                    // etcCtt is appended without a trailing comma, so the next appended part
                    // follows it directly.
                    this.exlDcmevdRmk += pSjVO.etcCtt;
                }

            }

            // For a row with dgtzYn "N" the remark gets "별도관리,". eDocFileList is iterated here, so
            // it must be non-null for such rows.
            if (pSjVO.dgtzYn != null && pSjVO.dgtzYn == "N")
            {
                EDocFileVO edocfile = new EDocFileVO();
                foreach (EDocFileVO eDocFile in eDocFileList)
                {
                    if (edocfile.ecdocId == pSjVO.ecdocId && edocfile.ecdocDtlSeq == pSjVO.ecdocDtlSeq && edocfile.elcJgYn == "N")
                    {
                        edocfile = eDocFile;
                        break;
                    }
                }

                string file = ",";

                if (edocfile.ecdocId != null)
                {
                    if (edocfile.orglFileEdmsDocId != null)
                    {
                        file = edocfile.fileEdmsDocId;
                    }
                    else
                    {
                        file = edocfile.orglFileEdmsDocId;
                    }
                }

                if (edocfile.ecdocId == null && file == "")
                {
                    this.exlDcmevdRmk += "별도관리,";
                }
                else
                {
                    this.exlDcmevdRmk += "별도관리,";
                }
            }

            // Adds the media marker only for rows with dgtzYn "Y" and a fileTypCd that is non-null
            // and not "200".
            if (pSjVO.dgtzYn == "Y" && pSjVO.fileTypCd != null && pSjVO.fileTypCd != "200")
            {
                this.exlDcmevdRmk += "미디어파일,";
            }

            // Rows with dplExstcYn "Y" get the copy-document marker.
            if (pSjVO.dplExstcYn != null && pSjVO.dplExstcYn == "Y")
            {
                this.exlDcmevdRmk += "사본문서,";
            }

            // The status name for unmapped codes is placed after all the fixed markers.
            this.exlDcmevdRmk += exlDcmevdRmk1;


            // Removes the trailing commas. For example, code "04", ibState "ALL", dgtzYn "Y",
            // fileTypCd "300" and dplExstcYn "N" give "채택,성립인정,미디어파일," and then "채택,성립인정,미디어파일".
            if (this.exlDcmevdRmk.Trim().EndsWith(","))
            {
                this.exlDcmevdRmk = this.exlDcmevdRmk.TrimEnd(',');
            }
        }

        /// <summary>
        /// String으로 형변환
        /// </summary>
        /// <param name="obj">입력받는 object 값</param>
        /// <returns> String 값</returns>
        public String CStr(object obj)
        {
            // Used in the recording check above, where it turns null into "" so that a single !=
            // "" test covers both null and empty.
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
            // Feeds the size line of mediaDesc. Null or empty gives 0, and anything else goes to
            // Convert.ToInt32, which throws on text that is not a number.
            if (obj == null || obj.ToString() == string.Empty)
                return 0;
            return Convert.ToInt32(obj);
        }
    }
}
