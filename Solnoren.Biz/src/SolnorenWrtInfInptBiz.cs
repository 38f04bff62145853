/*
 * Saves proof-purpose writing information by passing the caller's parameters, with the stored
 * request headers added under reqHeader, to SolnorenWrtInfInptDac. The Dac's response string is
 * returned as is, without parsing, so a null or empty response reaches the caller unchanged.
 * Failures are logged by exception type and rethrown.
 */
using System;
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Solnoren.Dac;
using Solnoren.Framework.Common.Log;
using TorriNex.Http;
using System.Net;
using Solnoren.Framework.Model.VO;

namespace Solnoren.Biz
{
    /// <summary>
    /// 입증취지(작성정보) 저장
    /// </summary>
    public class SolnorenWrtInfInptBiz
    {
        private RequestHeaders reqHeaders;

        public SolnorenWrtInfInptBiz(RequestHeaders requestHeaders)
        {
            this.reqHeaders = requestHeaders;
        }

        public string updatePrvIntntInpt(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("입증취지(작성정보) 저장 시작 : {0}", JsonConvert.SerializeObject(param));

                // Mutates the caller's table; because this comes after the start log, the header
                // entry does not appear in the logged parameters but stays in the table after the
                // call.
                param["reqHeader"] = this.reqHeaders;

                //Dac 호출
                string res = new SolnorenWrtInfInptDac().updatePrvIntntInpt(param);
                //Biz 작업이 없어 바로 리턴

                SCLog.Debug("입증취지(작성정보) 저장 종료");
                return res;
            }
            catch (JsonReaderException exce)
            {
                SCLog.Error("updatePrvIntntInpt() error : {0}", exce.Message);
                throw exce;
            }
            catch (WebException exce)
            {
                SCLog.Error("WebException 발생 : {0}", exce.Message);
                throw exce;
            }
            catch (Exception exce)
            {
                SCLog.Error("updatePrvIntntInpt() error : {0}", exce.Message);
                throw exce;
            }
        }


    }

}
