/*
 * Handles bookmarks, annotations, annotation groups, memo group changes, document comparison and
 * claim-text lookups for a PDF viewer. Each call goes to a new SolnorenPdfDocViewerDac instance,
 * and the method then reads the JSON string that comes back. Eleven of the thirteen methods first
 * put the instance's request headers into the caller's Hashtable under "reqHeader"; selectDocCmprs
 * and selectCsPrpclCtt do not. The result is picked out of the response's "data" object. Every
 * method logs its start with SCLog, and on any exception logs the message and rethrows it, so
 * failures reach callers as exceptions rather than return codes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Net;
using TorriNex.Http;
using Newtonsoft.Json.Linq;
using Solnoren.Dac;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Common.Util;
using Solnoren.Framework.Model.VO;

namespace Solnoren.Biz
{
    /// <summary>
    /// PDF 문서 조회에 대한 데이터 조회, 처리
    /// </summary>
    public class SolnorenPdfDocViewerBiz
    {

        /// <summary>
        /// Request headers sent with each Dac call; only the second constructor sets them, so an
        /// instance made with the default constructor puts null into param["reqHeader"].
        /// </summary>
        private RequestHeaders reqHeaders;
        /// <summary>
        /// default 생성자.
        /// 
        /// </summary>
        public SolnorenPdfDocViewerBiz()
        {

        }
        /// <summary>
        /// 생성자[요청헤더]
        /// 
        /// </summary>
        /// <param name="requestHeaders"></param>
        public SolnorenPdfDocViewerBiz(RequestHeaders requestHeaders)
        {
            reqHeaders = requestHeaders;
        }

        /// <summary>
        /// 책갈피 관리(저장) 처리
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns>조회결과</returns>
        public string bookmarkSave(Hashtable param)
        {
            // Stays "" unless the response reports bookmarkactioncd "OK", so "" covers an empty
            // response, an empty bookmarkresult and a non-OK code alike.
            string strRtnvalue = "";

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("책갈피 관리(저장) 시작 : {0}", JsonConvert.SerializeObject(param));
                // Added after the start log line, so the headers are not part of the logged JSON;
                // this writes into the caller's Hashtable, which keeps the entry after the call
                // returns.
                param["reqHeader"] = reqHeaders;
                // Save, delete and read all call manageBookmrk, and this class adds nothing but
                // reqHeader, so whatever tells the operations apart has to be in the param the
                // caller passes.
                string resultList = new SolnorenPdfDocViewerDac().manageBookmrk(param);
                SCLog.Debug("책갈피 관리(저장) 종료");
                if (!string.IsNullOrEmpty(resultList))
                {
                    JObject job = JObject.Parse(resultList);
                    // First is null when bookmarkresult is an empty object, which skips the
                    // lookups below and returns ""; if data or bookmarkresult is absent, the
                    // indexer chain throws instead and the general catch rethrows it.
                    if (job["data"]["bookmarkresult"].First != null)
                    {
                        if (job["data"]["bookmarkresult"]["bookmarkactioncd"].ToString() == "OK")
                        {
                            strRtnvalue = job["data"]["bookmarkresult"]["bookmarkactionresult"].ToString(); //성공
                        }
                    }
                }

                return strRtnvalue;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("bookmarkSave() error : {0}", exc.Message);
                // Each catch only logs and rethrows; the specific types come before Exception so
                // they get their own log text.
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 책갈피 관리(삭제) 처리
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns>조회결과</returns>
        public string bookmarkDelete(Hashtable param)
        {
            string strRtnvalue = "";

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("책갈피 관리(삭제) 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string resultList = new SolnorenPdfDocViewerDac().manageBookmrk(param);
                SCLog.Debug("책갈피 관리(삭제) 종료");
                if (!string.IsNullOrEmpty(resultList))
                {
                    JObject job = JObject.Parse(resultList);
                    // There is no emptiness check on bookmarkresult here, as there is in
                    // bookmarkSave, so an empty bookmarkresult yields a null action code whose
                    // ToString call throws, and the general catch logs and rethrows that.
                    if (job["data"]["bookmarkresult"]["bookmarkactioncd"].ToString() == "OK")
                    {
                        strRtnvalue = job["data"]["bookmarkresult"]["bookmarkactionresult"].ToString();//성공
                    }
                }
                return strRtnvalue;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("bookmarkDelete() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 책갈피 조회
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns>조회결과</returns>
        public List<AnnotationVO> bookmarkRead(Hashtable param)
        {
            // Returned empty when the response is empty or its code is not "OK"; it is filled only
            // on a successful read.
            List<AnnotationVO> list = new List<AnnotationVO>();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("책갈피 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string resultList = new SolnorenPdfDocViewerDac().manageBookmrk(param);
                SCLog.Debug("책갈피 조회 종료");
                if (!string.IsNullOrEmpty(resultList))
                {
                    JObject job = JObject.Parse(resultList);
                    if (job["data"]["bookmarkresult"]["bookmarkactioncd"].ToString() == "OK")
                    {
                        // The bookmark content is passed through
                        // StringUtils.toDecodeBase64StringUTF8 before being split into entries.
                        string cttBase64DecStr = StringUtils.toDecodeBase64StringUTF8(job["data"]["bookmarkresult"]["bookmarkcontent"].ToString());
                        // Each "\n\r\n" becomes a separator, and semicolons already in the text
                        // also split; for example "p1\n\r\np2\nx" becomes "p1;p2\nx" and then the
                        // entries "p1" and "p2\nx".
                        string[] results = cttBase64DecStr.Replace("\n\r\n", ";").Split(';');
                        for (var i = 0; i < results.Length; i++)
                        {
                            AnnotationVO anno = new AnnotationVO();
                            // Remaining newlines are removed, so the second entry above is stored
                            // as "p2x"; an empty decoded string still gives one entry with empty
                            // content, because Split returns one element.
                            anno.bookmarkContent = results[i].Replace("\n", "");
                            list.Add(anno);
                        }
                    }
                }
                return list;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("bookmarkRead() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 주석 삭제 처리
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns>삭제결과</returns>
        public string annoDelete(Hashtable param)
        {

            // Holds the raw Dac response, not the value this method returns.
            string annRtnValue = "";

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("주석삭제 처리 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                annRtnValue = new SolnorenPdfDocViewerDac().manageAnntCtt(param);
                SCLog.Debug("주석삭제 처리 종료");
                // An empty response falls through to the final "FAILED".
                if (!String.IsNullOrEmpty(annRtnValue))
                {
                    JObject job = JObject.Parse(annRtnValue);
                    if (job["data"]["annoresult"]["annactioncd"].ToString() == "OK")
                    {
                        string annActionResult = job["data"]["annoresult"]["annactionresult"].ToString(); // 성공여부

                        // Only a result that StringUtils.IsNullEmpty maps to "" or "SUCCEED" is
                        // returned, and the unmapped value is what goes back; any other result
                        // under an "OK" code ends at the final "FAILED", so callers see either
                        // "FAILED" or the action result itself.
                        if (StringUtils.IsNullEmpty(annActionResult).Equals("") || StringUtils.IsNullEmpty(annActionResult).Equals("SUCCEED"))
                        {
                            return annActionResult;
                        }
                    }
                    else
                    {
                        // A code other than "OK" reports failure without reading the action
                        // result.
                        return "FAILED";
                    }
                }
                return "FAILED";
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("annoDelete() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 주석저장 처리
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns>저장결과</returns>
        public bool annoSave(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("주석저장 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string annRtnValue = new SolnorenPdfDocViewerDac().manageAnntCtt(param);
                SCLog.Debug("주석저장 처리 종료");
                if (!string.IsNullOrEmpty(annRtnValue))
                {
                    JObject job = JObject.Parse(annRtnValue);
                    if (job["data"]["annoresult"]["annactioncd"].ToString() == "OK")
                    {
                        string annActionResult = job["data"]["annoresult"]["annactionresult"].ToString(); // 성공여부

                        // True only when the code is "OK" and the action result maps through
                        // StringUtils.IsNullEmpty to neither "" nor "FAILED", so a result such as
                        // "SUCCEED" gives true; empty responses and other codes give false.
                        if (StringUtils.IsNullEmpty(annActionResult).Equals("") || StringUtils.IsNullEmpty(annActionResult).Equals("FAILED"))
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }

                    }
                }
                return false;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("annoSave() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 주석저장(배당부전지) 처리
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns>저장결과</returns>
        public string annoSaveBaedang(Hashtable param)
        {

            string annRtnValue = "";

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("주석(배당부전지)저장 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                annRtnValue = new SolnorenPdfDocViewerDac().manageAnntCtt(param);
                SCLog.Debug("주석(배당부전지)저장 처리 종료");
                if (!string.IsNullOrEmpty(annRtnValue))
                {
                    JObject job = JObject.Parse(annRtnValue);
                    // The keys here are capitalised (AnnoResult, AnnActionCd, AnnActionResult),
                    // unlike the lowercase keys read by annoSave and annoDelete; JObject lookups
                    // are case-sensitive, so a response with lowercase keys gives null here and
                    // the ToString call throws.
                    if (job["data"]["AnnoResult"]["AnnActionCd"].ToString() == "OK")
                    {
                        // On "OK" the action result text is returned without the checks annoDelete
                        // makes; every other path returns "FAILED".
                        return job["data"]["AnnoResult"]["AnnActionResult"].ToString();
                    }
                }
                return "FAILED";
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("annoSave() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 문서비교 조회
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns>전달결과</returns>
        public List<DocCmprsVO> selectDocCmprs(string param)
        {
            // Filled in the loop and returned after the try, so an empty or "[]" response gives an
            // empty list.
            List<DocCmprsVO> arrList = new List<DocCmprsVO>();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                // The parameter is a plain string, so it is logged as a JSON string literal, and
                // no request header is attached for this call.
                SCLog.Debug("문서비교 시작 : {0}", JsonConvert.SerializeObject(param));
                string resultList = new SolnorenPdfDocViewerDac().selectDocCmprs(param);
                SCLog.Debug("문서비교 종료");
                if (!string.IsNullOrEmpty(resultList) && !"[]".Equals(resultList))
                {
                    JArray dataSrch = JArray.Parse(resultList);
                    for (int i = 0; i < dataSrch.Count; i++)
                    {
                        int pageIdx = -1;
                        // Each element is serialised again and parsed as an object to test for
                        // pageIdx; an element that is not an object makes JObject.Parse throw into
                        // the catches. Elements with no pageIdx, or one that is not a whole 32-bit
                        // number, are skipped. Example: [{"pageIdx":3,"texts":[]},{"pageIdx":"x"}]
                        // yields one entry with pageIdx 3.
                        if (JObject.Parse(dataSrch[i].ToString()).ContainsKey("pageIdx")
                            && Int32.TryParse(dataSrch[i]["pageIdx"].ToString(), out pageIdx))
                        {
                            var docCmprsVo = new DocCmprsVO();
                            docCmprsVo.pageIdx = pageIdx;
                            // texts is turned into CmprsTextVO items; if the key is absent the
                            // indexer gives null and ToString throws.
                            docCmprsVo.texts = Newtonsoft.Json.JsonConvert.DeserializeObject<List<CmprsTextVO>>(dataSrch[i]["texts"].ToString());
                            arrList.Add(docCmprsVo);
                        }
                    }
                }
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("selectDocCmprs() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
            return arrList;
        }

        /// <summary>
        /// 청구취지/청구원인 조회
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns>전달결과</returns>
        public string selectCsPrpclCtt(Hashtable param, string eventName)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("청구취지/청구원인 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                // As in selectDocCmprs, no request header is added to param here.
                string resultList = new SolnorenPdfDocViewerDac().selectCsPrpclCtt(param);
                SCLog.Debug("청구취지/청구원인 조회 종료");
                if (!string.IsNullOrEmpty(resultList))
                {
                    JObject job = JObject.Parse(resultList);
                    // The list sits under data.selectCsPrpclCtt; if that key is missing the lookup
                    // is null and the ToString call throws.
                    List<PrpclVO> prpclList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<PrpclVO>>(job["data"]["selectCsPrpclCtt"].ToString());
                    if (prpclList != null && prpclList.Count > 0)
                    {
                        string rtnStr = "";
                        foreach (PrpclVO prpcl in prpclList)
                        {
                            // eventName is compared case-sensitively: "EXTR_PRPCL" collects
                            // prpclCtt, and any other value, null included, collects clmCasCtt.
                            if("EXTR_PRPCL".Equals(eventName))
                            {
                                // Entries are joined with no separator and null fields add
                                // nothing, so the values "A", null and "B" give "AB".
                                rtnStr += prpcl.prpclCtt;
                            }
                            else
                            {
                                rtnStr += prpcl.clmCasCtt;
                            }
                        }
                        return rtnStr;
                    }
                    // An empty or null list gives "", the same as an empty response.
                    return "";
                }
                return "";
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("selectDocCmprs() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// Shape of each element in the list read by selectCsPrpclCtt; Json.NET fills these
        /// properties from the matching keys in the response.
        /// </summary>
        public class PrpclVO
        {
            public string prpclCtt { get; set; }
            public string clmCasCtt { get; set; }
        }

        /// <summary>
        /// 주석 > 그룹 추가
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns></returns>
        public bool insertAnnoGrp(Hashtable param)
        {
            // The Dac return value is ignored, so true is the only value returned; a failure
            // reaches the caller only as a rethrown exception.
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("주석 그룹 추가 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                new SolnorenPdfDocViewerDac().insertAnnoGrp(param);
                return true;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("insertAnnoGrp() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 주석 > 그룹 조회
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns></returns>
        public String selectAnnoGrp(System.Collections.Hashtable param)
        {

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("주석 그룹 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                // The Dac response is returned unparsed, so the JsonReaderException catch fires
                // only if the Dac call itself throws one.
                return new SolnorenPdfDocViewerDac().selectAnnoGrp(param);
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("selectAnnoGrp() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 주석 > 그룹 수정
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns></returns>
        public bool updateAnnoGrp(Hashtable param)
        {
            // As in insertAnnoGrp, the Dac result is discarded and true means only that no
            // exception was thrown.
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("주석 그룹 수정 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                new SolnorenPdfDocViewerDac().updateAnnoGrp(param);
                return true;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("updateAnnoGrp() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 주석 > 그룹 삭제
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns></returns>
        public bool deleteAnnoGrp(Hashtable param)
        {
            // The Dac result is discarded here too; false is never returned.
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("주석 그룹 삭제 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                new SolnorenPdfDocViewerDac().deleteAnnoGrp(param);
                return true;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("deleteAnnoGrp() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 주석 > 메모 > 그룹 변경
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns></returns>
        public bool updateEcdocMemo(Hashtable param)
        {
            // The Dac result is discarded; the only outcomes are true or a rethrown exception.
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("메모 주석 그룹 변경 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                new SolnorenPdfDocViewerDac().updateEcdocMemo(param);
                return true;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("updateEcdocMemo() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }
    }
}
