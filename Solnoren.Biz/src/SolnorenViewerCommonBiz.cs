/*
 * Groups common viewer calls: reading a server property, an update that returns a gyulCd, fetching
 * approval document data, fetching certificate strings for a user, and AES-256 encryption and
 * decryption. The first four go through a new SolnorenViewerCommonDac instance, and the two AES
 * methods post to fixed endpoint paths. Where the response is parsed, the value is read from its
 * "data" object, and an empty value becomes "" or an unset field. Request headers given to the
 * second constructor are kept in a field, but none of these methods add them to the parameters.
 * Each method logs its start with SCLog, and logs and rethrows any exception.
 */
using System;
using System.Collections;
using Newtonsoft.Json;
using System.Net;
using TorriNex.Http;
using Newtonsoft.Json.Linq;
using Solnoren.Dac;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Common.Util;
using Solnoren.Framework.Model.VO;

namespace Solnoren.Biz
{
    /// <summary>
    /// 뷰어 공통 기능에 대한 데이터 조회, 처리
    /// </summary>
    public class SolnorenViewerCommonBiz
    {

        private RequestHeaders reqHeaders;
        /// <summary>
        /// default 생성자.
        /// 
        /// </summary>
        public SolnorenViewerCommonBiz()
        {

        }
        /// <summary>
        /// 생성자[요청헤더]
        /// 
        /// </summary>
        /// <param name="requestHeaders"></param>
        public SolnorenViewerCommonBiz(RequestHeaders requestHeaders)
        {
            reqHeaders = requestHeaders;
        }

