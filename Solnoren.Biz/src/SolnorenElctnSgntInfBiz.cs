/*
 * Fetches DigitCertVO entries through SolnorenElctnSgntInfDac and returns them in a Hashtable
 * together with a status code. The method adds the stored RequestHeaders to the caller's
 * Hashtable, reads the array at data.selectElctnSgntInf, and derives each entry's birthdate from
 * rrno. The returned Hashtable always holds the keys gyulCd and CertList. When the DAC returns
 * text they are S and the list; when it returns null or empty they are E and null.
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
    /// <summary>
    /// 입증취지 작성 정보 관련 Biz
    /// </summary>
    public class SolnorenElctnSgntInfBiz
    {
        private RequestHeaders reqHeaders;

        public SolnorenElctnSgntInfBiz(RequestHeaders requestHeaders)
        {
            reqHeaders = requestHeaders;
        }

        /// <summary>
        /// 입증취지 작성정보 저장
        /// </summary>
        /// <param name="param"></param>
        /// <returns>입증취지 여부와 입증취지 작성 정보 리스트 리턴</returns>
        public Hashtable selectElctnSgntInf(Hashtable param)
        {
            var returnLst = new Hashtable();

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("입증취지(작성정보) 저장 시작 : {0}", JsonConvert.SerializeObject(param));

                param["reqHeader"] = reqHeaders;
                SolnorenElctnSgntInfDac solnorenDac = new SolnorenElctnSgntInfDac();
                string result = solnorenDac.selectElctnSgntInf(param);

                if (!String.IsNullOrEmpty(result))
                {
                    // Here no HasValues check is made. An empty array gives an empty list, and a
                    // missing key throws into the general catch.
                    var digitCertVOLst = JsonConvert.DeserializeObject<List<DigitCertVO>>(JObject.Parse(result)["data"]["selectElctnSgntInf"].ToString());

                    foreach (var digitCertVO in digitCertVOLst)
                    {
                        // A null rrno leaves birthdate as it was deserialized.
                        if (digitCertVO.rrno != null)
                        {
                            if (digitCertVO.rrno.Length == 13)
                            {
                                // Only a 13-character value is split. Its first six characters
                                // become three dot-joined pairs, so a value starting ABCDEF gives
                                // AB.CD.EF; a value of any other length is copied unchanged.
                                digitCertVO.birthdate = digitCertVO.rrno.Substring(0, 2) + "." + digitCertVO.rrno.Substring(2, 2) + "." + digitCertVO.rrno.Substring(4, 2);
                            }
                            else
                            {
                                digitCertVO.birthdate = digitCertVO.rrno;
                            }
                        }
                    }

                    // S is set whenever the reply is non-empty, even when the array has no
                    // elements.
                    returnLst["gyulCd"] = "S";
                    returnLst["CertList"] = digitCertVOLst;
                }
                else
                {
                    returnLst["gyulCd"] = "E";
                    returnLst["CertList"] = null;
                }

                SCLog.Debug("입증취지(작성정보) 저장 종료");

                return returnLst;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectElctnSgntInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectElctnSgntInf() error : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
