/*
 * Sends a change of statement content through SolnorenStmtCttChgDac and reduces its reply to a
 * success flag. The stored request headers are added to the caller's Hashtable under "reqHeader"
 * before the call. The count at data.updateStmtStatCd is read as an int. A null or empty reply
 * returns false instead of throwing. Parse and network errors are logged and rethrown.
 */
using System;
using System.Collections;
using Solnoren.Framework.Common.Log;
using Solnoren.Dac;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorriNex.Http;

namespace Solnoren.Biz
{
    /// <summary>
    /// 서면진술등록 진술내용변경 Biz
    /// </summary>
    public class SolnorenStmtCttChgBiz
    {
        private RequestHeaders reqHeaders;
        public SolnorenStmtCttChgBiz(RequestHeaders requestHeaders)
        {
            reqHeaders = requestHeaders;
        }

        /// <summary>
        /// 진술내용변경
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool updateStmtStatCd(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("서면진술등록(진술내용변경) 시작 : {0}", JsonConvert.SerializeObject(param));

                param["reqHeader"] = reqHeaders;
                SolnorenStmtCttChgDac solnorenDac = new SolnorenStmtCttChgDac();
                string result = solnorenDac.updateStmtStatCd(param);

                SCLog.Debug("서면진술등록(진술내용변경) 종료");

                // For example, a reply of {"data":{"updateStmtStatCd":1}} returns true, and a
                // count of 0 returns false.
                if (!String.IsNullOrEmpty(result))
                {
                    // Any positive updated count counts as success. A count of zero or less
                    // returns false.
                    if (JsonConvert.DeserializeObject<int>(JObject.Parse(result)["data"]["updateStmtStatCd"].ToString()) > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (JsonReaderException ex)
            {
                // Raised when the reply is not valid JSON, or when the value at
                // data.updateStmtStatCd cannot be read as an int.
                SCLog.Error("updateStmtStatCd() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                // Catches other failures, including a reply that has no data.updateStmtStatCd
                // path.
                SCLog.Error("updateStmtStatCd() error : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
