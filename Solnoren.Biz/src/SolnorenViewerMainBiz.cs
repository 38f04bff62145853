/*
 * Turns the viewer's server calls into typed results. A screen fills a Hashtable, or a query
 * string for the two search methods. A method here may add the stored headers, then sends the
 * request through a new SolnorenViewerMainDac or through SolnorenHttp.GetExtraSOLNOREN, and reads
 * one node of the JSON reply. Most replies are read under a root "data" node, the search replies
 * under "result" and "rows", and three methods hand the reply text back unparsed. What an empty
 * reply becomes depends on the method: an empty list, "", false, true, "S", -1, 0, a default
 * object or null, and some methods parse it without checking. The only state kept between calls is
 * the header object captured at construction, but several methods change what the caller passes
 * in, such as the request table, girokInfoVo, allList, eDocFilePlusList and relSagunList.
 */
using System;
using Newtonsoft.Json;
using TorriNex.Component;
using Solnoren.Dac;
using Solnoren.Framework.Common.Util;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Model;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;
using System.Net;
using System.Linq;
using TorriNex.Http;
using Solnoren.Framework.Model.VO;

namespace Solnoren.Biz
{
	/// <summary>
	/// Business layer between the viewer screens and SolnorenViewerMainDac. Each public method logs,
	/// calls one server operation, picks one node out of the JSON envelope under "data" and maps it
	/// to view objects. Every caught exception is logged and rethrown, so callers still see the
	/// failure.
	/// </summary>
	public class SolnorenViewerMainBiz
	{
        /// <summary>
        /// Headers supplied by the owning screen. Most methods copy this into the caller's
        /// Hashtable under "reqHeader" before the call, so the caller's table is changed by the
        /// call. With the parameterless constructor the value stored is null.
        /// </summary>
        RequestHeaders reqHeaders = null;
        /// <summary>
        /// An instance built this way still runs every method. The methods that write the header
        /// then store null under "reqHeader", which replaces any value the caller had put under
        /// that key, so no header reaches the server through this path.
        /// </summary>
        public SolnorenViewerMainBiz()
		{
		}

