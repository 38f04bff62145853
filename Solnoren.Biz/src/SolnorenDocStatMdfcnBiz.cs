/*
 * Makes two calls through SolnorenDocStatMdfcnDac. selectDocStatChgHst turns the reply's
 * data.selectDocStatChgHst node into a List<HistoryVO> and makes two of its content fields
 * non-null. changeDocStatRlsYn returns only data.result.gyulCd from its reply. Both methods log
 * the table, add the stored request headers under "reqHeader" before the call, and log and rethrow
 * every failure. An empty reply gives an empty list or "" respectively.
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

namespace Solnoren.Biz
{
    public class SolnorenDocStatMdfcnBiz
    {
        private RequestHeaders reqHeaders;

        public SolnorenDocStatMdfcnBiz(RequestHeaders requestHeaders)
        {
            this.reqHeaders = requestHeaders;
        }

        // 문서상태변경이력조회
        public List<HistoryVO> selectDocStatChgHst(Hashtable param)
        {
            // Stays this empty list when the reply is null or empty.
            List<HistoryVO> list = new List<HistoryVO>();

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("문서상태변경이력조회 정보 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = this.reqHeaders;

                SolnorenDocStatMdfcnDac solnorenDocStatMdfcnDac = new SolnorenDocStatMdfcnDac();
                string strResult = solnorenDocStatMdfcnDac.selectDocStatChgHst(param);
                if (!String.IsNullOrEmpty(strResult))
                {
                    // Deserialized from the JSON text of data.selectDocStatChgHst. A missing node
                    // throws NullReferenceException, which the general catch logs and rethrows.
                    list = JsonConvert.DeserializeObject<List<HistoryVO>>(JObject.Parse(strResult)["data"]["selectDocStatChgHst"].ToString());
                    // Null bchgEcdocCtt and achgEcdocCtt values are replaced with "" in place, so
                    // callers can use these two fields without null checks; other HistoryVO fields
                    // are not touched.
                    foreach (HistoryVO historyVO in list)
                    {
                        if (historyVO.bchgEcdocCtt == null)
                        {
                            historyVO.bchgEcdocCtt = "";
                        }
                        if (historyVO.achgEcdocCtt == null)
                        {
                            historyVO.achgEcdocCtt = "";
                        }
                    }
                }
                SCLog.Debug("문서상태변경이력조회 정보 다운로드 종료");

                return list;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectDocStatChgHst() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("Exception 발생 : {0}", ex.Message);
                throw ex;
            }
        }

        // 문서상태공개여부변경저장
        public string changeDocStatRlsYn(Hashtable param)
        {
            string result = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("문서상태공개여부변경 시작 : {0}", JsonConvert.SerializeObject(param));
                // Set after the log line, so the headers are not logged; the caller's table keeps
                // this key after the call.
                param["reqHeader"] = this.reqHeaders;

                SolnorenDocStatMdfcnDac solnorenDocStatMdfcnDac = new SolnorenDocStatMdfcnDac();
                string strResult = solnorenDocStatMdfcnDac.changeDocStatRlsYn(param);
                if (!String.IsNullOrEmpty(strResult))
                {
                    // Only gyulCd is returned, so the reply {"data":{"result":{"gyulCd":"00"}}}
                    // gives "00". An empty reply gives "" without any parsing.
                    result = JObject.Parse(strResult)["data"]["result"]["gyulCd"].ToString();                 
                }
                SCLog.Debug("문서상태공개여부변경 종료");

                return result;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("saveAtrzInfWrt() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("Exception 발생 : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
