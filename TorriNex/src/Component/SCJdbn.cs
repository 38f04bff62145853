/*
 * Fetches a court's panel data for one user from the server, caches it in the static
 * LoadSCJdbnData, and builds code/name lists from that cache. LoadJdbnLst has to succeed first,
 * because every getter reads LoadSCJdbnData directly and never reloads it. GetJdbnLstByMbrDvsAndId
 * reads its settings from a JObject and builds a panel key list. It keeps only the tasks that were
 * asked for and the panels where the given user holds the given member role, and returns (code,
 * text) pairs. Errors are shown through SCUtil.ShowMsg instead of being thrown, and the caller
 * gets false or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using TorriNex.Component;
using TorriNex.Types;
using TorriNex.Model;
using TorriNex.Http;
using static TorriNex.Component.SCGlbl;
using TorriNex;
using TorriNex.Helper;

namespace TorriNex.Component
{
    /// <summary>재판부리스트 : 재판부 정보를 제공한다.
    /// <para>[참고]</para>
    /// <para>SCJdbn.LoadJdbnLst() 재판부 정보를 로드 : 로그인 후 한번만 호출하여 데이터를 로딩해서 캐쉬할 것</para>
    /// <para>SCJdbn.GetCortJdbnLst : @@ 사용 금지 @@</para>
    /// <para>SCJdbn.GetJdbnNmByMbrDvs : 재판부구분별 재판부명을 리턴(사건관리 : 재판부구분별 재판부명)</para>
    /// <para>SCJdbn.GetJdbnNmByJdbnCd : 재판부코드별 재판부명을 리턴(법원심판 : 심급재판부 코드로 주심재판부 명을 가져오기)</para>
    /// <para>SCJdbn.GetJdbnNmByMbrDvsAndId : 잼판관구분, 재판부코드별 재판부명을 리턴(법원심판 : 심급재판부 코드로 주심재판부 명을 가져오기)</para>
    /// </summary>
    public partial class SCJdbn
    {
        /// <summary>재판부 정보를 멤버변수에 로드</summary>
        /// <description>로그인 버튼 클릭시 같이 호출해서 cache 할 것</description>
        public static bool LoadJdbnLst(string cortCd, string userId)
        {
            try
            {
                // If the HTTP request check fails, the method stops before it validates any input
                // and returns false without a message.
                if (!SCGlbl.CheckHttpRequestData())
                {
                    return false;
                }

                if (SCUtil.IsEmpty(cortCd))
                {
                    SCUtil.ShowMsg("오류", "법원코드를 입력하세요.");
                    return false;
                }

                if (SCUtil.IsEmpty(userId))
                {
                    SCUtil.ShowMsg("오류", "사용자ID를 입력하세요.");
                    return false;
                }

                // Replaces any earlier cache with a new empty SCJdbnData before the request. After
                // a failed request or an exception, the getters see this empty object and not the
                // previous data.
                LoadSCJdbnData = new SCJdbnData();

                // Removes trailing slashes from the server URL before appending the UserJdbnList
                // path.
                string url = $"{SCGlbl.GetServerUrl().TrimEnd('/')}{SCGlbl.UserJdbnList}";
                // The court code and user ID are sent as the string form of a JSON object built
                // from these two pairs.
                JObject param = SCGlbl.GetJObject(new List<(string, string)> { ("cortCd", cortCd), ("userId", userId) });
                TransferDataType<SCJdbnData> _response = SCHttp.CallServiceGet<TransferDataType<SCJdbnData>>(SCHttp.HttpWebRequest(url, param.ToString()));
                // A null response or null Data falls through to return false, and the empty cache
                // from above stays in place.
                if (_response != null && _response.Data != null)
                {
                    LoadSCJdbnData = _response.Data;
                    return true;
                }
            }
            catch (ArgumentNullException ane)
            {
                SCUtil.ShowMsg("오류", ane.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }
            // Reached after any caught exception or an empty response, so false always means the
            // cache holds no loaded data.
            return false;
        }

        //사용자에 따른 법원 전체 재판부 업무리스트 (재판부리스트에 담겨져 있음)
        public static List<SCJdbnTaskData> GetCortJdbnUserTaskLst()
        {
            // Returns the task list held in the cache as it is. It is only filled after
            // LoadJdbnLst has succeeded.
            return LoadSCJdbnData.UserTaskLst;
        }

        /// <summary>사용자에 따른 법원 전체 재판부리스트 (SCCortJdbnData_Load())</summary>
        /// <description>쓰지 말것</description>
        public static SCJdbnData GetCortJdbnLst()
        {
            return LoadSCJdbnData;
        }

        /// <summary>사용자에 따른 법원 전체 재판부리스트를 리턴</summary>
        private static List<SCJdbnUserData> GetUserJdbnLst()
        {
            // Like the other private getters, this only passes on one list from the cache and adds
            // no filtering.
            return LoadSCJdbnData.UserJdbnLst;
        }

        /// <summary>전체 재판부리스트 (datatable 처리된 데이터 제외한 전체 재판부리스트)</summary>
        private static List<SCJdbnKeyData> GetAllJdbnLst()
        {
            return LoadSCJdbnData.JdbnLst;
        }

        /// <summary>접수별 재판부리스트</summary>
        private static List<SCJdbnRcptData> GetVtulJdbnCsvLst()
        {
            return LoadSCJdbnData.RcptJdbnLst;
        }

        #region 재판부리스트 조회

        /// <summary>재판관련 재판부리스트(+적용된 업무가 있는 재판부)를 구한다.(옵션)
        /// <para>- isDspEqltyJdbn : 형평부며 재판부명 상위재판부표시( 예 : 서울동부지방법원 1형사부(공 제2형사부)</para>
        /// <para>- isInclEqltyJdbnGrp : 형평부 상위재판부만 (EQLTY_JDBN_GRP_NM : 재판부명(형평부포함))</para>
        /// </summary>
        /// <param name="jdbnMbr">JDGE(판사),PARTCP(심리담당자),ASMGR(업무재판부의 담당자)..그외는null</param>
        /// <param name="jdbnCfgUserId">symbol을 포함한 사용자ID 예:000108.JDGE.18525..nonsepktype="18525"</param>
        /// <param name="jdcpcOfcwkTaskTypCdLst">로딩할(포함할) 업무(GetJdbnJdcpcOfcwkTaskTypCd 또는 쉼표구분)</param>
        /// <param name="jdbnSystmTyp">AUTH(권한추가),CHG(권한편집),IVWJDGE(배석판사)만</param>
        /// <param name="isDspEqltyJdbn">형평부표시여부(0:표시x,1:표시)</param>
        /// <param name="isInclEqltyJdbnGrp">형평부 공동재판부의 상위재판부 추가 여부? (형평부표시가 1이면 무조건 포함하면 된다)</param>
        public static List<(string CODE, string TEXT)> GetJdbnLstByMbrDvsAndId(JObject options)
        {
            // The method returns an empty list for an unsupported member type or an empty user ID,
            // and null when an exception is caught.
            List<(string CODE, string TEXT)> _result = new List<(string CODE, string TEXT)>();

            try
            {
                // Default values when an option is missing: PARTCP, empty user ID, all tasks,
                // NORMAL system type, and both equity flags off. The empty user ID default means
                // the result is empty unless jdbnCfgUserId is supplied.
                JdbnMbr _jdbnMbr = JdbnMbr.PARTCP;
                string _jdbnCfgUserId = "";
                string _jdcpcOfcwkTaskTypCdLst = "ALL";
                JdbnSystmTyp _jdbnSystmTyp = JdbnSystmTyp.NORMAL; ;
                bool _isDspEqltyJdbn = false;
                bool _isInclEqltyJdbnGrp = false;

                //옵션
                if (options != null)
                {
                    if (options["jdbnMbr"] != null)
                    {
                        // Enum.Parse is case-sensitive here. An unknown name throws
                        // ArgumentException, and the catch below turns it into a message and a
                        // null result.
                        _jdbnMbr = (JdbnMbr)Enum.Parse(typeof(JdbnMbr), options["jdbnMbr"].ToString());
                    }

                    if (options["jdbnCfgUserId"] != null)
                    {
                        _jdbnCfgUserId = options["jdbnCfgUserId"].ToString();
                    }

                    if (options["jdcpcOfcwkTaskTypCdLst"] != null)
                    {
                        _jdcpcOfcwkTaskTypCdLst = options["jdcpcOfcwkTaskTypCdLst"].ToString();
                    }

                    if (options["jdbnSystmTyp"] != null)
                    {
                        _jdbnSystmTyp = (JdbnSystmTyp)Enum.Parse(typeof(JdbnSystmTyp), options["jdbnSystmTyp"].ToString());
                    }

                    if (options["isDspEqltyJdbn"] != null)
                    {
                        _isDspEqltyJdbn = Convert.ToBoolean(options["isDspEqltyJdbn"]);
                    }

                    if (options["isInclEqltyJdbnGrp"] != null)
                    {
                        _isInclEqltyJdbnGrp = Convert.ToBoolean(options["isInclEqltyJdbnGrp"]);
                    }
                }

                // Only JDGE, PARTCP and ASMGR are accepted. Any other member type returns the
                // empty list at once.
                if (!(new List<JdbnMbr> { JdbnMbr.JDGE, JdbnMbr.PARTCP, JdbnMbr.ASMGR }).Contains(_jdbnMbr))
                {
                    return _result;
                }

                string _cortCd = SCCort.GetCortCd();

                // The list is upper-cased so that "all" matches "ALL" and the codes can be
                // compared with the names of the upper-cased Task values.
                _jdcpcOfcwkTaskTypCdLst = _jdcpcOfcwkTaskTypCdLst.ToUpper();

                if (SCUtil.IsEmpty(_jdbnCfgUserId))
                {
                    return _result;
                }

                // The key list is always built with AUTH, false, "" and NORMAL. The caller's
                // jdbnSystmTyp only affects the code prefixes and name prefixes built below.
                List<SCJdbnKeyData> _jdbnKeyDataList = SCJdbn.MakeJdbnTemp(
                                                                                JdbnSystmTyp.AUTH
                                                                              , false
                                                                              , ""
                                                                              , JdbnTyp.NORMAL
                                                                              );

                foreach (SCJdbnKeyData x in _jdbnKeyDataList)
                {
                    // A panel task code that is not a Task name throws here, which discards the
                    // whole list and returns null.
                    Task? _jdcpcOfcwkTaskTypCd = (Task)Enum.Parse(typeof(Task), x.JdcpcOfcwkTaskTypCd.ToUpper());
                    string _jdbnCd = x.JdbnCd;
                    // When the task is filtered out, the panel is skipped below, so this empty
                    // instance is replaced before the name and equity branches read it.
                    SCJdbnKeyData _scJdbn = new SCJdbnKeyData();
                    string _uprJdbnNm = "";

                    // With "ALL" every task is kept. Otherwise the list is split on Comma, so
                    // "X,Y" keeps only the tasks whose enum name is X or Y.
                    if ((_jdcpcOfcwkTaskTypCdLst.Equals("ALL")) || (_jdcpcOfcwkTaskTypCdLst.Split(Comma.ToCharArray()).Contains(_jdcpcOfcwkTaskTypCd.GetName())))
                    {
                        _scJdbn = SCJdbn.GetSCAllJdbn(_jdbnCd,
                                                       _jdcpcOfcwkTaskTypCd);
                    }
                    else
                    {
                        // A filtered task skips the panel entirely, so no member lookup is done
                        // for it.
                        continue;
                    }

                    //wd.sc_jdbn_grp wd.sc_jdbn_mbr 테이블에서 데이타값 조회
                    //MBR_DVS 판사 : JUDGE / 심리담당자 : PARTCP / 업무재판부의 담당자 : ASMGR
                    if (GetAllJdbnMbrLst(_cortCd,
                                          _jdbnCd,
                                          _jdcpcOfcwkTaskTypCd,
                                          _jdbnMbr)
                         .Where(y => y.JdbnCfgUserId.Equals(_jdbnCfgUserId))
                         .FirstOrDefault() != null)
                    {
                        // The code is the task-type prefix followed by the panel code, for example
                        // prefix + "1234". The text starts with the task-type name.
                        string _cod = SCJdbn.GetJdbnJdcpcOfcwkTaskTypCdStr(_jdcpcOfcwkTaskTypCd, _jdbnSystmTyp) + _jdbnCd;
                        string _txt = SCJdbn.GetJdbnJdcpcOfcwkTaskTypNmStr(_jdcpcOfcwkTaskTypCd, _jdbnSystmTyp);

                        // Only these two court codes get special naming for management panels. If
                        // characters 1 to 3 of the code equal MngJdbn, the key name is used.
                        // Otherwise the name is the full record's JdbnNm + Hyphen + CfupMarkNm +
                        // Hyphen. A code shorter than four characters throws
                        // ArgumentOutOfRangeException, which the ArgumentException catch handles.
                        if ((_cortCd.Equals("000100")) || (_cortCd.Equals("000020")))
                        {
                            if (IsMngJdbn(_jdbnCd))
                            {
                                if (_jdbnCd.Substring(1, 3).Equals(MngJdbn))
                                    _txt += x.JdbnNm;
                                else
                                    _txt += _scJdbn.JdbnNm + Hyphen + _scJdbn.CfupMarkNm + Hyphen;
                            }
                            else
                                _txt += x.JdbnNm;
                        }
                        else
                        {
                            _txt += x.JdbnNm;
                        }

                        //형평부추가 [하위부 합의재판부의 형평부명 추가]
                        if ((_scJdbn != null) && 
                            (_isInclEqltyJdbnGrp && 
                            (SCUtil.IsNotEmpty(_scJdbn.EqltyJdbnGrpNm) && 
                            (_scJdbn.JdbnCd == _scJdbn.UprJdbnCd))))
                        {
                            _result.Add((SCJdbn.GetJdbnJdcpcOfcwkTaskTypCdStr(_jdcpcOfcwkTaskTypCd, _jdbnSystmTyp) +
                                                         _scJdbn.JdbnCd + "*", _scJdbn.EqltyJdbnGrpNm));
                        }

                        //형평부표시(형평부표시시 상위재판부명 추가)
                        if ((_scJdbn != null) &&
                             _isDspEqltyJdbn)
                        {
                            // Only JdbnTypCd "1" looks up an upper panel name. For other types the
                            // text still gets " " appended, so it ends in one space.
                            if (_scJdbn.JdbnTypCd.Equals("1"))
                                _uprJdbnNm = GetUprJdbnNm(_jdbnCd, _jdcpcOfcwkTaskTypCd);
                            else
                                _uprJdbnNm = "";

                            if (_isDspEqltyJdbn)
                                _txt = _txt + " " + _uprJdbnNm;
                        }


                        // Every panel that passes the member check adds one entry, possibly after
                        // its equity group entry.
                        _result.Add((_cod, _txt));
                    }
                }

                return _result;
            }
            catch (ArgumentNullException ane)
            {
                SCUtil.ShowMsg("오류", ane.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            // Any caught exception returns null rather than an empty list, so callers have to
            // handle both results.
            return null;
        }

        #endregion 재판부리스트 조회
    }
}
