/*
 * Resolves panel codes, names and member details for the current context by filtering in-memory
 * lists on LoadSCJdbnData, the user panel list and the all-panel list, each keyed on a panel code
 * plus the task-type name from GetName. Many readers first check the shared VirtualJdbnCd: when it
 * is set they return an empty string or consult the receipt list, and otherwise they read the
 * all-panel entry at AllJdbnIdx. The first character of a code acts as a selector: GetEtcJdbnStr
 * builds codes with "0" or "Z" in front of AuthJdbn, GetJdbnStr and GetIntgInscrtMtjrCd treat a
 * leading "0" as all panels and "Z" as the user's authorised set, and GetRcptJdbnLst treats "0" as
 * all. All methods except GetJdbnMbrLst catch every exception, show its message with
 * SCUtil.ShowMsg under the title "오류", and return the value built so far or an empty default.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TorriNex.Helper;
using TorriNex.Model;
using static TorriNex.Component.SCGlbl;

namespace TorriNex.Component
{
    public partial class SCJdbn
    {
        /// <summary>
        /// Builds a pseudo entry for a panel selector. Any type other than NORMAL yields code
        /// "0"+AuthJdbn named "재판부". When isAllJdbnLst is set and the type is FULL or FULL_RCPT,
        /// those fields are then overwritten with "Z"+AuthJdbn and "권한재판부", so that combination
        /// always ends as the Z entry. NORMAL returns a record with none of these fields set,
        /// whatever isAllJdbnLst is.
        /// </summary>
        static SCJdbnRcptData GetEtcJdbnStr(Task? jdcpcOfcwkTaskTypCd, bool isAllJdbnLst, JdbnTyp jdbnTyp)
        {
            var rJdbn = new SCJdbnRcptData();
            try
            {
                if (jdbnTyp != JdbnTyp.NORMAL)
                {
                    //전체재판부
                    rJdbn.JdcpcOfcwkTaskTypCd = jdcpcOfcwkTaskTypCd.GetName();
                    rJdbn.JdbnCd = "0" + AuthJdbn;
                    rJdbn.JdbnNm = "재판부";
                }

                if (isAllJdbnLst)
                {
                    //권한재판부
                    if (jdbnTyp == JdbnTyp.FULL || jdbnTyp == JdbnTyp.FULL_RCPT)
                    {
                        rJdbn.JdcpcOfcwkTaskTypCd = jdcpcOfcwkTaskTypCd.GetName();
                        rJdbn.JdbnCd = "Z" + AuthJdbn;
                        rJdbn.JdbnNm = "권한재판부";
                    }
                }
                return rJdbn;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return rJdbn;
        }

        /// <summary>
        /// Looks up the receipt-list entry whose code is intgInscrtMtjrCd followed by AuthJdbn for
        /// the given task. It copies that entry's code and name into a new record only when the
        /// entry's MakeYn is "N". When no entry exists or MakeYn is anything else, the record comes
        /// back with its fields unset rather than null, so callers must test the fields.
        /// </summary>
        static SCJdbnRcptData GetAuthJdbnInf(Task? jdcpcOfcwkTaskTypCd, string intgInscrtMtjrCd)
        {
            var rJdbn = new SCJdbnRcptData();
            try
            {
                var jdbnCd = intgInscrtMtjrCd + AuthJdbn;
                var jdbn = GetVtulJdbnCsvInf(jdbnCd, jdcpcOfcwkTaskTypCd);
                if (jdbn != null && jdbn.MakeYn.Equals("N"))
                {
                    rJdbn.JdcpcOfcwkTaskTypCd = jdcpcOfcwkTaskTypCd.GetName();
                    rJdbn.JdbnCd = jdbnCd;
                    rJdbn.JdbnNm = jdbn.JdbnNm;
                }
                return rJdbn;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return rJdbn;
        }

        /// <summary>
        /// Same lookup as GetAuthJdbnInf but with MngJdbn appended to intgInscrtMtjrCd; the two
        /// differ only in that suffix, so keep them in step when changing the MakeYn rule.
        /// </summary>
        static SCJdbnRcptData GetMngJdbnInf(Task? jdcpcOfcwkTaskTypCd, string intgInscrtMtjrCd)
        {
            var rJdbn = new SCJdbnRcptData();
            try
            {
                var jdbnCd = intgInscrtMtjrCd + MngJdbn;
                var jdbn = GetVtulJdbnCsvInf(jdbnCd, jdcpcOfcwkTaskTypCd);
                if (jdbn != null && jdbn.MakeYn.Equals("N"))
                {
                    rJdbn.JdcpcOfcwkTaskTypCd = jdcpcOfcwkTaskTypCd.GetName();
                    rJdbn.JdbnCd = jdbnCd;
                    rJdbn.JdbnNm = jdbn.JdbnNm;
                }
                return rJdbn;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return rJdbn;
        }

        /// <summary>
        /// 가상 재판부 CSV에서 찾기
        /// </summary>
        static SCJdbnRcptData GetVtulJdbnCsvInf(string jdbnCd, Task? jdcpcOfcwkTaskTypCd)
        {
            try
            {
                // Returns the first receipt-list entry matching both the code and the task name
                // from GetName. The order of RcptJdbnLst decides which entry wins on duplicates,
                // and no match returns null without any message.
                var csvData = LoadSCJdbnData.RcptJdbnLst.Where(x => x.JdbnCd.Equals(jdbnCd) && x.JdcpcOfcwkTaskTypCd.Equals(jdcpcOfcwkTaskTypCd.GetName())).FirstOrDefault();
                if (csvData != null) return csvData;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return null;
        }

        /// <summary>
        /// jdbncd 체크
        /// </summary>
        static bool IsAuthJdbnCd(string jdbnCd, Task? jdbnJdcpcOfcwkTaskTypCd)
        {
            try
            {
                // True when the user's panel list holds an entry with this code under this task
                // name; both must match, so the same code under another task does not count.
                if (GetUserJdbnLst().Where(x => x.JdbnCd.Equals(jdbnCd) && x.JdcpcOfcwkTaskTypCd.Equals(jdbnJdcpcOfcwkTaskTypCd.GetName())).FirstOrDefault() != null) return true;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// jdcpcOfcwkTaskTypCd 체크
        /// </summary>
        static bool IsAuthJdcpcOfcwkTaskTypCd(Task? jdbnJdcpcOfcwkTaskTypCd)
        {
            try
            {
                // Only the task name is compared, so any panel in GetAllJdbnLst under that task
                // makes this true, whatever its code.
                if (GetAllJdbnLst().Where(x => x.JdcpcOfcwkTaskTypCd.Equals(jdbnJdcpcOfcwkTaskTypCd.GetName())).FirstOrDefault() != null) return true;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// Collects members of the current panel (see GetJdbnMbrLst) whose division code is JDGE
        /// and whose name is not empty, as (mark name, member name) pairs in list order. Nothing
        /// removes duplicates, so a repeated member appears more than once.
        /// </summary>
        public static List<(string key, string value)> GetJdgeLst()
        {
            var lst = new List<(string key, string value)>();
            try
            {
                foreach (var jdbnMbr in GetJdbnMbrLst())
                {
                    if (jdbnMbr.JdbnMbrDvsCd.Equals(JdbnMbr.JDGE.GetCode()) && SCUtil.IsNotEmpty(jdbnMbr.JdbnMbrNm))
                    {
                        lst.Add((jdbnMbr.JdbnMbrJdgeMarkNm, jdbnMbr.JdbnMbrNm));
                    }
                }
                return lst;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return lst;
        }

        /// <summary>
        /// 주심, 배석의 구분 필요한 다른 텍스트
        /// </summary>
        public static List<(string key, string value)> GetJdgeMarkNmLst()
        {
            // Same filter as GetJdgeLst, but key and value are both the mark name, so the pairs
            // carry the text that tells members apart rather than their names.
            var lst = new List<(string key, string value)>();
            try
            {
                foreach (var jdbnMbr in GetJdbnMbrLst())
                {
                    if (jdbnMbr.JdbnMbrDvsCd.Equals(JdbnMbr.JDGE.GetCode()) && SCUtil.IsNotEmpty(jdbnMbr.JdbnMbrNm))
                    {
                        lst.Add((jdbnMbr.JdbnMbrJdgeMarkNm, jdbnMbr.JdbnMbrJdgeMarkNm));
                    }
                }
                return lst;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return lst;
        }

        /// <summary>
        /// Selects the current panel's PARTCP members with a non-empty name and keys each by its
        /// JdbnMbrIndctTurn, giving (turn, name) pairs in list order.
        /// </summary>
        public static List<(int key, string value)> GetPartcpLst()
        {
            var lst = new List<(int key, string value)>();
            try
            {
                foreach (var jdbnMbr in GetJdbnMbrLst())
                {
                    if (jdbnMbr.JdbnMbrDvsCd.Equals(JdbnMbr.PARTCP.GetCode()) && SCUtil.IsNotEmpty(jdbnMbr.JdbnMbrNm))
                    {
                        lst.Add((jdbnMbr.JdbnMbrIndctTurn, jdbnMbr.JdbnMbrNm));
                    }
                }
                return lst;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return lst;
        }

        /// <summary>
        /// Filters JdbnMbrLst to the current court (SCCort.GetCortCd), the current code (GetJdbnCd)
        /// and the current task name, so the result follows whatever VirtualJdbnCd and AllJdbnIdx
        /// select at call time. It has no handler of its own; the three list builders in this file
        /// call it inside their try blocks, which report any failure.
        /// </summary>
        private static IReadOnlyList<SCJdbnMbrData> GetJdbnMbrLst()
        {
            var lst = new List<SCJdbnMbrData>();
            var cortCd = SCCort.GetCortCd();
            var jdbnCd = GetJdbnCd();
            var jdcpcOfcwkTaskTypCd = GetJdcpcOfcwkTaskTypCd();
            foreach (var tempLst in LoadSCJdbnData.JdbnMbrLst)
            {
                if (tempLst.CortCd.Equals(cortCd) && tempLst.JdbnCd.Equals(jdbnCd) &&
                    tempLst.JdcpcOfcwkTaskTypCd.Equals(jdcpcOfcwkTaskTypCd.GetName()))
                {
                    lst.Add(tempLst);
                }
            }
            return lst;
        }

        /// <summary>
        /// Builds (code, name) pairs for receipt panels from GetAllJdbnLst in two passes: the
        /// switch decides which first characters are allowed, and then the NORMAL range of the full
        /// list is filtered by them. SELECT allows the first character of rcptJdbnCd. AUTH allows
        /// the first character of each user panel whose characters 1 to 3 equal RcptJdbn. FULL
        /// allows every entry. A leading "0" from either source sets all, which lets every entry
        /// through.
        /// </summary>
        public static List<(string key, string value)> GetRcptJdbnLst(JdbnRcptTyp jdbnRcptTyp, string rcptJdbnCd = "")
        {
            var lst = new List<(string key, string value)>();
            try
            {
                var idx = 0;
                var tempRcptJdbnCd = string.Empty;
                var all = false;
                switch (jdbnRcptTyp)
                {
                    case JdbnRcptTyp.SELECT:
                        // SELECT without a code has nothing to match, so the empty list returns
                        // before the full list is read.
                        if (SCUtil.IsEmpty(rcptJdbnCd)) return lst;
                        tempRcptJdbnCd = rcptJdbnCd.Substring(0, 1);
                        if (tempRcptJdbnCd.Equals("0")) all = true;
                        break;

                    case JdbnRcptTyp.AUTH:
                        var userJdbnLst = GetUserJdbnLst();
                        // Only the NORMAL section of the user list is scanned: the loop starts at
                        // the index GetJdbnLstIdx returns and stops as soon as IsValidJdbnLst is
                        // false for i. Example: qualifying user codes starting with "A" and "B"
                        // leave tempRcptJdbnCd as "AB".
                        idx = GetJdbnLstIdx(userJdbnLst, JdbnSystmTyp.NORMAL);
                        var tJdbnCd = string.Empty;
                        for (var i = idx; IsValidJdbnLst(userJdbnLst, JdbnSystmTyp.NORMAL, i); i += 1)
                        {
                            var jdbnInf = userJdbnLst[i];
                            // A code shorter than four characters makes Substring throw
                            // ArgumentOutOfRangeException, which derives from ArgumentException
                            // and is reported by that handler, returning the list built so far.
                            if (jdbnInf.JdbnCd.Substring(1, 3).Equals(RcptJdbn))
                            {
                                tJdbnCd = jdbnInf.JdbnCd.Substring(0, 1);
                                tempRcptJdbnCd += tJdbnCd;
                                if (tJdbnCd.Equals("0")) all = true;
                            }
                        }
                        break;

                    // FULL needs no prefix set, because the filter below admits every entry for
                    // it.
                    case JdbnRcptTyp.FULL:
                        break;
                }

                //각 사용자가 속한 접수용 재판부 목록(기본 가상 재판부 + 사용자 가상 재판부)
                var jdbnLst = GetAllJdbnLst();
                // A null or empty full list leaves nothing to offer, whatever type was asked for.
                if (jdbnLst is null || jdbnLst.Count == 0) return lst;

                idx = GetJdbnLstIdx(jdbnLst, JdbnSystmTyp.NORMAL);
                for (var i = idx; IsValidJdbnLst(jdbnLst, JdbnSystmTyp.NORMAL, i); i += 1)
                {
                    var jdbn = jdbnLst[i];
                    // An entry passes for FULL, when all is set, or when its first character
                    // occurs in tempRcptJdbnCd. With the "AB" example, codes starting "A" or "B"
                    // are kept and one starting "C" is dropped. An empty tempRcptJdbnCd, as for
                    // AUTH with no matching user panel, admits nothing unless all is set.
                    if (jdbnRcptTyp == JdbnRcptTyp.FULL || all || tempRcptJdbnCd.IndexOf(jdbn.JdbnCd.Substring(0, 1)) > -1)
                    {
                        lst.Add((jdbn.JdbnCd, jdbn.JdbnNm));
                    }
                }
                return lst;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return lst;
        }

        /// <summary>
        /// Expands a panel code into a comma-separated list of the concrete panels it stands for,
        /// drawn from jdbnList and limited to one task. A code longer than four characters is
        /// either a group code (IsEqltyJdbnGrp), cut to four characters with its member list from
        /// GetUprInclJdbnLstStr, or a hyphenated task-code pair whose parts replace the task name
        /// and the code. A receipt code that IsRcptJdbn accepts yields an empty string, and any
        /// code that is not AuthJdbn, MngJdbn or a group comes back unchanged.
        /// </summary>
        public static string GetJdbnStr(string jdbnCd, IReadOnlyList<string> jdbnList)
        {
            var rJdbn = string.Empty;
            try
            {
                var jdbnJdcpcOfcwkTaskTypCd = GetJdcpcOfcwkTaskTypCd().GetName();
                var srcJdbnJdcpcOfcwkTaskTypCd = string.Empty; //하이픈으로 되어 있는 첫 번째 키 jdbnJdcpcOfcwkTaskTypCd
                var uprJdbntTempKey = string.Empty; //하이픈으로 되어 있는 두 번째 키 jdbn.key
                var joinedGrpJdbn = IsEqltyJdbnGrp(jdbnCd); //합의부 그룹 재판부 여부
                var uprInclJdbnLst = new string[] { };

                // Codes of four characters or fewer skip this block and are used as given. A code
                // shorter than four makes the Substring(1, 3) checks below throw
                // ArgumentOutOfRangeException, which the ArgumentException handler reports,
                // returning an empty string.
                if (jdbnCd.Length > 4)
                {
                    //합의부 그룹 처리
                    if (joinedGrpJdbn)
                    {
                        jdbnCd = jdbnCd.Substring(0, 4);
                        uprInclJdbnLst = GetUprInclJdbnLstStr(jdbnCd).Split(',');
                    }
                    else
                    {
                        // Token 1 is taken as the task part and token 2 as the code part, matching
                        // the key comments above. The receipt check just below still uses the
                        // current task, while the loop compares against this parsed name.
                        jdbnJdcpcOfcwkTaskTypCd = SCUtil.GetToken(jdbnCd, Convert.ToChar(Hyphen), 1);
                        jdbnCd = SCUtil.GetToken(jdbnCd, Convert.ToChar(Hyphen), 2);
                    }
                }

                //접수부 및 관리부 일치
                if (jdbnCd.Substring(1, 3) == RcptJdbn && IsRcptJdbn(jdbnCd, GetJdcpcOfcwkTaskTypCd())) return rJdbn;

                //권한재판부, 관리부, 합의부 그룹 문자만 리턴함
                if (jdbnCd.Substring(1, 3) != AuthJdbn && jdbnCd.Substring(1, 3) != MngJdbn && !joinedGrpJdbn) return jdbnCd;

                // Reaching here means the requested code is AuthJdbn, MngJdbn or a group code; ret
                // collects the matches in jdbnList order.
                var ret = new List<string>();

                foreach (var temp in jdbnList)
                {
                    var jdbn = temp;
                    // Entries are split on the hyphen only when the request is not a group and the
                    // entry is longer than four characters. Otherwise the entry is taken whole
                    // under the request's task name, so group members are compared as plain codes.
                    if (!joinedGrpJdbn && jdbn.Length > 4)
                    {
                        srcJdbnJdcpcOfcwkTaskTypCd = SCUtil.GetToken(jdbn, Convert.ToChar(Hyphen), 1);
                        jdbn = SCUtil.GetToken(jdbn, Convert.ToChar(Hyphen), 2);
                    }
                    else
                    {
                        srcJdbnJdcpcOfcwkTaskTypCd = jdbnJdcpcOfcwkTaskTypCd;
                    }

                    // Enum.Parse throws ArgumentException for a name that is not a Task member.
                    // That ends the whole expansion with the message shown and an empty result,
                    // since rJdbn is only assigned after the loop.
                    var task = (Task)Enum.Parse(typeof(Task), srcJdbnJdcpcOfcwkTaskTypCd);

                    // Enbnc, other group codes and AuthJdbn or MngJdbn entries are never listed,
                    // so an expansion holds only concrete panels. Receipt panels that IsRcptJdbn
                    // accepts for the entry's own task are skipped as well.
                    if (!jdbn.Equals(Enbnc) && IsEqltyJdbnGrp(jdbn) == false && !jdbn.Substring(1, 3).Equals(AuthJdbn) &&
                        !jdbn.Substring(1, 3).Equals(MngJdbn))
                    {
                        if (jdbn.Substring(1, 3).Equals(RcptJdbn) && IsRcptJdbn(jdbn, task)) continue;

                        // Entries from another task are ignored; the task names are compared as
                        // strings.
                        if (jdbnJdcpcOfcwkTaskTypCd == srcJdbnJdcpcOfcwkTaskTypCd)
                        {
                            // An entry gets in one of four ways. A request starting with "0" takes
                            // every remaining entry, and a group takes the entries in its member
                            // list. A "Z" request takes the entries IsAthoJdbn accepts for the
                            // user. Any other request takes entries with the same first character
                            // and the same G or non-G second character. Example: for a request
                            // starting "B" whose second character is not "G", "B123" is kept while
                            // "BG12" and "C123" are not.
                            if (jdbnCd.Substring(0, 1) == "0" || // 가상재판부는 전체보기
                                (joinedGrpJdbn && uprInclJdbnLst.Contains(jdbn)) || //합의부 그룹은 뭉치기
                                (!joinedGrpJdbn && jdbnCd.Substring(0, 1) == "Z" && IsAthoJdbn(jdbn, task)) || //권한재판부
                                (!joinedGrpJdbn && jdbnCd.Substring(0, 1) != "Z" &&
                                 jdbnCd.Substring(0, 1) == jdbn.Substring(0, 1) &&
                                 ((jdbnCd.Substring(1, 1) == "G" && jdbn.Substring(1, 1) == "G") ||
                                  (jdbnCd.Substring(1, 1) != "G" && jdbn.Substring(1, 1) != "G")))) // 특수구, 실무기관 분리
                            {
                                ret.Add(jdbn);
                            }
                        }
                    }
                }

                // The matches are joined with Comma. No matching entry gives an empty string, the
                // same value the receipt branch returns.
                rJdbn = string.Join(Comma, ret);

                return rJdbn;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return rJdbn;
        }

        /// <summary>
        /// special 타입 경우 가상 재판부가 넘어옴, 공통에서 사용함 텍스트로
        /// </summary>
        public static bool IsAthoJdbn(string jdbnCd = "", Task? jdcpcOfcwkTaskTypCd = default)
        {
            try
            {
                // Missing arguments fall back to the current code and task, so a call with no
                // arguments asks about the current panel. If either is still missing, the answer
                // is false. It is true when GetSCUserJdbnIdx finds the pair among the user's
                // panels.
                if (SCUtil.IsEmpty(jdbnCd)) jdbnCd = GetJdbnCd();
                if (!jdcpcOfcwkTaskTypCd.HasValue) jdcpcOfcwkTaskTypCd = GetJdcpcOfcwkTaskTypCd();
                if (SCUtil.IsEmpty(jdbnCd) || !jdcpcOfcwkTaskTypCd.HasValue) return false;

                if (GetSCUserJdbnIdx(jdbnCd, jdcpcOfcwkTaskTypCd) > -1) return true;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// Reads AdjChrctrDvsCd from the all-panel entry at AllJdbnIdx. While a user virtual code
        /// is set, it returns an empty string without looking; GetElctnJdbnYn, GetJdbnCfupMarkNm
        /// and the no-argument GetJdbnTypCd use the same guard.
        /// </summary>
        public static string GetAdjChrctrDvsCd()
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return string.Empty;

                var tempVal = GetSCAllJdbn(AllJdbnIdx);
                if (tempVal != null) return tempVal.AdjChrctrDvsCd;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Finds the ASMGR member with this display turn through GetJdbnMbrInf and returns its
        /// JdbnCfgUserId. The result is empty when a virtual code is set or no member matches.
        /// </summary>
        public static string GetAsmgrId(int jdbnMbrIndctTurn)
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return string.Empty;

                var tempVal = GetJdbnMbrInf(JdbnMbr.ASMGR, jdbnMbrIndctTurn);

                if (tempVal != null) return tempVal.JdbnCfgUserId;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// String form of the lookup for callers holding text. Empty and non-numeric input give an
        /// empty string before any conversion, and the rest goes to the int overload. A numeric
        /// string beyond the Int32 range makes Convert.ToInt32 throw OverflowException, which the
        /// last handler reports.
        /// </summary>
        public static string GetAsmgrId(string jdbnMbrIndctTurn)
        {
            try
            {
                if (SCUtil.IsEmpty(jdbnMbrIndctTurn)) return string.Empty;
                if (!SCUtil.IsNumber(jdbnMbrIndctTurn)) return string.Empty;

                return GetAsmgrId(Convert.ToInt32(jdbnMbrIndctTurn));
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Same lookup as GetAsmgrId(int), but returns the member's JdbnMbrJbgrdNm.
        /// </summary>
        public static string GetAsmgrJbgrdNm(int jdbnMbrIndctTurn)
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return string.Empty;

                var tempVal = GetJdbnMbrInf(JdbnMbr.ASMGR, jdbnMbrIndctTurn);

                if (tempVal != null) return tempVal.JdbnMbrJbgrdNm;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Checks and converts the text like GetAsmgrId(string), then passes it to the int
        /// overload.
        /// </summary>
        public static string GetAsmgrJbgrdNm(string jdbnMbrIndctTurn)
        {
            try
            {
                if (SCUtil.IsEmpty(jdbnMbrIndctTurn)) return string.Empty;
                if (!SCUtil.IsNumber(jdbnMbrIndctTurn)) return string.Empty;

                return GetAsmgrJbgrdNm(Convert.ToInt32(jdbnMbrIndctTurn));
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Same lookup as GetAsmgrId(int), but returns the member's name.
        /// </summary>
        public static string GetAsmgrNm(int jdbnMbrIndctTurn)
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return string.Empty;

                var tempVal = GetJdbnMbrInf(JdbnMbr.ASMGR, jdbnMbrIndctTurn);

                if (tempVal != null) return tempVal.JdbnMbrNm;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// String wrapper with the same empty and numeric checks as the other string overloads.
        /// </summary>
        public static string GetAsmgrNm(string jdbnMbrIndctTurn)
        {
            try
            {
                if (SCUtil.IsEmpty(jdbnMbrIndctTurn)) return string.Empty;
                if (!SCUtil.IsNumber(jdbnMbrIndctTurn)) return string.Empty;

                return GetAsmgrNm(Convert.ToInt32(jdbnMbrIndctTurn));
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Looks up the JDGE member by mark name rather than by turn and returns its
        /// JdbnMbrChargJdgeUserId. The virtual-code guard runs before the empty-name check, and
        /// both give an empty string.
        /// </summary>
        public static string GetChargJdgeId(string jdbnMbrJdgeMarkNm)
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return string.Empty;

                if (SCUtil.IsEmpty(jdbnMbrJdgeMarkNm)) return string.Empty;

                var tempVal = GetJdbnMbrInf(JdbnMbr.JDGE, jdbnMbrJdgeMarkNm);

                if (tempVal != null) return tempVal.JdbnMbrChargJdgeUserId;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the ElctnJdbnYn flag text of the current all-panel entry. It returns an empty
        /// string under a virtual code or when there is no entry.
        /// </summary>
        public static string GetElctnJdbnYn()
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return string.Empty;

                var tempVal = GetSCAllJdbn(AllJdbnIdx);
                if (tempVal != null) return tempVal.ElctnJdbnYn;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// 사건 구분에 해당하는 접수부서 반환
        /// </summary>
        public static string GetIntgInscrtMtjrCd()
        {
            try
            {
                // Unlike most readers here, this one still answers under a virtual code. With none
                // set, it reads the all-panel entry; otherwise it branches on the code's first
                // character.
                if (IsEmptyVtulJdbnCd()) //기본 가상 재판부
                {
                    var tempVal = GetSCAllJdbn(AllJdbnIdx);
                    if (tempVal != null) return tempVal.IntgInscrtMtjrCd;
                }
                else //사용자 가상 재판부
                {
                    // A "Z" code returns the user's department list text from SCUser, and a "0"
                    // code returns the full list text. Any other virtual code is looked up in the
                    // receipt list under the current task.
                    if (VirtualJdbnCd.Substring(0, 1).Equals("Z"))
                    {
                        return SCUser.GetUserInscrtMtjrCdLstCtt();
                    }

                    if (VirtualJdbnCd.Substring(0, 1).Equals("0"))
                    {
                        return SCUser.GetAllInscrtMtjrCdLstCtt();
                    }

                    var tempVal = GetSCRcptJdbn(VirtualJdbnCd, GetJdcpcOfcwkTaskTypCd());
                    if (tempVal != null) return tempVal.IntgInscrtMtjrCd;
                }
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns CfupMarkNm of the current all-panel entry, or an empty string under a virtual
        /// code.
        /// </summary>
        public static string GetJdbnCfupMarkNm()
        {
            try
            {
                if (IsNotEmptyVtulJdbnCd()) return string.Empty;

                var tempVal = GetSCAllJdbn(AllJdbnIdx);
                if (tempVal != null) return tempVal.CfupMarkNm;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the current panel name, from the all-panel entry or, under a virtual code, from
        /// the receipt list. rtnTyp becomes true only when the caller passed true and the court
        /// code is one of the two listed. Only then is the first parenthesised part removed from
        /// the name.
        /// </summary>
        public static string GetJdbnNm(bool? rtnTyp = default)
        {
            var rJdbn = string.Empty;
            try
            {
                var cortCd = SCCort.GetCortCd();
                // Court codes other than these two turn rtnTyp off even when the caller asked for
                // it.
                if (rtnTyp == true && (cortCd.Equals("000010") || cortCd.Equals("000100")))
                {
                    rtnTyp = true;
                }
                else
                {
                    rtnTyp = false;
                }

                if (IsEmptyVtulJdbnCd())
                {
                    // A negative AllJdbnIdx means there is no current entry, so the name stays
                    // empty.
                    if (AllJdbnIdx > -1)
                    {
                        rJdbn = GetSCAllJdbn(AllJdbnIdx).JdbnNm;
                        // Stripping needs "(" after position 0 and ")" after position 1. Example:
                        // in "AB(CD)" the ")" sits at index 5, the last index, so the name becomes
                        // "AB". "AB(CD)EF" becomes "AB" + "EF" = "ABEF". A name starting with "("
                        // is left as it is.
                        if (rtnTyp == true && rJdbn.IndexOf("(") > 0 &&
                            rJdbn.IndexOf(")") > 1)
                        {
                            if ((rJdbn.Length - 1) == rJdbn.IndexOf(")"))
                            {
                                rJdbn = rJdbn.Substring(0, rJdbn.IndexOf("("));
                            }
                            else
                            {
                                rJdbn = rJdbn.Substring(0, rJdbn.IndexOf("(")) +
                                        rJdbn.Substring(rJdbn.IndexOf(")") + 1);
                            }
                        }
                    }
                }
                else
                {
                    var tempVal = GetSCRcptJdbn(VirtualJdbnCd, GetJdcpcOfcwkTaskTypCd());
                    if (tempVal != null)
                    {
                        rJdbn = tempVal.JdbnNm;
                        // Same parenthesis rule as the branch above, applied to the receipt-list
                        // name.
                        if (rtnTyp == true && rJdbn.IndexOf("(") > 0 &&
                            rJdbn.IndexOf(")") > 1)
                        {
                            if ((rJdbn.Length - 1) == rJdbn.IndexOf(")"))
                            {
                                rJdbn = rJdbn.Substring(0, rJdbn.IndexOf("("));
                            }
                            else
                            {
                                rJdbn = rJdbn.Substring(0, rJdbn.IndexOf("(")) +
                                        rJdbn.Substring(rJdbn.IndexOf(")") + 1);
                            }
                        }
                    }
                }
                return rJdbn;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return rJdbn;
        }

        /// <summary>
        /// With neither argument given, it reads JdbnTypCd of the current all-panel entry and
        /// returns an empty string under a virtual code. With either argument given, it fills the
        /// other from the current context and looks the pair up through GetSCAllJdbn(code, task);
        /// this branch has no virtual-code guard.
        /// </summary>
        public static string GetJdbnTypCd(string jdbnCd = "", Task? jdcpcOfcwkTaskTypCd = default)
        {
            try
            {
                if (SCUtil.IsEmpty(jdbnCd) && !jdcpcOfcwkTaskTypCd.HasValue)
                {
                    if (IsNotEmptyVtulJdbnCd()) return string.Empty;

                    var tempVal = GetSCAllJdbn(AllJdbnIdx);
                    if (tempVal != null) return tempVal.JdbnTypCd;
                }
                else
                {
                    if (SCUtil.IsEmpty(jdbnCd)) jdbnCd = GetJdbnCd();
                    if (!jdcpcOfcwkTaskTypCd.HasValue) jdcpcOfcwkTaskTypCd = GetJdcpcOfcwkTaskTypCd();
                    var tempVal = GetSCAllJdbn(jdbnCd, jdcpcOfcwkTaskTypCd);
                    if (tempVal != null) return tempVal.JdbnTypCd;
                }
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the code of the current all-panel entry when no virtual code is set. Otherwise,
        /// or when that entry is missing, it returns VirtualJdbnCd as it stands. GetJdbnMbrLst,
        /// IsAthoJdbn and GetJdbnTypCd take the current code from here.
        /// </summary>
        public static string GetJdbnCd()
        {
            try
            {
                if (IsEmptyVtulJdbnCd())
                {
                    var tempVal = GetSCAllJdbn(AllJdbnIdx);
                    if (tempVal != null) return tempVal.JdbnCd;
                }
                return VirtualJdbnCd;
            }
            catch (ArgumentNullException AN)
            {
                SCUtil.ShowMsg("오류", AN.Message);
            }
            catch (ArgumentException AE)
            {
                SCUtil.ShowMsg("오류", AE.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return string.Empty;
        }
    }
}
