/*
 * Keeps an in-process cache of environment-setting rows in one static list. Each row is keyed by
 * system code, owner kind, owner id, group code and setting code, and carries a row state that
 * tracks pending changes. The LoadInstBy loaders and GetUserWithDflt fetch rows over HTTP and
 * merge them in through SetEnvLstInfo, which marks each merged row SELECT. SetValBy and DelValBy
 * edit only the cache, marking rows INSERT, UPDATE or DELETE, and every reader skips DELETE rows.
 * SaveToDb posts all non-SELECT rows and, on status 200, drops deleted rows and resets the rest to
 * SELECT, so callers load before reading and save after editing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorriNex.Types;
using System;
using System.Collections.Generic;
using System.Linq;
using TorriNex.Http;
using TorriNex.Model;
using TorriNex.Helper;

using static TorriNex.Component.SCGlbl;


namespace TorriNex.Component
{
    /*
     * 환경설정을 호출하여 사용하는 의미는 해당 여러가지 스키마 구조를 설명한것으로
     * 우선 기본적인 부분에 대해서는 차후 설명하도록 하고 정의 설명은 아래와 같다.
     * 공통 입력받는 인자는 string systmCd, string envStngOnrIdntId, string envStngGrpCd, string envStngCd, string envStngVal 
     * 
     * systmCd            |           시스템 스키마 코드
     * 
     * envStngOnrIdntId   |           환경설정 소유자 식별 아이디
     *                
     *                    | SCGlbl.EnvStngOnrDvsCd.SYSTEM -> 해당 시스템
     *                    |
     *                    | SCGlbl.EnvStngOnrDvsCd.CORT   -> 법원코드
     *                    |
     *                    | SCGlbl.EnvStngOnrDvsCd.PROGRAM-> 프로그램 아이디
     *                    |
     *                    | SCGlbl.EnvStngOnrDvsCd.USER   -> 사용자 아이디
     * 
     * envStngGrpCd       | ENV_STNG_GRP_CD tbl SCENV001
     * envStngCd          | ENV_STNG_CD tbl SCENV002 전체 또는 분류 조회를 원할시 GetUserWithDflt 아래 참조하여 기능 사용
     * envStngVal         | 각 항목별 설정 값
     *                    |                  3개의 대분류 그룹
     *                    |                  
     *                    |                    @"BASE"          |환경설정 항목
     *                    |
     *                    |                    @"INDCT"         |화면설정 항목
     *                    |
     *                    |                    @"PRNTNG"        |문서 출력 설정 항목
     *                      
     * envStngIndctTurn   | 옵션 만약 화면상에 순서단위까지 표현해야한다면 이항목에 해당 순번을 설정하여 주면된다.
     */

    public class SCEnv
    {
        #region SCEnv.cs의 주요 Data 변수 

        /// <summary>
        /// The one store shared by all owner kinds and all callers in the process. Rows from
        /// separate loads accumulate here until ClearInst or DelCortEnvLst removes them. On the
        /// first load into an empty store, SetEnvLstInfo assigns the server's own list to this
        /// field, so the reference itself can change, not only its contents.
        /// </summary>
        private static List<SCEnvGrpKeyData> LoadSCEnvData = new List<SCEnvGrpKeyData>();

        #endregion

        #region SCEnv.cs의 주요 Function 1.2.3.

        /// <summary>
        /// 프로세스 구동시 환경변수를 확인할 수 있는 함수
        /// </summary>
        /// <returns></returns>
        public static IReadOnlyList<SCEnvGrpKeyData> GetCortEnvLst()
        {
            // Returns the live store, not a copy, so later merges, edits and ClearInst show
            // through the returned list. The one exception is the first load into an empty store,
            // which assigns a new list to the field; a reference taken before that keeps pointing
            // at the old, empty list.
            return LoadSCEnvData;
        }

        /// <summary>
        /// systm에 해당하는 환경변수를 제거하는 메서드
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngOnrDvsCd"></param>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <returns></returns>
        public static bool DelCortEnvLst(Systm systm, EnvStngOnrDvsCd envStngOnrDvsCd, string envStngOnrIdntId, string envStngGrpCd)
        {
            try
            {
                // Drops rows from memory at once instead of marking them DELETE, so SaveToDb never
                // sends anything about them. Every setting code in the group matches whatever its
                // row state, pending INSERT and UPDATE rows included. For example, system, CORT, a
                // court code and a group code remove all codes of that group for that court. When
                // nothing matches, the call still returns true.
                LoadSCEnvData.RemoveAll(x => x.SystmCd.Equals(systm.GetName()) && x.EnvStngOnrDvsCd == envStngOnrDvsCd && x.EnvStngOnrIdntId.Equals(envStngOnrIdntId) && x.EnvStngGrpCd.Equals(envStngGrpCd));

                return true;
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        //*********************************
        // ☎ LoadInstBy+@ 함수 영역
        //   전체 또는 대분류 또는 소분류를 Load하는 영역
        //*********************************

        /// <summary>
        /// 시스템별 환경설정 항목 조회 Data 만약 프로그램 코드를 제외하고 조회를 하고 싶다면 "" 공백입력 하여 주면 그룹코드에 해당하는 대분류 환경변수 항목 전체를 조회 할 수있다.
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngGrpCd"></param>
        /// <returns></returns>
        public static bool LoadInstBySystm(Systm systm, string envStngGrpCd)
        {
            try
            {
                // Returns false before any request when CheckHttpRequestData fails, and the cache
                // stays as it was.
                if (!CheckHttpRequestData())
                {
                    return false;
                }

                string url = GetServerUrl().TrimEnd('/') + EnvLstSystm;
                // No owner id is sent here. The system-level readers use the system name itself as
                // the owner id.
                JObject jobj = GetJObject(new List<(string, string)> { ("systmCd", systm.GetName()), ("envStngGrpCdLst", envStngGrpCd) });

                // Section: -----------------------------------
                var result = SCHttp.CallServiceGet<TransferDataType<SCEnvData>>(SCHttp.HttpWebRequest(url, jobj.ToString()));

                // A null at any level or an empty list returns false and leaves the cache
                // untouched. A failed or empty load therefore never clears settings that are
                // already cached.
                if (result != null && result.Data != null && result.Data.SCEnvListBySystm != null && result.Data.SCEnvListBySystm.Count > 0)
                {
                    // Rows that come back with owner kind NONE are labeled SYSTEM during the
                    // merge. Rows that already carry a kind keep it.
                    SetEnvLstInfo(result.Data.SCEnvListBySystm, EnvStngOnrDvsCd.SYSTEM);
                    return true;
                }
                // -------------------------------------------
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 프로그램 환경변수 대분류 환경변수 Data
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <returns></returns>
        public static bool LoadInstByPgm(Systm systm, string envStngOnrIdntId, string envStngGrpCd)
        {
            // Unlike the other loaders, this one has no try/catch. An exception from building the
            // request or calling the server reaches the caller instead of being shown and turned
            // into false.
            if (!CheckHttpRequestData())
            {
                return false;
            }

            string url = GetServerUrl().TrimEnd('/') + EnvLstPgm;
            // The owner id goes under the key pgmId. The court and user loaders send it as cortCd
            // and userId respectively.
            JObject jobj = GetJObject(new List<(string, string)> { ("systmCd", systm.GetName()), ("pgmId", envStngOnrIdntId), ("envStngGrpCdLst", envStngGrpCd) });

            // Section: -----------------------------------
            var result = SCHttp.CallServiceGet<TransferDataType<SCEnvData>>(SCHttp.HttpWebRequest(url, jobj.ToString()));

            if (result != null && result.Data != null && result.Data.SCEnvListByPgm != null && result.Data.SCEnvListByPgm.Count > 0)
            {
                // Unlabeled rows become PROGRAM, the kind that GetValByPgm, GetGrpByPgm and
                // IsValByPgm filter on. A row that arrives with some other kind is not visible
                // through the program readers.
                SetEnvLstInfo(result.Data.SCEnvListByPgm, EnvStngOnrDvsCd.PROGRAM);
                return true;
            }
            // -------------------------------------------

            return false;
        }

        /// <summary>
        /// 서버측에서 적용되는 환경변수 Data
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <returns></returns>
        public static bool LoadInstByCort(Systm systm, string envStngOnrIdntId, string envStngGrpCd)
        {
            try
            {
                if (!CheckHttpRequestData())
                {
                    return false;
                }

                string url = GetServerUrl().TrimEnd('/') + EnvLstCort;
                // Same request shape as the system loader, plus the owner id under the key cortCd.
                JObject jobj = GetJObject(new List<(string, string)> { ("systmCd", systm.GetName()), ("cortCd", envStngOnrIdntId), ("envStngGrpCdLst", envStngGrpCd) });

                // Section: -----------------------------------
                var result = SCHttp.CallServiceGet<TransferDataType<SCEnvData>>(SCHttp.HttpWebRequest(url, jobj.ToString()));

                if (result != null && result.Data != null && result.Data.SCEnvListByCort != null && result.Data.SCEnvListByCort.Count > 0)
                {
                    // Unlabeled rows become CORT, the kind that SetValByCort, DelValByCort and the
                    // Cort readers match.
                    SetEnvLstInfo(result.Data.SCEnvListByCort, EnvStngOnrDvsCd.CORT);
                    return true;
                }
                // -------------------------------------------
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 사용자별 환경변수 Data
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <returns></returns>
        public static bool LoadInstByUser(Systm systm, string envStngOnrIdntId, string envStngGrpCd)
        {
            try
            {
                if (!CheckHttpRequestData())
                {
                    return false;
                }

                string url = GetServerUrl().TrimEnd('/') + EnvLstUser;
                // The owner id goes under userId. This is the same endpoint GetInstByUserFromSTG
                // calls with the STG system code.
                JObject jobj = GetJObject(new List<(string, string)> { ("systmCd", systm.GetName()), ("userId", envStngOnrIdntId), ("envStngGrpCdLst", envStngGrpCd) });

                // Section: -----------------------------------
                var result = SCHttp.CallServiceGet<TransferDataType<SCEnvData>>(SCHttp.HttpWebRequest(url, jobj.ToString()));

                if (result != null && result.Data != null && result.Data.SCEnvListByUser != null && result.Data.SCEnvListByUser.Count > 0)
                {
                    // Rows without an owner kind are labeled USER.
                    SetEnvLstInfo(result.Data.SCEnvListByUser, EnvStngOnrDvsCd.USER);
                    return true;
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// STG 에서 하드코딩 값을 가져오는 메서드
        /// </summary>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <returns></returns>
        public static List<SCEnvGrpKeyData> GetInstByUserFromSTG(string envStngOnrIdntId, string envStngGrpCd)
        {
            try
            {
                if (!CheckHttpRequestData())
                {
                    return null;
                }

                string url = GetServerUrl().TrimEnd('/') + EnvLstUser;
                // Always queries the STG system code through the user endpoint, whatever system
                // the caller works with, and never touches the cache. The rows go back to the
                // caller; GetPrntngStng reads them with GetEnvValueFromSTG.
                JObject jobj = GetJObject(new List<(string, string)> { ("systmCd", Systm.STG.GetName()), ("userId", envStngOnrIdntId), ("envStngGrpCdLst", envStngGrpCd) });

                // Section: -----------------------------------
                var result = SCHttp.CallServiceGet<TransferDataType<SCEnvData>>(SCHttp.HttpWebRequest(url, jobj.ToString()));

                // The list is returned exactly as received, with no owner-kind labeling and no row
                // state set. A null response or null Data makes this dereference throw; the
                // general catch shows the message and returns null. A null list inside Data is
                // returned as null with no message.
                return result.Data.SCEnvListByUser;
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return null;
        }

        //*********************************
        // ☎ SetEnvLstInfo 함수 영역
        // 서버에서 가져온 환경변수를 전역 환경변수에 설정하는 영역으로 전역 환경변수가 비어 있으면 그대로 설정
        // 이후 if문에 해당 하지 않으면 동일 항목을 삭제하고
        // 서버에서 가져온 변수로 갱신
        //*********************************

        private static bool SetEnvLstInfo(List<SCEnvGrpKeyData> cortEnvLst, EnvStngOnrDvsCd envStngOnrDvsCd)
        {
            try
            {
                //전역 변수 체크를 해 최초 로드일경우 위에 함수에 로드한 값을 바로 추가 
                if (LoadSCEnvData.Count == 0)
                {
                    // First load into an empty store. Rows are labeled in place: NONE becomes the
                    // caller's owner kind, and every row is marked SELECT because it matches the
                    // server.
                    cortEnvLst.ForEach(x => { 
                        if (x.EnvStngOnrDvsCd.Equals(EnvStngOnrDvsCd.NONE)) x.EnvStngOnrDvsCd = envStngOnrDvsCd; 
                        x.RowState = EnvStat.SELECT; 
                    });

                    // The server's list object itself becomes the store, with no de-duplication.
                    // Two rows with the same key in one response both stay.
                    LoadSCEnvData = cortEnvLst;
                    return true;
                }

                //아닐경우 우선 서버 로딩값에서 1depth 비교해 우선순위 1빼ㅑ고 추가
                foreach (var cortEnv in cortEnvLst)
                {
                    // For each incoming row, finds the first cached row with the same system,
                    // owner id, group and setting code. Owner kind is not part of this key, so a
                    // cached row of another kind with equal owner id and codes is replaced as
                    // well.
                    SCEnvGrpKeyData tempData = LoadSCEnvData.Where(x => x.SystmCd.Equals(cortEnv.SystmCd) && x.EnvStngOnrIdntId.Equals(cortEnv.EnvStngOnrIdntId) && x.EnvStngGrpCd.Equals(cortEnv.EnvStngGrpCd) && x.EnvStngCd.Equals(cortEnv.EnvStngCd)).FirstOrDefault();

                    if(tempData != null)
                    {
                        // Removes only one match per incoming row, so any further duplicates
                        // already cached remain. Removal also discards whatever pending INSERT,
                        // UPDATE or DELETE state that cached row had.
                        LoadSCEnvData.Remove(tempData);
                    }

                    if (cortEnv.EnvStngOnrDvsCd.Equals(EnvStngOnrDvsCd.NONE))
                    {
                        cortEnv.EnvStngOnrDvsCd = envStngOnrDvsCd;
                    }

                    cortEnv.RowState = EnvStat.SELECT;
                    // The server row is appended at the end, so a reloaded setting moves after
                    // rows that were not in this response. Readers take the first match, so this
                    // order matters only where duplicates exist.
                    LoadSCEnvData.Add(cortEnv);
                }

                return true;
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        // ☎ INPUT에서 사용하는 utility
        public static string GetUserOnrIdntId(string userId, string deptCd)
        {
            try
            {
                // Joins the two parts with an underscore: ("u1", "D01") gives "u1_D01". A null
                // part concatenates as empty, so ("u1", null) gives "u1_".
                return userId + "_" + deptCd;
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return "";
        }

        /// <summary>
        /// 전역변수 환경변수 전체 삭제
        /// </summary>
        /// <returns></returns>
        public static bool ClearInst()
        {
            try
            {
                // Empties the existing list in place, so references from GetCortEnvLst see it
                // empty too. Any INSERT, UPDATE or DELETE not yet sent by SaveToDb is lost.
                LoadSCEnvData.Clear();
                return true;
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        // ☎ DelValBy+@ 영역: 전역변수에 값을 삭제 하는 영역

        /// <summary>
        /// 전역변수 삭제 메서드
        /// </summary>
        /// <param name="cortEnv"></param>
        /// <returns></returns>
        public static bool DelValByCort(SCEnvGrpKeyData cortEnv)
        {
            try
            {
                if (cortEnv != null)
                {
                    // Marks matching CORT rows DELETE instead of removing them. The readers hide
                    // them at once, and SaveToDb sends them with their delete state. A null
                    // argument returns false without any message.
                    return SetEnvDelete(cortEnv, EnvStngOnrDvsCd.CORT);
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 전역변수 list 삭제 메서드
        /// </summary>
        /// <param name="cortEnvLst"></param>
        /// <returns></returns>
        public static bool DelValByCort(List<SCEnvGrpKeyData> cortEnvLst)
        {
            try
            {
                if (cortEnvLst != null && cortEnvLst.Count > 0)
                {
                    // Each item goes through SetEnvDelete, and the method returns true even if no
                    // item matched a cached row. A null or empty list returns false.
                    cortEnvLst.ForEach(x => { SetEnvDelete(x, EnvStngOnrDvsCd.CORT); });
                    return true;
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 프로그램의 전역변수 삭제 메서드
        /// </summary>
        /// <param name="cortEnv"></param>
        /// <returns></returns>
        public static bool DelValByPgm(SCEnvGrpKeyData cortEnv)
        {
            try
            {
                if (cortEnv != null)
                {
                    // Matches only rows of owner kind PROGRAM. A court or user row with the same
                    // ids and codes is left alone.
                    return SetEnvDelete(cortEnv, EnvStngOnrDvsCd.PROGRAM);
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 프로그램의 전역변수 list 삭제 메서드
        /// </summary>
        /// <param name="cortEnvLst"></param>
        /// <returns></returns>
        public static bool DelValByPgm(List<SCEnvGrpKeyData> cortEnvLst)
        {
            try
            {
                if (cortEnvLst != null && cortEnvLst.Count > 0)
                {
                    // As with the court variant, returns true once the list is non-empty, whether
                    // or not any row was marked.
                    cortEnvLst.ForEach(x => { SetEnvDelete(x, EnvStngOnrDvsCd.PROGRAM); });
                    return true;
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }


        /// <summary>
        /// 시스템의 전역변수 삭제 메서드
        /// </summary>
        /// <param name="cortEnv"></param>
        /// <returns></returns>
        public static bool DelValBySystm(SCEnvGrpKeyData cortEnv)
        {
            try
            {
                if (cortEnv != null)
                {
                    // System rows use the system code as their owner id, so the argument's
                    // EnvStngOnrIdntId is overwritten before matching. This changes the caller's
                    // object, and the owner id it held before is lost.
                    cortEnv.EnvStngOnrIdntId = cortEnv.SystmCd;
                    return SetEnvDelete(cortEnv, EnvStngOnrDvsCd.SYSTEM);
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 시스템의 전역변수 list 삭제 메서드
        /// </summary>
        /// <param name="cortEnvLst"></param>
        /// <returns></returns>
        public static bool DelValBySystm(List<SCEnvGrpKeyData> cortEnvLst)
        {
            try
            {
                if (cortEnvLst != null && cortEnvLst.Count > 0)
                {
                    // Rewrites the owner ids of all items first, then marks them all. Both passes
                    // change the caller's objects.
                    cortEnvLst.ForEach(x => { x.EnvStngOnrIdntId = x.SystmCd; });
                    cortEnvLst.ForEach(x => { SetEnvDelete(x, EnvStngOnrDvsCd.SYSTEM); });

                    return true;
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 사용자의 전역변수 삭제 메서드
        /// </summary>
        /// <param name="cortEnv"></param>
        /// <returns></returns>
        public static bool DelValByUser(SCEnvGrpKeyData cortEnv)
        {
            try
            {
                if (cortEnv != null)
                {
                    // Only USER rows with the same five-part key are marked. The owner id is used
                    // as given, so a combined id from GetUserOnrIdntId must be passed in that same
                    // form.
                    return SetEnvDelete(cortEnv, EnvStngOnrDvsCd.USER);
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 사용자의 전역변수 list 삭제 메서드
        /// </summary>
        /// <param name="cortEnvLst"></param>
        /// <returns></returns>
        public static bool DelValByUser(List<SCEnvGrpKeyData> cortEnvLst)
        {
            try
            {
                if (cortEnvLst != null && cortEnvLst.Count > 0)
                {
                    cortEnvLst.ForEach(x => { SetEnvDelete(x, EnvStngOnrDvsCd.USER); });
                    return true;
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        // SECTION: ☎ SetValBy+@ EnvStat.INSERT, EnvStat.UPDATE
        // 전역변수 환경변수 인스턴스에 값을 저장하는 영역

        /// <summary>
        /// 전역변수에 저장하는 메서드  
        /// cortEnv List<EnvGrpKeyDataType> 에 값을 설정하는 영역
        /// </summary>
        /// <param name="cortEnv"></param>
        /// <returns></returns>
        public static bool SetValByCort(SCEnvGrpKeyData cortEnv)
        {
            try
            {
                if (cortEnv != null)
                {
                    // Updates the matching CORT row or, when none exists, adds this very object to
                    // the cache as INSERT. In the second case, later edits the caller makes to the
                    // object change the cached row directly.
                    return SetEnvSave(cortEnv, EnvStngOnrDvsCd.CORT);
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 전역변수에 저장하는 메서드  
        /// cortEnv List<EnvGrpKeyDataType> 에 값을 설정하는 영역
        /// </summary>
        /// <param name="cortEnvLst"></param>
        /// <returns></returns>
        public static bool SetValByCort(List<SCEnvGrpKeyData> cortEnvLst)
        {
            try
            {
                if (cortEnvLst != null && cortEnvLst.Count > 0)
                {
                    // Each item is saved on its own through SetEnvSave. A null or empty list
                    // returns false and nothing changes.
                    cortEnvLst.ForEach(x => { SetEnvSave(x, EnvStngOnrDvsCd.CORT); });
                    return true;
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 전역변수에 저장하는 메서드  
        /// pgmEnv List<SCEnvGrpKeyData> 에 값을 설정하는 영역
        /// </summary>
        /// <param name="cortEnv"></param>
        /// <returns></returns>
        public static bool SetValByPgm(SCEnvGrpKeyData cortEnv)
        {
            try
            {
                if (cortEnv != null)
                {
                    // Saves under owner kind PROGRAM, so the row is readable through the Pgm
                    // readers with the same owner id.
                    return SetEnvSave(cortEnv, EnvStngOnrDvsCd.PROGRAM);
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 전역변수에 저장하는 메서드  
        /// pgmEnv List<SCEnvGrpKeyData> 에 값을 설정하는 영역
        /// </summary>
        /// <param name="cortEnvLst"></param>
        /// <returns></returns>
        public static bool SetValByPgm(List<SCEnvGrpKeyData> cortEnvLst)
        {
            try
            {
                if (cortEnvLst != null && cortEnvLst.Count > 0)
                {
                    cortEnvLst.ForEach(x => { SetEnvSave(x, EnvStngOnrDvsCd.PROGRAM); });
                    return true;
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 전역변수에 저장하는 메서드  
        /// systemEnv List<SCEnvGrpKeyData> 에 값을 설정하는 영역
        /// </summary>
        /// <param name="cortEnv"></param>
        /// <returns></returns>
        public static bool SetValBySystm(SCEnvGrpKeyData cortEnv)
        {
            try
            {
                if (cortEnv != null)
                {
                    // The owner id is forced to the system code, the same value the system readers
                    // look rows up with, so the caller does not need to fill it. The caller's
                    // object is changed.
                    cortEnv.EnvStngOnrIdntId = cortEnv.SystmCd;
                    return SetEnvSave(cortEnv, EnvStngOnrDvsCd.SYSTEM);
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 전역변수에 저장하는 메서드  
        /// systemEnv List<SCEnvGrpKeyData> 에 값을 설정하는 영역
        /// </summary>
        /// <param name="cortEnvLst"></param>
        /// <returns></returns>
        public static bool SetValBySystm(List<SCEnvGrpKeyData> cortEnvLst)
        {
            try
            {
                if (cortEnvLst != null && cortEnvLst.Count > 0)
                {
                    // Owner ids of all items are overwritten before any of them is saved.
                    cortEnvLst.ForEach(x => { x.EnvStngOnrIdntId = x.SystmCd; });
                    cortEnvLst.ForEach(x => { SetEnvSave(x, EnvStngOnrDvsCd.SYSTEM); });
                    return true;
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 전역변수에 저장하는 메서드  
        /// userEnv List<SCEnvGrpKeyData> 에 값을 설정하는 영역
        /// </summary>
        /// <param name="cortEnv"></param>
        /// <returns></returns>
        public static bool SetValByUser(SCEnvGrpKeyData cortEnv)
        {
            try
            {
                if (cortEnv != null)
                {
                    // Saves under owner kind USER with the owner id exactly as the object holds
                    // it.
                    return SetEnvSave(cortEnv, EnvStngOnrDvsCd.USER);
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        /// <summary>
        /// 전역변수에 저장하는 메서드  
        /// userEnv List<EnvStngGrpKeyData> 에 값을 설정하는 영역
        /// </summary>
        /// <param name="envGrpKeyDataLst"></param>
        /// <returns></returns>
        public static bool SetValByUser(List<SCEnvGrpKeyData> envGrpKeyDataLst)
        {
            try
            {
                if (envGrpKeyDataLst != null && envGrpKeyDataLst.Count > 0)
                {
                    envGrpKeyDataLst.ForEach(x => { SetEnvSave(x, EnvStngOnrDvsCd.USER); });
                    return true;
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }




        // ☎ delete 인 경우 전역변수 환경변수 인스턴스에 값을 저장하는 영역(RowDelState)
        private static bool SetEnvDelete(SCEnvGrpKeyData cortEnv, EnvStngOnrDvsCd envStngOnrDvsCd)
        {
            // Matches on all five key parts, owner kind included, and marks every match as DELETE,
            // not just the first. The rows stay in the store until a successful SaveToDb removes
            // them. Returns true even when nothing matched.
            LoadSCEnvData.Where(x => x.SystmCd.Equals(cortEnv.SystmCd) && x.EnvStngOnrIdntId.Equals(cortEnv.EnvStngOnrIdntId) && x.EnvStngGrpCd.Equals(cortEnv.EnvStngGrpCd) && x.EnvStngCd.Equals(cortEnv.EnvStngCd) && x.EnvStngOnrDvsCd.Equals(envStngOnrDvsCd)).ToList().ForEach(x => { x.RowState = EnvStat.DELETE; });
            return true;
        }

        /// <summary>
        /// 최초 추가 또는 수정 여부를 판단하여 구동하는 메서드
        /// </summary>
        /// <param name="cortEnv"></param>
        /// <param name="envStngOnrDvsCd"></param>
        /// <returns></returns>
        private static bool SetEnvSave(SCEnvGrpKeyData cortEnv, EnvStngOnrDvsCd envStngOnrDvsCd)
        {
            //기존위에 등록된 프로그램일경우는 갱신 처리로 넘어가고
            List<SCEnvGrpKeyData> loadItems =
                LoadSCEnvData.Where(x => x.SystmCd.Equals(cortEnv.SystmCd) && x.EnvStngOnrIdntId.Equals(cortEnv.EnvStngOnrIdntId) && x.EnvStngGrpCd.Equals(cortEnv.EnvStngGrpCd) && x.EnvStngCd.Equals(cortEnv.EnvStngCd) && x.EnvStngOnrDvsCd.Equals(envStngOnrDvsCd)).ToList();

            // The search uses the same five-part key as SetEnvDelete and ignores row state, so a
            // row already marked DELETE is found here and revived.
            if (loadItems.Count > 0)
            {
                // Existing rows take the new value, order, group name and owner kind. Their state
                // becomes UPDATE, except that a row still pending INSERT stays INSERT. SystmCd,
                // owner id and codes are left as they were.
                loadItems.ForEach(x =>
                {
                    x.EnvStngVal = cortEnv.EnvStngVal;
                    x.EnvStngIndctTurn = cortEnv.EnvStngIndctTurn;
                    x.EnvStngOnrDvsCd = envStngOnrDvsCd;
                    x.EnvStngGrpNm = cortEnv.EnvStngGrpNm;
                    // Worked cases: a row loaded as SELECT becomes UPDATE. A row added by an
                    // earlier unsaved save stays INSERT, so the server still receives one insert.
                    // A row marked DELETE becomes UPDATE, which cancels the pending delete.
                    x.RowState = x.RowState == EnvStat.INSERT ? EnvStat.INSERT : EnvStat.UPDATE;
                });
            }
            //등록되지 않은 환경변수의 경우는 새로이 추가
            else
            {
                // A new row takes the calling method's owner kind and INSERT state. The object
                // passed in is stored itself, not a copy.
                cortEnv.EnvStngOnrDvsCd = envStngOnrDvsCd;
                cortEnv.RowState = EnvStat.INSERT;

                LoadSCEnvData.Add(cortEnv);
            }

            return true;
        }

        // ☎ 전역변수에 저장된 값을 얻어내는 영역

        /// <summary>
        /// 대분류에 따른  그룹별 Env 항목을 조회
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCEnvGrpKeyData> GetGrpByCort(Systm systm, string envStngOnrIdntId, string envStngGrpCd)
        {
            // Starts as an empty list, so an error inside GetEnvGroupLst returns an empty list
            // rather than null.
            IReadOnlyList<SCEnvGrpKeyData> cortEnv = new List<SCEnvGrpKeyData>();

            try
            {
                cortEnv = GetEnvGroupLst(systm, envStngOnrIdntId, envStngGrpCd, EnvStngOnrDvsCd.CORT);
                return cortEnv;
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return cortEnv;
        }

        /// <summary>
        /// 대분류에 따른 액션별 Env 항목을 조회
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCEnvGrpKeyData> GetGrpByPgm(Systm systm, string envStngOnrIdntId, string envStngGrpCd)
        {
            IReadOnlyList<SCEnvGrpKeyData> cortEnv = new List<SCEnvGrpKeyData>();

            try
            {
                // Same lookup as the court variant but restricted to owner kind PROGRAM.
                cortEnv = GetEnvGroupLst(systm, envStngOnrIdntId, envStngGrpCd, EnvStngOnrDvsCd.PROGRAM);
                return cortEnv;
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return cortEnv;
        }

        /// <summary>
        /// 대분류에 따른 시스템별 Env 항목을 조회
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngGrpCd"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCEnvGrpKeyData> GetGrpBySystm(Systm systm, string envStngGrpCd)
        {
            IReadOnlyList<SCEnvGrpKeyData> cortEnv = new List<SCEnvGrpKeyData>();
            try
            {
                // System rows are looked up with the system name as owner id, the same value
                // SetValBySystm and DelValBySystm write into EnvStngOnrIdntId.
                cortEnv = GetEnvGroupLst(systm, systm.GetName(), envStngGrpCd, EnvStngOnrDvsCd.SYSTEM);
                return cortEnv;
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return cortEnv;
        }

        /// <summary>
        /// 대분류에 따른 사용자 Env 항목을 조회
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <returns></returns>
        public static IReadOnlyList<SCEnvGrpKeyData> GetGrpByUser(Systm systm, string envStngOnrIdntId, string envStngGrpCd)
        {
            IReadOnlyList<SCEnvGrpKeyData> cortEnv = new List<SCEnvGrpKeyData>();

            try
            {
                // The owner id must match the stored one exactly; Equals is case-sensitive, so
                // "u1_D01" and "U1_D01" are different owners.
                cortEnv = GetEnvGroupLst(systm, envStngOnrIdntId, envStngGrpCd, EnvStngOnrDvsCd.USER);
                return cortEnv;
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return cortEnv;
        }

        /// <summary>
        /// 대분류 항목에 해당하는 값을 구해오는 최상위 로직
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <param name="envStngOnrDvsCd"></param>
        /// <returns></returns>
        private static IReadOnlyList<SCEnvGrpKeyData> GetEnvGroupLst(Systm systm, string envStngOnrIdntId, string envStngGrpCd, EnvStngOnrDvsCd envStngOnrDvsCd)
        {
            // Filters on system, owner id, group and owner kind, drops DELETE rows, and copies the
            // matches into a new list. Removing items from that list leaves the store alone. The
            // items, however, are the cached objects: setting a field on one changes the cache
            // without changing its row state, so SaveToDb will not send it unless it also goes
            // through SetValBy.
            return LoadSCEnvData.Where(x => x.SystmCd.Equals(systm.GetName()) && x.EnvStngOnrIdntId.Equals(envStngOnrIdntId) && x.EnvStngGrpCd.Equals(envStngGrpCd) && x.EnvStngOnrDvsCd.Equals(envStngOnrDvsCd) && x.RowState != EnvStat.DELETE).ToList();
        }


        /// <summary>
        /// 대분류에 따른 Env 설정 순서를 조회 하는 메서드
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <param name="envStngCd"></param>
        /// <returns></returns>
        public static int? GetIndctTurnByCort(Systm systm, string envStngOnrIdntId, string envStngGrpCd, string envStngCd)
        {
            try
            {
                // Returns -1 both when no live row matches and when an exception was shown, so the
                // value cannot tell these two cases apart.
                return GetEnvIndctTurn(systm, envStngOnrIdntId, envStngGrpCd, envStngCd, EnvStngOnrDvsCd.CORT);
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return -1;
        }

        public static int? GetIndctTurnByPgm(Systm systm, string envStngOnrIdntId, string envStngGrpCd, string envStngCd)
        {
            try
            {
                return GetEnvIndctTurn(systm, envStngOnrIdntId, envStngGrpCd, envStngCd, EnvStngOnrDvsCd.PROGRAM);
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return -1;
        }

        public static int? GetIndctTurnBySystm(Systm systm, string envStngGrpCd, string envStngCd)
        {
            try
            {
                // The system name serves as the owner id, as in the other system readers.
                return GetEnvIndctTurn(systm, systm.GetName(), envStngGrpCd, envStngCd, EnvStngOnrDvsCd.SYSTEM);
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return -1;
        }

        public static int? GetIndctTurnByUser(Systm systm, string envStngOnrIdntId, string envStngGrpCd, string envStngCd)
        {
            try
            {
                return GetEnvIndctTurn(systm, envStngOnrIdntId, envStngGrpCd, envStngCd, EnvStngOnrDvsCd.USER);
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return -1;
        }

        /// <summary>
        /// 대분류에 따른 Env 설정 순서를 조회 하는 메서드
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <param name="envStngCd"></param>
        /// <param name="envStngOnrDvsCd"></param>
        /// <returns></returns>
        private static int? GetEnvIndctTurn(Systm systm, string envStngOnrIdntId, string envStngGrpCd, string envStngCd, EnvStngOnrDvsCd envStngOnrDvsCd)
        {
            // Takes the first live row with the five-part key. DELETE rows are skipped, so a
            // deleted setting reports -1 until it is saved again or reloaded.
            SCEnvGrpKeyData tempData = LoadSCEnvData.Where(x => x.SystmCd.Equals(systm.GetName()) && x.EnvStngOnrIdntId.Equals(envStngOnrIdntId) && x.EnvStngGrpCd.Equals(envStngGrpCd) && x.EnvStngCd.Equals(envStngCd) && x.EnvStngOnrDvsCd.Equals(envStngOnrDvsCd) && x.RowState != EnvStat.DELETE).FirstOrDefault();

            if (tempData == null)
            {
                return -1;
            }

            return tempData.EnvStngIndctTurn;
        }

        /// <summary>
        /// Server에 올라온 Env 값을 하나씩 얻어와 설정
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="userId"></param>
        /// <param name="pgmId"></param>
        /// <param name="envStngGrpCdLst"></param> 
        /// <returns></returns>
        public static bool GetUserWithDflt(Systm systm, string userId, string pgmId, string envStngGrpCdLst)
        {
            try
            {
                // Like the loaders, returns false with no request and no cache change when
                // CheckHttpRequestData fails.
                if (!CheckHttpRequestData())
                {
                    return false;
                }

                // Unlike the LoadInstBy loaders, this request sends both user and program ids, and
                // the rows are read from SCEnvList.
                string url = GetServerUrl().TrimEnd('/') + EnvListUserWithPgm;
                JObject jobj = GetJObject(new List<(string, string)> { ("systmCd", systm.GetName()), ("userId", userId), ("pgmId", pgmId), ("envStngGrpCdLst", envStngGrpCdLst) });

                // Section: -----------------------------------
                var result = SCHttp.CallServiceGet<TransferDataType<SCEnvData>>(SCHttp.HttpWebRequest(url, jobj.ToString()));

                if (result != null && result.Data != null && result.Data.SCEnvList != null && result.Data.SCEnvList.Count > 0)
                {
                    // Every returned row without an owner kind is labeled USER, even though the
                    // request also names a program. Rows that already carry a kind keep it, so a
                    // row is readable through GetValByPgm only if it arrives labeled PROGRAM.
                    SetEnvLstInfo(result.Data.SCEnvList, EnvStngOnrDvsCd.USER);
                    return true;
                }
                // -------------------------------------------
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }


        // ☎ GetValBy+@ 영역

        public static string GetValByCort(Systm systm, string envStngOnrIdntId, string envStngGrpCd, string envStngCd)
        {
            try
            {
                // Returns "" for a missing row, for an error, and for a row whose value is empty.
                // IsValByCort tells a missing setting apart from an empty one.
                return GetEnvValue(systm, envStngOnrIdntId, envStngGrpCd, envStngCd, EnvStngOnrDvsCd.CORT);
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return "";
        }

        public static string GetValByPgm(Systm systm, string envStngOnrIdntId, string envStngGrpCd, string envStngCd)
        {
            try
            {
                // Reads a PROGRAM row. A user or court row with the same owner id and codes is
                // never returned here.
                return GetEnvValue(systm, envStngOnrIdntId, envStngGrpCd, envStngCd, EnvStngOnrDvsCd.PROGRAM);
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return "";
        }

        public static string GetValBySystm(Systm systm, string envStngGrpCd, string envStngCd)
        {
            try
            {
                // System values are looked up with the system name as owner id, so no owner id
                // parameter is needed.
                return GetEnvValue(systm, systm.GetName(), envStngGrpCd, envStngCd, EnvStngOnrDvsCd.SYSTEM);
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return "";
        }

        public static string GetValByUser(Systm systm, string envStngOnrIdntId, string envStngGrpCd, string envStngCd)
        {
            try
            {
                // Reads a USER row with the owner id as given; the caller must pass the same
                // combined form that was saved.
                return GetEnvValue(systm, envStngOnrIdntId, envStngGrpCd, envStngCd, EnvStngOnrDvsCd.USER);
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return "";
        }


        /// <summary>
        /// 전역변수 항목별 값을 치환 하여주는 메서드
        /// </summary>
        /// <param name="systm"></param>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <param name="envStngCd"></param>
        /// <param name="envStngOnrDvsCd"></param>
        /// <returns></returns>
        private static string GetEnvValue(Systm systm, string envStngOnrIdntId, string envStngGrpCd, string envStngCd, EnvStngOnrDvsCd envStngOnrDvsCd)
        {
            // First live row matching all five key parts. DELETE rows are skipped, so a deleted
            // setting reads as "" until it is saved again or reloaded.
            SCEnvGrpKeyData tempData = LoadSCEnvData.Where(x => x.SystmCd.Equals(systm.GetName()) && x.EnvStngOnrIdntId.Equals(envStngOnrIdntId) && x.EnvStngGrpCd.Equals(envStngGrpCd) && x.EnvStngCd.Equals(envStngCd) && x.EnvStngOnrDvsCd.Equals(envStngOnrDvsCd) && x.RowState != EnvStat.DELETE).FirstOrDefault();

            if (tempData == null)
            {
                return "";
            }

            // A row that exists but holds a null value returns null here, not "".
            return tempData.EnvStngVal;
        }

        /// <summary>
        /// STG에서 하드코딩된 암호화된 문자열에서 값을 읽어오기 전용 매서드
        /// 응답된 값에 &#10; 와 같은 기호가 포함되어 있을 수 있습니다 → `\n` 줄바꿈 문자 이런 경우는 XML 인코딩에 따라서 처리해줘야 합니다.
        /// </summary>
        /// <param name="list"></param>
        /// <param name="envStngOnrIdntId"></param>
        /// <param name="envStngGrpCd"></param>
        /// <param name="envStngCd"></param>
        /// <param name="envStngOnrDvsCd"></param>
        /// <returns></returns>
        private static string GetEnvValueFromSTG(List<SCEnvGrpKeyData> list, string envStngOnrIdntId, string envStngGrpCd, string envStngCd, EnvStngOnrDvsCd envStngOnrDvsCd)
        {
            // A null list, which GetInstByUserFromSTG returns when the request is skipped or
            // fails, gives "" for every field read from it.
            if (list == null)
            {
                return "";
            }

                // Searches only the given list, never the cache. SystmCd must equal the STG name
                // and the owner kind must match exactly. These rows are not labeled, so a row
                // whose kind came back as NONE does not match USER.
                SCEnvGrpKeyData tempData = list.Where(x => x.SystmCd.Equals(Systm.STG.GetName()) && x.EnvStngOnrIdntId.Equals(envStngOnrIdntId) && x.EnvStngGrpCd.Equals(envStngGrpCd) && x.EnvStngCd.Equals(envStngCd) && x.EnvStngOnrDvsCd.Equals(envStngOnrDvsCd) && x.RowState != EnvStat.DELETE).FirstOrDefault();

            if (tempData == null)
            {
                return "";
            }

            return tempData.EnvStngVal;
        }

        public static string GetPrntngStng(string envStngOnrIdntId, string menuId)
        {
            // Requests three groups in one call. The group argument is comma-separated: the PDF
            // and HWP group names are each followed by a colon and the menu id, and the EXUS group
            // name stands alone. For menu "M01" it reads "<PDF group>:M01,<HWP group>:M01,<EXUS
            // group>".
            List<SCEnvGrpKeyData> list = GetInstByUserFromSTG(envStngOnrIdntId, $"{PrntngStng.PRNTNG_OPT.GetName()}:{menuId},{PrntngStng.PRNTNG_OPT_HWP.GetName()}:{menuId},{PrntngStng.PRNTNG_OPT_EXUS.GetName()}");

            // pdf 값 조회
            string envPrntngOpt = GetEnvValueFromSTG(list, envStngOnrIdntId, PrntngStng.PRNTNG_OPT.GetName(), menuId, EnvStngOnrDvsCd.USER);

            // The HWP value uses the menu id as its setting code, like the PDF value. The EXUS
            // value instead uses the fixed code "PRTNM".
            string envPrntngOptHWP = GetEnvValueFromSTG(list, envStngOnrIdntId, PrntngStng.PRNTNG_OPT_HWP.GetName(), menuId, EnvStngOnrDvsCd.USER);
            string envPrntngOptEXUS = GetEnvValueFromSTG(list, envStngOnrIdntId, PrntngStng.PRNTNG_OPT_EXUS.GetName(), "PRTNM", EnvStngOnrDvsCd.USER);

            // Values are semicolon-separated positions. The PDF value gives the sheet count at
            // position 0 and the printer name at position 2. "2;x;PrinterA" yields prntngShtnum
            // "2" and printerNm "PrinterA"; any missing position becomes "".
            Dictionary<string, object> splitedPDF = new Dictionary<string, object>()
            {
                { "printerNm", GetSubstringAtIndex(envPrntngOpt, 2) },
                { "prntngShtnum", GetSubstringAtIndex(envPrntngOpt, 0) }
            };

            // The HWP value holds the sheet count at 0, the paper-setting flag at 1, the left,
            // top, right and bottom margins at 2 through 5, and the printer name at 7. Position 6
            // is not read.
            Dictionary<string, object> splitedHWPX = new Dictionary<string, object>()
            {
                { "printerNm", GetSubstringAtIndex(envPrntngOptHWP, 7) },
                { "prntngShtnum", GetSubstringAtIndex(envPrntngOptHWP, 0) },
                { "pprStngUseYn", GetSubstringAtIndex(envPrntngOptHWP, 1) },
                { "marginLeft", GetSubstringAtIndex(envPrntngOptHWP, 2) },
                { "marginTop", GetSubstringAtIndex(envPrntngOptHWP, 3) },
                { "marginRight", GetSubstringAtIndex(envPrntngOptHWP, 4) },
                { "marginBottom", GetSubstringAtIndex(envPrntngOptHWP, 5) }
            };

            // exusPprPrntngYn is "Y" whenever the EXUS value is non-empty, and the printer name
            // comes from position 1. With no EXUS row the value is "", so the flag is "N" and the
            // printer name is "".
            Dictionary<string, object> splitedEXUS = new Dictionary<string, object>()
            {
                { "exusPprPrntngYn", envPrntngOptEXUS.Length > 0 ? "Y" : "N" },
                { "printerNm", GetSubstringAtIndex(envPrntngOptEXUS, 1) }
            };

            // The three dictionaries go to SCHttp.CallServiceSet under the keys PDF, HWP and EXUS,
            // and its string result is returned. Nothing in this method catches exceptions, so any
            // error reaches the caller.
            return SCHttp.CallServiceSet(new Dictionary<string, object>()
            {
                { "PDF", splitedPDF },
                { "HWP", splitedHWPX },
                { "EXUS", splitedEXUS }
            });
        }

        /// <summary>
        /// input 문자열을 세미콜론으로 분할하여 지정된 인덱스의 부분 문자열을 반환합니다.
        /// </summary>
        /// <param name="input">분할할 입력 문자열</param>
        /// <param name="index">가져올 부분 문자열의 인덱스</param>
        /// <returns>지정된 인덱스의 부분 문자열</returns>
        static string GetSubstringAtIndex(string input, int index)
        {
            // Split keeps empty entries, so "a;;c" gives "a", "" and "c", and index 1 returns "".
            // An empty input splits into a single empty part, so every index returns "".
            string[] splitParts = input.Split(';');

            if (index >= 0 && index < splitParts.Length)
            {
                return splitParts[index];
            }
            else
            {
                // 지정된 인덱스가 배열의 범위를 벗어난 경우 빈 문자열 반환
                return string.Empty;
            }
        }

        // ☎ Check~~ 영역

        public static bool IsValByCort(Systm systm, string envStngOnrIdntId, string envStngGrpCd, string envStngCd)
        {
            try
            {
                // Returns false both when the row is absent or marked DELETE and when an exception
                // was shown.
                return IsEnvValue(systm, envStngOnrIdntId, envStngGrpCd, envStngCd, EnvStngOnrDvsCd.CORT);
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        public static bool IsValByPgm(Systm systm, string envStngOnrIdntId, string envStngGrpCd, string envStngCd)
        {
            try
            {
                return IsEnvValue(systm, envStngOnrIdntId, envStngGrpCd, envStngCd, EnvStngOnrDvsCd.PROGRAM);
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        public static bool IsValBySystm(Systm systm, string envStngGrpCd, string envStngCd)
        {
            try
            {
                // The system name is used as owner id, matching how SetValBySystm stores system
                // rows.
                return IsEnvValue(systm, systm.GetName(), envStngGrpCd, envStngCd, EnvStngOnrDvsCd.SYSTEM);
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        public static bool IsValByUser(Systm systm, string envStngOnrIdntId, string envStngGrpCd, string envStngCd)
        {
            try
            {
                return IsEnvValue(systm, envStngOnrIdntId, envStngGrpCd, envStngCd, EnvStngOnrDvsCd.USER);
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }


        /// <summary>
        /// 전역변수에 해당 환경변수 항목이 존재하는지 확인
        /// </summary>
        /// <returns></returns>
        private static bool IsEnvValue(Systm systm, string envStngOnrIdntId, string envStngGrpCd, string envStngCd, EnvStngOnrDvsCd envStngOnrDvsCd)
        {
            // Exceptions are rethrown as new exceptions of the same three kinds carrying only the
            // original message. The IsValBy wrappers then catch them, show them and return false.
            try
            {
                // Existence test on the same five-part key as GetEnvValue, skipping DELETE rows. A
                // row with an empty value still counts as present.
                if (LoadSCEnvData.Where(x => x.SystmCd.Equals(systm.GetName()) && x.EnvStngOnrIdntId.Equals(envStngOnrIdntId) && x.EnvStngGrpCd.Equals(envStngGrpCd) && x.EnvStngCd.Equals(envStngCd) && x.EnvStngOnrDvsCd.Equals(envStngOnrDvsCd) && x.RowState != EnvStat.DELETE).FirstOrDefault() == null)
                {
                    return false;
                }

                return true;
            }
            catch (ArgumentNullException e) { throw new ArgumentNullException(e.Message); }
            catch (ArgumentException e) { throw new ArgumentException(e.Message); }
            catch (Exception e) { throw new Exception(e.Message); }
        }

        // ☎ 환경변수 구성 데이트의 데이터를 Global 변수에 누적한 내용을
        // 서버쪽 DB에 저장하는 영역

        /// <summary>
        /// 전역변수에 Insert, Update 된 내용을 Server로 Set
        /// </summary>
        /// <returns></returns>
        public static bool SaveToDb()
        {
            try
            {
                if (!CheckHttpRequestData())
                {
                    return false;
                }

                // Pending rows are all rows whose state is not SELECT; SELECT rows match the
                // server and are never sent. The query is lazy, so it runs once for the count and
                // again in the loop below.
                var list = LoadSCEnvData.Where(x => !x.RowState.Equals(EnvStat.SELECT));

                if (list.Count() == 0)
                {
                    // Having nothing to send is shown to the user and returns false rather than
                    // true.
                    SCUtil.ShowMsg("설명", "추가, 수정, 삭제 된 정보가 없습니다.");
                    return false;
                }

                Uri baseUri = new Uri(GetServerUrl());
                // 세그먼트 배열을 가져옴
                string[] segments = baseUri.Segments;

                // 마지막 세그먼트를 변경
                segments[segments.Length - 1] = Systm.STG.ToString().ToLower();

                // 변경된 URL을 조합
                string url = (baseUri.GetLeftPart(UriPartial.Authority) + string.Join("", segments)).TrimEnd('/') + EnvLstSave;

                JArray jarray = new JArray();

                foreach (SCEnvGrpKeyData cortEnv in list)
                {
                    JObject jobj_send = new JObject();
                    jobj_send.Add("systmCd", cortEnv.SystmCd);
                    jobj_send.Add("envStngOnrIdntId", cortEnv.EnvStngOnrIdntId);
                    // Convert.ToInt32 yields the enum's numeric value, sent as a string; an owner
                    // kind whose value is 3 goes out as "3". The row state is converted by
                    // GetDBSaveState.
                    jobj_send.Add("envStngOnrDvsCd", Convert.ToInt32(cortEnv.EnvStngOnrDvsCd).ToString());
                    jobj_send.Add("envStngGrpCd", cortEnv.EnvStngGrpCd);
                    jobj_send.Add("envStngGrpNm", cortEnv.EnvStngGrpNm);
                    jobj_send.Add("envStngCd", cortEnv.EnvStngCd);
                    jobj_send.Add("envStngVal", cortEnv.EnvStngVal);
                    jobj_send.Add("envStngIndctTurn", cortEnv.EnvStngIndctTurn);
                    jobj_send.Add("rowStatus", cortEnv.RowState.GetDBSaveState());
                    jarray.Add(jobj_send);
                }

                // The array is wrapped under the key "data" before posting.
                JObject jobj = SCGlbl.GetJObject("data", jarray);

                string result = SCHttp.HttpWebRequest(url, jobj.ToString());

                // An empty response leaves every pending state as it was, so the next SaveToDb
                // sends the same changes again.
                if (SCUtil.IsEmpty(result))
                {
                    return false;
                }

                // Malformed JSON makes DeserializeObject throw. The catch below shows the message,
                // returns false and keeps all pending states.
                TransferData transferData = JsonConvert.DeserializeObject<TransferData>(result);

                // Only Status 200 counts as saved. Any other status, or a null result from
                // parsing, keeps the pending states for a later retry.
                if (transferData != null && transferData.Status.Equals(200))
                {
                    // 저장 이후 삭제 초기화
                    LoadSCEnvData.RemoveAll(x => x.RowState.Equals(EnvStat.DELETE));

                    // Once the DELETE rows are dropped, every remaining row goes back to SELECT.
                    // The next SaveToDb then reports that nothing changed until further edits are
                    // made.
                    LoadSCEnvData.ForEach(x => { x.RowState = EnvStat.SELECT; });

                    return true;
                }
            }
            catch (ArgumentNullException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (ArgumentException e) { SCUtil.ShowMsg("오류", e.Message); }
            catch (Exception e) { SCUtil.ShowMsg("오류", e.Message); }

            return false;
        }

        #endregion
    }
}
