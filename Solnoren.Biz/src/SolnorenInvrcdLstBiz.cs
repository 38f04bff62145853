/*
 * Reads the electronic record list and updates per-date memos through SolnorenInvrcdLstDac. Both
 * methods put the stored RequestHeaders into the caller's Hashtable before calling the DAC.
 * selectInvrcdLst parses the array at data.result into JoseoListVO items, then builds each item's
 * display title and description text. updateInvrcdDxBydyMemo hands back the DAC's reply string
 * without parsing it. Errors in either method are logged and rethrown.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Solnoren.Dac;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Model.VO;
using TorriNex.Http;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Solnoren.Biz
{
    /// <summary>
    /// 전자조서목록조회 Biz
    /// </summary>
    public class SolnorenInvrcdLstBiz
    {
        private RequestHeaders reqHeaders;

        public SolnorenInvrcdLstBiz(RequestHeaders requestHeaders)
        {
            reqHeaders = requestHeaders;
        }

        /// <summary>
        /// 전자조서목록조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<JoseoListVO> selectInvrcdLst(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("조서목록조회 시작 : {0}", JsonConvert.SerializeObject(param));

                param["reqHeader"] = reqHeaders;
                SolnorenInvrcdLstDac solnorenDac = new SolnorenInvrcdLstDac();
                string result = solnorenDac.selectInvrcdLst(param);

                SCLog.Debug("조서목록조회 종료");


                SCLog.Debug("조서목록조회 가공 시작");

                // A null or empty reply gives the empty list, as the other queries do.
                if (String.IsNullOrEmpty(result)) return new List<JoseoListVO>();
                // If the reply lacks data or result, the indexer gives null and this line throws
                // into the general catch.
                var lst = JsonConvert.DeserializeObject<List<JoseoListVO>>(JObject.Parse(result)["data"]["result"].ToString());


                // Runs once for each item to set title and jinSulDesc.
                lst.ToList().ForEach(x =>

                {

                    // Joins the date and time with a space. A null part adds nothing, so two nulls
                    // give a single space.
                    string outData = x.dxdyYmd + " " + x.dxdyHm;
                    DateTime outDate;
                    // Tries the dotted form with a colon, then a compact form with no separators:
                    // eight date digits, a space and four time digits. On success the text is
                    // rewritten in the dotted form. Otherwise the raw joined text is kept, whereas
                    // the signature queries blank the date.
                    if (DateTime.TryParseExact(outData, "yyyy.MM.dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out outDate) || DateTime.TryParseExact(outData, "yyyyMMdd HHmm", CultureInfo.InvariantCulture, DateTimeStyles.None, out outDate))
                    {
                        outData = outDate.ToString("yyyy.MM.dd HH:mm");
                    }

                    // Kind name X, degree 2 and date text D give "X 2차", then a CR LF, then "(D)".
                    // The date therefore shows on its own second line.
                    x.title = x.dxdyKndNm + " " + x.dxdyDgr + "차 \r\n(" + outData + ")";

                    if (!string.IsNullOrEmpty(x.stmtCtt))
                    {
                        // Each line feed becomes a CR LF pair. Null or empty text gives an empty
                        // string.
                        x.jinSulDesc = x.stmtCtt.Replace("\n", "\r\n");
                    }
                    else
                    {
                        x.jinSulDesc = "";
                    }
                }
                );


                SCLog.Debug("조서목록조회 가공 종료");


                return lst;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectInvrcdLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectInvrcdLst() error : {0}", ex.Message);
                throw ex;
            }   
        }

        /// <summary>
        /// 조서기일별메모수정
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string updateInvrcdDxBydyMemo(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("조서기일별메모수정 시작 : {0}", JsonConvert.SerializeObject(param));

                param["reqHeader"] = reqHeaders;
                SolnorenInvrcdLstDac solnorenDac = new SolnorenInvrcdLstDac();
                string result = solnorenDac.updateInvrcdDxBydyMemo(param);

                SCLog.Debug("조서기일별메모수정 종료");

                // Returned exactly as the DAC gave it, including null or empty; no JSON parsing
                // happens here.
                return result;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("updateInvrcdDxBydyMemo() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("updateInvrcdDxBydyMemo() error : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
