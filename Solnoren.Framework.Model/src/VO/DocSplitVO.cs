/*
 * Holds one split-document row under a generated id, and turns a free-form page list into a
 * sorted, '|'-separated list of single page numbers. The default constructor gives a new id and
 * empty strings for most text fields. The copy constructor keeps the source id and, unless told
 * otherwise, passes the source pages through MakePageString, so copying is the step that
 * normalizes pages. DocSplitRslt groups such rows into two lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Every field is a public read-write property, so nothing keeps pages normalized after
    /// construction; a later direct set stores whatever text is given.
    /// </summary>
    public class DocSplitVO
    {
        /// <summary>
        /// Set to 32 hexadecimal characters with no hyphens by the default constructor; a copy
        /// keeps the source value, so a row and all its copies share one rowId.
        /// </summary>
        public string rowId { get; set; }
        public string ofdocNm { get; set; }
        public string docNm { get; set; }
        public string kofileTurn { get; set; }
        /// <summary>
        /// Null after the default constructor; after the copy constructor with bPageString true it
        /// holds text such as "1|2|3".
        /// </summary>
        public string pages { get; set; }
        public bool chkDel { get; set; }

        public string dcmevdNm { get; set; }
        public string dcmevdMarkNm { get; set; }
        public string dcmevdBrncMarkNm { get; set; }
        public string dcmevdNo { get; set; }
        public string dcmevdBrncNo { get; set; }
        public string dcmevdBrncNoDtlCtt { get; set; }
        public string filePath { get; set; }
        public string fileNm { get; set; }
        public string fileSize { get; set; }
        public string ecdocFileHshVal { get; set; }
        public string dcmevdGrpSeq { get; set; }
        public string lastModifiedDate { get; set; }

        public string elctnSgntUserId { get; set; }
        public string sgnrNm { get; set; }
        public string elctnSgntVal { get; set; }
        public string sgntDt { get; set; }
        public string cortCd { get; set; }
        public string frstInptUserId { get; set; }
        public string kofileCrtrYmd { get; set; }
        public string kofileCrtrHm { get; set; }

        /// <summary>
        /// ofdocNm, docNm, pages and the fields from elctnSgntUserId through frstInptUserId are not
        /// set here and stay null; every other text field starts as "".
        /// </summary>
        public DocSplitVO()
        {
            rowId = Guid.NewGuid().ToString().Replace("-", "");
            kofileTurn = "";
            chkDel = false;
            dcmevdNm = "";
            dcmevdMarkNm = "";
            dcmevdBrncMarkNm = "";
            dcmevdNo = "";
            dcmevdBrncNo = "";
            dcmevdBrncNoDtlCtt = "";
            filePath = "";
            fileNm = "";
            fileSize = "";
            ecdocFileHshVal = "";
            dcmevdGrpSeq = "";
            lastModifiedDate = "";
            kofileCrtrYmd = "";
            kofileCrtrHm = "";
        }

        /// <summary>
        /// chkDel and the fields from elctnSgntUserId through frstInptUserId are not copied, so the
        /// new object holds false and null for them.
        /// </summary>
        public DocSplitVO(DocSplitVO vo, bool bPageString = true)
        {
            rowId = vo.rowId;
            ofdocNm = vo.ofdocNm;
            docNm = vo.docNm;
            kofileTurn = vo.kofileTurn;
            // With bPageString false the source text is kept unchanged, which avoids normalizing
            // pages a second time.
            pages = bPageString ? MakePageString(vo.pages) : vo.pages;

            dcmevdNm = vo.dcmevdNm;
            dcmevdMarkNm = vo.dcmevdMarkNm;
            dcmevdBrncMarkNm = vo.dcmevdBrncMarkNm;
            dcmevdNo = vo.dcmevdNo;
            dcmevdBrncNo = vo.dcmevdBrncNo;
            dcmevdBrncNoDtlCtt = vo.dcmevdBrncNoDtlCtt;
            filePath = vo.filePath;
            fileNm = vo.fileNm;
            fileSize = vo.fileSize;
            ecdocFileHshVal = vo.ecdocFileHshVal;
            dcmevdGrpSeq = vo.dcmevdGrpSeq;
            lastModifiedDate = vo.lastModifiedDate;
            kofileCrtrYmd = vo.kofileCrtrYmd;
            kofileCrtrHm = vo.kofileCrtrHm;
        }


        /// <summary>
        /// Strips all spaces, splits on ',', expands each "a-b" piece into every page from a to b,
        /// keeps single numbers, then sorts numerically and joins with '|'. Pieces that do not
        /// parse are dropped without error. For example, " 3, 1-2, x" becomes "3", "1-2" and "x",
        /// which yield 3, then 1 and 2, then nothing, and the result is "1|2|3". Null or empty
        /// input returns "".
        /// </summary>
        private string MakePageString(string pages)
        {
            string sRtv = "";
            if (string.IsNullOrEmpty(pages))
                return sRtv;

            List<string> lstRgn = new List<string>();                       // Range구역 리스트

            // "," 구분자 4가지가 있으니 일단 ","로만 나누기
            List<string> lstOriginRgn = pages.Replace(" ", "").Split(',').ToList();

            for (int i = 0; i < lstOriginRgn.Count(); i++)
            {
                // A negative number such as "-3" also lands here; its first part is empty, so it
                // fails to parse and is dropped.
                if (lstOriginRgn[i].IndexOf('-') >= 0)
                {
                    // 구역 구분자가 있는것(4번  "25-27")
                    string sTmp = lstOriginRgn[i];
                    // Only the first two parts are read, so "1-2-3" is treated as "1-2". A piece
                    // containing '-' always splits into at least two parts, so index 1 exists.
                    String[] stmp2 = sTmp.Split('-');
                    int iStart = -1;
                    int iEnd = -1;
                    if (Int32.TryParse(stmp2[0], out iStart))
                    {
                        if (Int32.TryParse(stmp2[1], out iEnd))
                        {
                            // The range is inclusive: "25-27" adds 25, 26 and 27. When the start
                            // exceeds the end, as in "5-4", the loop body never runs and the piece
                            // adds nothing.
                            for (int k = iStart; k <= iEnd; k++)
                            {
                                lstRgn.Add(k.ToString());
                            }
                        }
                    }
                }
                else
                {
                    // 구역 구분자가 없는것 (1번)
                    int iInt = -1;
                    // Values outside the Int32 range, such as "99999999999", fail TryParse and are
                    // dropped.
                    if (Int32.TryParse(lstOriginRgn[i], out iInt))
                    {
                        // Stores the piece's own text, so "007" stays "007", while range values
                        // are rewritten by ToString.
                        lstRgn.Add(lstOriginRgn[i]);
                    }
                }
            }

            // Every entry parsed successfully before it was added, so int.Parse cannot throw here.
            // The order is numeric, so 2 comes before 10. Duplicates such as "3,3" or "2,1-3"
            // remain as repeated entries.
            lstRgn = lstRgn.OrderBy(x => int.Parse(x)).ToList();
            foreach (var info in lstRgn)
            {
                sRtv += info + '|';
            }

            // Removes the trailing '|'. The check is skipped when no piece survived, so an input
            // such as "x" returns "".
            if (!string.IsNullOrEmpty(sRtv))
                sRtv = sRtv.Substring(0, sRtv.Length - 1);

            return sRtv;
        }
    }

    /// <summary>
    /// Both lists stay null until assigned; nothing here links the rows in one list to those in the
    /// other.
    /// </summary>
    public class DocSplitRslt
    {
        public List<DocSplitVO> leader { get; set; }
        public List<DocSplitVO> member { get; set; }
    }
}
