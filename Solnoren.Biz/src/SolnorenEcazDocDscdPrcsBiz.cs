/*
 * Passes the caller's parameters, with the request headers given at construction, to a new
 * SolnorenEcazDocDscdPrcsDac for each call, and turns the JSON text it returns into a plain
 * string. selectAtrzSrno takes one field from the first row under data.selectAtrzSrno, while
 * saveAtrzDocDscd returns the whole data.saveAtrzDocDscd node as text. Both return an empty string
 * when the Dac returns null or empty text, and both log and then rethrow any exception.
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
    /// <summary>
    /// Both methods insert reqHeaders into the caller's param before calling the Dac.
    /// </summary>
    public class SolnorenEcazDocDscdPrcsBiz
    {
        /// <summary>
        /// Each call on this instance writes this same object into the caller's param.
        /// </summary>
        private RequestHeaders reqHeaders;

        public SolnorenEcazDocDscdPrcsBiz(RequestHeaders requestHeaders)
        {
            this.reqHeaders = requestHeaders;
        }

        // 결재일련번호조회 조회
        public string selectAtrzSrno(Hashtable param)
        {
            // Stays empty when the Dac returns nothing or the row array has no values.
            string result = "";

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                // The param is serialized before reqHeader is added, so this log shows only the
                // caller's own keys.
                SCLog.Debug("결재일련번호조회 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                // This changes the caller's Hashtable, and the key stays there after the call. The
                // indexer overwrites an existing reqHeader, where Add would throw.
                param["reqHeader"] = this.reqHeaders;

                // Each call creates a new Dac, so no Dac state carries over between calls.
                SolnorenEcazDocDscdPrcsDac solnorenEcazDocDscdPrcsDac = new SolnorenEcazDocDscdPrcsDac();
                string strResult = solnorenEcazDocDscdPrcsDac.selectAtrzSrno(param);

                // The end log comes before parsing here, so it is written even if parsing then
                // fails.
                SCLog.Debug("결재일련번호조회 다운로드 종료");

                // Only the first array element's ecazDocSrno is used; an empty array gives "".
                if (!String.IsNullOrEmpty(strResult))
                {
                    var resultJObject = JObject.Parse(strResult);
                    // HasValues throws a NullReferenceException if the key is absent, which the
                    // general catch logs and rethrows.
                    if (resultJObject["data"]["selectAtrzSrno"].HasValues)
                    {
                        // For example, {"data":{"selectAtrzSrno":[{"ecazDocSrno":"123"}]}} gives
                        // 123 without quotes. A row without ecazDocSrno throws, and the general
                        // catch handles it.
                        result = resultJObject["data"]["selectAtrzSrno"][0]["ecazDocSrno"].ToString();
                    }
                }

                return result;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectAtrzSrno() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectAtrzSrno() error : {0}", ex.Message);
                throw ex;
            }
        }

        // 결재문서폐기처리 저장
        public string saveAtrzDocDscd(Hashtable param)
        {
            string result = "";

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("결재문서폐기 처리 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = this.reqHeaders;

                SolnorenEcazDocDscdPrcsDac solnorenEcazDocDscdPrcsDac = new SolnorenEcazDocDscdPrcsDac();
                string strResult = solnorenEcazDocDscdPrcsDac.saveAtrzDocDscd(param);
                if (!String.IsNullOrEmpty(strResult))
                {
                    // The save reply is read from the saveAtrzDocDscd key and returned as its JSON
                    // text.
                    result = JObject.Parse(strResult)["data"]["saveAtrzDocDscd"].ToString();
                }
                // This end log comes only after a successful parse, so a parse failure logs only
                // the error.
                SCLog.Debug("결재문서폐기 처리 종료");

                return result;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("saveAtrzDocDscd() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("saveAtrzDocDscd() error : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
