/*
 * Passes a parameter table, with the stored request headers added under "reqHeader", to
 * SolnorenByBtprtLbrrThrstDac and returns the reply string unparsed. Every failure is logged and
 * then rethrown as the same exception object.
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
    public class SolnorenByBtprtLbrrThrstBiz
    {
        private RequestHeaders reqHeaders;

        public SolnorenByBtprtLbrrThrstBiz(RequestHeaders requestHeaders)
        {
            this.reqHeaders = requestHeaders;
        }

        //당사자별 인부요지 조회
        public string selectByBtprtLbrrThrstLst(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("당사자별 인부요지 정보 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                // Set after the log line, so the logged JSON leaves out the headers; the key stays
                // in the caller's table afterwards.
                param["reqHeader"] = this.reqHeaders;

                SolnorenByBtprtLbrrThrstDac solnorenByBtprtLbrrThrstDac = new SolnorenByBtprtLbrrThrstDac();
                string strResult = solnorenByBtprtLbrrThrstDac.selectByBtprtLbrrThrstLst(param);

                SCLog.Debug("당사자별 인부요지 정보 다운로드 종료");

                // There is no parsing or empty check here, so a null or empty reply reaches the
                // caller as it is.
                return strResult;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectByBtprtLbrrThrstLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectByBtprtLbrrThrstLst() error : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
