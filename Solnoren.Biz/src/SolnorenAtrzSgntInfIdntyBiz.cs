/*
 * Turns two signature-opinion queries into lists of ApprUigynHistVO ready for display. Each public
 * method adds the RequestHeaders given to the constructor to the caller's Hashtable and sends it
 * through a new SolnorenAtrzSgntInfIdntyDac. It then parses the JSON reply, reads the array stored
 * under data and the method's own key, and fills srnFiDate on every item; the first query also
 * fills atrzOponCttLst. An empty reply or an empty array yields an empty list rather than null.
 * Errors are logged and rethrown.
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
using System.Globalization;
using System.Net;


namespace Solnoren.Biz
{
    /// <summary>
    /// 결재정보 관련 Biz
    /// </summary>
    public class SolnorenAtrzSgntInfIdntyBiz
    {
        /// <summary>
        /// Set once by the constructor and added to every request parameter table this instance
        /// sends.
        /// </summary>
        private RequestHeaders reqHeaders;

        public SolnorenAtrzSgntInfIdntyBiz(RequestHeaders requestHeaders)
        {
            reqHeaders = requestHeaders;
        }

        /// <summary>
        /// 전자서명의견정보 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<ApprUigynHistVO> selectElctnSgntOponInf(Hashtable param)
        {
            // Starts empty so that an empty reply or an array with no elements returns an empty
            // list, never null.
            var resultList = new List<ApprUigynHistVO>();

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("전자서명의견정보조회 시작 : {0}", JsonConvert.SerializeObject(param));

                // The headers go into the caller's own Hashtable, so the entry is still there
                // after the call. Because the log line above runs first, the logged parameters do
                // not include the headers.
                param["reqHeader"] = reqHeaders;
                SolnorenAtrzSgntInfIdntyDac solnorenDac = new SolnorenAtrzSgntInfIdntyDac();
                string result = solnorenDac.selectElctnSgntOponInf(param);

                if (!String.IsNullOrEmpty(result))
                {
                    var resultJson = JObject.Parse(result);

                    // HasValues is false for an empty array or a JSON null, and then the empty
                    // list is kept. If the data or selectElctnSgntOponInf key is missing, the
                    // indexer yields null and this access throws, which the general catch below
                    // handles.
                    if (resultJson["data"]["selectElctnSgntOponInf"].HasValues)
                    {
                        resultList = JsonConvert.DeserializeObject<List<ApprUigynHistVO>>(resultJson["data"]["selectElctnSgntOponInf"].ToString());

                        foreach (var resultItem in resultList)
                        {
                            // Each carriage return and each line feed becomes a space, so a CR LF
                            // pair becomes two spaces. Null or empty text gives an empty string
                            // rather than staying null.
                            if (!string.IsNullOrEmpty(resultItem.atrzOponCtt))
                            {
                                resultItem.atrzOponCttLst = resultItem.atrzOponCtt.Replace("\r", " ").Replace("\n", " ");
                            }
                            else
                            {
                                resultItem.atrzOponCttLst = "";
                            }

                            DateTime outDate;
                            // Tries the dotted form first, then the compact form with no
                            // separators in the date part, and rewrites either one in the dotted
                            // form. A value that fits neither, null included, leaves srnFiDate
                            // empty.
                            if (DateTime.TryParseExact(resultItem.atrzrChgDt, "yyyy.MM.dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out outDate) || DateTime.TryParseExact(resultItem.atrzrChgDt, "yyyyMMdd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out outDate))
                            {
                                resultItem.srnFiDate = outDate.ToString("yyyy.MM.dd HH:mm");
                            }
                            else
                            {
                                resultItem.srnFiDate = "";
                            }
                        }
                    }
                }

                SCLog.Debug("전자서명의견정보조회 종료");

                return resultList;
            }
            catch (JsonReaderException ex)
            {
                // Each handler logs the message and rethrows the same exception object, so callers
                // still see the original exception type. WebException gets its own handler only to
                // log different text.
                SCLog.Error("getChaeApprUigynHist() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("getChaeApprUigynHist() error : {0}", ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 채부결재서명의견조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<ApprUigynHistVO> selectDoeaonAtrzSgntOpon(Hashtable param)
        {
            // Starts empty for the same reason as in the opinion query: an empty reply or an empty
            // array returns an empty list.
            var resultList = new List<ApprUigynHistVO>();

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("채부결재서명의견조회 시작 : {0}", JsonConvert.SerializeObject(param));

                param["reqHeader"] = reqHeaders;
                SolnorenAtrzSgntInfIdntyDac solnorenDac = new SolnorenAtrzSgntInfIdntyDac();
                string result = solnorenDac.selectDoeaonAtrzSgntOpon(param);

                if (!String.IsNullOrEmpty(result))
                {
                    var resultJson = JObject.Parse(result);

                    if (resultJson["data"]["selectDoeaonAtrzSgntOpon"].HasValues)
                    {
                        resultList = JsonConvert.DeserializeObject<List<ApprUigynHistVO>>(resultJson["data"]["selectDoeaonAtrzSgntOpon"].ToString());

                        foreach (var resultItem in resultList)
                        {
                            DateTime outDate;
                            // Uses the same two-format parse as the opinion query, but on
                            // lastChgDt. This query has no opinion-text step.
                            if (DateTime.TryParseExact(resultItem.lastChgDt, "yyyy.MM.dd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out outDate) || DateTime.TryParseExact(resultItem.lastChgDt, "yyyyMMdd HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out outDate))
                            {
                                resultItem.srnFiDate = outDate.ToString("yyyy.MM.dd HH:mm");
                            }
                            else
                            {
                                resultItem.srnFiDate = "";
                            }
                        }
                    }
                }

                SCLog.Debug("채부결재서명의견조회 종료");

                return resultList;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectDoeaonAtrzSgntOpon() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectDoeaonAtrzSgntOpon() error : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
