/*
 * Wraps three SolnorenAtrzActDac calls and reshapes their JSON replies for the caller. Each method
 * logs the incoming table, adds the constructor's RequestHeaders to it under "reqHeader", creates
 * a new data-access object and reads the reply node under data that has the method's own name.
 * selectAtrzStat packs three fields into one pipe-separated string. saveAtrzInfWrt returns a flag
 * and passes a number back through a ref argument. selectDoeaonAtrzStat fills a Hashtable under
 * renamed keys. Only the header is kept between calls, so they may run in any order.
 */
using System;
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Diagnostics;
using Solnoren.Dac;
using TorriNex.Http;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Common.Util;

namespace Solnoren.Biz
{
    public class SolnorenAtrzActBiz
    {
        private RequestHeaders reqHeaders;

        public SolnorenAtrzActBiz(RequestHeaders requestHeaders)
        {
            this.reqHeaders = requestHeaders;
        }

        // 결재 상태를 확인
        public string selectAtrzStat(Hashtable param)
        {
            string result = "";

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("결재 상태를 확인 조회 정보 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                // Set after the log line, so the headers never show in the logged JSON; the
                // caller's Hashtable keeps this key after the call returns.
                param["reqHeader"] = this.reqHeaders;

                SolnorenAtrzActDac solnorenAtrzActDac = new SolnorenAtrzActDac();
                string strResult = solnorenAtrzActDac.selectAtrzStat(param);

                if (!String.IsNullOrEmpty(strResult))
                {
                    var resultJObject = JObject.Parse(strResult);

                    // The result stays "" for a null or empty reply. Otherwise the fields are
                    // joined with "|" in the order result, lastAtrzStatCd, ecazDocSrno, so the
                    // values "2", "B" and "15" give "2|B|15". A missing node makes the indexer
                    // chain throw NullReferenceException, which the general catch logs and
                    // rethrows.
                    result = resultJObject["data"]["selectAtrzStat"]["result"].ToString();  //결재처리 결과 조회 1.미결재 2.결재완료
                    result = result + "|" + resultJObject["data"]["selectAtrzStat"]["lastAtrzStatCd"].ToString();  //결재상태코드
                    result = result + "|" + resultJObject["data"]["selectAtrzStat"]["ecazDocSrno"].ToString();  //결재문서일련번호

                }
                SCLog.Debug("결재 상태를 확인 조회 정보 다운로드 종료");

                return result;
            }
            catch (JsonReaderException ex)
            {
                // Each catch logs the message and rethrows the same exception object, so callers
                // still see parse, network and other failures.
                SCLog.Error("selectAtrzStat() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("Exception 발생 : {0}", ex.Message);
                throw ex;
            }
        }

        // 결재정보작성저장
        public string saveAtrzInfWrt(Hashtable param, ref string ecazDocSrno)
        {
            string result = "";
            
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("결재정보작성 저장 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = this.reqHeaders;

                SolnorenAtrzActDac solnorenAtrzActDac = new SolnorenAtrzActDac();
                string strResult = solnorenAtrzActDac.saveAtrzInfWrt(param);
                // ecazDocSrno is written only for a non-empty reply. Otherwise the caller's value
                // stays as it was and "" is returned, so test the return value before trusting the
                // ref argument.
                if (!String.IsNullOrEmpty(strResult))
                {
                    var resultJObject = JObject.Parse(strResult);

                    ecazDocSrno = resultJObject["data"]["saveAtrzInfWrt"].ToString(); 
                    // Returned for any non-empty reply; the reply's content is not checked.
                    result = "U";   // 수정(UPDATE)
                }
                SCLog.Debug("결재정보작성저장 종료");

                return result;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("saveAtrzInfWrt() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("Exception 발생 : {0}", ex.Message);
                throw ex;
            }
        }

        // 채부결재처리 초기화 모듈
        public Hashtable selectDoeaonAtrzStat(Hashtable param)
        {
            // Elapsed time is logged only on the normal path; the catch blocks return or rethrow
            // without stopping or logging it.
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            // cbapprStatus and cbapprStatusMsg are set on every returning path; docId, jidSer and
            // ecazDocSrno are set only when the status is not "3^00".
            Hashtable hashtable = new Hashtable();

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("채부결재상태확인 조회 정보 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = this.reqHeaders;

                SolnorenAtrzActDac solnorenAtrzActDac = new SolnorenAtrzActDac();
                string strResult = solnorenAtrzActDac.selectDoeaonAtrzStat(param);

                SCLog.Debug("채부결재상태확인 조회 정보 다운로드 종료");

                if (!String.IsNullOrEmpty(strResult))
                {
                    var resultJObject = JObject.Parse(strResult);

                    hashtable["cbapprStatus"] = resultJObject["data"]["selectDoeaonAtrzStat"]["result"].ToString(); //조회 3^작성중, A^미결재, B^부결
                    hashtable["cbapprStatusMsg"] = resultJObject["data"]["selectDoeaonAtrzStat"]["resultMsg"].ToString();

                    // "3^00" is also what this method writes itself for empty replies and
                    // failures; only a different status copies ecdocId into docId and evdncSeq
                    // into jidSer.
                    if (hashtable["cbapprStatus"].ToString() != "3^00")
                    {
                        hashtable["docId"] = resultJObject["data"]["selectDoeaonAtrzStat"]["ecdocId"].ToString();
                        hashtable["jidSer"] = resultJObject["data"]["selectDoeaonAtrzStat"]["evdncSeq"].ToString();
                        // An empty ecazDocSrno leaves the key out rather than storing "", so a
                        // Hashtable lookup for it returns null.
                        if (resultJObject["data"]["selectDoeaonAtrzStat"]["ecazDocSrno"].ToString() != "")
                        {
                            hashtable["ecazDocSrno"] = resultJObject["data"]["selectDoeaonAtrzStat"]["ecazDocSrno"].ToString();
                        }
                    }

                    SCLog.Debug("채부결재상태확인 결과 json to c# object 종료", Convert.ToString(stopwatch.Elapsed));
                }
                else
                {
                    hashtable["cbapprStatus"] = "3^00";
                    hashtable["cbapprStatusMsg"] = "결과값이 비어 있습니다.";
                }

                stopwatch.Stop();
                SCLog.Debug("채부결재처리 초기화 모듈 종료");
                SCLog.Debug("종료시간 : " + Convert.ToString(stopwatch.Elapsed));
                SCLog.Debug("================================================================================");

                return hashtable;
            }
            catch (JsonReaderException ex)
            {
                // A parse failure becomes a "3^00" result with the exception text as its message,
                // returned instead of thrown. The general catch below does the same, and that
                // includes the NullReferenceException from a missing JSON node.
                hashtable["cbapprStatus"] = "3^00";
                hashtable["cbapprStatusMsg"] = ex.Message;
                SCLog.Error("chkDoeaonAtrzStat() error : {0}", ex.Message);
                return hashtable;
            }
            catch (System.Net.WebException ex)
            {
                // Caught before the general catch, so network failures still reach the caller
                // instead of becoming a "3^00" result.
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                hashtable["cbapprStatus"] = "3^00";
                hashtable["cbapprStatusMsg"] = ex.Message;
                SCLog.Error("chkDoeaonAtrzStat() error : {0}", ex.Message);
                return hashtable;
            }
        }
    }
}
