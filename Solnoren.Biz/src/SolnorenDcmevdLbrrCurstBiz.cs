/*
 * Sends two requests through SolnorenDcmevdLbrrCurstDac, each with the stored request headers
 * added to the caller's table under "reqHeader". selectDcmevdLbrrLst hands back the raw reply
 * text, while changeDcmevdStat parses the reply and returns only one code from it. Both log start
 * and end, and both log and then rethrow any failure.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Solnoren.Dac;
using Solnoren.Framework.Common.Log;
using TorriNex.Http;
using System;
using System.Collections;

namespace Solnoren.Biz
{
    public class SolnorenDcmevdLbrrCurstBiz
    {
        private RequestHeaders reqHeaders;

        public SolnorenDcmevdLbrrCurstBiz(RequestHeaders requestHeaders)
        {
            this.reqHeaders = requestHeaders;
        }

        //서증인부현황 조회
        public string selectDcmevdLbrrLst(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("서증인부현황 정보 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                // Added after the parameters are logged, so the headers stay out of the log; the
                // caller's table keeps the key after the call.
                param["reqHeader"] = this.reqHeaders;

                SolnorenDcmevdLbrrCurstDac solnorenDcmevdLbrrCurstDac = new SolnorenDcmevdLbrrCurstDac();
                string strResult = solnorenDcmevdLbrrCurstDac.selectDcmevdLbrrLst(param);

                SCLog.Debug("서증인부현황 정보 다운로드 종료");

                // Returned without parsing, so an empty or null reply reaches the caller
                // unchanged.
                return strResult;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectDcmevdLbrrLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectDcmevdLbrrLst() error : {0}", ex.Message);
                throw ex;
            }
        }

        //서증상태 변경
        public string changeDcmevdStat(Hashtable param)
        {
            // Stays "" when the reply is null or empty, because parsing is then skipped.
            string result = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("서증상태 변경 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = this.reqHeaders;

                SolnorenDcmevdLbrrCurstDac solnorenDcmevdLbrrCurstDac = new SolnorenDcmevdLbrrCurstDac();
                string strResult = solnorenDcmevdLbrrCurstDac.changeDcmevdStat(param);
                if (!String.IsNullOrEmpty(strResult))
                {
                    // Reads data.result.gyulCd, so the reply {"data":{"result":{"gyulCd":"00"}}}
                    // yields "00". If data or result is absent, the chain throws
                    // NullReferenceException, which the general catch logs and rethrows.
                    result = JObject.Parse(strResult)["data"]["result"]["gyulCd"].ToString();
                }
                SCLog.Debug("서증상태 변경 종료");

                return result;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("changeDcmevdStat() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("changeDcmevdStat 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("changeDcmevdStat() error : {0}", ex.Message);
                throw ex;
            }
        }

    }
}