		/// <summary>
		/// The header object given here is kept for the life of the instance and is never
		/// reassigned, so every call made through one instance sends the same headers. A screen
		/// that needs different headers must build another instance.
		/// </summary>
		public SolnorenViewerMainBiz(RequestHeaders requestHeaders)
		{
			reqHeaders = requestHeaders;
		}
        #region selectCsRcrdLst 기록 목록 조회
        /// <summary>
        /// 기록목록 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public String  selectCsRcrdLst(Hashtable param)
        {
            List<SjVO> resultVO = new List<SjVO>();
            // The header is written before the server call so that the data-access method finds it
            // under "reqHeader". The key stays in the caller's table after the call, so a table
            // reused later for a method that does not add the header still carries this one.
            param["reqHeader"] = reqHeaders;
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("기록목록 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                // The reply goes back to the caller as raw JSON text without parsing, so the
                // caller reads the "data" node itself. An empty reply is returned as received, and
                // this method does no JSON parsing of its own.
                string jsonData = new SolnorenViewerMainDac().selectCsRcrdLst(param);
                SCLog.Debug("기록목록 조회 종료");

                return jsonData;

            }
            catch (JsonReaderException ex)
            {
                // The narrower handlers come first because C# rejects a catch clause whose type an
                // earlier clause for a base type, such as Exception, already covers. Each handler
                // logs only the message text and then rethrows the same exception object, so
                // callers can still catch by type.
                SCLog.Error("selectCsRcrdLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                // WebException reaches this handler from the transport inside the data-access
                // call. It is logged with a label that names the exception type rather than the
                // method, and then rethrown.
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsRcrdLst() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectDoevetLst 서증 목록 조회
        /// <summary>
        /// 서증 목록 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<SjVO> selectDoevetLst(Hashtable param)
        {
            // Starts as an empty list, so an empty reply returns an empty list rather than null.
            // Only a non-empty reply replaces it.
            List<SjVO> resultVO = new List<SjVO>();

            param["reqHeader"] = reqHeaders;
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("서증목록 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                String jsonData = new SolnorenViewerMainDac().selectDoevetLst(param);

                if (!String.IsNullOrEmpty(jsonData))
                {
                    JObject jdata1 = JObject.Parse(jsonData);
                    // The rows sit three levels down, under data, caselist and sjList. A missing
                    // data or caselist node gives a null token, and the next lookup throws a
                    // NullReferenceException, which the general handler logs. A JSON null sjList
                    // becomes "" through ToString and deserialises to null, and that null then
                    // replaces the empty list.
                    resultVO = JsonConvert.DeserializeObject<List<SjVO>>(jdata1["data"]["caselist"]["sjList"].ToString());
                }

                SCLog.Debug("서증목록 조회 종료");

                return resultVO;

            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectDoevetLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                // Errors not matched above end up here. These include NullReferenceException from
                // a missing node and JsonSerializationException from a value that does not fit
                // SjVO, which is a sibling of JsonReaderException rather than a subtype. Each is
                // logged with the method name and rethrown.
                SCLog.Error("selectDoevetLst() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectStrmYn 스트리밍 여부 및 스트리밍 대상권 여부
        /// <summary>
        /// 스트리밍 여부 및 스트리밍 대상권 여부
        /// </summary>
        /// <returns></returns>
        public String selectStrmYn()
        {
            // Stays "" unless the reply carries a non-empty streamingYN, so a JSON null flag and
            // an empty flag both come back as "".
            String result = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("스트리밍 여부 및 대상법원 조회 시작 : 파라미터 없음");
                // The request table is created here instead of being taken from the caller, so no
                // caller-owned table gains a "reqHeader" key. The "entry" key is always sent with
                // an empty value, and the header is the table's only other content.
                Hashtable param = new Hashtable();
                param["entry"] = "";
                param["reqHeader"] = reqHeaders;
                var dataResult = new SolnorenViewerMainDac().selectStrmYn(param);
                SCLog.Debug("스트리밍 여부 및 대상법원 조회 종료");

                // The reply is parsed without an empty check, so an empty reply surfaces as a
                // JsonReaderException from JObject.Parse and goes to the first handler below.
                JObject jObject = JObject.Parse(dataResult);

                // The streaming flag is returned as the raw string. It stays "" when the server
                // value is empty.
                if (!string.IsNullOrEmpty(jObject["data"]["streamingYN"].ToString()))
                {
                    result = jObject["data"]["streamingYN"].ToString();
                }
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectStrmYn() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectStrmYn() error : {0}", ex.Message);
                throw ex;
            }

            return result;
        }
        #endregion

        #region selectMltmdStrmYn 멀티미디어 스트리밍 여부 및 스트리밍 대상권 여부
        /// <summary>
        /// 멀티미디어 스트리밍 여부 및 스트리밍 대상권 여부
        /// </summary>
        /// <returns></returns>
        public String selectMltmdStrmYn(Hashtable param)
        {
            string dataResult;
            JObject jObject;
            String result = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("멀티미디어 스트리밍 여부 및 대상법원 조회 시작 : 파라미터 없음");
                // Unlike selectStrmYn, this method sends the caller's own table, so the keys the
                // caller put in are what the server receives. The header is written into that same
                // table first, and the reply is read from the same data.streamingYN path.
                param["reqHeader"] = reqHeaders;
                dataResult = new SolnorenViewerMainDac().selectMltmdStrmYn(param);
                SCLog.Debug("멀티미디어 스트리밍 여부 및 대상법원 조회 종료");

                // There is no empty check here either, so an empty reply raises a
                // JsonReaderException from JObject.Parse.
                jObject = JObject.Parse(dataResult);

                
                // A JSON null streamingYN reads as "" through ToString and keeps the default. A
                // missing key leaves a null token, and calling ToString on it throws.
                if (!string.IsNullOrEmpty(jObject["data"]["streamingYN"].ToString()))
                {
                    result = jObject["data"]["streamingYN"].ToString();
                }
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectStrmYn() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectStrmYn() error : {0}", ex.Message);
                throw ex;
            }

            return result;

        }
        #endregion


        #region selectUserInf 사용자 정보를 조회 한다.
        /// <summary>
        /// 사용자 정보를 조회 한다.
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public UserInfoVO selectUserInf(Hashtable param)
        {
            // Only the invalid branch returns this initial object. The valid branch replaces it
            // with the deserialised userInfo, and an empty reply returns null instead.
            UserInfoVO resultVO = new UserInfoVO();

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("사용자 정보를 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                // Logs the server address from SCGlbl.GetServerUrl next to the request table.
                SCLog.Debug("URL {0}", TorriNex.Component.SCGlbl.GetServerUrl());

                String result = new SolnorenViewerMainDac().selectUserInf(param);
                SCLog.Debug("사용자 정보를 조회 종료");

                // An empty response returns null. A response without userInfo returns an object
                // marked invalid with validUserYn "N". The header is not added to param here.
                if (result != "")
                {
                    // Here only the exact empty string skips parsing, where many methods test with
                    // IsNullOrEmpty. A reply that is not JSON raises a JsonReaderException, which
                    // is logged and rethrown below.
                    JObject resultObj = JObject.Parse(result);
                    // A JSON null or empty-string userInfo gives "" through ToString and takes the
                    // invalid branch. An empty object {} gives the text "{}", so it counts as a
                    // valid user with default fields. A missing userInfo key or data node throws
                    // instead of reaching either branch.
                    if (!string.IsNullOrEmpty(resultObj["data"]["userInfo"].ToString()))
                    {
                        resultVO = JsonConvert.DeserializeObject<UserInfoVO>(resultObj["data"]["userInfo"].ToString());
                        // The two flags are set after deserialisation, so they override any values
                        // the reply carried under these names.
                        resultVO.invalidUserMsg = "";
                        resultVO.validUserYn = "Y";
                        return resultVO;
                    }
                    resultVO.invalidUserMsg = "사용자 정보 조회 실패";
                    resultVO.validUserYn = "N";
                    return resultVO;
                }
                return null;


            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectUserInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectUserInf() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectPrtcpoRcrdRvwAtho 참여관 기록 검토 권한 여부
        /// <summary>
        /// 참여관 기록 검토 권한 여부
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool selectPrtcpoRcrdRvwAtho(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("참여관기록검토여부조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                // Stays false when the result value is "" or JSON null. Only a non-empty value is
                // compared with "Y".
                bool result = false;
                string dataResult = new SolnorenViewerMainDac().selectPrtcpoRcrdRvwAtho(param);
                SCLog.Debug("참여관기록검토여부조회 종료");

                // Parsed without an empty check, so an empty reply raises a JsonReaderException. A
                // missing result key makes ToString throw on the null token.
                JObject jObject = JObject.Parse(dataResult);

                if (!string.IsNullOrEmpty(jObject["data"]["result"].ToString()))
                {
                    // Only the exact string "Y" counts as having the right. Any other value is
                    // false.
                    result = jObject["data"]["result"].ToString() == "Y" ? true : false;
                }

                return result;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectPrtcpoRcrdRvwAtho() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectPrtcpoRcrdRvwAtho() error : {0}", ex.Message);
                throw ex;
            }

        }
        #endregion

        #region selectCsInf 사건 정보
        /// <summary>
        /// 사건 정보
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public Solnoren.Framework.Model.VO.SagunInfoVO selectCsInf(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("사건정보조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string saganInfoData = new SolnorenViewerMainDac().selectCsInf(param);
                // Stays null for an empty reply, so callers must handle null. It is assigned only
                // inside the check that follows.
                SagunInfoVO sagunInfoData = null;
                SCLog.Debug("사건정보조회 종료");

                SCLog.Debug("사건정보조회 변환 시작");
                // Only a null or empty reply skips conversion. Any other text must parse as JSON
                // and contain a data.selectCsInf node.
                if (!string.IsNullOrEmpty(saganInfoData))
                {
                    sagunInfoData = new SagunInfoVO();

                    JObject jObject = JObject.Parse(saganInfoData);
                    // The case object comes from data.selectCsInf, and the count, related-case and
                    // division nodes read below are its siblings under data. The node must be a
                    // JSON object, because gyulCd is read from the result right after.
                    sagunInfoData = JsonConvert.DeserializeObject<SagunInfoVO>(jObject["data"]["selectCsInf"].ToString());

                    // The counts, the agreement flag and the division list are only filled when
                    // the server result code is "S". For any other code these fields keep their
                    // defaults.
                    if ("S".Equals(sagunInfoData.gyulCd))
                    {
                        // Each count node is turned back into text and reparsed as an object, so
                        // doccntinfo must be a JSON object. A number or an array there makes
                        // JObject.Parse throw a JsonReaderException.
                        var doccntInfo = JObject.Parse(jObject["data"]["doccntinfo"].ToString());
                        // The count text is deserialised as int, so both 12 and the string "12"
                        // give 12, because ToString drops the quotes of a string value.
                        sagunInfoData.docCnt = JsonConvert.DeserializeObject<int>(doccntInfo["docCnt"].ToString());

                        var sjcntInfo = JObject.Parse(jObject["data"]["sjcntinfo"].ToString());
                        // Both counts read a key named docCnt, each from its own node: docCnt gets
                        // it from doccntinfo, and sjTotalCnt gets it from sjcntinfo.
                        sagunInfoData.sjTotalCnt = JsonConvert.DeserializeObject<int>(sjcntInfo["docCnt"].ToString());

                        // The agreement check is made only for system code "LBA". Every other
                        // system is set to false explicitly.
                        if (sagunInfoData.saSystmCd == "LBA") 
                        {
                            // csNo here is the number from the reply, not the one in the request
                            // table. inscrtCsinfo is passed on as JSON text, and CheckAgrmtCsYn
                            // deserialises it itself.
                            sagunInfoData.agrmtCsYn = CheckAgrmtCsYn(sagunInfoData.csNo, jObject["data"]["inscrtCsinfo"].ToString());
                        }
                        else
                        {
                            sagunInfoData.agrmtCsYn = false;
                        }


                        // inscrtDvsInf is read whenever the result code is "S", so the reply must
                        // include it in that case. A missing key throws on ToString before
                        // inscrtDvs is set, and the counts and agreement flag above have already
                        // been written by then.
                        sagunInfoData.inscrtDvsInfLst = JsonConvert.DeserializeObject<List<InscrtDvsInfVO>>(jObject["data"]["inscrtDvsInf"].ToString());
                        // This needs inscrtDvsInfLst from the line above, and the same param that
                        // was sent to the server, so the match uses the requested court and case.
                        sagunInfoData.inscrtDvs = SetCsInscrtDvs(sagunInfoData.inscrtDvsInfLst, param);
                    }
                }
                SCLog.Debug("사건정보조회 변환 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return sagunInfoData;
            }
            catch (UriFormatException ex)
            {
                // UriFormatException has its own handler only in some methods. Where it is not
                // listed, it falls through to the general Exception handler and is logged under
                // that method's error text instead.
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Picks the division value for the requested case out of the list that selectCsInf has
        /// just filled, and returns its simGbn. The only caller is selectCsInf, which calls it
        /// after inscrtDvsInfLst is set.
        /// </summary>
        private string SetCsInscrtDvs(IList<InscrtDvsInfVO> inscrtDvsInfLst, Hashtable param)
        {
            // The first entry whose court code and case number both equal the request keys wins.
            // param must contain "cortCd" and "csNo", or ToString on the missing value throws. No
            // match yields "".
            InscrtDvsInfVO resultData = inscrtDvsInfLst.Where(vo => vo.cortCd == param["cortCd"].ToString() && vo.csNo == param["csNo"].ToString()).FirstOrDefault();

            // For example, entries (court A, case 1, simGbn X) and (court A, case 2, simGbn Y)
            // with a request for court A and case 2 give "Y", and a request for case 3 gives "".
            // The == test is an exact, case-sensitive match, and a match whose simGbn is null
            // returns null rather than "".
            if (resultData != null)
            {
                return resultData.simGbn;
            }

            return "";
        }
        /// <summary>
        /// The only caller is selectCsInf, and only for system code "LBA". It passes the case
        /// number and the inscrtCsinfo text from the same reply.
        /// </summary>
        private bool CheckAgrmtCsYn(string csNo, string csLst)
        {
            // The code list is rebuilt on every call, and Contains on the array compares whole
            // strings, so a slice matches only when it equals an entry character for character.
            // For example, with csNo "ABCD051XY", Substring(4, 3) is "051", which is listed, so
            // true comes back without csLst being read.
            string[] agrmtCs = new string[]
            {
                "002","051","129","132","151","153","163","195","197"
            };

            // Characters 4 to 6 of the case number are compared with the fixed code list. For
            // example, a number whose eighth and later characters don't matter and whose
            // characters 4 to 6 are "051" returns true at once. csNo must be at least 7 characters
            // long, or Substring throws.
            if (agrmtCs.Contains(csNo.Substring(4, 3))) 
            {
                return true;
            }

            // The own case did not match, so the related cases are checked. One related case with
            // a listed code is enough to return true. Each inscrtReltCsNo also needs at least 7
            // characters.
            List<InscrtCsInfoVO> lst = JsonConvert.DeserializeObject<List<InscrtCsInfoVO>>(csLst);
            // csLst must be a JSON array. An empty array gives a count of 0, and the method
            // returns false. Each related number is sliced at the same positions as csNo.
            int cnt = lst.Where(cs => agrmtCs.Contains(cs.inscrtReltCsNo.Substring(4, 3))).Count();
            if (cnt > 0)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region selectNoReqDgtzDmndOfdocLst 문서 목록 조회
        /// <summary>
        /// 문서 목록 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<EDocVO> selectNoReqDgtzDmndOfdocLst(Hashtable param)
        {
            try
            {
                // Empty for an empty reply. Only a non-empty reply replaces it.
                IList<EDocVO> eDocVO = new List<EDocVO>();
                
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("문건 데이타 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string dataResult = new SolnorenViewerMainDac().selectNoReqDgtzDmndOfdocLst(param);
                SCLog.Debug("문건 데이타 조회 종료");

                SCLog.Debug("문건 데이타 변환 시작");
                if (!string.IsNullOrEmpty(dataResult))
                {
                    JObject resultObj = JObject.Parse(dataResult);
                    // The documents are read from data.girokInfo as an array. The reply handled by
                    // selectRcrdDocLst uses the same girokInfo key for an object holding eDoc,
                    // eDocFile and lastReadBox, so the two reply shapes differ under one key name.
                    eDocVO = JsonConvert.DeserializeObject<List<EDocVO>>(resultObj["data"]["girokInfo"].ToString());
                }
                SCLog.Debug("문건 데이타 변환 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return eDocVO;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectAtrzCmptnDoc 데이터 결제 목록
        /// <summary>
        /// 데이터 결제 목록
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<DataApprDocListInfoVO> selectAtrzCmptnDoc(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("데이터결재 목록 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string dataResult = new SolnorenViewerMainDac().selectAtrzCmptnDoc(param);
                SCLog.Debug("데이터결재 목록 종료");

                SCLog.Debug("데이터결재 목록 시작");
                // Empty unless a non-empty reply arrives. A JSON null dataApprList deserialises to
                // null, and that null then replaces the list.
                IList<DataApprDocListInfoVO> dataApprDocListInfoVO = new List<DataApprDocListInfoVO>();
                if (!string.IsNullOrEmpty(dataResult))
                {
                    JObject resultObj = JObject.Parse(dataResult);
                    // dataApprList is read as an array here, while selectPinNoMstNo reads a key of
                    // the same name as an object from its own reply.
                    dataApprDocListInfoVO = JsonConvert.DeserializeObject<List<DataApprDocListInfoVO>>(resultObj["data"]["dataApprList"].ToString());
                }
                SCLog.Debug("데이터결재 목록 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return dataApprDocListInfoVO;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectPinNoMstNo 실시간 등기부 정보 목록
        /// <summary>
        ///실시간 등기부 정보 목록
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public PinListInfoVO selectPinNoMstNo(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("실시간등기부 정보 목록 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string dataResult = new SolnorenViewerMainDac().selectPinNoMstNo(param);
                SCLog.Debug("실시간등기부 정보 목록 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                // Returned even for an empty reply, with every field at its default, so callers
                // check its fields rather than testing for null.
                PinListInfoVO resultData = new PinListInfoVO();
                if (!string.IsNullOrEmpty(dataResult))
                {
                    JObject resultObj = JObject.Parse(dataResult);

                    // HasValues is false for an empty object, and then the result stays an empty
                    // PinListInfoVO.
                    if (resultObj["data"]["dataApprList"].HasValues)
                    {
                        // Once the node has values, linkCorpRgstMngNo and rgstDvs must both be
                        // present. A missing key throws on ToString, and no partial result is
                        // returned.
                        resultData.linkCorpRgstMngNo = resultObj["data"]["dataApprList"]["linkCorpRgstMngNo"].ToString();
                        resultData.rgstDvs = resultObj["data"]["dataApprList"]["rgstDvs"].ToString();
                        resultData.pinnoVec = new List<PinnoVO>();
                        // A JSON null pinNoInfLst deserialises to null, so pinnoVec can be null on
                        // return. The guard that follows skips the loop in that case.
                        resultData.pinnoVec = JsonConvert.DeserializeObject <List<PinnoVO>>(resultObj["data"]["dataApprList"]["pinNoInfLst"].ToString());
                        if (resultData.pinnoVec != null)
                        {
                            foreach (PinnoVO result in resultData.pinnoVec)
                            {
                                // The flag is replaced in place by display text. Anything other
                                // than "Y", including null, shows as "무".
                                if (result.owbldYn == "Y")
                                {
                                    result.owbldYn = "유";
                                }
                                else
                                {
                                    result.owbldYn = "무";
                                }
                            }
                        }
                        
                    }
                }
                return resultData;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectBltndcLst 재산조회 회보서 정보 목록
        /// <summary>
        /// 재산조회 회보서 정보 목록
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<HbsInfoVO> selectBltndcLst(Hashtable param)
        {
            try
            {
                // Empty for an empty reply. Like selectAtrzCmptnDoc, this reads data.dataApprList
                // as an array, here as HbsInfoVO rows.
                IList<HbsInfoVO> resultData = new List<HbsInfoVO>();
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("재산조회 회보서 정보 목록 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string dataResult = new SolnorenViewerMainDac().selectBltndcLst(param);
                if (!string.IsNullOrEmpty(dataResult))
                {
                    JObject resultObj = JObject.Parse(dataResult);
                    resultData = JsonConvert.DeserializeObject<List<HbsInfoVO>>(resultObj["data"]["dataApprList"].ToString());
                }
                SCLog.Debug("재산조회 회보서 정보 목록 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");

                
                return resultData;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectBySystmCsDvsCd 사건구분코드 조회
        /// <summary>
        /// 사건구분코드 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<string> selectBySystmCsDvsCd(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("사건구분코드 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string dataResult = new SolnorenViewerMainDac().selectBySystmCsDvsCd(param);
                List<string> resultData = new List<string>();
                if (!string.IsNullOrEmpty(dataResult))
                {
                    JObject resultObj = JObject.Parse(dataResult);
                    // saGbn is read as a plain list of strings here. selectByUserSystmCsDvsCd
                    // reads a key of the same name from its own reply as CsDvsVO objects.
                    resultData = JsonConvert.DeserializeObject<List<string>>(resultObj["data"]["saGbn"].ToString());
                }
                SCLog.Debug("사건구분코드 조회 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return resultData;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
        }


        /// <summary>
        /// 사건구분코드 조회_사용자_시스템
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<CsDvsVO> selectByUserSystmCsDvsCd(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("사건구분코드 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string dataResult = new SolnorenViewerMainDac().selectByUserSystmCsDvsCd(param);
                List<CsDvsVO> resultData = new List<CsDvsVO>();
                if (!string.IsNullOrEmpty(dataResult))
                {
                    JObject resultObj = JObject.Parse(dataResult);
                    // Each saGbn element is deserialised as a CsDvsVO. An empty reply leaves the
                    // empty list created above, and a JSON null saGbn gives null.
                    resultData = JsonConvert.DeserializeObject<List<CsDvsVO>>(resultObj["data"]["saGbn"].ToString());
                }
                SCLog.Debug("사건구분코드 조회 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return resultData;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectUrgngCsYn 독촉사건 여부
        /// <summary>
        /// 독촉사건 여부
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool selectUrgngCsYn(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("독촉사건 여부 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string dataResult = new SolnorenViewerMainDac().selectUrgngCsYn(param);
                // False for an empty reply, so an empty reply reads the same as a reply that says
                // no.
                bool resultData = false;
                if (!string.IsNullOrEmpty(dataResult))
                {
                    JObject resultObj = JObject.Parse(dataResult);
                    // ToObject<bool> needs a JSON boolean or text such as "true" or "false". Other
                    // text, such as "Y", does not convert and throws. A missing key throws on the
                    // null token. Both cases end in the general handler.
                    resultData = resultObj["data"]["urgngcsyn"].ToObject<bool>();
                }
                SCLog.Debug("독촉사건 여부 조회 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return resultData;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectAdmtCsYn 행정사건 여부
        /// <summary>
        /// 행정사건 여부
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectAdmtCsYn(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("행정사건여부조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string dataResult = new SolnorenViewerMainDac().selectAdmtCsYn(param);
                // Stays "" only for an empty reply.
                string resultData = "";
                if (!string.IsNullOrEmpty(dataResult))
                {
                    JObject resultObj = JObject.Parse(dataResult);
                    // ToObject<string> returns the text without quotes. A JSON null yields null,
                    // so this method can return null even though it starts from "".
                    resultData = resultObj["data"]["admtcsyn"].ToObject<string>();
                }
                SCLog.Debug("행정사건여부조회 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return resultData;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectFmlyCsYn 가사사건 여부
        /// <summary>
        /// 가사사건 여부
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectFmlyCsYn(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("가사사건여부조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string dataResult = new SolnorenViewerMainDac().selectFmlyCsYn(param);
                string resultData = "";
                if (!string.IsNullOrEmpty(dataResult))
                {
                    JObject resultObj = JObject.Parse(dataResult);
                    // Uses the same conversion as selectAdmtCsYn: the text as sent, null for a
                    // JSON null, and "" only for an empty reply.
                    resultData = resultObj["data"]["fmlycsyn"].ToObject<string>();
                }
                SCLog.Debug("가사사건여부조회 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return resultData;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectBltndcCtt 회보서 데이터 다운로드
        /// <summary>
        /// 회보서 데이터
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public void selectBltndcCtt(Hashtable param, List<EDocVO> allList, String ecdocId)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("재산조회 회보서 Data 정보 생성");
                SCLog.Debug("재산조회 회보서 Data 정보 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string dataResult = new SolnorenViewerMainDac().selectBltndcCtt(param);
                if (!string.IsNullOrEmpty(dataResult))
                {
                    JObject resultObj = JObject.Parse(dataResult);
                    // A JSON null hbsData has no values either, so it leaves allList unchanged,
                    // just like an empty object. A missing hbsData key throws when HasValues is
                    // read on the null token.
                    if (resultObj["data"]["hbsData"].HasValues)
                    {
                        // Only the first document with the given id is filled. If allList has no
                        // such id, the downloaded data is discarded without error.
                        EDocVO eDoc = allList.Where(edoc => edoc.ecdocId == ecdocId).FirstOrDefault();
                        if (eDoc != null)
                        {
                            // bltndcEnctt, btprtNm, btprtAddr, inqInstnDlvrblRchYmd and
                            // prpinqInstnNm are read with a plain ToString, so each must exist in
                            // hbsData. A missing one throws after the fields before it were
                            // already written to eDoc, which then stays partly updated.
                            eDoc.bltndcData = resultObj["data"]["hbsData"]["bltndcEnctt"].ToString();
                            eDoc.btprtNm = resultObj["data"]["hbsData"]["btprtNm"].ToString();
                            eDoc.btprtAddr = resultObj["data"]["hbsData"]["btprtAddr"].ToString();
                            // An empty date keeps whatever inqInstnDlvrblRchYmd eDoc already had,
                            // since the field is written only inside this check.
                            if (!(string.IsNullOrEmpty(resultObj["data"]["hbsData"]["inqInstnDlvrblRchYmd"].ToString())))
                            {
                                DateTime dateConv = DateTime.Now;
                                // yyyy.MM.dd is tried before yyyyMMdd, and the result is written
                                // as yyyy-MM-dd. An unparseable value is stored as received.
                                if (DateTime.TryParseExact(resultObj["data"]["hbsData"]["inqInstnDlvrblRchYmd"].ToString(), "yyyy.MM.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConv)
                                    || DateTime.TryParseExact(resultObj["data"]["hbsData"]["inqInstnDlvrblRchYmd"].ToString(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConv))
                                {
                                    eDoc.inqInstnDlvrblRchYmd = dateConv.ToString("yyyy-MM-dd");
                                }
                                else
                                {
                                    eDoc.inqInstnDlvrblRchYmd = resultObj["data"]["hbsData"]["inqInstnDlvrblRchYmd"].ToString();
                                }
                            }
                            eDoc.prpinqInstnNm = resultObj["data"]["hbsData"]["prpinqInstnNm"].ToString();

                            // Convert.ToString turns a missing token into "", so an absent key
                            // leaves the existing field untouched instead of throwing.
                            if (!string.IsNullOrEmpty(Convert.ToString(resultObj["data"]["hbsData"]["btprtCrno"])))
                            {
                                eDoc.btprtCrno = resultObj["data"]["hbsData"]["btprtCrno"].ToString();
                            }
                            if (!string.IsNullOrEmpty(Convert.ToString(resultObj["data"]["hbsData"]["btprtRrno"])))
                            {
                                // The reply's btprtRrno is stored in the field btprtEnrrno, which
                                // has a different name, while btprtCrno keeps its name.
                                eDoc.btprtEnrrno = resultObj["data"]["hbsData"]["btprtRrno"].ToString();
                            }
                        }
                    }
                }
                SCLog.Debug("재산조회 회보서 Data 정보 조회 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("selectBltndcCtt UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectBltndcCtt() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectBltndcCtt WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectRcrdDocLst
        /// <summary>
        /// 독촉용 기록/첨부 목록, 마지막 조회 문서 목록 다운로드
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <param name="girokInfoVo"></param>
        /// <returns></returns>
        public GirokInfoVO selectRcrdDocLst(Hashtable param, GirokInfoVO girokInfoVo)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("독촉용 기록/첨부 목록, 마지막 조회 문서 목록 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectRcrdDocLst(param);

                // The lists are reset before parsing, so an empty response returns empty
                // collections and never the caller's previous ones.
                girokInfoVo.eDocList = new List<EDocVO>();
                girokInfoVo.eDocFileList = new List<EDocFileVO>();
                // lastReadBoxVO is reset to a new object rather than null, so callers can read its
                // fields after an empty reply without a null test.
                girokInfoVo.lastReadBoxVO = new LastReadBoxVO();
                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // eDoc must be present as an array, even an empty one, because the loop right
                    // after walks the deserialised list and cannot walk null.
                    girokInfoVo.eDocList = JsonConvert.DeserializeObject<List<EDocVO>>(resultObj["data"]["girokInfo"]["eDoc"].ToString());
                    foreach (var item in girokInfoVo.eDocList)
                    {
                        DateTime dateConv = new DateTime();
                        // The short yy.MM.dd form goes to kofileCrtrYmd2, and the original
                        // kofileCrtrYmd is kept. An unparseable date leaves kofileCrtrYmd2 unset.
                        if (DateTime.TryParseExact(item.kofileCrtrYmd, "yyyy.MM.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConv)
                            || DateTime.TryParseExact(item.kofileCrtrYmd, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConv))
                        {
                            item.kofileCrtrYmd2 = dateConv.ToString("yy.MM.dd");
                        }
                    }
                    // The fields are assigned one after another on the caller's object. If reading
                    // eDocFile or lastReadBox fails, eDocList has already been replaced by the
                    // time the exception propagates.
                    girokInfoVo.eDocFileList = JsonConvert.DeserializeObject<List<EDocFileVO>>(resultObj["data"]["girokInfo"]["eDocFile"].ToString());
                    girokInfoVo.lastReadBoxVO = JsonConvert.DeserializeObject<LastReadBoxVO>(resultObj["data"]["girokInfo"]["lastReadBox"].ToString());
                }
                SCLog.Debug("독촉용 기록 / 첨부 목록, 마지막 조회 문서 목록 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                // The instance the caller passed in is returned, so the caller's object shows the
                // update even if the return value is ignored.
                return girokInfoVo;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectRcrdDocLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectRcrdDocLst() error : {0}", ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same flow as selectRcrdDocLst, with three differences. The lists come from
        /// data.caselist instead of data.girokInfo. The related-case list is reset and filled too.
        /// sagunInfoVO.prncstCortCd may be overwritten from the related cases.
        /// </summary>
        public GirokInfoVO selectUrgngRcrdDocLst(Hashtable param, GirokInfoVO girokInfoVo, string centeraIp)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("독촉용 기록/첨부 목록, 마지막 조회 문서 목록 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectUrgngRcrdDocLst(param);

                // The lists are reset before parsing, so an empty response returns empty
                // collections and never the caller's previous ones.
                girokInfoVo.eDocList = new List<EDocVO>();
                girokInfoVo.eDocFileList = new List<EDocFileVO>();
                girokInfoVo.lastReadBoxVO = new LastReadBoxVO();
                // relSagunList is reset here as well, which selectRcrdDocLst does not do, so a
                // list left from an earlier call never survives this one.
                girokInfoVo.relSagunList = new List<RelSagunVO>();

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // The eDoc array is read from caselist. As in selectRcrdDocLst, it must be an
                    // array, because the date loop that follows walks it.
                    girokInfoVo.eDocList = JsonConvert.DeserializeObject<List<EDocVO>>(resultObj["data"]["caselist"]["eDoc"].ToString());
                    foreach (var item in girokInfoVo.eDocList)
                    {
                        DateTime dateConv = new DateTime();
                        if (DateTime.TryParseExact(item.kofileCrtrYmd, "yyyy.MM.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConv)
                            || DateTime.TryParseExact(item.kofileCrtrYmd, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConv))
                        {
                            // Unlike selectRcrdDocLst, the short form overwrites kofileCrtrYmd
                            // itself.
                            item.kofileCrtrYmd = dateConv.ToString("yy.MM.dd");
                        }
                    }

                    girokInfoVo.eDocFileList = JsonConvert.DeserializeObject<List<EDocFileVO>>(resultObj["data"]["caselist"]["eDocFile"].ToString());
                    // eDocFile and lastReadBox are read without a null check, unlike relSagun, so
                    // every non-empty reply must contain them.
                    girokInfoVo.lastReadBoxVO = JsonConvert.DeserializeObject<LastReadBoxVO>(resultObj["data"]["caselist"]["lastReadBox"].ToString());
                    // relSagun is optional in this response, so a missing node leaves the empty
                    // list created above.
                    if (resultObj["data"]["caselist"]["relSagun"] != null)
                    {
                        girokInfoVo.relSagunList = JsonConvert.DeserializeObject<List<RelSagunVO>>(resultObj["data"]["caselist"]["relSagun"].ToString());
                        foreach (var item in girokInfoVo.relSagunList)
                        {
                            // girokInfoVo.sagunInfoVO must be set before the call. When several
                            // related cases match, the last one's court code wins.
                            if (item.reltCsNo.Equals(StringUtils.IsNullEmpty(girokInfoVo.sagunInfoVO.prncstCsNo)))
                            {
                                // For example, if two related cases match the principal case
                                // number, with court codes A and then B, prncstCortCd ends as B.
                                // With no match it keeps its earlier value. Each related case
                                // needs a non-null reltCsNo, because Equals is called on it.
                                girokInfoVo.sagunInfoVO.prncstCortCd = item.reltCsCortCd;
                            }
                        }
                    }
                }
                SCLog.Debug("독촉용 기록 / 첨부 목록, 마지막 조회 문서 목록 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return girokInfoVo;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectUrgngRcrdDocLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectUrgngRcrdDocLst() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 판사 목록 조회 PART 1
        /// <summary>
        /// Sorts the members from data.pansainfo into the numbered judge, cham and juim slots of a
        /// single PansaVO by division code. Members with any code other than "01", "02" or "03" are
        /// ignored.
        /// </summary>
        public PansaVO selectJdgeLst(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("판사 목록 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectJdgeLst(param);
                // Returned with every slot at its default for an empty reply, so callers get an
                // object from every call that does not throw.
                PansaVO pansaVO = new PansaVO();

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    if (resultObj != null)
                    {
                        // pansainfo must be an array of members. Each entry's jdbnMbrDvsCd decides
                        // which of the three groups below it joins.
                        var list = JsonConvert.DeserializeObject<List<PansaNelsVO>>(resultObj["data"]["pansainfo"].ToString());
                        // Only members with division code "01" are placed by their mark. The marks
                        // "가", "나", "다" and "라" go to slots 1 to 4. Any other mark goes to slot 5,
                        // and a later member overwrites an earlier one in the same slot.
                        foreach (var item in list.Where(x => x.jdbnMbrDvsCd == "01").ToList())
                        {
                            // For example, "01" members marked "가" and "다", plus one with an empty
                            // or null mark, fill slots 1, 3 and 5, and slots 2 and 4 keep their
                            // defaults. A null mark fails every equality test and falls to slot 5.
                            if (item.jdbnMbrJdgeMarkNm == "가")
                            {
                                pansaVO.pansa1Id = item.jdbnCfgUserId;
                                pansaVO.pansa1Nm = item.jdbnMbrNm;
                            }
                            else if (item.jdbnMbrJdgeMarkNm == "나")
                            {
                                pansaVO.pansa2Id = item.jdbnCfgUserId;
                                pansaVO.pansa2Nm = item.jdbnMbrNm;
                            }
                            else if (item.jdbnMbrJdgeMarkNm == "다")
                            {
                                pansaVO.pansa3Id = item.jdbnCfgUserId;
                                pansaVO.pansa3Nm = item.jdbnMbrNm;
                            }
                            else if (item.jdbnMbrJdgeMarkNm == "라")
                            {
                                pansaVO.pansa4Id = item.jdbnCfgUserId;
                                pansaVO.pansa4Nm = item.jdbnMbrNm;
                            }
                            else
                            {
                                pansaVO.pansa5Id = item.jdbnCfgUserId;
                                pansaVO.pansa5Nm = item.jdbnMbrNm;
                            }
                        }
                        // ToList keeps the members in the order they appear in pansainfo, and that
                        // order decides the slot number.
                        List<PansaNelsVO> chamList = list.Where(x => x.jdbnMbrDvsCd == "02").ToList();
                        // Division "02" members fill cham slots in list order, for one to five
                        // members. With six or more, none of the cham slots are set.
                        if (chamList.Count > 0)
                        {
                            if (chamList.Count == 1)
                            {
                                pansaVO.cham1Id = chamList[0].jdbnCfgUserId;
                                pansaVO.cham1Nm = chamList[0].jdbnMbrNm;
                            }
                            if (chamList.Count == 2)
                            {
                                pansaVO.cham1Id = chamList[0].jdbnCfgUserId;
                                pansaVO.cham1Nm = chamList[0].jdbnMbrNm;
                                pansaVO.cham2Id = chamList[1].jdbnCfgUserId;
                                pansaVO.cham2Nm = chamList[1].jdbnMbrNm;
                            }
                            // For example, three "02" members fill cham1 to cham3 in list order,
                            // and cham4 and cham5 keep their defaults.
                            if (chamList.Count == 3)
                            {
                                pansaVO.cham1Id = chamList[0].jdbnCfgUserId;
                                pansaVO.cham1Nm = chamList[0].jdbnMbrNm;
                                pansaVO.cham2Id = chamList[1].jdbnCfgUserId;
                                pansaVO.cham2Nm = chamList[1].jdbnMbrNm;
                                pansaVO.cham3Id = chamList[2].jdbnCfgUserId;
                                pansaVO.cham3Nm = chamList[2].jdbnMbrNm;
                            }
                            if (chamList.Count == 4)
                            {
                                pansaVO.cham1Id = chamList[0].jdbnCfgUserId;
                                pansaVO.cham1Nm = chamList[0].jdbnMbrNm;
                                pansaVO.cham2Id = chamList[1].jdbnCfgUserId;
                                pansaVO.cham2Nm = chamList[1].jdbnMbrNm;
                                pansaVO.cham3Id = chamList[2].jdbnCfgUserId;
                                pansaVO.cham3Nm = chamList[2].jdbnMbrNm;
                                pansaVO.cham4Id = chamList[3].jdbnCfgUserId;
                                pansaVO.cham4Nm = chamList[3].jdbnMbrNm;
                            }
                            if (chamList.Count == 5)
                            {
                                pansaVO.cham1Id = chamList[0].jdbnCfgUserId;
                                pansaVO.cham1Nm = chamList[0].jdbnMbrNm;
                                pansaVO.cham2Id = chamList[1].jdbnCfgUserId;
                                pansaVO.cham2Nm = chamList[1].jdbnMbrNm;
                                pansaVO.cham3Id = chamList[2].jdbnCfgUserId;
                                pansaVO.cham3Nm = chamList[2].jdbnMbrNm;
                                pansaVO.cham4Id = chamList[3].jdbnCfgUserId;
                                pansaVO.cham4Nm = chamList[3].jdbnMbrNm;
                                pansaVO.cham5Id = chamList[4].jdbnCfgUserId;
                                pansaVO.cham5Nm = chamList[4].jdbnMbrNm;
                            }
                        }
                        // Division "03" members fill juim slots in list order, for one to four
                        // members. With five or more, none of the juim slots are set.
                        List<PansaNelsVO> juimList = list.Where(x => x.jdbnMbrDvsCd == "03").ToList();
                        if (juimList.Count > 0)
                        {
                            if (juimList.Count == 1)
                            {
                                pansaVO.juim1Id = juimList[0].jdbnCfgUserId;
                                pansaVO.juim1Nm = juimList[0].jdbnMbrNm;
                            }
                            if (juimList.Count == 2)
                            {
                                pansaVO.juim1Id = juimList[0].jdbnCfgUserId;
                                pansaVO.juim1Nm = juimList[0].jdbnMbrNm;
                                pansaVO.juim2Id = juimList[1].jdbnCfgUserId;
                                pansaVO.juim2Nm = juimList[1].jdbnMbrNm;
                            }
                            // For example, three "03" members fill juim1 to juim3 in list order,
                            // and juim4 keeps its default.
                            if (juimList.Count == 3)
                            {
                                pansaVO.juim1Id = juimList[0].jdbnCfgUserId;
                                pansaVO.juim1Nm = juimList[0].jdbnMbrNm;
                                pansaVO.juim2Id = juimList[1].jdbnCfgUserId;
                                pansaVO.juim2Nm = juimList[1].jdbnMbrNm;
                                pansaVO.juim3Id = juimList[2].jdbnCfgUserId;
                                pansaVO.juim3Nm = juimList[2].jdbnMbrNm;
                            }
                            if (juimList.Count == 4)
                            {
                                pansaVO.juim1Id = juimList[0].jdbnCfgUserId;
                                pansaVO.juim1Nm = juimList[0].jdbnMbrNm;
                                pansaVO.juim2Id = juimList[1].jdbnCfgUserId;
                                pansaVO.juim2Nm = juimList[1].jdbnMbrNm;
                                pansaVO.juim3Id = juimList[2].jdbnCfgUserId;
                                pansaVO.juim3Nm = juimList[2].jdbnMbrNm;
                                pansaVO.juim4Id = juimList[3].jdbnCfgUserId;
                                pansaVO.juim4Nm = juimList[3].jdbnMbrNm;
                            }
                        }
                    }
                }
                SCLog.Debug("판사 목록 다운로드 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return pansaVO;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectJdgeLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectJdgeLst() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 주석 목록 조회
        /// <summary>
        /// 주석 목록 다운로드
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<AnnotationVO> selectAnntLst(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("주석 목록 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectAnntLst(param);
                // Empty for an empty reply. annotationList must be an array, since the loop that
                // follows needs a non-null list to walk.
                List<AnnotationVO> annotationList = new List<AnnotationVO>();
                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    annotationList = JsonConvert.DeserializeObject<List<AnnotationVO>>(resultObj["data"]["annotationList"].ToString());
                    foreach (var item in annotationList)
                    {
                        // "0000.00.00" marks an absent date and is turned into empty strings
                        // instead of being parsed.
                        if ("0000.00.00".Equals(item.kofileCrtrYmd))
                        {
                            item.kofileCrtrYmd = "";
                            item.kofileCrtrYmd2 = "";
                        }
                        else
                        {
                            DateTime dateConv = new DateTime();
                            if (DateTime.TryParseExact(item.kofileCrtrYmd, "yyyy.MM.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConv)
                            || DateTime.TryParseExact(item.kofileCrtrYmd, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConv))
                            {
                                // A date that is neither the marker nor parseable keeps
                                // kofileCrtrYmd as sent and leaves kofileCrtrYmd2 as the reply set
                                // it.
                                item.kofileCrtrYmd2 = dateConv.ToString("yy.MM.dd");
                            }
                        }
                        // memoClNm is split on '|'. The first part always goes to memoClNm1. The
                        // second part is kept only when there are exactly two parts, so "A|B"
                        // gives "A" and "B", while "A|B|C" gives "A" and "".
                        if (!StringUtils.IsNullEmpty(item.memoClNm).Equals(""))
                        {
                            String[] memoClnmArray = item.memoClNm.Split('|');
                            // When this branch runs, a value without any '|' splits into one part,
                            // so "A" gives "A" and "". An empty part before the bar, as in "|B",
                            // gives "" and "B".
                            item.memoClNm1 = memoClnmArray[0];
                            if (memoClnmArray.Length == 2)
                            {
                                item.memoClNm2 = memoClnmArray[1];
                            }
                            else
                            {
                                item.memoClNm2 = "";
                            }
                        }
                        else
                        {
                            item.memoClNm1 = "";
                            item.memoClNm2 = "";
                        }
                    }
                    // Sorted ascending by last change time after all fields are normalised.
                    // OrderBy is stable, so equal times keep server order.
                    annotationList = annotationList.OrderBy(x => x.charLastChgDt).ToList();

                }
                SCLog.Debug("주석 목록 다운로드 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return annotationList;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectAnntLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectAnntLst() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 상임조정위원 목록 조회
        /// <summary>
        /// 상임조정위원 목록 다운로드
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public SangimVO selectPrmnCnccLst(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("상임조정위원 목록 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectPrmnCnccLst(param);
                // Returned with default fields for an empty reply or an empty pansainfo array.
                SangimVO sangimVo = new SangimVO();

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    if (resultObj != null)
                    {
                        var list = JsonConvert.DeserializeObject<List<PansaNelsVO>>(resultObj["data"]["pansainfo"].ToString());
                        if (list.Count > 0)
                        {
                            // Only the first entry of pansainfo is used, and later entries are
                            // ignored. The key and the PansaNelsVO shape match selectJdgeLst, but
                            // no division code is checked here.
                            sangimVo.sjoId = list[0].jdbnCfgUserId;
                            sangimVo.sjoNm = list[0].jdbnMbrNm;
                            sangimVo.jdbnCd = list[0].jdbnCd;
                            sangimVo.cortCd = list[0].cortCd;
                            // The reply's jdcpcOfcwkTaskTypCd is stored under comTaskTypCd.
                            sangimVo.comTaskTypCd = list[0].jdcpcOfcwkTaskTypCd;
                        }
                    }
                }
                SCLog.Debug("상임조정위원 목록 다운로드 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return sangimVo;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectPrmnCnccLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectPrmnCnccLst() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 대용량 기록 사건 열람제한 확인 여부
        /// <summary>
        /// 대용량 기록 사건 열람제한 확인 여부
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public bool selectRdngPsblYn(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("대용량 기록 사건 열람제한 확인 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectRdngPsblYn(param);
                SCLog.Debug("대용량 기록 사건 열람제한 확인 다운로드 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // The value is converted with ToObject<bool>, so selectRdngPsblYn must hold a
                    // boolean or boolean text. The key has the same name as the method.
                    return resultObj["data"]["selectRdngPsblYn"].ToObject<bool>();
                }
                // An empty response is treated as viewing allowed.
                return true;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectRdngPsblYn() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectRdngPsblYn() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 제증명발급이력 조회
        public string selectCrtfcsIssuHst(Hashtable param)
        {
            // Stays "" for an empty reply. A JSON null gyulCd also reads as "", so the caller
            // cannot tell the two cases apart.
            string gyulCd = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("제증명발급이력 조회 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectCrtfcsIssuHst(param);
                SCLog.Debug("제증명발급이력 조회 다운로드 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // A missing gyulCd key makes ToString throw on the null token, whereas
                    // selectExmnCmsnrRdngAtho checks for the key first.
                    gyulCd = resultObj["data"]["gyulCd"].ToString();
                }
                return gyulCd;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectCrtfcsIssuHst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectAojAsstnLst() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectAojAsstnLst ESangimViewerForm.cs - 일괄에 대한 판사
        /// <summary>
        /// selectAojAsstnLst ESangimViewerForm.cs - 일괄에 대한 판사
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<AssistVo> selectAojAsstnLst(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("법원, 재판부 사법보좌관 목록 조회 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectAojAsstnLst(param);
                SCLog.Debug("법원, 재판부 사법보좌관 목록 조회 다운로드 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                if (string.IsNullOrEmpty(result))
                {
                    return null;
                }

                SCLog.Debug("사법보좌관 조회 결과 있음");

                JObject resultObj = JObject.Parse(result);
                var resultData = new List<AssistVo>();
                // A JSON null assistList also deserialises to null, so null can come back for a
                // non-empty reply too. A missing key leaves assistList null, and the ToString that
                // follows throws.
                var assistList = resultObj["data"]["assistList"];
                // An empty response returns null rather than an empty list. Callers must check for
                // it.
                resultData = JsonConvert.DeserializeObject<List<AssistVo>>(assistList.ToString());

                return resultData;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectAojAsstnLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectAojAsstnLst() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectOcrConvTrgtYn
        /// <summary>
        /// 텍스트PDF 변환요청 가능 여부 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectOcrConvTrgtYn(Hashtable param)
        {
            string gyulCd = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("텍스트PDF 변환요청 가능 여부 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectOcrConvTrgtYn(param);
                SCLog.Debug("텍스트PDF 변환요청 가능 여부 조회 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // The gyulCd text is returned without interpretation. "" stands for an empty
                    // reply or a JSON null value alike.
                    gyulCd = resultObj["data"]["gyulCd"].ToString();
                }
                return gyulCd;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectAojAsstnLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectAojAsstnLst() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 증인상태 변경
        public string changeAtstrStat(Hashtable param)
        {
            string gyulCd = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("증인상태 변경 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                // The caller's table goes out with the header just added. Only the result code
                // comes back, read from data.gyulCd.
                string result = new SolnorenViewerMainDac().changeAtstrStat(param);
                SCLog.Debug("증인상태 변경 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
             
                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    gyulCd = resultObj["data"]["gyulCd"].ToString();
                }
                return gyulCd;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("changeAtstrStat() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("changeAtstrStat() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 에이젼트 API : 결재요청대상조회
        /// <summary>
        /// 에이젼트 API : 결재요청대상조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public List<ecaParamVO> selectAtrzDmndTrgt(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("결재요청대상조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectAtrzDmndTrgt(param);
                SCLog.Debug("결재요청대상조회 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // Read from data.chamapprrequeslist. A missing key throws on ToString, and a
                    // JSON null gives null, the same as an empty reply.
                    return JsonConvert.DeserializeObject<List<ecaParamVO>>(resultObj["data"]["chamapprrequeslist"].ToString());
                }
                // An empty response returns null rather than an empty list.
                return null;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectAtrzDmndTrgt() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectAtrzDmndTrgt() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 대조형 쟁점요약표 기록 목록 조회
        /// <summary>
        /// 대조형 쟁점요약표 기록 목록 조회
        /// </summary>
        /// <param name="param"></param>
        /// <param name="sagunInfoVO"></param>
        /// <returns></returns>
        public List<EDocVO> selectCtrfrmRcrdLst(Hashtable param, SagunInfoVO sagunInfoVO)
        {
            // Built row by row from the reply and returned. It stays empty when the reply has no
            // selectCtrfrmRcrdLst key.
            List<EDocVO> resultData = new List<EDocVO>();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("대조형 쟁점요약표 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectCtrfrmRcrdLst(param);
                SCLog.Debug("대조형 쟁점요약표 조회 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");

                int num = 1;

                // result is parsed without an empty check, so an empty response throws here.
                JObject resultObj = JObject.Parse(result);
                // Only a missing key skips the loop, and the list then comes back empty.
                if (resultObj["data"]["selectCtrfrmRcrdLst"] != null)
                {
                    List<DaejoListVO> daejoList = JsonConvert.DeserializeObject<List<DaejoListVO>>(resultObj["data"]["selectCtrfrmRcrdLst"].ToString());
                    foreach (var item in daejoList)
                    {
                        // Each row gets a fresh 32-character uppercase hex id, so ids differ on
                        // every call and cannot be matched across calls.
                        String ecdocId = Guid.NewGuid().ToString().Replace("-", "").ToUpper();
                        EDocVO itemDaejoVo = new EDocVO();
                        // Case fields are copied from sagunInfoVO into every row, so sagunInfoVO
                        // must be non-null, and all rows share the same case number, name, court
                        // and task type.
                        itemDaejoVo.csNo = sagunInfoVO.csNo;
                        itemDaejoVo.csNm = sagunInfoVO.csNm;
                        itemDaejoVo.cortNm = sagunInfoVO.cortNm;
                        itemDaejoVo.cortCd = sagunInfoVO.cortCd;
                        itemDaejoVo.ecdocId = ecdocId;
                        itemDaejoVo.comTaskTypCd = sagunInfoVO.comTaskTypCd;
                        // Both document codes are fixed at "cm" for every row built here, and the
                        // issue name fills both docNm and ofdocNm.
                        itemDaejoVo.intgDocCd = "cm";
                        itemDaejoVo.docClCd = "cm";
                        itemDaejoVo.docNm = item.issuePstgNm;
                        itemDaejoVo.ofdocNm = item.issuePstgNm;
                        itemDaejoVo.cnstrNm = "";//당사자변경처리
                        // The issue sequence becomes the row's detail sequence, and pageCnt is set
                        // to "" for every row.
                        itemDaejoVo.ecdocDtlSeq = item.issueSeq;
                        itemDaejoVo.pageCnt = "";

                        DateTime dateConvch = new DateTime();
                        // Here yyyyMMdd is tried first. The long form, the short form and the
                        // decision date are all derived from the same parsed value, and the raw
                        // string is used for all three when parsing fails.
                        if (DateTime.TryParseExact(item.issuePstgDdlnYmd, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConvch)
                            || DateTime.TryParseExact(item.issuePstgDdlnYmd, "yyyy.MM.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConvch))
                        {
                            // For a value in yyyyMMdd form, the row gets that date as yyyy.MM.dd
                            // in kofileCrtrYmd, and as yy.MM.dd in both kofileCrtrYmd2 and
                            // orddcsYmd.
                            itemDaejoVo.kofileCrtrYmd = dateConvch.ToString("yyyy.MM.dd");
                            itemDaejoVo.kofileCrtrYmd2 = dateConvch.ToString("yy.MM.dd");
                            itemDaejoVo.orddcsYmd = dateConvch.ToString("yy.MM.dd");
                        }
                        else
                        {
                            itemDaejoVo.kofileCrtrYmd = item.issuePstgDdlnYmd;
                            itemDaejoVo.kofileCrtrYmd2 = item.issuePstgDdlnYmd;
                            itemDaejoVo.orddcsYmd = item.issuePstgDdlnYmd;
                        }
                        // Rows built here have no file to download, so they are marked as fully
                        // downloaded.
                        itemDaejoVo.dwldCurst = 100;

                        itemDaejoVo.listDaejoVO = new List<DaejoVO>();
                        itemDaejoVo.listDaejoVO = item.regList;
                        // inscrtDvs comes from the case object, which selectCsInf fills when the
                        // result code is "S". Otherwise the row gets whatever the caller's object
                        // holds.
                        itemDaejoVo.inscrtDvs = sagunInfoVO.inscrtDvs;

                        resultData.Add(itemDaejoVo);
                        num++;
                    }
                }
                return resultData;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectAtrzDmndTrgt() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectAtrzDmndTrgt() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectExmnCmsnrRdngAtho 조사위원 열람권한 조회
        /// <summary>
        /// selectExmnCmsnrRdngAtho 조사위원 열람권한 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectExmnCmsnrRdngAtho(Hashtable param)
        {
            string gyulCd = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("조사위원열람권한조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectExmnCmsnrRdngAtho(param);
                SCLog.Debug("조사위원열람권한조회 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");

                // result is parsed without an empty check, and a missing gyulCd yields "".
                JObject resultObj = JObject.Parse(result);
                if (resultObj["data"]["gyulCd"] != null)
                {
                    gyulCd = resultObj["data"]["gyulCd"].ToString();
                }
                return gyulCd;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectAtrzDmndTrgt() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectAtrzDmndTrgt() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectCsDtlInf 사건 정보 ESangimViewerForm.cs - getGyul()
        /// <summary>
        /// 사건 정보
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public GotoSagunInfoVO selectCsDtlInf(Hashtable param)
        {
            // Starts as an empty object, so an empty reply returns a default GotoSagunInfoVO,
            // whereas selectCsInf returns null in that case.
            GotoSagunInfoVO sagunInfoVO = new GotoSagunInfoVO();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("사건 정보 생성");
                SCLog.Debug("사건 정보 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectCsDtlInf(param);
                SCLog.Debug("사건 정보 다운로드 종료");

                if (!string.IsNullOrEmpty(result))
                {
                    sagunInfoVO = new GotoSagunInfoVO();

                    JObject jObject = JObject.Parse(result);
                    // Reads the same data.selectCsInf key as selectCsInf but maps it onto
                    // GotoSagunInfoVO. It does no follow-up on counts, result codes or related
                    // cases, and a JSON null node makes the result null.
                    sagunInfoVO = JsonConvert.DeserializeObject<GotoSagunInfoVO>(jObject["data"]["selectCsInf"].ToString());
                }

                SCLog.Debug("사건 정보 변환 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return sagunInfoVO;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectCsInf() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectUserAthoPstnLst 사용자권한직위목록조회 정보 ESangimViewerForm.cs - getAthority()
        /// <summary>
        /// 사용자권한직위목록조회 정보
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<UserInfoVO> selectUserAthoPstnLst(Hashtable param)
        {
            IList<UserInfoVO> resultData = new List<UserInfoVO>();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("사용자권한직위목록조회 정보 생성");
                SCLog.Debug("사용자권한직위목록조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectUserAthoPstnLst(param);
                SCLog.Debug("사용자권한직위목록조회 종료");

                if (!string.IsNullOrEmpty(result))
                {
                    JObject jObject = JObject.Parse(result);
                    // Reads data.selectUserAthoPstnLst as an array of UserInfoVO. Unlike
                    // selectUserInf, this method sets no validUserYn or invalidUserMsg on these
                    // entries.
                    resultData = JsonConvert.DeserializeObject<List<UserInfoVO>>(jObject["data"]["selectUserAthoPstnLst"].ToString());
                }

                SCLog.Debug("사용자권한직위목록조회 정보 변환 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return resultData;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectUserAthoPstnLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectUserAthoPstnLst() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region saveOfdocRdngYn 문건열람여부저장 ESangimViewerForm.cs - saveOfdocRdngYn()
        /// <summary>
        /// 문건열람여부저장 정보
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string saveOfdocRdngYn(Hashtable param)
        {
            // Defaults to "S" when the server returns nothing.
            string resultData = "S";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("문건열람여부저장 정보 생성");
                SCLog.Debug("문건열람여부저장 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().saveOfdocRdngYn(param);
                SCLog.Debug("문건열람여부저장 종료");

                if (!string.IsNullOrEmpty(result))
                {
                    JObject jObject = JObject.Parse(result);
                    // The code sits one level deeper, at data.saveOfdocRdngYn.gyulCd. For a
                    // non-empty reply it replaces the "S" default even when it is "", and a
                    // missing enclosing node throws.
                    resultData = jObject["data"]["saveOfdocRdngYn"]["gyulCd"].ToString();
                }

                SCLog.Debug("문건열람여부저장 정보 변환 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return resultData;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("saveOfdocRdngYn() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("saveOfdocRdngYn() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region saveMltmdInqLog 스트리밍 호출로그 저장 ESangimViewerForm.cs - 스트리밍 멀티미디어 로그를 남긴다
        /// <summary>
        /// 스트리밍 호출로그 정보
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string saveMltmdInqLog(Hashtable param)
        {
            string resultData = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("스트리밍 호출로그 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                String result = new SolnorenViewerMainDac().saveMltmdInqLog(param);
                SCLog.Debug("스트리밍 호출로그저장 종료");

                if (!string.IsNullOrEmpty(result))
                {
                    JObject jObject = JObject.Parse(result);
                    // The node is returned as text. If it is an object or array, ToString yields
                    // its indented JSON text rather than a single value.
                    resultData = jObject["data"]["saveMltmdInqLog"].ToString();
                }

                SCLog.Debug("스트리밍 호출로그 정보 변환 종료");
                SCLog.Debug("--------------------------------------------------------------------------------");
                return resultData;
            }
            catch (UriFormatException ex)
            {
                SCLog.Error("UriFormatException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("saveMltmdInqLog() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("saveMltmdInqLog() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region deleteOfdoc 보류문건 삭제
        /// <summary>
        /// 보류문건 삭제
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public String deleteOfdoc(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("보류문건 삭제 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                // The reply text is returned as received, without parsing, so the caller decides
                // how to read success or failure.
                string jsonData = new SolnorenViewerMainDac().deleteOfdoc(param);
                SCLog.Debug("보류문건 삭제 종료");

                return jsonData;

            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("deleteOfdoc() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("deleteOfdoc() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region deleteAtch 보류문건 첨부 삭제
        /// <summary>
        /// 보류문건 삭제
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public String deleteAtch(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("보류문건 삭제 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                // Works like deleteOfdoc but calls the attachment operation. The reply text is
                // returned unparsed.
                string jsonData = new SolnorenViewerMainDac().deleteAtch(param);
                SCLog.Debug("보류문건 삭제 종료");

                return jsonData;

            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("deleteOfdoc() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("deleteOfdoc() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectJdgeHmrceNo 법관 인사번호 조회
        /// <summary>
        /// 법관 인사번호 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectJdgeHmrceNo(Hashtable param)
        {
            string resultData = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("법관 인사번호 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectJdgeHmrceNo(param);
                if (!string.IsNullOrEmpty(result))
                {
                    JObject jObject = JObject.Parse(result);
                    // Returns data.selectJdgeHmrceNo as text. A JSON number comes back in its text
                    // form, and a JSON null comes back as "".
                    resultData = jObject["data"]["selectJdgeHmrceNo"].ToString();
                }
                SCLog.Debug("법관 인사번호 조회 종료");
                return resultData;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectJdgeHmrceNo() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectJdgeHmrceNo() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion


        #region SearchNew
        /// <summary>
        /// 차세대 사셔버 텍스트 검색엔진
        /// </summary>
        /// <param name="param">검색 파라미터</param>
        /// <returns></returns>
        public List<SearchVO> SearchNew(string param)
        {
            // Empty for an empty reply. Only a non-empty reply replaces it.
            List<SearchVO> searchVoTemp = new List<SearchVO>();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                // param is a plain query string here, so the log shows it as a quoted JSON string.
                SCLog.Debug("텍스트 기반 차세대 검색 : {0}", JsonConvert.SerializeObject(param));

                SolnorenViewerMainDac solnorenViewerMainDac = new SolnorenViewerMainDac();
                string result = "";

                string searchUrl = "";
                string taskCd="";
                // taskCd is only picked up when "taskCd=" occurs after position 0 of the query
                // string. The two characters right after it are taken. For example,
                // "a=1&taskCd=HG&b=2" gives "HG". Fewer than two characters after the key makes
                // Substring throw.
                int idx1 = param.IndexOf("taskCd=");
                if (idx1 > 0) {
                    taskCd = param.Substring(idx1).Replace("taskCd=", "").Substring(0,2);
                }

                // The code is looked up by substring in one comma-joined string. A listed code
                // selects the "SearchUrlJsd" endpoint and anything else selects "SearchUrl".
                if (!string.IsNullOrEmpty(taskCd) && "HG,HY,SB,GB,GS,YJ".Contains(taskCd)) {
                    searchUrl = "SearchUrlJsd";
                }
                else
                {
                    searchUrl = "SearchUrl";
                }
                
                // The request goes through SolnorenHttp.GetExtraSOLNOREN with the chosen endpoint
                // name and the raw query string. No header from this instance is added.
                result = SolnorenHttp.GetExtraSOLNOREN(searchUrl, param);
                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // Rows are read from result.rows, not from a data node, and rows must be an
                    // array for the loop that follows.
                    searchVoTemp = JsonConvert.DeserializeObject<List<SearchVO>>(resultObj["result"]["rows"].ToString());

                    foreach (var item in searchVoTemp)
                    {
                        // Dates in either yyyy.MM.dd or yyyyMMdd are normalised to yyyy.MM.dd,
                        // plus a two-digit-year short form. An unparseable date is blanked rather
                        // than kept.
                        DateTime dateConv = new DateTime();
                        if (DateTime.TryParseExact(item.kofileCrtrYmd, "yyyy.MM.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConv)
                            || DateTime.TryParseExact(item.kofileCrtrYmd, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConv))
                        {
                            item.kofileCrtrYmd = dateConv.ToString("yyyy.MM.dd");
                            item.kofileCrtrYmd2 = dateConv.ToString("yy.MM.dd");
                        }
                        else
                        {
                            item.kofileCrtrYmd = "";
                            item.kofileCrtrYmd2 = "";
                        }

                        // Exactly one trailing comma is removed, so "3,5," becomes "3,5". page
                        // must be non-null and non-empty, or Substring throws.
                        if (item.page.Substring(item.page.Length - 1, 1) == ",")
                        {
                            item.page = item.page.Substring(0, item.page.Length - 1);
                        }
                    }
                }
                SCLog.Debug("텍스트 기반 차세대 검색 종료");

                return searchVoTemp;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("SearchNew() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("SearchNew() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion
        #region SearchNewJsd
        /// <summary>
        /// 차세대 사법보좌관 텍스트 검색엔진
        /// </summary>
        /// <param name="param">검색 파라미터</param>
        /// <returns></returns>
        public List<SearchVO> SearchNewJsd(string param)
        {
            List<SearchVO> searchVoTemp = new List<SearchVO>();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("텍스트 기반 차세대 검색 : {0}", JsonConvert.SerializeObject(param));

                SolnorenViewerMainDac solnorenViewerMainDac = new SolnorenViewerMainDac();

                // Always uses the "SearchUrlJsd" endpoint, which SearchNew selects only for the
                // listed task codes.
                string result = SolnorenHttp.GetExtraSOLNOREN("SearchUrlJsd", param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    searchVoTemp = JsonConvert.DeserializeObject<List<SearchVO>>(resultObj["result"]["rows"].ToString());

                    foreach (var item in searchVoTemp)
                    {
                        DateTime dateConv = new DateTime();
                        // Dates are handled as in SearchNew: both forms are accepted, and an
                        // unparseable date is blanked.
                        if (DateTime.TryParseExact(item.kofileCrtrYmd, "yyyy.MM.dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConv)
                            || DateTime.TryParseExact(item.kofileCrtrYmd, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateConv))
                        {
                            item.kofileCrtrYmd = dateConv.ToString("yyyy.MM.dd");
                            item.kofileCrtrYmd2 = dateConv.ToString("yy.MM.dd");
                        }
                        else
                        {
                            item.kofileCrtrYmd = "";
                            item.kofileCrtrYmd2 = "";
                        }

                        // Trims one trailing comma as in SearchNew, and page must likewise be
                        // non-empty.
                        if (item.page.Substring(item.page.Length - 1, 1) == ",")
                        {
                            item.page = item.page.Substring(0, item.page.Length - 1);
                        }

                        // An empty write number is built from the evidence number and branch. For
                        // example, evdncNo "5" with branch "2" gives "5-2". With no branch it
                        // gives "5" and sets the branch to "0".
                        if (string.IsNullOrEmpty(item.evdncDocmtWrtNo))
                        {
                            if (string.IsNullOrEmpty(item.evdncBrncNo))
                            {
                                item.evdncDocmtWrtNo = item.evdncNo;
                                item.evdncBrncNo = "0";
                            }
                            else
                            {
                                item.evdncDocmtWrtNo = item.evdncNo + "-" + item.evdncBrncNo;
                            }
                        }

                        // The application type is mapped to a sort key. Types 2, 7, 8 and 9 share
                        // "1", 3 gives "2", 1 gives "3", and 4 and 5 keep their own number. Any
                        // other type leaves orderNo as the server sent it.
                        if (item.evdncAplyTypCd == "1")
                        {
                            item.orderNo = "3";
                        }
                        else if (item.evdncAplyTypCd == "2")
                        {
                            item.orderNo = "1";
                        }
                        else if (item.evdncAplyTypCd == "3")
                        {
                            item.orderNo = "2";
                        }
                        else if (item.evdncAplyTypCd == "4")
                        {
                            item.orderNo = "4";
                        }
                        else if (item.evdncAplyTypCd == "5")
                        {
                            item.orderNo = "5";
                        }
                        else if (item.evdncAplyTypCd == "7")
                        {
                            item.orderNo = "1";
                        }
                        else if (item.evdncAplyTypCd == "8" || item.evdncAplyTypCd == "9")
                        {
                            item.orderNo = "1";
                        }
                    }
                }
                SCLog.Debug("텍스트 기반 차세대 검색 종료");

                // Rows are de-duplicated on case, document, detail sequence and evidence write
                // number. The first row in server order is kept. This runs after the write number
                // is filled in above, so rows differing only by how that number was built
                // collapse.
                var distinctList = searchVoTemp
                    .GroupBy(n => new { n.csNo, n.ecdocId, n.ecdocDtlSeq, n.evdncDocmtWrtNo })
                    .Select(s => s.FirstOrDefault())
                    .ToList();

                // Groups come out in the order each key first appears, so the rows keep server
                // order. Key parts compare as exact strings, and two nulls count as equal. For
                // example, rows A, B and C, where C repeats A's four key values, give A and B.
                return distinctList;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("SearchNew() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("SearchNew() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 소명자료 목록 조회
        /// <summary>
        /// 소명자료 목록 조회
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public List<VndcDataVO> selectVndcData(Hashtable param)
        {
           
            // Empty for an empty reply. Otherwise it is filled from the array stored under
            // data.gyulCd.
            List<VndcDataVO> gyulCd = new List<VndcDataVO>();
            try
            {              
                

                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("소명자료 목록 조회 검색 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectVndcData(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // Every element needs a non-null intgCdNm, since the label rewrite that
                    // follows calls Replace on it. For example, "A - B ㆍ C 서류" becomes "A-B / C":
                    // the spaces beside ㆍ stay, because only the dot itself is replaced.
                    gyulCd = JsonConvert.DeserializeObject<List<VndcDataVO>>(resultObj["data"]["gyulCd"].ToString());
                    // Shortens labels for display. " 서류" is removed, spaced dashes are tightened,
                    // and "ㆍ" becomes "/".
                    gyulCd.ForEach(x => x.intgCdNm = x.intgCdNm.Replace(" 서류", "").Replace(" - ", "-").Replace(" ？ ", "-").Replace("ㆍ", "/"));
                }
                SCLog.Debug("소명자료 목록 조회 종료");

                return gyulCd;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectVndcData() rror : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectVndcData 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectVndcData() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 열람가능여부 조회
        /// <summary>
        /// 열람가능여부 조회
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public String selectAnthRcrdRdngAthoYn(Hashtable param)
        {
            try
            {


                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("열람가능여부 조회 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = reqHeaders;
                string result = new SolnorenViewerMainDac().selectAnthRcrdRdngAthoYn(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // ToString on a string token can carry quotes, so they are stripped to return
                    // the bare value.
                    return resultObj["data"]["selectAnthRcrdRdngAthoYn"].ToString().Replace("\"","");                    
                }
                // Reached only for an empty reply. When a value is returned above, this closing
                // log entry is not written.
                SCLog.Debug("열람가능여부 조회 종료");

                return "";
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectAnthRcrdRdngAthoYn() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectAnthRcrdRdngAthoYn 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectAnthRcrdRdngAthoYn() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 추가제출문건여부 조회
        /// <summary>
        /// 추가제출문건여부 조회
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public String selectAddSbmsnScanOfdocYn(Hashtable param)
        {
            try
            {


                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("추가제출문건여부 조회 : {0}", JsonConvert.SerializeObject(param));
                // This call and the ones that follow do not add "reqHeader" to param. The caller
                // supplies whatever the server needs.
                string result = new SolnorenViewerMainDac().selectAddSbmsnScanOfdocYn(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // The value under data.moreRegMG is returned with every double quote removed,
                    // including any inside the text. An empty reply gives "".
                    return resultObj["data"]["moreRegMG"].ToString().Replace("\"","");
                }
                SCLog.Debug("추가제출문건여부 조회 종료");

                return "";
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectAddSbmsnScanOfdocYn() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectAddSbmsnScanOfdocYn 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectAddSbmsnScanOfdocYn() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region saveCsRvwCmptn 사건검토 완료 변경
        /// <summary>
        /// saveCsRvwCmptn 사건검토 완료 변경
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public String saveCsRvwCmptn(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("사건검토완료저장 시작 : {0}", JsonConvert.SerializeObject(param));
                // The table goes out as the caller built it. The result is data.saveCsRvwCmptn
                // with all double quotes removed, or "" for an empty reply.
                string result = new SolnorenViewerMainDac().saveCsRvwCmptn(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    return resultObj["data"]["saveCsRvwCmptn"].ToString().Replace("\"","");
                }
                SCLog.Debug("사건검토완료저장 종료");

                return "";
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("saveCsRvwCmptn() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("saveCsRvwCmptn 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("saveCsRvwCmptn() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region designateSpnStat 공시송달 대상 업데이트
        /// <summary>
        /// designateSpnStat 공시송달 대상 업데이트
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public String designateSpnStat(Hashtable param)
        {
            try
            {
                // Returned as "" for an empty reply. A non-empty reply returns from inside the
                // check with quotes removed, and the closing log entry is then skipped.
                string designateSpnStat = "";
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("공시송달 대상 업데이트 시작 : {0}", JsonConvert.SerializeObject(param));
                string result = new SolnorenViewerMainDac().designateSpnStat(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    designateSpnStat = resultObj["data"]["designateSpnStat"].ToString();

                    return designateSpnStat.Replace("\"","");

                }
                SCLog.Debug("공시송달 대상 업데이트 종료");

                return designateSpnStat;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("designateSpnStat() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("designateSpnStat 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("designateSpnStat() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 첨부문서 목록
        /// <summary>
        /// 첨부문서 목록
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public List<EDocFileVO> selectAtchDocLst(Hashtable param)
        {
            List<EDocFileVO> resultData = new List<EDocFileVO>();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("첨부문서목록조회 시작 : {0}", JsonConvert.SerializeObject(param));

                string result = new SolnorenViewerMainDac().selectAtchDocLst(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);

                    // Each child of the node is deserialised on its own and appended in reply
                    // order. A JSON null node has no children and gives an empty list, while a
                    // missing key throws when Children is called on the null token.
                    foreach (JToken child in resultObj["data"]["selectAtchDocLst"].Children().ToList())
                    {
                        EDocFileVO vo = JsonConvert.DeserializeObject<EDocFileVO>(child.ToString());
                        resultData.Add(vo);
                    }
                }
                SCLog.Debug("첨부문서목록조회 종료");

                return resultData;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectAtchDocLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectAtchDocLst 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectAtchDocLst() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 서증목록조회
        /// <summary>
        /// 서증목록조회
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public List<SjVO> selectDcmevdLst(Hashtable param)
        {
            List<SjVO> resultData = new List<SjVO>();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("서증목록조회 시작 : {0}", JsonConvert.SerializeObject(param));

                string result = new SolnorenViewerMainDac().selectDcmevdLst(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);

                    // Reads each child separately, as in selectAtchDocLst, and produces SjVO rows
                    // in reply order. An empty array gives an empty list.
                    foreach (JToken child in resultObj["data"]["selectDcmevdLst"].Children().ToList())
                    {
                        SjVO vo = JsonConvert.DeserializeObject<SjVO>(child.ToString());
                        resultData.Add(vo);
                    }
                }
                SCLog.Debug("서증목록조회 종료");

                return resultData;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectDcmevdLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectDcmevdLst 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectDcmevdLst() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectBfNxtCsNo
        /// <summary>
        /// 이전/다음사건 조회
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public string selectBfNxtCsNo(Hashtable param, string direct)
        {
            // Stays "" when the reply is empty, or when the chosen key is absent or empty.
            string retCsNo = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("이전/다음사건 조회 시작 : {0}", JsonConvert.SerializeObject(param));

                string result = new SolnorenViewerMainDac().selectBfNxtCsNo(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);

                    // "P" selects the previous case, and any other value selects the next.
                    // Value<string> yields null for a missing key, so a missing key just leaves
                    // "".
                    if ("P" == direct)
                    {
                        // The test is exact, so "p", or any value other than "P", selects the next
                        // case.
                        if (!string.IsNullOrEmpty(resultObj["data"]["selectBfNxtCsNo"].Value<string>("bfCsNo")))
                        {
                            retCsNo = resultObj["data"]["selectBfNxtCsNo"]["bfCsNo"].ToObject<string>();
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(resultObj["data"]["selectBfNxtCsNo"].Value<string>("nxtCsNo")))
                        { 
                            retCsNo = resultObj["data"]["selectBfNxtCsNo"]["nxtCsNo"].ToObject<string>();
                        }
                    }
                    
                }
                SCLog.Debug("이전/다음사건 조회 종료");

                return retCsNo;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectBfNxtCsNo() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectBfNxtCsNo 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectBfNxtCsNo() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion


        #region selectMjrtyOrglEcdocDlvrStat
        /// <summary>
        /// 송달결과 조회
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public string selectMjrtyOrglEcdocDlvrStat(Hashtable param)
        {
            string result = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("송달결과 조회 시작 : {0}", JsonConvert.SerializeObject(param));

                string dataResult = new SolnorenViewerMainDac().selectMjrtyOrglEcdocDlvrStat(param);

                if (!string.IsNullOrEmpty(dataResult))
                {
                    JObject jObject = JObject.Parse(dataResult);
                    // Returned as text. An object or array under this key comes back as indented
                    // JSON, and a JSON null comes back as "".
                    result = jObject["data"]["selectMjrtyOrglEcdocDlvrStat"].ToString();
                }
                SCLog.Debug("송달결과 조회 종료");

                return result;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectMjrtyOrglEcdocDlvrStat() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectMjrtyOrglEcdocDlvrStat 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectMjrtyOrglEcdocDlvrStat() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion


        #region selectOrgdocFileInf
        /// <summary>
        /// 원문파일 다운로드 정보 조회
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public string selectOrgdocFileInf(Hashtable param)
        {
            string result = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("원문파일 다운로드 정보 조회 시작 : {0}", JsonConvert.SerializeObject(param));

                string dataResult = new SolnorenViewerMainDac().selectOrgdocFileInf(param);

                if (!string.IsNullOrEmpty(dataResult))
                {
                    JObject jObject = JObject.Parse(dataResult);
                    // The file information is returned as the node's text for the caller to parse.
                    // None of its fields are read here.
                    result = jObject["data"]["selectOrgdocFileInf"].ToString();
                }
                SCLog.Debug("원문파일 다운로드 정보 조회 종료");

                return result;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectOrgdocFileInf() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectOrgdocFileInf 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectOrgdocFileInf() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 문서기록 열람 제한/해제 기능
        /// <summary>
        /// 문서기록 열람 제한/해제 기능
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public string changeDocRdngLimtRmv(Hashtable param)
        {
            string gyulCd = "";          
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("문서기록 열람 제한/해제 기능 시작 : {0}", JsonConvert.SerializeObject(param));
                string result = new SolnorenViewerMainDac().changeDocRdngLimtRmv(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // The code is nested under data.changeDocRdngLimtRmv. If that node is missing,
                    // looking up gyulCd on the null token throws.
                    gyulCd = resultObj["data"]["changeDocRdngLimtRmv"]["gyulCd"].ToString();

                }
                SCLog.Debug("문서기록 열람 제한/해제 기능 종료");

                return gyulCd;

            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("changeDocRdngLimtRmv() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("changeDocRdngLimtRmv 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("changeDocRdngLimtRmv() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 판결문 검색 인증키 생성
        /// <summary>
        /// 판결문 검색 인증키 생성
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public string generateEcypnKey(Hashtable param)
        {
            string ecypnKey = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("판결문 검색 인증키 생성 시작 : {0}", JsonConvert.SerializeObject(param));
                string result = new SolnorenViewerMainDac().generateEcypnKey(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // The key text is returned as received. "" stands for an empty reply or a JSON
                    // null key.
                    ecypnKey = resultObj["data"]["ecypnKey"].ToString();
                }
                SCLog.Debug("판결문 검색 인증키 생성 종료");

                return ecypnKey;

            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("generateEcypnKey() error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("generateEcypnKey 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("generateEcypnKey() error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 개인정보포함 다운로드 이력저장
        /// <summary>
        /// 개인정보포함 다운로드 이력저장
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public int insertFileDwldJobHst(Hashtable param)
        {
            // For example, a reply value of 12 returns 12, " 7 " returns 7 because surrounding
            // spaces are accepted, and 1.5 returns 0.
            int gyulCd = -1;
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("개인정보포함 다운로드 이력저장 시작 : {0}", JsonConvert.SerializeObject(param));
                string result = new SolnorenViewerMainDac().insertFileDwldJobHst(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // -1 remains only for an empty response. A value that isn't a number makes
                    // TryParse store 0.
                    Int32.TryParse(resultObj["data"]["insertFileDwldJobHst"].ToString(), out gyulCd);
                }
                SCLog.Debug("개인정보포함 다운로드 이력저장 종료");

                return gyulCd;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("insertFileDwldJobHst() JsonReaderException error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("insertFileDwldJobHst WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("insertFileDwldJobHst() Exception error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 텍스트PDF 즉시변환 요청
        /// <summary>
        /// 텍스트PDF 즉시변환 요청
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public int selectTxtPdfConvImmDmndRslt(Hashtable param)
        {
            // Applies the same parsing rules as insertFileDwldJobHst to
            // data.selectTxtPdfConvImmDmndRslt, so 12 returns 12 and non-numeric text returns 0.
            int gyulCd = -1;
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("텍스트PDF 즉시변환 요청 시작 : {0}", JsonConvert.SerializeObject(param));
                string result = new SolnorenViewerMainDac().selectTxtPdfConvImmDmndRslt(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // -1 remains only for an empty response. A value that isn't a number makes
                    // TryParse store 0.
                    Int32.TryParse(resultObj["data"]["selectTxtPdfConvImmDmndRslt"].ToString(), out gyulCd);
                }
                SCLog.Debug("텍스트PDF 즉시변환 요청 종료");

                return gyulCd;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectTxtPdfConvImmDmndRslt() JsonReaderException error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectTxtPdfConvImmDmndRslt WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectTxtPdfConvImmDmndRslt() Exception error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectDcrpLst
        /// <summary>
        /// 신고서목록조회
        /// </summary>
        /// <param name="eDocFilePlusList"></param>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public int selectDcrpLst(IList<EDocPlusFileVO> eDocFilePlusList, Hashtable param)
        {
            // Empty for an empty reply, so nothing is appended and 0 is returned.
            List<EDocPlusFileVO> resultData = new List<EDocPlusFileVO>();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("신고서목록조회 요청 시작 : {0}", JsonConvert.SerializeObject(param));
                string result = new SolnorenViewerMainDac().selectDcrpLst(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // Rows come from data.selectDcrpLst.eDoc, which must be an array for the loop
                    // and count that follow.
                    resultData = JsonConvert.DeserializeObject<List<EDocPlusFileVO>>(resultObj["data"]["selectDcrpLst"]["eDoc"].ToString());

                    // The parsed rows are appended to the caller's list. The return value is the
                    // number added by this call.
                    foreach (EDocPlusFileVO temp in resultData)
                    {
                        // eDocFilePlusList must accept Add. A fixed-size list such as an array
                        // throws NotSupportedException here, after any earlier rows were already
                        // appended.
                        eDocFilePlusList.Add(temp);
                    }
                }
                SCLog.Debug("신고서목록조회 요청 종료");

                // For example, a caller list holding 4 rows and a reply with 3 rows leaves 7 rows
                // in the list and returns 3.
                return resultData.Count;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectDcrpLst() JsonReaderException error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectDcrpLst WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectDcrpLst() Exception error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 공탁-신고서목록조회
        /// <summary>
        /// 공탁-신고서목록조회 
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public int selectRhblBnkpDcrpNum(Hashtable param)
        {
            // 0 for an empty reply, which looks the same as a server count of 0. A dclrNum of 5 or
            // "5" both give 5, since ToString drops the quotes.
            int resultData = 0;
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("신고서목록건수조회 요청 시작 : {0}", JsonConvert.SerializeObject(param));
                string result = new SolnorenViewerMainDac().selectRhblBnkpDcrpNum(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // The server count is deserialised as int, and the method throws if it isn't
                    // numeric.
                    resultData = JsonConvert.DeserializeObject<int>(resultObj["data"]["selectRhblBnkpDcrpNum"]["dclrNum"].ToString());
                }
                SCLog.Debug("신고서목록건수조회 요청 종료");

                return resultData;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectRhblBnkpDcrpNum() JsonReaderException error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectRhblBnkpDcrpNum WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectRhblBnkpDcrpNum() Exception error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region saveTlstInqOfdoc
        /// <summary>
        /// saveTlstInqOfdoc
        /// 마지막조회문건정보저장
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public string saveTlstInqOfdoc(Hashtable param)
        {
            String gyulCd = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("마지막조회문건정보저장 시작 : {0}", JsonConvert.SerializeObject(param));
                String result = new SolnorenViewerMainDac().saveTlstInqOfdoc(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // The code is nested under data.saveTlstInqOfdoc. A missing enclosing node
                    // throws on the gyulCd lookup.
                    gyulCd = resultObj["data"]["saveTlstInqOfdoc"]["gyulCd"].ToString();
                }
                SCLog.Debug("마지막조회문건정보저장 종료");

                return gyulCd;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("saveTlstInqOfdoc() JsonReaderException error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("saveTlstInqOfdoc WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("saveTlstInqOfdoc() Exception error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region selectEcdocCnvtYn
        /// <summary>
        /// selectEcdocCnvtYn
        /// 전자독촉 전자문서전환여부 조회
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public string selectEcdocCnvtYn(Hashtable param)
        {
            string returnVal = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("전자독촉 전자문서전환여부 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                String result = new SolnorenViewerMainDac().selectEcdocCnvtYn(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // The value is returned as text without quotes. A JSON null gives "", the same
                    // as an empty reply.
                    returnVal = resultObj["data"]["selectEcdocCnvtYn"].ToString();
                }
                SCLog.Debug("전자독촉 전자문서전환여부 조회 종료");

                return returnVal;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectEcdocCnvtYn() JsonReaderException error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectEcdocCnvtYn WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectEcdocCnvtYn() Exception error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion
        #region selectEcazDocSrno
        /// <summary>
        /// selectEcazDocSrno
        /// 전자결재 일련번호 조회
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public string selectEcazDocSrno(Hashtable param)
        {
            string returnVal = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("전자결재 일련번호 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                String result = new SolnorenViewerMainDac().selectEcazDocSrno(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    string strVal = resultObj["data"]["selectEcazDocSrno"].ToString();
                    // A one-character value such as "7" returns "". A JSON null reads as "" and
                    // fails this check, so it returns "" as well.
                    if (!string.IsNullOrEmpty(strVal) && strVal.Length > 0) 
                    {
                        // The last character of the serial is dropped. For example, "12345,"
                        // becomes "12345".
                        returnVal = strVal.Substring(0, strVal.Length - 1);
                    }
                }
                SCLog.Debug("전자결재 일련번호 조회 종료");

                return returnVal;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectEcazDocSrno() JsonReaderException error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectEcazDocSrno WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectEcazDocSrno() Exception error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion
        #region 문서ID단위조서정정이력조회
        /// <summary>
        /// selectDocIdUnitInvrcdCrrctHst
        /// 문서ID단위조서정정이력조회
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public List<JosVO> selectDocIdUnitInvrcdCrrctHst(Hashtable param)
        {
            List<JosVO> resultData = new List<JosVO>();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("문서ID단위조서정정이력조회 시작 : {0}", JsonConvert.SerializeObject(param));
                String result = new SolnorenViewerMainDac().selectDocIdUnitInvrcdCrrctHst(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // Read as an array of JosVO. A JSON null node gives null, while an empty reply
                    // keeps the empty list.
                    resultData = JsonConvert.DeserializeObject<List<JosVO>>(resultObj["data"]["selectDocIdUnitInvrcdCrrctHst"].ToString());
                }
                SCLog.Debug("문서ID단위조서정정이력조회 종료");

                return resultData;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectDocIdUnitInvrcdCrrctHst() JsonReaderException error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectDocIdUnitInvrcdCrrctHst WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectDocIdUnitInvrcdCrrctHst() Exception error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 관련사건 포함 종국코드를 조회
        /// <summary>
        /// 관련사건 포함 종국코드를 조회 
        /// 사건의 정정 또는 변경을 요청시에만 호출
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <param name="prncstCsNo"></param>
        /// <param name="relSagunList"></param>
        /// <returns></returns>
        public string selectRelCsInf(Hashtable param, string prncstCsNo, IList<RelSagunVO> relSagunList)
        {
            // Stays "" when the reply is empty, the node is missing, or no related case matches
            // prncstCsNo.
            string csCortCd = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("관련사건 포함 종국코드를 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                string result = new SolnorenViewerMainDac().selectRelCsInf(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    if (resultObj["data"]["selectRelCsInf"] != null)
                    {
                        // The caller's list is refilled with the related cases. Only the matching
                        // court code is returned, and the last match wins.
                        relSagunList.Clear();
                        // relSagunList must be writable. When the node is missing, Clear is
                        // skipped and the caller's list keeps its old contents.
                        foreach (var rel in JsonConvert.DeserializeObject<List<RelSagunVO>>(resultObj["data"]["selectRelCsInf"].ToString()))
                            relSagunList.Add(rel);
                        foreach (var item in relSagunList)
                        {
                            // Each related case needs a non-null reltCsNo, since Equals is called
                            // on it. The loop matches the one in selectUrgngRcrdDocLst, but it
                            // returns the court code instead of writing it into a case object.
                            if (item.reltCsNo.Equals(StringUtils.IsNullEmpty(prncstCsNo)))
                            {
                                csCortCd = item.reltCsCortCd;
                            }
                        }
                    }
                }
                SCLog.Debug("관련사건 포함 종국코드를 조회 종료");

                return csCortCd;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectRelCsInf() JsonReaderException error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectRelCsInf WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectRelCsInf() Exception error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 최대 서증 번호 조회
        /// <summary>
        /// 최대 서증 번호 조회 
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public List<SjVO> selectMaxDcmevdNo(Hashtable param)
        {
            List<SjVO> resultData = new List<SjVO>();
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("최대 서증 번호 조회 조회 시작 : {0}", JsonConvert.SerializeObject(param));
                String result = new SolnorenViewerMainDac().selectMaxDcmevdNo(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // The null check covers only a missing key, and the list then stays empty.
                    if (resultObj["data"]["selectMaxDcmevdNo"] != null)
                    {
                        resultData = JsonConvert.DeserializeObject<List<SjVO>>(resultObj["data"]["selectMaxDcmevdNo"].ToString());
                    }
                }
                SCLog.Debug("최대 서증 번호 조회 종료");

                return resultData;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectMaxDcmevdNo() JsonReaderException error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectMaxDcmevdNo WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectMaxDcmevdNo() Exception error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion

        #region 서증제출여부등록
        /// <summary>
        /// 서증제출여부등록 
        /// </summary>
        /// <param name="param">파라미터</param>
        /// <returns></returns>
        public string insertDcmevdSbmsnYn(Hashtable param)
        {
            String gyulCd = "";
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("서증제출여부등록 시작 : {0}", JsonConvert.SerializeObject(param));
                String result = new SolnorenViewerMainDac().insertDcmevdSbmsnYn(param);

                if (!string.IsNullOrEmpty(result))
                {
                    JObject resultObj = JObject.Parse(result);
                    // Only gyulCd is checked. The enclosing insertDcmevdSbmsnYn node must exist,
                    // or the lookup into it throws.
                    if (resultObj["data"]["insertDcmevdSbmsnYn"]["gyulCd"] != null)
                    {
                        gyulCd = resultObj["data"]["insertDcmevdSbmsnYn"]["gyulCd"].ToString();
                    }
                }
                SCLog.Debug("서증제출여부등록 종료");

                return gyulCd;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectMaxDcmevdNo() JsonReaderException error : {0}", ex.Message);
                throw ex;
            }
            catch (WebException ex)
            {
                SCLog.Error("selectMaxDcmevdNo WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectMaxDcmevdNo() Exception error : {0}", ex.Message);
                throw ex;
            }
        }
        #endregion
    }
}
