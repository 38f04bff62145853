/*
 * Static lookup helpers for SCJdbn that answer questions about the current record, its members and
 * related records, all read from shared static state: VirtualJdbnCd, JdcpcOfcwkTaskTypCd,
 * AllJdbnIdx and the loaded record lists. Most public getters first call IsNotEmptyVtulJdbnCd and
 * return "" while a virtual code is set. Each method wraps its body in the same three catch
 * clauses, which show the message through SCUtil.ShowMsg and then fall through to a fallback: "",
 * false, null, 0 or a partly built list. The peer list runs GetUprInclJdbnLst through
 * GetJdbnLstIdx, IsValidJdbnLst, GetSCortJdbnIdx and GetUprJdbnNm, and GetUprInclJdbnLstStr joins
 * its keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TorriNex.Helper;
using TorriNex.Model;

namespace TorriNex.Component
{
    public partial class SCJdbn
    {
        /// <summary>
        /// True only when SCUtil.IsEmpty reports VirtualJdbnCd as empty. If the check throws, the
        /// message is shown and false is returned, so on failure both this method and
        /// IsNotEmptyVtulJdbnCd answer false.
        /// </summary>
        static private bool IsEmptyVtulJdbnCd()
        {
            try
            {
                if (SCUtil.IsEmpty(VirtualJdbnCd)) return true;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return false;
        }

        /// <summary>
        /// This is the guard that most getters here call first: a non-empty VirtualJdbnCd makes
        /// them return "" without touching member or record data. If the check throws, it returns
        /// false, so the getters carry on with their normal lookup.
        /// </summary>
        static private bool IsNotEmptyVtulJdbnCd()
        {
            try
            {
                if (SCUtil.IsNotEmpty(VirtualJdbnCd)) return true;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return false;
        }

        /// <summary>
        /// Returns the shared static task code unchanged. Null means no task is set;
        /// GetUprInclJdbnLst, GetJdcpcPlcRoomNm and IsAthoRcptJdbn treat null as nothing to look up
        /// and return their empty result.
        /// </summary>
        static public Nullable<SCGlbl.Task> GetJdcpcOfcwkTaskTypCd()
        {
            try
            {
                return JdcpcOfcwkTaskTypCd;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return null;
        }

        static public String GetOslUrl()
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return "";

                String cortCd = SCCort.GetCortCd();

                // The record is picked by the shared AllJdbnIdx position, not by a code, so the
                // URL follows whatever record that index currently selects.
                SCJdbnKeyData jdbnData = GetSCAllJdbn(AllJdbnIdx);

                String oslDvsCd = "";
                if (jdbnData != null) oslDvsCd = jdbnData.OslDvsCd;

                // A missing record and an empty division code both end here with "", so a caller
                // cannot tell the two cases apart.
                if (SCUtil.IsEmpty(oslDvsCd)) return "";

                // TrimEnd strips trailing slashes so that joining with "/osl_img/" gives a single
                // slash. For example, server "S/", court "C1" and division code "D" give
                // "S/osl_img/C1_D.jpg?" followed by a random fraction.
                string sGetServerUrl = SCGlbl.GetServerUrl().TrimEnd('/');
                string sOslImgSubUrl = "/osl_img/";

                // A fresh random fraction in the query string makes every returned URL differ from
                // the last one, so a cached copy of the same image path is not reused.
                System.Random ran = new System.Random();
                String ranStr = ran.NextDouble().ToString();

                return sGetServerUrl + sOslImgSubUrl + cortCd + "_" + oslDvsCd + ".jpg?" + ranStr;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// Collects the user records whose upper code matches the upper code of jdbnCd, as (key,
        /// display name) pairs. For example, if jdbnCd "A" has upper "U" and the user list holds A
        /// (upper U), B (upper U) and C (upper V), the keys are A and B; jdbnCd itself is included
        /// when it appears in the user list.
        /// </summary>
        static public IReadOnlyList<(string key, string name)> GetUprInclJdbnLst(string jdbnCd)
        {
            List<(string key, string name)> contactJdbnLst = new List<(string key, string name)>();
            try
            {
                Nullable<SCGlbl.Task> jdcpcOfcwkTaskTypCd = SCJdbn.GetJdcpcOfcwkTaskTypCd();
                // With no task set there is nothing to match against, so the empty list is
                // returned.
                if (!jdcpcOfcwkTaskTypCd.HasValue) return contactJdbnLst;

                String uprJdbnCd = GetUprJdbnCd(jdbnCd, jdcpcOfcwkTaskTypCd);
                // An upper code of "" covers both a record that was not found and a lookup that
                // failed; either way no peers are listed.
                if (uprJdbnCd == "") return contactJdbnLst;

                // The system type is fixed to NORMAL. That makes both prefix helpers return "", so
                // keys are plain user codes and names carry no task label. It also means the scan
                // below covers only the user entries of the current task.
                SCGlbl.JdbnSystmTyp jdbnSystmTyp = SCGlbl.JdbnSystmTyp.NORMAL;

                string cortCd = SCCort.GetCortCd();

                List<SCJdbnUserData> userJdbnLst = LoadSCJdbnData.UserJdbnLst;
                // For NORMAL this is the first user entry whose task type matches the current
                // task, or -1. With -1, IsValidJdbnLst fails at once and the list stays empty.
                int uBeg = GetJdbnLstIdx(userJdbnLst, jdbnSystmTyp);

                List<SCJdbnKeyData> allJdbnLst = GetAllJdbnLst();

                // The loop stops at the first entry whose task type differs, not at the end of the
                // list. It therefore only finds every match when the user list keeps entries of
                // one task next to each other.
                for (; IsValidJdbnLst(userJdbnLst, jdbnSystmTyp, uBeg); uBeg++)
                {
                    String userJdbnCd = userJdbnLst[uBeg].JdbnCd;
                    // idx is used as a position in allJdbnLst, so it must come from the same list
                    // that GetAllJdbnLst returns. -1 means the user code has no record for this
                    // task, and that entry is skipped.
                    int idx = GetSCortJdbnIdx(userJdbnCd, jdcpcOfcwkTaskTypCd);
                    if (idx.Equals(-1)) continue;

                    // Compares upper codes with String.Equals. A record whose UprJdbnCd is null
                    // throws here, and the catch then returns the entries gathered so far.
                    if (allJdbnLst[idx].UprJdbnCd.Equals(uprJdbnCd))
                    {
                        String jdbnCdStr = GetJdbnJdcpcOfcwkTaskTypCdStr(jdcpcOfcwkTaskTypCd, jdbnSystmTyp) + userJdbnCd;
                        String jdbnNmStr = GetJdbnJdcpcOfcwkTaskTypNmStr(jdcpcOfcwkTaskTypCd, jdbnSystmTyp) + allJdbnLst[idx].JdbnNm;

                        //전자송달
                        if (cortCd.Equals("000100") || cortCd.Equals("000020"))
                        {
                            //본원인 경우 cfupMarkNm 에 전자송달 기준 부호 넣음
                            if (IsMngJdbn(userJdbnCd) && !userJdbnCd.Substring(1, 3).Equals(MngJdbn))
                            {
                                jdbnNmStr += SCGlbl.Hyphen + allJdbnLst[idx].CfupMarkNm + SCGlbl.Hyphen;
                            }
                        }

                        // Appends the equal-group label from GetUprJdbnNm after a space; it is ""
                        // unless the record's type code is "1".
                        jdbnNmStr += " " + GetUprJdbnNm(allJdbnLst[idx].JdbnCd, jdcpcOfcwkTaskTypCd);

                        contactJdbnLst.Add((jdbnCdStr, jdbnNmStr));
                    }
                }
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            // Also reached after a caught exception, so the caller may receive only the entries
            // added before the failure.
            return contactJdbnLst;
        }

        /// <summary>
        /// Builds the key prefix: "" for NORMAL, otherwise the task's ToString plus Hyphen. A null
        /// task gives just the hyphen, because Nullable.ToString returns "" when it has no value.
        /// </summary>
        static private String GetJdbnJdcpcOfcwkTaskTypCdStr(Nullable<SCGlbl.Task> jdcpcOfcwkTaskTypCd, SCGlbl.JdbnSystmTyp jdbnSystmTyp)
        {
            try
            {
                if (jdbnSystmTyp == SCGlbl.JdbnSystmTyp.NORMAL) return "";

                return jdcpcOfcwkTaskTypCd.ToString() + SCGlbl.Hyphen;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }

            return "";
        }

        static private String GetJdbnJdcpcOfcwkTaskTypNmStr(Nullable<SCGlbl.Task> jdcpcOfcwkTaskTypCd, SCGlbl.JdbnSystmTyp jdbnSystmTyp)
        {
            try
            {
                String jdcpcOfcwkTaskTypNm = "";
                // Looks for the code-list entry whose IntgCd equals the task's name. The display
                // name is its IntgCdNm when that is not empty, otherwise the name itself. The
                // lookup runs even when the system type later discards it.
                SCCdGrpKeyData jdcpcOfcwkTaskTypCdLst = SCCd.GetJdcpcOfcwkTaskTypCdLst()
                                                             .Where(x => x.IntgCd.Equals(jdcpcOfcwkTaskTypCd.GetName())).FirstOrDefault();

                if (jdcpcOfcwkTaskTypCdLst != null)
                {
                    if (SCUtil.IsEmpty(jdcpcOfcwkTaskTypCdLst.IntgCdNm)) jdcpcOfcwkTaskTypNm = jdcpcOfcwkTaskTypCd.GetName();
                    else jdcpcOfcwkTaskTypNm = jdcpcOfcwkTaskTypCdLst.IntgCdNm;
                }
                else
                {
                    jdcpcOfcwkTaskTypNm = jdcpcOfcwkTaskTypCd.GetName();
                }

                // NORMAL gives no prefix; AUTH_SQUARE gives the name in square brackets followed
                // by a space, such as "[N] "; any other type gives the name plus Hyphen.
                if (jdbnSystmTyp == SCGlbl.JdbnSystmTyp.NORMAL) return "";
                else if (jdbnSystmTyp == SCGlbl.JdbnSystmTyp.AUTH_SQUARE) return "[" + jdcpcOfcwkTaskTypNm + "] ";
                else return jdcpcOfcwkTaskTypNm + SCGlbl.Hyphen;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }

            return "";
        }

        /// <summary>
        /// Loop condition shared by the three overloads, which differ only in element type. The
        /// index must lie in 0..Count-1. AUTH and AUTH_SQUARE accept any in-range entry, while
        /// NORMAL also needs the entry's task type to equal the current task's name.
        /// </summary>
        static private bool IsValidJdbnLst(IReadOnlyList<SCJdbnKeyData> jdbnList, SCGlbl.JdbnSystmTyp jdbnSystmTyp, int index)
        {
            try
            {
                if (index > -1 && index < jdbnList.Count)
                {
                    if (jdbnSystmTyp.Equals(SCGlbl.JdbnSystmTyp.AUTH) ||
                        jdbnSystmTyp.Equals(SCGlbl.JdbnSystmTyp.AUTH_SQUARE) ||
                        (jdbnSystmTyp.Equals(SCGlbl.JdbnSystmTyp.NORMAL) && jdbnList[index].JdcpcOfcwkTaskTypCd.Equals(GetJdcpcOfcwkTaskTypCd().GetName()))
                       )
                    {
                        return true;
                    }
                }
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return false;
        }

        /// <summary>
        /// Same rule as the other overloads, applied to receipt records.
        /// </summary>
        static private bool IsValidJdbnLst(IReadOnlyList<SCJdbnRcptData> jdbnList, SCGlbl.JdbnSystmTyp jdbnSystmTyp, int index)
        {
            try
            {
                if (index > -1 && index < jdbnList.Count)
                {
                    if (jdbnSystmTyp.Equals(SCGlbl.JdbnSystmTyp.AUTH) ||
                        jdbnSystmTyp.Equals(SCGlbl.JdbnSystmTyp.AUTH_SQUARE) ||
                        (jdbnSystmTyp.Equals(SCGlbl.JdbnSystmTyp.NORMAL) && jdbnList[index].JdcpcOfcwkTaskTypCd.Equals(GetJdcpcOfcwkTaskTypCd().GetName()))
                       )
                    {
                        return true;
                    }
                }
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return false;
        }

        /// <summary>
        /// Same rule as the other overloads, applied to user records. GetUprInclJdbnLst uses this
        /// one as its loop condition.
        /// </summary>
        static private bool IsValidJdbnLst(IReadOnlyList<SCJdbnUserData> userJdbnLst, SCGlbl.JdbnSystmTyp jdbnSystmTyp, int index)
        {
            try
            {
                if (index > -1 && index < userJdbnLst.Count)
                {
                    if (jdbnSystmTyp.Equals(SCGlbl.JdbnSystmTyp.AUTH) ||
                        jdbnSystmTyp.Equals(SCGlbl.JdbnSystmTyp.AUTH_SQUARE) ||
                        (jdbnSystmTyp.Equals(SCGlbl.JdbnSystmTyp.NORMAL) && userJdbnLst[index].JdcpcOfcwkTaskTypCd.Equals(GetJdcpcOfcwkTaskTypCd().GetName()))
                       )
                    {
                        return true;
                    }
                }
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return false;
        }

        /// <summary>
        /// Start index for a scan. NORMAL gives the first entry of the current task (or -1 if there
        /// is none). Every other system type starts at 0, because IsValidJdbnLst accepts all
        /// entries for them.
        /// </summary>
        static private int GetJdbnLstIdx(List<SCJdbnKeyData> jdbnList, SCGlbl.JdbnSystmTyp jdbnSystmTyp)
        {
            try
            {
                if (jdbnSystmTyp == SCGlbl.JdbnSystmTyp.NORMAL)
                {
                    return jdbnList.FindIndex(x => x.JdcpcOfcwkTaskTypCd.Equals(GetJdcpcOfcwkTaskTypCd().GetName()));
                }
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            // Reached for non-NORMAL types and after a caught exception, so a failure starts the
            // scan at the beginning rather than skipping it.
            return 0;
        }

        /// <summary>
        /// Receipt-record version of the start-index rule.
        /// </summary>
        static private int GetJdbnLstIdx(List<SCJdbnRcptData> jdbnList, SCGlbl.JdbnSystmTyp jdbnSystmTyp)
        {
            try
            {
                if (jdbnSystmTyp == SCGlbl.JdbnSystmTyp.NORMAL)
                {
                    return jdbnList.FindIndex(x => x.JdcpcOfcwkTaskTypCd.Equals(GetJdcpcOfcwkTaskTypCd().GetName()));
                }
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return 0;
        }

        /// <summary>
        /// User-record version of the start-index rule; GetUprInclJdbnLst starts its scan here.
        /// </summary>
        static private int GetJdbnLstIdx(List<SCJdbnUserData> jdbnList, SCGlbl.JdbnSystmTyp jdbnSystmTyp)
        {
            try
            {
                if (jdbnSystmTyp == SCGlbl.JdbnSystmTyp.NORMAL)
                {
                    return jdbnList.FindIndex(x => x.JdcpcOfcwkTaskTypCd.Equals(GetJdcpcOfcwkTaskTypCd().GetName()));
                }
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return 0;
        }

        /// <summary>
        /// Looks up the judge member by display turn and returns its mark name. A missing member
        /// gives "".
        /// </summary>
        static public String GetJdgeMarkNm(int jdbnMbrIndctTurn)
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return "";

                SCJdbnMbrData jdbnMbrData = GetJdbnMbrInf(SCGlbl.JdbnMbr.JDGE, jdbnMbrIndctTurn);
                if (jdbnMbrData != null) return jdbnMbrData.JdbnMbrJdgeMarkNm;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// Maps a one-character weekday name to that day's room field of the current record, looked
        /// up by current code and task. Monday to Saturday are handled; any other value leaves the
        /// result "". This getter does not check VirtualJdbnCd.
        /// </summary>
        static public String GetJdcpcPlcRoomNm(String jdcpcPlcDsgnDowNm)
        {
            try
            {
                if (SCUtil.IsEmpty(jdcpcPlcDsgnDowNm)) return "";

                String jdbnCd = SCJdbn.GetJdbnCd();
                Nullable<SCGlbl.Task> jdcpcOfcwkTaskTypCd = SCJdbn.GetJdcpcOfcwkTaskTypCd();

                if (SCUtil.IsEmpty(jdbnCd) || !jdcpcOfcwkTaskTypCd.HasValue) return "";

                String jdcpcPlcRoomNm = "";

                SCJdbnKeyData jdbnData = GetSCAllJdbn(jdbnCd, jdcpcOfcwkTaskTypCd);

                if (jdbnData != null)
                {
                    // For example, "화" selects JdcpcPlcRoomNmTue.
                    if (jdcpcPlcDsgnDowNm.Equals("월")) jdcpcPlcRoomNm = jdbnData.JdcpcPlcRoomNmMon;
                    else if (jdcpcPlcDsgnDowNm.Equals("화")) jdcpcPlcRoomNm = jdbnData.JdcpcPlcRoomNmTue;
                    else if (jdcpcPlcDsgnDowNm.Equals("수")) jdcpcPlcRoomNm = jdbnData.JdcpcPlcRoomNmWed;
                    else if (jdcpcPlcDsgnDowNm.Equals("목")) jdcpcPlcRoomNm = jdbnData.JdcpcPlcRoomNmThu;
                    else if (jdcpcPlcDsgnDowNm.Equals("금")) jdcpcPlcRoomNm = jdbnData.JdcpcPlcRoomNmFri;
                    else if (jdcpcPlcDsgnDowNm.Equals("토")) jdcpcPlcRoomNm = jdbnData.JdcpcPlcRoomNmSat;

                    // Returned even when no weekday matched. The final "" covers a missing record,
                    // and "" also comes back after a caught exception.
                    return jdcpcPlcRoomNm;
                }
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// Unlike the other judge getters, a judge mark with no matching member gives "N" rather
        /// than "". The value is "" only for a virtual code, an empty mark or a caught exception.
        /// </summary>
        static public String GetJdgeAojAsstnYn(String jdbnMbrJdgeMarkNm)
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return "";

                //판사구분명 비어있는 경우 빈문자열 반환
                if (SCUtil.IsEmpty(jdbnMbrJdgeMarkNm)) return "";

                SCJdbnMbrData jdbnMbrData = GetJdbnMbrInf(SCGlbl.JdbnMbr.JDGE, jdbnMbrJdgeMarkNm);
                if (jdbnMbrData != null) return jdbnMbrData.JdgeAojAsstnYn;

                return "N";
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// Finds the judge by mark name and returns its JdbnCfgUserId; "" when no member matches.
        /// </summary>
        static public String GetJdgeId(String jdbnMbrJdgeMarkNm)
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return "";

                //판사구분명 비어있는 경우 빈문자열 반환
                if (SCUtil.IsEmpty(jdbnMbrJdgeMarkNm)) return "";

                SCJdbnMbrData jdbnMbrData = GetJdbnMbrInf(SCGlbl.JdbnMbr.JDGE, jdbnMbrJdgeMarkNm);
                if (jdbnMbrData != null) return jdbnMbrData.JdbnCfgUserId;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// String overload of GetJdgeMarkNm: it needs a non-empty value that SCUtil.IsNumber
        /// accepts before converting. A value too large for Int32 makes Convert.ToInt32 throw
        /// OverflowException, which is shown, and "" is returned.
        /// </summary>
        static public String GetJdgeMarkNm(String jdbnMbrIndctTurn)
        {
            try
            {
                if (SCUtil.IsEmpty(jdbnMbrIndctTurn)) return "";
                if (!SCUtil.IsNumber(jdbnMbrIndctTurn)) return "";
                return GetJdgeMarkNm(Convert.ToInt32(jdbnMbrIndctTurn));
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// Finds the judge by mark name and returns its JdbnMbrNm; "" when no member matches.
        /// </summary>
        static public String GetJdgeNm(String jdbnMbrJdgeMarkNm)
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return "";

                //판사구분명 비어있는 경우 빈문자열 반환
                if (SCUtil.IsEmpty(jdbnMbrJdgeMarkNm)) return "";

                SCJdbnMbrData jdbnMbrData = GetJdbnMbrInf(SCGlbl.JdbnMbr.JDGE, jdbnMbrJdgeMarkNm);
                if (jdbnMbrData != null) return jdbnMbrData.JdbnMbrNm;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// Same lookup as the judge getters, but on participant members by display turn.
        /// </summary>
        static public String GetPartcpId(int jdbnMbrIndctTurn)
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return "";

                SCJdbnMbrData jdbnMbrData = GetJdbnMbrInf(SCGlbl.JdbnMbr.PARTCP, jdbnMbrIndctTurn);
                if (jdbnMbrData != null) return jdbnMbrData.JdbnCfgUserId;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// String overload with the same empty and number checks and the same overflow handling as
        /// GetJdgeMarkNm(String).
        /// </summary>
        static public String GetPartcpId(String jdbnMbrIndctTurn)
        {
            try
            {
                if (SCUtil.IsEmpty(jdbnMbrIndctTurn)) return "";
                if (!SCUtil.IsNumber(jdbnMbrIndctTurn)) return "";
                return GetPartcpId(Convert.ToInt32(jdbnMbrIndctTurn));
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// Returns the participant's JdbnMbrJbgrdNm by display turn; "" when no member matches.
        /// </summary>
        static public String GetPartcpJbgrdNm(int jdbnMbrIndctTurn)
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return "";

                SCJdbnMbrData jdbnMbrData = GetJdbnMbrInf(SCGlbl.JdbnMbr.PARTCP, jdbnMbrIndctTurn);
                if (jdbnMbrData != null) return jdbnMbrData.JdbnMbrJbgrdNm;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// String-to-int wrapper for GetPartcpJbgrdNm, with the same empty, number and overflow
        /// handling.
        /// </summary>
        static public String GetPartcpJbgrdNm(String jdbnMbrIndctTurn)
        {
            try
            {
                if (SCUtil.IsEmpty(jdbnMbrIndctTurn)) return "";
                if (!SCUtil.IsNumber(jdbnMbrIndctTurn)) return "";
                return GetPartcpJbgrdNm(Convert.ToInt32(jdbnMbrIndctTurn));
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// Returns the participant's JdbnMbrNm by display turn; "" when no member matches.
        /// </summary>
        static public String GetPartcpNm(int jdbnMbrIndctTurn)
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return "";

                SCJdbnMbrData jdbnMbrData = GetJdbnMbrInf(SCGlbl.JdbnMbr.PARTCP, jdbnMbrIndctTurn);
                if (jdbnMbrData != null) return jdbnMbrData.JdbnMbrNm;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// String-to-int wrapper for GetPartcpNm, with the same empty, number and overflow
        /// handling.
        /// </summary>
        static public String GetPartcpNm(String jdbnMbrIndctTurn)
        {
            try
            {
                if (SCUtil.IsEmpty(jdbnMbrIndctTurn)) return "";
                if (!SCUtil.IsNumber(jdbnMbrIndctTurn)) return "";
                return GetPartcpNm(Convert.ToInt32(jdbnMbrIndctTurn));
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// Reads the flag from the record at AllJdbnIdx. A missing record gives "N", while a
        /// virtual code or a caught exception gives "".
        /// </summary>
        static public String GetRhblCmsnrAutoSeniYn()
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return "";

                SCJdbnKeyData jdbnData = GetSCAllJdbn(AllJdbnIdx);
                if (jdbnData != null) return jdbnData.RhblCmsnrAutoSeniYn;

                return "N";
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// Flattens GetUprInclJdbnLst into the keys joined by SCGlbl.Comma. For example, keys A and
        /// B give "A", then Comma, then "B".
        /// </summary>
        static public String GetUprInclJdbnLstStr(string jdbnCd)
        {
            try
            {
                IReadOnlyList<(string key, string name)> jdbn = GetUprInclJdbnLst(jdbnCd);

                // With no peers, or when the list lookup failed inside GetUprInclJdbnLst, the
                // input code itself is returned, so the result is never empty for a non-empty
                // input.
                if (jdbn.Count == 0) return jdbnCd;

                return String.Join(SCGlbl.Comma, jdbn.Select(x => x.key));
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return jdbnCd;
        }

        /// <summary>
        /// With both arguments omitted, it reads the record at AllJdbnIdx and honours the
        /// virtual-code guard. If either argument is given, the missing one is filled from the
        /// current code or task and the record is found by code and task; that path skips the
        /// guard.
        /// </summary>
        static public String GetUprJdbnCd(String jdbnCd = "", Nullable<SCGlbl.Task> jdcpcOfcwkTaskTypCd = null)
        {
            try
            {
                if (SCUtil.IsEmpty(jdbnCd) && jdcpcOfcwkTaskTypCd == null)
                {
                    if (IsNotEmptyVtulJdbnCd()) return "";

                    SCJdbnKeyData jdbnData = GetSCAllJdbn(AllJdbnIdx);
                    if (jdbnData != null) return jdbnData.UprJdbnCd;
                }
                else
                {
                    // For example, GetUprJdbnCd("X") looks up "X" under the current task, and
                    // GetUprJdbnCd("", t) looks up the current code under task t.
                    if (SCUtil.IsEmpty(jdbnCd)) jdbnCd = SCJdbn.GetJdbnCd();
                    if (jdcpcOfcwkTaskTypCd == null) jdcpcOfcwkTaskTypCd = SCJdbn.GetJdcpcOfcwkTaskTypCd();

                    SCJdbnKeyData jdbnData = GetSCAllJdbn(jdbnCd, jdcpcOfcwkTaskTypCd);

                    if (jdbnData != null) return jdbnData.UprJdbnCd;
                }
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// The lookup uses the record of jdbnCd. Only division type "1" yields
        /// text. Example: upper code "B" differing from jdbnCd and named "X" gives "대등(대표:X)". When
        /// the upper code equals jdbnCd the result is "대등(대표)".
        /// </summary>
        static public String GetUprJdbnNm(String jdbnCd, Nullable<SCGlbl.Task> jdcpcOfcwkTaskTypCd)
        {
            try
            {
                String uprJdbnNm = "";

                SCJdbnKeyData jdbnData = GetSCAllJdbn(jdbnCd, jdcpcOfcwkTaskTypCd);

                if (jdbnData != null && jdbnData.JdbnTypCd.Equals("1"))
                {
                    uprJdbnNm = "대등(대표";

                    // Strings compare by value here. The upper record is fetched under the same
                    // task as jdbnCd.
                    if (jdbnData.UprJdbnCd != jdbnCd)
                    {
                        SCJdbnKeyData uprData = GetSCAllJdbn(jdbnData.UprJdbnCd, jdcpcOfcwkTaskTypCd);
                        // If the upper record is not found, the name part is left out and the
                        // result is "대등(대표)", the same as when the upper code equals jdbnCd.
                        if (uprData != null) uprJdbnNm += ":" + uprData.JdbnNm;
                    }

                    uprJdbnNm += ")";
                }

                // A record of any other type code, or a missing record, gives "".
                return uprJdbnNm;
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return "";
        }

        /// <summary>
        /// True as soon as any single character of the input, followed by RcptJdbn, is a code that
        /// GetSCortJdbnIdx finds for the task. For example, "AB" checks "A"+RcptJdbn and then
        /// "B"+RcptJdbn. An omitted task falls back to the current one.
        /// </summary>
        static public bool IsAthoRcptJdbn(string intgInscrtMtjrCd, Nullable<SCGlbl.Task> jdcpcOfcwkTaskTypCd = null)
        {
            try
            {
                if (jdcpcOfcwkTaskTypCd == null) jdcpcOfcwkTaskTypCd = SCJdbn.GetJdcpcOfcwkTaskTypCd();

                if (SCUtil.IsEmpty(intgInscrtMtjrCd) || !jdcpcOfcwkTaskTypCd.HasValue) return false;

                for (int i = 0; i < intgInscrtMtjrCd.Length; i++)
                {
                    // Returns at the first hit, so later characters are not checked.
                    if (GetSCortJdbnIdx(intgInscrtMtjrCd.Substring(i, 1) + RcptJdbn, jdcpcOfcwkTaskTypCd) > -1) return true;
                }
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return false;
        }

        /// <summary>
        /// An empty argument falls back to the current code. If that code is null, IndexOf throws,
        /// and the catch returns false.
        /// </summary>
        static public bool IsMngJdbn(String jdbnCd = "")
        {
            try
            {
                if (SCUtil.IsEmpty(jdbnCd)) jdbnCd = SCJdbn.GetJdbnCd();
                // Only the position of the first "G" counts. For example, "XG01" gives true, but
                // "GG" gives false because IndexOf finds index 0.
                return jdbnCd.IndexOf("G").Equals(1);
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return false;
        }

        /// <summary>
        /// Takes the receipt record first and answers with its MakeYn. The user record's RcptJdbnYn
        /// is consulted only when no receipt record exists, and false is returned when neither
        /// exists.
        /// </summary>
        static public bool IsRcptJdbn(String jdbnCd, Nullable<SCGlbl.Task> jdcpcOfcwkTaskTypCd)
        {
            try
            {
                SCJdbnRcptData jdbnRcptData = GetSCRcptJdbn(jdbnCd, jdcpcOfcwkTaskTypCd);

                if (jdbnRcptData != null)
                {
                    // A receipt record decides the answer on its own: MakeYn "N" gives false even
                    // if the user record says "Y".
                    return jdbnRcptData.MakeYn.Equals("Y");
                }
                else
                {
                    SCJdbnUserData jdbnUserData = GetSCUserJdbn(jdbnCd, jdcpcOfcwkTaskTypCd);
                    if (jdbnUserData != null) return jdbnUserData.RcptJdbnYn.Equals("Y");
                }
            }
            catch (ArgumentNullException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (ArgumentException ex) { SCUtil.ShowMsg("오류", ex.Message); }
            catch (Exception ex) { SCUtil.ShowMsg("오류", ex.Message); }
            return false;
        }
    }
}
