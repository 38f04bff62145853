/*
 * Looks up alert users and LDAP ID information. Each method logs the request, adds the stored
 * request headers to the caller's Hashtable, and asks SolnorenAlrmUserDac for a JSON string. It
 * then maps that string's data.alimList node into view objects. Errors are logged by exception
 * type and rethrown to the caller.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
    /// 알리미사용자 목록
    /// </summary>
    public class SolnorenAlrmUserBiz
    {
        /// <summary>
        /// Captured once at construction and copied into every outgoing parameter table, so one
        /// instance serves one request context.
        /// </summary>
        private RequestHeaders reqHeaders;

        public SolnorenAlrmUserBiz(RequestHeaders requestHeaders) {
            this.reqHeaders = requestHeaders;
        }

        /// <summary>
        /// 알리미사용자 목록
        /// </summary>
        public List<AlimiVO> selectAlrmUser(Hashtable param)
        {
            // Starts as an empty list, so a null or empty Dac response returns an empty list
            // rather than null.
            List<AlimiVO> result = new List<AlimiVO>();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                // The parameters are serialized before reqHeader is added, so the logged text
                // shows only the caller's own keys.
                SCLog.Debug("알리미사용자 목록 요청 시작 : {0}", JsonConvert.SerializeObject(param));

                // This writes into the caller's Hashtable, so the reqHeader entry is still in that
                // table after the call returns.
                param["reqHeader"] = this.reqHeaders;
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                sw.Start();

                //Dac 호출
                string res = new SolnorenAlrmUserDac().selectAlrmUser(param);
                //Biz 작업이 없어 바로 리턴
                if (!string.IsNullOrEmpty(res))
                {
                    // Malformed response text throws JsonReaderException here, and the first catch
                    // logs it under this method's name.
                    JObject jObjectRes = JObject.Parse(res);

                    result = new List<AlimiVO>();
                    // The response must have a data object holding alimList; if either is missing,
                    // the indexer yields null, the ToString call throws, and the general catch
                    // logs and rethrows that exception.
                    result = JsonConvert.DeserializeObject<List<AlimiVO>>(jObjectRes["data"]["alimList"].ToString());
                    
                }

                return result;
            }
            catch (JsonReaderException exce)
            {
                SCLog.Error("selectAlrmUser() error : {0}", exce.Message);
                throw exce;
            }
            catch (WebException exce)
            {
                SCLog.Error("WebException 발생 : {0}", exce.Message);
                throw exce;
            }
            catch (Exception exce)
            {
                SCLog.Error("selectAlrmUser() error : {0}", exce.Message);
                throw exce;
            }
        }

        public ldapUserInfoVo selectLDAPID(Hashtable param)
        {
            // Defaults to an empty object, which is returned when the Dac gives back null or an
            // empty string.
            ldapUserInfoVo result = new ldapUserInfoVo();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("LDAP아이디 정보 요청 시작 : {0}", JsonConvert.SerializeObject(param));

                param["reqHeader"] = this.reqHeaders;
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                sw.Start();

                //Dac 호출
                string res = new SolnorenAlrmUserDac().selectLDAPID(param);
                //Biz 작업이 없어 바로 리턴
                if (!string.IsNullOrEmpty(res))
                {
                    JObject jObjectRes = JObject.Parse(res);

                    // Reads the same data.alimList node as selectAlrmUser but deserializes it as a
                    // single object instead of a list.
                    result = JsonConvert.DeserializeObject<ldapUserInfoVo>(jObjectRes["data"]["alimList"].ToString());

                }

                return result;
            }
            catch (JsonReaderException exce)
            {
                SCLog.Error("selectLDAPID() error : {0}", exce.Message);
                throw exce;
            }
            catch (WebException exce)
            {
                SCLog.Error("WebException 발생 : {0}", exce.Message);
                throw exce;
            }
            catch (Exception exce)
            {
                SCLog.Error("selectLDAPID() error : {0}", exce.Message);
                throw exce;
            }
        }


    }

}
