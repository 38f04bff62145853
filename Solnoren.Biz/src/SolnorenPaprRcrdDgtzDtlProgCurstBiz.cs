/*
 * Looks up the progress status of paper record digitization through
 * SolnorenPaprRcrdDgtzDtlProgCurstDac. The method adds the RequestHeaders held since construction
 * to the caller's Hashtable, calls the DAC, and returns the value at
 * data.selectDgtzProgStat.result as text. A null or empty reply gives an empty string instead.
 * Exceptions are logged and rethrown.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Solnoren.Dac;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Model.VO;
using TorriNex.Http;
using System;
using System.Collections;

//종이기록전자화현황
namespace Solnoren.Biz
{
    public class SolnorenPaprRcrdDgtzDtlProgCurstBiz
    {
        private RequestHeaders reqHeaders;

        public SolnorenPaprRcrdDgtzDtlProgCurstBiz(RequestHeaders requestHeaders)
        {

            reqHeaders = requestHeaders;


        }


        /// <summary>
        /// 종이기록 전자화 진행 상태 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectDgtzProgStat(Hashtable param)
        {

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("종이기록 전자화 진행상태 조회 시작 : {0}", JsonConvert.SerializeObject(param));


                // The headers are added after the log line, so they do not appear in the logged
                // parameters. The entry stays in the caller's Hashtable after the call.
                param["reqHeader"] = reqHeaders;
                string _result = "";

                SolnorenPaprRcrdDgtzDtlProgCurstDac solnorenDac = new SolnorenPaprRcrdDgtzDtlProgCurstDac();
                string result = solnorenDac.selectDgtzProgStat(param);

                if (!String.IsNullOrEmpty(result))
                {
                    // The three keys are read in turn. If any is missing, the indexer chain gives
                    // null and the next access throws into the general catch.
                    _result = JObject.Parse(result)["data"]["selectDgtzProgStat"]["result"].ToString();
                }

                SCLog.Debug("종이기록 전자화 진행상태 조회 종료");

                return _result;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectDgtzProgStat() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectDgtzProgStat() error : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
