/*
 * Keeps a process-wide list of court entries and a currently selected court code, both held in
 * static fields and shared by every method here. LoadCortLst fills the list from a server GET
 * request, and every lookup depends on that list being non-empty. SetCortCd stores the code that
 * the name getters fall back to when they are given no code. Public methods catch all exceptions,
 * pass the message to SCUtil.ShowMsg and return a neutral value ("", false, an empty list or a
 * default entry), so failures reach callers as a message, not an exception.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using TorriNex.Http;
using TorriNex.Model;
using TorriNex.Types;

#endregion

namespace TorriNex.Component
{
    public class SCCort
    {
        /// <summary>
        /// The loaded entries; this starts empty, and the private Check helpers reject any lookup
        /// until LoadCortLst has stored a non-empty response.
        /// </summary>
        private static List<SCCortKeyData> LoadSCCortData = new List<SCCortKeyData>();

        /// <summary>
        /// The code used by the getters when their argument is empty; it is changed only by
        /// SetCortCd.
        /// </summary>
        private static string CurrentCortCd = string.Empty;

        /// <summary>
        /// The type code that IsExtnlJdbn compares against; entries of this type get special name
        /// handling in GetFullNm and GetCortNmExtnlJdbn.
        /// </summary>
        private static string CORT_TYP_CD_HGCRT { get; } = "20";

        #region Load 기능

        public static bool LoadCortLst()
        {
            try
            {
                // Returns false without touching the current list when the request settings check
                // fails.
                if (!SCGlbl.CheckHttpRequestData()) return false;

                // The list is cleared before the request, so a failed call or an empty response
                // leaves no entries, and later lookups fail in CheckCortLst rather than using
                // stale data.
                LoadSCCortData = new List<SCCortKeyData>();

                TransferDataType<SCCortData> response =
                    SCHttp.CallServiceGet<TransferDataType<SCCortData>>(
                        SCHttp.HttpWebRequest(SCGlbl.GetServerUrl().TrimEnd('/') + SCGlbl.SCCortLst, "", false),
                        null);

                // Returns true only when at least one entry arrives; a null response, null data or
                // an empty list all fall through to false.
                if (response != null &&
                    response.Data != null &&
                    response.Data.SCortList != null &&
                    0 < response.Data.SCortList.Count)
                {
                    LoadSCCortData = response.Data.SCortList;

                    return true;
                }
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns the shared list itself, not a copy; a later LoadCortLst assigns a new list, so a
        /// reference taken earlier keeps the old entries.
        /// </summary>
        public static IReadOnlyList<SCCortKeyData> GetLoadCortLst()
        {
            return LoadSCCortData;
        }

        #endregion

        #region GetCortLst 기능

        /// <summary>
        /// Filters on whether an entry has an abbreviated name: exactly "Y" selects entries that
        /// have one, and any other value, including null or "y", selects entries that do not.
        /// </summary>
        public static IReadOnlyList<SCCortKeyData> GetCortLst(string cortAbrvtdNmYN, bool isTest = false)
        {
            // Stays empty if the filter throws, for example when the list is not loaded, so the
            // caller gets an empty list and never null.
            IReadOnlyList<SCCortKeyData> resultCortLst = new List<SCCortKeyData>();

            try
            {
                CheckCortLst();

                bool isCortAbrvtdNm = cortAbrvtdNmYN == "Y";

                // The test path keeps every type code, while the normal path also drops entries
                // whose type code is "98" or "99".
                if (isTest)
                {
                    resultCortLst = LoadSCCortData
                        .Where(x => SCUtil.IsNotEmpty(x.CortAbrvtdNm).Equals(isCortAbrvtdNm)).ToList();
                }
                else
                {
                    resultCortLst = LoadSCCortData.Where(x =>
                            SCUtil.IsNotEmpty(x.CortAbrvtdNm).Equals(isCortAbrvtdNm) &&
                            !x.CortTypCd.Equals("98") &&
                            !x.CortTypCd.Equals("99"))
                        .ToList();
                }

                return resultCortLst;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return resultCortLst;
        }

        /// <summary>
        /// Takes several two-character type codes joined together, so "2098" returns the entries
        /// whose type is "20" or "98".
        /// </summary>
        public static IReadOnlyList<SCCortKeyData> GetCortLstByTyp(string cortTypCd)
        {
            IReadOnlyList<SCCortKeyData> resultCortLst = new List<SCCortKeyData>();

            try
            {
                CheckCortLst();
                // Must run before the loop: it rejects empty or odd-length input, so Substring(i,
                // 2) always has two characters left.
                CheckCortTypCd(cortTypCd);

                List<string> CortTypCdLst = new List<string>();

                for (int i = 0; i < cortTypCd.Length; i = i + 2)
                {
                    CortTypCdLst.Add(cortTypCd.Substring(i, 2));
                }

                resultCortLst = LoadSCCortData.Where(x => CortTypCdLst.Contains(x.CortTypCd)).ToList();

                return resultCortLst;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return resultCortLst;
        }

        #endregion

        #region Get 기능

        /// <summary>
        /// Like the other getters, an empty argument falls back to the selected code; if none is
        /// selected, GetCortCd shows its message and returns "", and the lookup then runs with that
        /// empty code.
        /// </summary>
        public static String GetBdcrtNm(string cortCd = "")
        {
            try
            {
                if (SCUtil.IsEmpty(cortCd))
                    cortCd = GetCortCd();

                SCCortKeyData cort = GetCortInf(cortCd);

                // An unknown code makes GetCortInf return null, and the method then returns "".
                if (cort != null)
                    return cort.BdcrtNm;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return "";
        }

        public static String GetCortAbrvtdNm(string cortCd = "")
        {
            try
            {
                if (SCUtil.IsEmpty(cortCd))
                    cortCd = GetCortCd();

                SCCortKeyData cort = GetCortInf(cortCd);

                if (cort != null)
                    return cort.CortAbrvtdNm;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return "";
        }

        /// <summary>
        /// Only checks that the code is not empty; it does not check that the code exists in the
        /// loaded list, so an unknown code is stored and later lookups return "".
        /// </summary>
        public static bool SetCortCd(string cortCd)
        {
            try
            {
                CheckCortCd(cortCd);

                CurrentCortCd = cortCd;

                return true;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Returns "" after showing a message when no code has been set, so callers cannot tell
        /// this case apart from an empty name.
        /// </summary>
        public static String GetCortCd()
        {
            try
            {
                CheckCurrentCortCd();

                return CurrentCortCd;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return "";
        }

        /// <summary>
        /// With isInclude false and an entry of type CORT_TYP_CD_HGCRT, returns the DscrtNm value;
        /// in every other case, including unknown codes, it returns the GetFullNm result.
        /// </summary>
        public static String GetCortNmExtnlJdbn(bool isInclude, string cortCd = "")
        {
            try
            {
                if (SCUtil.IsEmpty(cortCd))
                    cortCd = GetCortCd();

                if (isInclude == false && IsExtnlJdbn(cortCd))
                {
                    return GetDscrtNm(cortCd);
                }

                return GetFullNm(cortCd);
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return "";
        }

        public static String GetCortTypCd(string cortCd = "")
        {
            try
            {
                if (SCUtil.IsEmpty(cortCd))
                    cortCd = GetCortCd();

                SCCortKeyData cort = GetCortInf(cortCd);

                if (cort != null)
                    return cort.CortTypCd;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return "";
        }

        public static String GetDscrtNm(string cortCd = "")
        {
            try
            {
                if (SCUtil.IsEmpty(cortCd))
                    cortCd = GetCortCd();

                SCCortKeyData cort = GetCortInf(cortCd);

                if (cort != null)
                    return cort.DscrtNm;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return "";
        }

        /// <summary>
        /// Returns CortFullNm unchanged for most entries; for type CORT_TYP_CD_HGCRT it removes
        /// every space, so "A B C" becomes "ABC", and a null or empty name becomes "".
        /// </summary>
        public static String GetFullNm(string cortCd = "")
        {
            try
            {
                if (SCUtil.IsEmpty(cortCd))
                    cortCd = GetCortCd();

                SCCortKeyData cort = GetCortInf(cortCd);

                if (cort != null)
                {
                    String cortNm = cort.CortFullNm;

                    // This makes a second lookup of the same code through IsExtnlJdbn.
                    if (IsExtnlJdbn(cortCd))
                    {
                        if (SCUtil.IsNotEmpty(cortNm))
                        {
                            cortNm = cortNm.Replace(" ", "");
                        }

                        else
                        {
                            cortNm = "";
                        }
                    }

                    return cortNm;
                }
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return "";
        }

        public static String GetMccrtNm(string cortCd = "")
        {
            try
            {
                if (SCUtil.IsEmpty(cortCd))
                    cortCd = GetCortCd();

                SCCortKeyData cort = GetCortInf(cortCd);

                if (cort != null)
                    return cort.MccrtNm;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return "";
        }

        /// <summary>
        /// Returns false for unknown codes and after any caught error, so false means either a
        /// different type or no usable entry.
        /// </summary>
        public static bool IsExtnlJdbn(string cortCd = "")
        {
            try
            {
                if (SCUtil.IsEmpty(cortCd))
                    cortCd = GetCortCd();

                SCCortKeyData cort = GetCortInf(cortCd);

                if (cort != null)
                {
                    return cort.CortTypCd.Equals(CORT_TYP_CD_HGCRT);
                }
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        /// <summary>
        /// The first entry whose CortCd matches is returned; if codes repeat, later entries are
        /// never reached, and no match gives null from FirstOrDefault.
        /// </summary>
        public static SCCortKeyData GetCortInf(string cortCd)
        {
            // This fresh default instance is returned only when an exception is caught, such as an
            // unloaded list, so in that case callers get a non-null entry and their null checks
            // pass.
            SCCortKeyData resultData = new SCCortKeyData();

            try
            {
                CheckCortLst();

                resultData = LoadSCCortData.Where(x => x.CortCd.Equals(cortCd)).FirstOrDefault();

                return resultData;
            }
            catch (ArgumentNullException anEx)
            {
                SCUtil.ShowMsg("오류", anEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return resultData;
        }

        #endregion

        #region Check 기능

        /// <summary>
        /// The private Check helpers throw plain Exception, so callers end up in their general
        /// catch block and show the message.
        /// </summary>
        private static void CheckCortLst()
        {
            if (0 == LoadSCCortData.Count)
                throw new Exception(SCUtil.GetNewLineStr("법원목록 정보가 없습니다.", "법원목록 정보를 Load 하세요."));
        }

        private static void CheckCurrentCortCd()
        {
            if (SCUtil.IsEmpty(CurrentCortCd))
                throw new Exception(SCUtil.GetNewLineStr("설정된 법원코드가 없습니다.", "법원코드를 설정하세요."));
        }

        private static void CheckCortCd(string cortCd)
        {
            if (SCUtil.IsEmpty(cortCd))
                throw new Exception("법원코드를 입력하세요.");
        }

        private static void CheckCortTypCd(string cortTypCd)
        {
            if (SCUtil.IsEmpty(cortTypCd))
                throw new Exception("법원유형코드를 입력하세요.");

            // Every type code has two characters, so the length must be a multiple of two; "209"
            // is rejected here.
            if (cortTypCd.Length % 2 != 0)
                throw new Exception("법원유형코드는 두자리 입니다.");
        }

        #endregion
    }
}