        /// <summary>
        /// 서버 properties 관리(조회) 처리
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns>조회결과</returns>
        public string selectPropertiesVal(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                // Logging happens before the Dac call and nothing is added afterwards, so the
                // logged parameters are the ones sent.
                SCLog.Debug("서버 properties조회 저장 시작 : {0}", JsonConvert.SerializeObject(param));
                string resultList = new SolnorenViewerCommonDac().selectPropertiesVal(param);
                SCLog.Debug("서버 properties조회 저장 종료");
                // The response is parsed without an empty check, so an empty or null response
                // surfaces as an exception from JObject.Parse rather than as "".
                JObject job = JObject.Parse(resultList);
                string strRtnVal = "";
                // data.server is returned as its text, or "" when empty; if server holds an
                // object, its JSON text is returned, and a missing data or server key makes the
                // lookup null so ToString throws.
                if (!string.IsNullOrEmpty(job["data"]["server"].ToString()))
                {
                    strRtnVal = job["data"]["server"].ToString();
                }
                return strRtnVal;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("selectPropertiesVal() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 문건을 편철/보류/진행 처리
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns>조회결과</returns>
        public string updateOfdocKofilePndgProg(Hashtable param)
        {
            // Stays "" when the Dac returns nothing; otherwise it becomes the text of data.gyulCd,
            // and a response without that key throws.
            string gyulCd = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("문건을 편철/보류/진행 처리 시작 : {0}", JsonConvert.SerializeObject(param));
                string resultList = new SolnorenViewerCommonDac().updateOfdocKofilePndgProg(param);
                SCLog.Debug("문건을 편철/보류/진행 처리 종료");
                if (!string.IsNullOrEmpty(resultList))
                {
                    JObject job = JObject.Parse(resultList);

                    gyulCd = job["data"]["gyulCd"].ToString();
                }
                return gyulCd;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("updateOfdocKofilePndgProg() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 결재문서 정보조회
        /// 
        /// </summary>
        /// <param name="param">조회조건</param>
        /// <returns>조회결과</returns>
        public string selectAtrzDoc(Hashtable param)
        {

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("결재문서 정보조회 시작 : {0}", JsonConvert.SerializeObject(param));
                // Passed through unparsed, so the caller receives the Dac's JSON string unchanged.
                string rtnResult = new SolnorenViewerCommonDac().selectAtrzDoc(param);
                SCLog.Debug("결재문서 정보조회 종료");
                return rtnResult;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("updateOfdocKofilePndgProg() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// 서버인증서 조회
        /// 
        /// </summary>
        /// <param name="userId">사용자ID</param>
        /// <returns>조회결과</returns>
        public CertInfo getSignInfo(string userId)
        {
            // Returned even when the response is empty, so callers can get a CertInfo whose fields
            // were never set.
            CertInfo ci = new CertInfo();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("서버인증서조회 시작 : {0}", Newtonsoft.Json.JsonConvert.SerializeObject(userId));

                Hashtable param = new Hashtable();
                // The user ID is the only parameter sent; the method builds the Hashtable itself.
                param["userId"] = userId;

                string strData = new SolnorenViewerCommonDac().getSignInfo(param);
                if (!String.IsNullOrEmpty(strData))
                {
                    JObject job = JObject.Parse(strData);

                    // Each certificate string is copied only when non-empty, so an empty value in
                    // the response leaves the CertInfo field as it was instead of setting it to
                    // "".
                    if (!string.IsNullOrEmpty(job["data"]["getSignInfo"]["userCertStr"].ToString()))
                    {
                        ci.userCertStr = job["data"]["getSignInfo"]["userCertStr"].ToString(); // 사용자 인증서 구문
                    }
                    if (!string.IsNullOrEmpty(job["data"]["getSignInfo"]["signCertStr"].ToString()))
                    {
                        ci.signCertStr = job["data"]["getSignInfo"]["signCertStr"].ToString();    // 기안시 기안자에 의해 생성된 서명 인증서 
                    }
                }
                SCLog.Debug("서버인증서조회 종료");
                return ci;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("getSignInfo() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("WebException 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("Exception 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// AES256 암호화
        /// </summary>
        /// <param name="encStr">암호화할 난수</param>
        /// <returns>암호화된 값</returns>
        public string EncrypteAES256String(String encStr)
        {
            string rtnValue = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                // The input string is not written to the log here, whereas DecrypteAES256String
                // logs its input.
                SCLog.Debug("AES256 암호화 시작");

                Hashtable param = new Hashtable();
                param["encStr"] = encStr;

                // Sent straight through SolnorenHttp to the server endpoint. No Dac or request header
                // is involved, and the work is done server-side.
                string result = SolnorenHttp.PostSOLNOREN("/solnorenViewerCommon/EncrypteAES256String.on", param);
                if (!string.IsNullOrEmpty(result))
                {
                    JObject job = JObject.Parse(result);
                    // The encrypted value is read from the lowercase key
                    // data.encrypteaes256string; an empty response or empty value leaves "" as the
                    // result, and a missing key makes the lookup null so ToString throws.
                    if (!string.IsNullOrEmpty(job["data"]["encrypteaes256string"].ToString()))
                    {
                        rtnValue = job["data"]["encrypteaes256string"].ToString();
                    }
                }
                SCLog.Debug("AES256 암호화 종료");
                return rtnValue;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("DecrypteAES256String() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("DecrypteAES256String 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("DecrypteAES256String 발생 : {0}", exc.Message);
                throw exc;
            }
        }

        /// <summary>
        /// AES256 복호화
        /// </summary>
        /// <param name="decStr">복호화할 난수</param>
        /// <returns>복호화된 값</returns>
        public string DecrypteAES256String(String decStr)
        {

            string rtnValue = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                // Unlike encryption, the input is serialised into the debug log.
                SCLog.Debug("AES256 복호화 시작 : {0}", JsonConvert.SerializeObject(decStr));

                Hashtable param = new Hashtable();
                param["decStr"] = decStr;

                string result = SolnorenHttp.PostSOLNOREN("/solnorenViewerCommon/DecrypteAES256String.on", param);
                if (!string.IsNullOrEmpty(result))
                {
                    JObject job = JObject.Parse(result);
                    // Same pattern as encryption, read from data.decrypteaes256string: an empty
                    // response or value gives "", and a missing key throws.
                    if (!string.IsNullOrEmpty(job["data"]["decrypteaes256string"].ToString()))
                    {
                        rtnValue = job["data"]["decrypteaes256string"].ToString();
                    }
                }
                SCLog.Debug("AES256 복호화 종료");
                return rtnValue;
            }
            catch (JsonReaderException exc)
            {
                SCLog.Error("DecrypteAES256String() error : {0}", exc.Message);
                throw exc;
            }
            catch (WebException exc)
            {
                SCLog.Error("DecrypteAES256String 발생 : {0}", exc.Message);
                throw exc;
            }
            catch (Exception exc)
            {
                SCLog.Error("DecrypteAES256String 발생 : {0}", exc.Message);
                throw exc;
            }
        }
    }
}
