/*
 * Saves a designated-list code through SolnorenDsgnLstStngDac and returns the server's result
 * string. The method adds the stored RequestHeaders to the caller's Hashtable, sends it, and reads
 * data.server.result from the JSON reply. A null or empty reply gives an empty string, and
 * failures are logged and rethrown.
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
    /// 지정목록코드 Biz
    /// </summary>
    public class SolnorenDsgnLstStngBiz
    {
        private RequestHeaders reqHeaders;
        public SolnorenDsgnLstStngBiz(RequestHeaders requestHeaders)
        {
            reqHeaders = requestHeaders;
        }

        /// <summary>
        /// 지정목록코드 저장
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string saveDsgnLstCd(Hashtable param)
        {
            string _result = "";

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("지정목록코드 저장 시작 : {0}", JsonConvert.SerializeObject(param));

                // This entry stays in the caller's Hashtable after the call returns.
                param["reqHeader"] = reqHeaders;
                SolnorenDsgnLstStngDac solnorenDac = new SolnorenDsgnLstStngDac();
                string result = solnorenDac.saveDsgnLstCd(param);

                if (!String.IsNullOrEmpty(result))
                {
                    // Whatever token sits at data.server.result is returned as text. If the data
                    // or server key is missing, the indexer gives null and this line throws; the
                    // general catch then logs and rethrows.
                    _result = JObject.Parse(result)["data"]["server"]["result"].ToString();
                }
                else
                {
                    _result = "";
                }

                SCLog.Debug("지정목록코드 저장 종료");
                
                return _result;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("saveDsgnLstCd() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("saveDsgnLstCd() error : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
