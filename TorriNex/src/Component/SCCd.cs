/*
 * Keeps a process-wide cache of integrated code records fetched from a server and answers lookups
 * against it, scoped to a current system code and owner ID. LoadIntgCdLst requests a group list
 * and merges the reply into the static cache, replacing a record that has the same system, owner,
 * group and code keys. SetSystm, and then optionally SetTask, must run before the scoped lookups.
 * Each checks the requested name against a code group loaded on demand under the STG system, then
 * stores it in the shared static fields. Scoped lookups go through GetIntgCdLst, which throws when
 * the cache, system or owner is unset, and then narrow the result by exact field values, shared
 * characters or substring windows. Most methods catch their own exceptions, show the message
 * through SCUtil.ShowMsg and return false, an empty string or an empty list.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorriNex.Helper;
using TorriNex.Http;
using TorriNex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace TorriNex.Component
{
    /// <summary>
    /// All members are static, so every caller in the process shares one cache and one current
    /// scope. The order of SetSystm, SetTask and LoadIntgCdLst calls decides which records any
    /// lookup can see.
    /// </summary>
    public class SCCd
    {
        /// <summary>
        /// Holds every record loaded so far, across all systems and groups. An empty list counts as
        /// nothing loaded for CheckGrpKeyLst. The first non-empty reply's list object becomes this
        /// field, and later replies are merged into that same instance.
        /// </summary>
        static List<SCCdGrpKeyData> LoadSCCdData = new List<SCCdGrpKeyData>();
        /// <summary>
        /// Owner ID used as the second filter key by every scoped lookup. SetSystm sets it to the
        /// system name, and SetIntgCdOnrIdntId may then overwrite it with a task name.
        /// </summary>
        static string CurrentIntgCdOnrIdntId = string.Empty; //통합코드 주체 식별ID
        /// <summary>
        /// System code used as the first filter key by scoped lookups. Only SetSystm assigns it,
        /// and only after the name is found in the SYSTM_CD group.
        /// </summary>
        static string CurrentSystm = string.Empty; //현재 시스템 코드
        /// <summary>
        /// 통합코드 목록 Load
        /// </summary>
        /// <param name="intgGrpCdLst"></param>
        /// <returns></returns>
        public static bool LoadIntgCdLst(string intgGrpCdLst)
        {
            // Returns true when the server reply carries at least one record. A null or empty
            // reply returns false without any message and leaves the cache as it was.
            try
            {
                // When SCGlbl.CheckHttpRequestData reports false, nothing is requested and false
                // is returned without a message.
                if (!SCGlbl.CheckHttpRequestData())
                    return false;

                // TrimEnd strips any trailing '/' characters from the base address before
                // SCGlbl.SCCdLst is appended. The joined address therefore does not depend on
                // whether the base was configured with a closing slash.
                string url = SCGlbl.GetServerUrl().TrimEnd('/') + SCGlbl.SCCdLst;
                // The whole group list travels as the single JSON property intgGrpCdLst.
                // GetSystmCdLst, for example, passes the STG name, SCGlbl.Hyphen and SYSTM_CD
                // joined into one string.
                JObject jobj = SCGlbl.GetJObject("intgGrpCdLst", intgGrpCdLst);

                // The reply is deserialized as TransferDataType<SCCdData>, and its Data.SCCdLst
                // holds the records to merge.
                var svcResult = SCHttp.CallServiceGet<TorriNex.Types.TransferDataType<SCCdData>>(SCHttp.HttpWebRequest(url, jobj.ToString(), false), null);

                // Each level of the reply is null-checked, so a missing body or an empty list
                // falls through to the final return false instead of throwing.
                if(svcResult != null && svcResult.Data != null && svcResult.Data.SCCdLst != null && svcResult.Data.SCCdLst.Count > 0)
                {
                    // The boolean from SetSCCdData is not used; true is returned as soon as a
                    // non-empty list has been handed over.
                    SetSCCdData(svcResult.Data.SCCdLst);
                    return true;
                }
            }
            catch(ArgumentNullException AEx)
            {
                // All three handlers do the same thing. They show the exception message with the
                // title 오류 and fall through to return false. ArgumentNullException is listed first
                // because it derives from ArgumentException, which in turn is caught before the
                // general case.
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        private static bool SetSCCdData(List<SCCdGrpKeyData> grpKeyLst)
        {
            // Merges incoming records into the cache, keyed on the four fields SystmCd,
            // IntgCdOnrIdntId, IntgGrpCd and IntgCd, compared with case-sensitive ordinal string
            // Equals.
            try
            {
                // On the first load, the incoming list object itself becomes the cache with no key
                // comparison, so its records are kept exactly as the server sent them.
                if (LoadSCCdData.Count == 0)
                {
                    LoadSCCdData = grpKeyLst;
                    return true;
                }
                else
                {
                    // Worked example: the cache holds (S, O, G, 01, old name) and the reply holds
                    // (S, O, G, 01, new name) and (S, O, G, 02). For 01 the old record is removed
                    // and the new one appended. Then 02 finds no match and is simply appended, so
                    // replaced records move to the end of the list.
                    foreach (var code in grpKeyLst)
                    {
                        // FirstOrDefault returns at most one existing record for each incoming
                        // record, so only that one record is removed before the incoming one is
                        // added.
                        var currCode = LoadSCCdData.Where(x => x.SystmCd.Equals(code.SystmCd) && x.IntgCdOnrIdntId.Equals(code.IntgCdOnrIdntId) && x.IntgGrpCd.Equals(code.IntgGrpCd) && x.IntgCd.Equals(code.IntgCd)).FirstOrDefault();

                        if (currCode != null)
                            LoadSCCdData.Remove(currCode);

                        LoadSCCdData.Add(code);
                    }

                    return true;
                }
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 전체 코드 목록
        /// </summary>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetAllLst()
        {
            // Returns the cache list itself rather than a copy, so the result reflects later
            // merges. When nothing is loaded, CheckGrpKeyLst throws, the message is shown and the
            // same empty list is still returned.
            try
            {
                CheckGrpKeyLst();

                return LoadSCCdData;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return LoadSCCdData;
        }

        /// <summary>
        /// 통합분류 첫번째 코드값
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="intgCd"></param>
        /// <returns></returns>
        public static string GetFstmIntgCdAddCtt(string intgGrpCd, string intgCd)
        {
            try
            {
                // Takes the first record whose IntgCd equals intgCd within the group, under the
                // current system and owner, and returns its FstmIntgCdAddCtt. GetIntgCdNm,
                // GetIntgInscrtMtjrCdLstCtt and GetScntmIntgCdAddCtt follow the same path for
                // their own fields.
                var qryRslt = GetIntgCdLst(intgGrpCd).Where(x => x.IntgCd.Equals(intgCd)).FirstOrDefault();

                if (qryRslt != null)
                    return qryRslt.FstmIntgCdAddCtt;
            }
            catch(ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            // An empty string covers both no matching record and an error already shown. Callers
            // cannot tell either case apart from a record whose field is itself empty.
            return "";
        }

        /// <summary>
        /// 통합분류코드 목록
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetIntgCdLst(string intgGrpCd)
        {
            string systmCd;
            string intgCdOnrIdntId;
            // Starts as an empty list, so any exception below still yields an empty, non-null
            // result.
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                // These guards run in this order, and the first unmet one throws: nothing loaded,
                // then no system chosen, then no owner ID. SetSystm or SetTask must therefore
                // succeed before this method can return any record.
                CheckGrpKeyLst();
                CheckCurrentSystm();
                CheckCurrentIntgCdOnrIdntId();

                var allSCCdLst = GetAllLst();

                systmCd = GetSystmCd();
                intgCdOnrIdntId = GetIntgCdOnrIdntId();

                // This scope filter underlies most lookups. A record must match the current system
                // code, the current owner ID and the requested group exactly. ToList builds a new
                // list, so unlike GetAllLst this result does not change when the cache is merged
                // later.
                rslt = allSCCdLst.Where(x => x.SystmCd.Equals(systmCd) && x.IntgCdOnrIdntId.Equals(intgCdOnrIdntId) && x.IntgGrpCd.Equals(intgGrpCd)).ToList();

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합분류코드 목록 (통합분류 첫번째 코드값, 통합분류 두번째 코드값)
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="fstmIntgCdAddCtt"></param>
        /// <param name="scntmIntgCdAddCtt"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetIntgCdLstByFstmAndScntmCtt(string intgGrpCd, string fstmIntgCdAddCtt, string scntmIntgCdAddCtt)
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                // Both FstmIntgCdAddCtt and ScntmIntgCdAddCtt must equal the arguments exactly.
                // The Count test only skips filtering when the scoped group is empty, which
                // already gives the empty result.
                var codeList = GetIntgCdLst(intgGrpCd);

                if (codeList.Count > 0)
                {
                    rslt = codeList.Where(x => x.FstmIntgCdAddCtt.Equals(fstmIntgCdAddCtt) && x.ScntmIntgCdAddCtt.Equals(scntmIntgCdAddCtt)).ToList();
                }

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합분류코드 목록 (통합분류 첫번째 코드값)
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="fstmIntgCdAddCtt"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetIntgCdLstByFstmCtt(string intgGrpCd, string fstmIntgCdAddCtt)
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                var codeList = GetIntgCdLst(intgGrpCd);

                if (codeList.Count > 0)
                {
                    // Exact, case-sensitive match on FstmIntgCdAddCtt only. GetIntgCdLstByScntmCtt
                    // does the same for ScntmIntgCdAddCtt.
                    rslt = codeList.Where(x => x.FstmIntgCdAddCtt.Equals(fstmIntgCdAddCtt)).ToList();
                }

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합분류코드 목록 (통합코드(첫번째 필드) Offset)
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="mtchVal"></param>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetIntgCdLstByFstmCttOffset(string intgGrpCd, string mtchVal, int offset, int len)
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                // The field name chooses the branch in GetIntgGrpLstByFieldOffset. It must equal
                // one of the two literals tested there, or the result stays empty.
                string keyNm = "FstmIntgCdAddCtt";
                rslt = GetIntgGrpLstByFieldOffset(intgGrpCd, keyNm, mtchVal, offset, len);

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합접수구분코드 목록 (통합분류)
        /// </summary>
        /// <param name="intgGrpCd">통합코드그룹코드(IntgGrpCd)</param>
        /// <param name="intgInscrtMtjrCdLstCtt">통합접수구분코드목록값(IntgInscrtMtjrCdLstCtt)</param>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetIntgCdLstByInscrtMtjr(string intgGrpCd, string intgInscrtMtjrCdLstCtt)
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                var codeList = GetIntgCdLst(intgGrpCd);

                if (codeList.Count > 0)
                {
                    // Keeps records whose IntgInscrtMtjrCdLstCtt shares at least one character
                    // with the argument, as decided by IsIncludesIntgInscrtCd. For example, a
                    // record value of "AB" and an argument of "BX" match on B.
                    rslt = codeList.Where(x => IsIncludesIntgInscrtCd(x.IntgInscrtMtjrCdLstCtt, intgInscrtMtjrCdLstCtt )).ToList();
                }

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합분류코드 목록 (통합분류, 통합분류 첫번째 코드값)
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="intgInscrtMtjrCdLstCtt"></param>
        /// <param name="fstmIntgCdAddCtt"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetIntgCdLstByInscrtMtjrAndFstmCtt(string intgGrpCd, string intgInscrtMtjrCdLstCtt, string fstmIntgCdAddCtt)
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                string keyNm = "FstmIntgCdAddCtt";
                // Passes the first-field name, so the helper combines the shared-character test
                // with an exact match on FstmIntgCdAddCtt.
                rslt = GetIntgGrpLstByIntgInscrtMtjrCdLstCttField(intgGrpCd, intgInscrtMtjrCdLstCtt, keyNm, fstmIntgCdAddCtt);

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합분류코드 목록(intgInscrtMtjrCdLstCtt 을 포함하는 항목
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="intgInscrtMtjrCdLstCtt"></param>
        /// <param name="keyNm"></param>
        /// <param name="mtchVal"></param>
        /// <returns></returns>
        private static IReadOnlyList<SCCdGrpKeyData> GetIntgGrpLstByIntgInscrtMtjrCdLstCttField(string intgGrpCd, string intgInscrtMtjrCdLstCtt, string keyNm, string mtchVal)
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                var systmCd = GetSystmCd();
                var intgCdOnrIdntId = GetIntgCdOnrIdntId();
                // Scope and group filtering come from GetIntgCdLst, so this helper inherits its
                // preconditions and returns its empty result when they fail.
                var allSCCdLst = GetIntgCdLst(intgGrpCd);

                if (allSCCdLst.Count > 0)
                {
                    // keyNm picks which field is compared with mtchVal. string.Compare here is
                    // case-sensitive and culture-aware, and any other name leaves the result
                    // empty.
                    if (string.Compare(keyNm, "ScntmIntgCdAddCtt") == 0)
                    {
                        // Both conditions must hold: the record shares at least one character in
                        // IntgInscrtMtjrCdLstCtt, and the chosen field equals mtchVal exactly.
                        rslt = allSCCdLst.Where(x => IsIncludesIntgInscrtCd(x.IntgInscrtMtjrCdLstCtt, intgInscrtMtjrCdLstCtt) && x.ScntmIntgCdAddCtt.Equals(mtchVal)).ToList();
                    }
                    else if (string.Compare(keyNm, "FstmIntgCdAddCtt") == 0)
                    {
                        rslt = allSCCdLst.Where(x => IsIncludesIntgInscrtCd(x.IntgInscrtMtjrCdLstCtt, intgInscrtMtjrCdLstCtt) && x.FstmIntgCdAddCtt.Equals(mtchVal)).ToList();
                    }
                }

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합분류코드 목록 (통합분류,통합코드(첫번째 필드 Offset)
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="intgInscrtMtjrCdLstCtt">통합접수구분코드 목록 값</param>
        /// <param name="mtchVal"></param>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetIntgCdLstByInscrtMtjrAndFstmCttOffset(string intgGrpCd, string intgInscrtMtjrCdLstCtt, string mtchVal, int offset, int len)
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                string keyNm = "FstmIntgCdAddCtt";
                // Uses the same shared-character test as the exact-match variants, but compares a
                // substring window of the first field, len characters starting at offset.
                rslt = GetIntgGrpLstByIntgInscrtMtjrCdLstCttFieldOffset(intgGrpCd, intgInscrtMtjrCdLstCtt, keyNm, mtchVal, offset, len);

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합분류코드 목록 (통합분류, 통합분류 두번째 코드값)
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="intgInscrtMtjrCdLstCtt"></param>
        /// <param name="scntmIntgCdAddCtt"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetIntgCdLstByInscrtMtjrAndScntmCtt(string intgGrpCd, string intgInscrtMtjrCdLstCtt, string scntmIntgCdAddCtt)
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                string keyNm = "ScntmIntgCdAddCtt";
                // Second-field counterpart of GetIntgCdLstByInscrtMtjrAndFstmCtt; only the field
                // name passed to the helper differs.
                rslt = GetIntgGrpLstByIntgInscrtMtjrCdLstCttField(intgGrpCd, intgInscrtMtjrCdLstCtt, keyNm, scntmIntgCdAddCtt);

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합분류코드 목록 (통합분류,두번째 통합코드 Offset)
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="intgInscrtMtjrCdLstCtt">통합접수구분코드 목록 값</param>
        /// <param name="mtchVal"></param>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetIntgCdLstByInscrtMtjrAndScntmCttOffset(string intgGrpCd, string intgInscrtMtjrCdLstCtt, string mtchVal, int offset, int len)
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                string keyNm = "ScntmIntgCdAddCtt";
                rslt = GetIntgGrpLstByIntgInscrtMtjrCdLstCttFieldOffset(intgGrpCd, intgInscrtMtjrCdLstCtt, keyNm, mtchVal, offset, len);

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합분류코드 목록(intgInscrtMtjrCdLstCtt 을 포함하는 항목 offset)
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="intgInscrtMtjrCdLstCtt"></param>
        /// <param name="keyNm"></param>
        /// <param name="mtchVal"></param>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private static IReadOnlyList<SCCdGrpKeyData> GetIntgGrpLstByIntgInscrtMtjrCdLstCttFieldOffset(string intgGrpCd, string intgInscrtMtjrCdLstCtt, string keyNm, string mtchVal, int offset, int len)
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                var systmCd = GetSystmCd();
                var intgCdOnrIdntId = GetIntgCdOnrIdntId();
                // As in the exact-match helper, GetIntgCdLst supplies the scoped group list and
                // its preconditions.
                var allSCCdLst = GetIntgCdLst(intgGrpCd);

                if (allSCCdLst.Count > 0)
                {
                    if (string.Compare(keyNm, "ScntmIntgCdAddCtt") == 0)
                    {
                        // The length test runs before Substring, and && short-circuits, so a value
                        // too short for the window is skipped rather than throwing. For example,
                        // with offset 2 and len 3 a value needs at least 5 characters: "AB123X"
                        // yields "123", while "AB12" is excluded.
                        rslt = allSCCdLst.Where(x => IsIncludesIntgInscrtCd(x.IntgInscrtMtjrCdLstCtt, intgInscrtMtjrCdLstCtt) &&
                                                                                                            (x.ScntmIntgCdAddCtt.Length >= offset + len && x.ScntmIntgCdAddCtt.Substring(offset, len).Equals(mtchVal))).ToList();
                    }
                    else if (string.Compare(keyNm, "FstmIntgCdAddCtt") == 0)
                    {
                        // Same window rule on FstmIntgCdAddCtt. A negative offset or len still
                        // makes Substring throw; that exception is caught below and leaves the
                        // empty result.
                        rslt = allSCCdLst.Where(x => IsIncludesIntgInscrtCd(x.IntgInscrtMtjrCdLstCtt, intgInscrtMtjrCdLstCtt) &&
                                                                                                            (x.FstmIntgCdAddCtt.Length >= offset + len  && x.FstmIntgCdAddCtt.Substring(offset, len).Equals(mtchVal))).ToList();
                    }
                }

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합분류코드 목록 (통합코드(두번째 필드) Offset)
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="mtchVal"></param>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetIntgCdLstByScntmCttOffset(string intgGrpCd, string mtchVal, int offset, int len)
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                // Second-field counterpart of GetIntgCdLstByFstmCttOffset; only the field name
                // differs.
                string keyNm = "ScntmIntgCdAddCtt";
                rslt = GetIntgGrpLstByFieldOffset(intgGrpCd, keyNm, mtchVal, offset, len);

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합분류그룹 목록(필드명으로 검색)
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="keyNm"></param>
        /// <param name="mtchVal"></param>
        /// <param name="offset"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        private static IReadOnlyList<SCCdGrpKeyData> GetIntgGrpLstByFieldOffset(string intgGrpCd, string keyNm, string mtchVal, int offset, int len)
        {
            string systmCd;
            string intgCdOnrIdntId;
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                // Repeats the guards and scope filter of GetIntgCdLst inline instead of calling
                // it, so the preconditions and failure result are the same.
                CheckGrpKeyLst();
                CheckCurrentSystm();
                CheckCurrentIntgCdOnrIdntId();

                var allSCCdLst = GetAllLst();

                systmCd = GetSystmCd();
                intgCdOnrIdntId = GetIntgCdOnrIdntId();

                if(string.Compare(keyNm, "ScntmIntgCdAddCtt") == 0)
                {
                    // Worked example: with offset 0 and len 2, a ScntmIntgCdAddCtt of "K1-9" gives
                    // "K1", which must equal mtchVal exactly. A one-character value fails the
                    // length test and is dropped.
                    rslt = allSCCdLst.Where(x => x.SystmCd.Equals(systmCd) && x.IntgCdOnrIdntId.Equals(intgCdOnrIdntId) && x.IntgGrpCd.Equals(intgGrpCd) &&
                                                                                                        (x.ScntmIntgCdAddCtt.Length >= offset + len && x.ScntmIntgCdAddCtt.Substring(offset, len).Equals(mtchVal))).ToList();
                }else if(string.Compare(keyNm, "FstmIntgCdAddCtt") == 0)
                {
                    // Same window test applied to FstmIntgCdAddCtt. Records outside the current
                    // system, owner or group are rejected before the substring is taken.
                    rslt = allSCCdLst.Where(x => x.SystmCd.Equals(systmCd) && x.IntgCdOnrIdntId.Equals(intgCdOnrIdntId) && x.IntgGrpCd.Equals(intgGrpCd) &&
                                                                                                        (x.FstmIntgCdAddCtt.Length >= offset + len  && x.FstmIntgCdAddCtt.Substring(offset, len).Equals(mtchVal))).ToList();
                }

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합분류코드 목록 (통합분류 두번째 코드값)
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="scntmIntgCdAddCtt"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetIntgCdLstByScntmCtt(string intgGrpCd, string scntmIntgCdAddCtt)
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                var codeList = GetIntgCdLst(intgGrpCd);

                if (codeList.Count > 0)
                {
                    // Exact match on ScntmIntgCdAddCtt within the scoped group; an empty group
                    // skips the filter and returns the empty list.
                    rslt = codeList.Where(x => x.ScntmIntgCdAddCtt.Equals(scntmIntgCdAddCtt)).ToList();
                }

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합코드 명 조회
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="intgCd"></param>
        /// <returns></returns>
        public static string GetIntgCdNm(string intgGrpCd, string intgCd)
        {
            try
            {
                // Returns the name of the first record in the scoped group whose IntgCd matches,
                // or an empty string when there is none.
                var qryRslt = GetIntgCdLst(intgGrpCd).Where(x => x.IntgCd.Equals(intgCd)).FirstOrDefault();

                if (qryRslt != null)
                    return qryRslt.IntgCdNm;
            }
            catch(ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return "";
        }

        /// <summary>
        /// 통함코드명으로 코드 검색
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="csDvsNm"></param>
        /// <returns></returns>
        public static string GetIntgCdNmToCd(string intgGrpCd, string csDvsNm)
        {
            try
            {
                // Reverse of GetIntgCdNm: matches on the exact name and returns that record's
                // code. If two codes share a name, only the one earlier in the cache is returned.
                var qryRslt = GetIntgCdLst(intgGrpCd).Where(x => x.IntgCdNm.Equals(csDvsNm)).FirstOrDefault();

                if (qryRslt != null)
                    return qryRslt.IntgCd;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return "";
        }

        /// <summary>
        /// 통합코드주체식별ID
        /// </summary>
        /// <returns></returns>
        public static string GetIntgCdOnrIdntId()
        {
            // Returns the stored owner ID as it is, without the emptiness check that the scoped
            // lookups apply.
            return CurrentIntgCdOnrIdntId;
        }

        /// <summary>
        /// 통합접수구분코드목록값
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="intgCd"></param>
        /// <returns></returns>
        public static string GetIntgInscrtMtjrCdLstCtt(string intgGrpCd, string intgCd)
        {
            try
            {
                // Same lookup as GetFstmIntgCdAddCtt, returning the record's character list used
                // by IsIncludesIntgInscrtCd.
                var qryRslt = GetIntgCdLst(intgGrpCd).Where(x => x.IntgCd.Equals(intgCd)).FirstOrDefault();

                if (qryRslt != null)
                    return qryRslt.IntgInscrtMtjrCdLstCtt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return "";
        }

        /// <summary>
        /// 통합분류두번째추가내용
        /// </summary>
        /// <param name="intgGrpCd"></param>
        /// <param name="intgCd"></param>
        /// <returns></returns>
        public static string GetScntmIntgCdAddCtt(string intgGrpCd, string intgCd)
        {
            try
            {
                // Same lookup as GetFstmIntgCdAddCtt, returning ScntmIntgCdAddCtt instead.
                var qryRslt = GetIntgCdLst(intgGrpCd).Where(x => x.IntgCd.Equals(intgCd)).FirstOrDefault();

                if (qryRslt != null)
                    return qryRslt.ScntmIntgCdAddCtt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return "";
        }

        /// <summary>
        /// 시스템코드
        /// </summary>
        /// <returns></returns>
        public static string GetSystmCd()
        {
            // Returns the stored system code without checking it; it stays empty until SetSystm
            // succeeds.
            return CurrentSystm;
        }

        /// <summary>
        /// 시스템 코드 변경
        /// </summary>
        /// <param name="systm"></param>
        /// <returns></returns>
        public static bool SetSystm(SCGlbl.Systm systm)
        {
            try
            {
                // The enum value is turned into its code string with GetName, and that string must
                // appear as an IntgCd in the SYSTM_CD group before anything is stored.
                var systmCd = systm.GetName();

                // GetSystmCdLst fetches that group from the server again on every call and merges
                // it into the cache before filtering.
                if (GetSystmCdLst().Where(x => x.IntgCd.Equals(systmCd)).FirstOrDefault() != null)
                {
                    // Both fields take the system name, so right after SetSystm the lookups use
                    // the system name as owner ID until SetTask replaces it.
                    CurrentSystm = systmCd;
                    CurrentIntgCdOnrIdntId = systmCd;
                    return true;
                }
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 시스템코드 목록
        /// </summary>
        /// <returns></returns>
        private static IReadOnlyList<SCCdGrpKeyData> GetSystmCdLst()
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                // The system list is always read under the STG name for both system and owner. It
                // is filtered from GetAllLst rather than GetIntgCdLst, so it works before any
                // current system has been chosen.
                var systmCd = SCGlbl.Systm.STG.GetName();
                var intgCdOnrIdntId = SCGlbl.Systm.STG.GetName();
                var intgGrpCd = "SYSTM_CD";

                // The reply is merged into the shared cache, and the boolean result is not
                // checked. A failed load therefore leaves whatever was already cached, and the
                // filter below runs on that.
                LoadIntgCdLst(systmCd + SCGlbl.Hyphen + intgGrpCd);

                // If the cache is still empty, GetAllLst shows the missing-data message and
                // returns the empty list, so SetSystm returns false.
                rslt = GetAllLst().Where(x => x.SystmCd.Equals(systmCd) && x.IntgCdOnrIdntId.Equals(intgCdOnrIdntId) && x.IntgGrpCd.Equals(intgGrpCd)).ToList();

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 시스템코드, 통합코드주체식별ID 동시변경(주력서버 별도 생성)
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="task"></param>
        /// <returns></returns>
        public static bool SetTask(SCGlbl.Systm systm, SCGlbl.Task? task)
        {
            try
            {
                // Order matters: the system is switched first, and if that fails nothing changes.
                // If it succeeds but the task is not found, the new system stays set, and the
                // owner ID keeps the system name that SetSystm gave it.
                var systmRslt = SetSystm(systm);

                if (!systmRslt)
                    return systmRslt;

                var realtaskRslt = SetIntgCdOnrIdntId(task);

                return realtaskRslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 통합코드주체식별ID 변경
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        private static bool SetIntgCdOnrIdntId(SCGlbl.Task? task)
        {
            try
            {
                // Stores the task name as owner ID only when it appears as an IntgCd in
                // JDCPC_OFCWK_TASK_TYP_CD. Otherwise the current owner ID is left untouched and
                // false is returned.
                if (GetJdcpcOfcwkTaskTypCdLst().Where(x => x.IntgCd.Equals(task.GetName())).FirstOrDefault() != null)
                {
                    CurrentIntgCdOnrIdntId = task.GetName();
                    return true;
                }
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// 사법정보공동화사무업무유형코드 목록
        /// </summary>
        /// <returns></returns>
        public static IReadOnlyList<SCCdGrpKeyData> GetJdcpcOfcwkTaskTypCdLst()
        {
            IReadOnlyList<SCCdGrpKeyData> rslt = new List<SCCdGrpKeyData>();

            try
            {
                // Loaded and filtered exactly like GetSystmCdLst, under the STG name, but for the
                // JDCPC_OFCWK_TASK_TYP_CD group. Each call fetches the group from the server
                // again.
                var systmCd = SCGlbl.Systm.STG.GetName();
                var intgCdOnrIdntId = SCGlbl.Systm.STG.GetName();
                var intgGrpCd = "JDCPC_OFCWK_TASK_TYP_CD";

                LoadIntgCdLst(systmCd + SCGlbl.Hyphen + intgGrpCd);

                rslt = GetAllLst().Where(x => x.SystmCd.Equals(systmCd) && x.IntgCdOnrIdntId.Equals(intgCdOnrIdntId) && x.IntgGrpCd.Equals(intgGrpCd)).ToList();

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return rslt;
        }

        /// <summary>
        /// 통합접수구분코드 포함 여부 체크
        /// </summary>
        /// <param name="intgInscrtCd"></param>
        /// <param name="intgInscrtMtjrCd"></param>
        /// <returns></returns>
        public static bool IsIncludesIntgInscrtCd(string intgInscrtCd, string intgInscrtMtjrCd)
        {
            // The result starts false, so an empty intgInscrtCd or a null intgInscrtMtjrCd returns
            // false.
            bool rslt = false;
            
            try
            {
                // Treats both strings as sets of one-character codes and stops at the first
                // character of intgInscrtCd found anywhere in intgInscrtMtjrCd. For example, "ACE"
                // against "XYC" checks A, then C, finds C at index 2 and returns true; "AB"
                // against "CD" returns false.
                for (int i = 0; i < intgInscrtCd.Length && !rslt; i++)
                {
                    // A null intgInscrtMtjrCd simply fails this test. A null intgInscrtCd throws
                    // on Length, and that exception is shown and yields false, so inside the list
                    // filters such a record is dropped after a message.
                    if (intgInscrtMtjrCd != null && intgInscrtMtjrCd.IndexOf(intgInscrtCd.Substring(i, 1)) >= 0)
                    {
                        rslt = true;
                    }
                }

                return rslt;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }
            return rslt;
        }

        #region Exception

        /// <summary>
        /// 통합코드를 로드 하지 않은 경우 Exception
        /// </summary>
        /// <exception cref="Exception"></exception>
        private static void CheckGrpKeyLst()
        {
            // Any record at all satisfies this check, even one from a different group. It shows
            // only that something has been loaded, not that the requested group is present.
            if (LoadSCCdData.Count == 0)
            {
                throw new Exception(SCUtil.GetNewLineStr("통합코드 목록 정보가 없습니다.", "통합코드 목록 정보를 Load 하세요."));
            }
        }

        /// <summary>
        ///  통합코드 시스템 정보가 없을 시 Exception Throw
        /// </summary>
        /// <exception cref="Exception"></exception>
        private static void CheckCurrentSystm()
        {
            // Thrown as a plain Exception, so the caller's general catch shows the two-line text
            // built by SCUtil.GetNewLineStr and returns its empty result.
            if (SCUtil.IsEmpty(CurrentSystm))
            {
                throw new Exception(SCUtil.GetNewLineStr("코드작업을 위해 설정된 시스템코드 정보가 없습니다.", "시스템코드 정보를 설정하세요."));
            }
        }

        /// <summary>
        /// 통합코드 주체 식별 ID 정보가 없을 시 Exception
        /// </summary>
        /// <exception cref="Exception"></exception>
        private static void CheckCurrentIntgCdOnrIdntId()
        {
            // Raised when SCUtil.IsEmpty reports the owner ID empty; this message is a single
            // line, unlike the two preceding checks.
            if (SCUtil.IsEmpty(CurrentIntgCdOnrIdntId))
                throw new Exception("코드작업을 위해 설정된 통합코드주체식별ID 정보가 없습니다.");
        }

        #endregion
    }
}
