/*
 * Keeps the currently selected Jdbn code and Task for the whole process in static state, and
 * answers lookups against the lists held by one shared SCJdbnData instance. Lookups filter
 * JdbnLst, RcptJdbnLst, UserJdbnLst or JdbnMbrLst by code and by the Task's GetName() text, and
 * take the first match in list order. SetJdbn records a selection in one of two ways: as positions
 * in JdbnLst and UserJdbnLst, or as a virtual code. It then calls SetTask, which keeps a Task only
 * if the Task has at least one JdbnLst row. The lists must be filled before these calls, because
 * an empty JdbnLst makes SetTask fail and a null list sends lookups into their catch blocks. Every
 * method catches its own exceptions, shows the message through SCUtil.ShowMsg, and returns an
 * empty, null, -1 or false result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using TorriNex.Helper;
using TorriNex.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static TorriNex.Component.SCGlbl;

namespace TorriNex.Component
{
    public partial class SCJdbn
    {        
        /// <summary>
        /// Single source for every lookup in this class. All four lists read here come from this
        /// instance, so replacing or refilling it changes every later result.
        /// </summary>
        private static SCJdbnData LoadSCJdbnData = new SCJdbnData();
        /// <summary>
        /// Task last accepted by SetTask. It is reset to null when SetTask gets a Task with no
        /// JdbnLst row, but left unchanged when JdbnLst is null or empty.
        /// </summary>
        private static Task? JdcpcOfcwkTaskTypCd = null;
        /// <summary>
        /// SetJdbn combines this value with a leading "0" or "Z", and also uses Enbnc as it stands.
        /// This lets such a code be accepted as a virtual selection even when it has no JdbnLst
        /// row.
        /// </summary>
        private static string AuthJdbn { get; } = "***";
        private static string MngJdbn { get; } = "G**";
        private static string RcptJdbn { get; } = "000";
        private static string Enbnc { get; } = "Z100";
        /// <summary>
        /// Positions into UserJdbnLst and JdbnLst for the current selection, where -1 means none
        /// (the value set for a virtual code). They are list positions, so they stay meaningful
        /// only while the lists keep their order.
        /// </summary>
        private static int UserJdbnIdx { get; set; } = -1;
        private static int AllJdbnIdx { get; set; } = -1;
        /// <summary>
        /// Set by SetJdbn's virtual branch and cleared to an empty string when a JdbnLst match is
        /// selected. So at most one of this value and AllJdbnIdx describes the current selection.
        /// </summary>
        private static string VirtualJdbnCd { get; set; } = "";
        /// <summary>
        /// Returns the name for a code, looking in JdbnLst first and then RcptJdbnLst, so a code
        /// present in both gets the JdbnLst name. With no Task given, the one from
        /// GetJdcpcOfcwkTaskTypCd is used. A code SCUtil.IsEmpty reports as empty, a null Task, no
        /// match, or any exception all give an empty string.
        /// </summary>
        public static string GetJdbnCdToNm(string jdbnCd, Task? jdcpcOfcwkTaskTypCd = null)
        {
            try
            {                
                if (jdcpcOfcwkTaskTypCd == null)
                {
                    jdcpcOfcwkTaskTypCd = GetJdcpcOfcwkTaskTypCd();
                }

                if (SCUtil.IsEmpty(jdbnCd) || jdcpcOfcwkTaskTypCd == null)
                {    
                    return "";
                }
                SCJdbnKeyData getSCAllJdbn = GetSCAllJdbn(jdbnCd, jdcpcOfcwkTaskTypCd);

                if (getSCAllJdbn != null)
                {
                    return getSCAllJdbn.JdbnNm;
                }
                SCJdbnRcptData getSCRcptJdbn = GetSCRcptJdbn(jdbnCd, jdcpcOfcwkTaskTypCd);
                if (getSCRcptJdbn != null)
                {
                    return getSCRcptJdbn.JdbnNm;
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return "";
        }

        /// <summary>
        /// Makes jdbnCd the current selection for the given or default Task and returns whether it
        /// was accepted. A code with a JdbnLst row is stored by position. Otherwise, a code found
        /// in RcptJdbnLst or equal to one of the fixed codes is stored in VirtualJdbnCd.
        /// </summary>
        public static bool SetJdbn(string jdbnCd, Task? jdcpcOfcwkTaskTypCd = null)
        {
            try
            {
                if (jdcpcOfcwkTaskTypCd == null)
                {
                    jdcpcOfcwkTaskTypCd = GetJdcpcOfcwkTaskTypCd();
                    // Without an explicit Task, a null default means nothing can be matched, so
                    // the call stops before touching any state.
                    if (jdcpcOfcwkTaskTypCd == null)
                    {                        
                        return false;
                    }
                }
                int getSCortJdbnIdx = GetSCortJdbnIdx(jdbnCd, jdcpcOfcwkTaskTypCd);
                if (getSCortJdbnIdx > -1)
                {                    
                    AllJdbnIdx = getSCortJdbnIdx;
                    // UserJdbnIdx changes only when the code also has a UserJdbnLst row. Otherwise
                    // it keeps whatever value an earlier call left, which may point at a different
                    // code.
                    int getSCUserJdbnIdx = GetSCUserJdbnIdx(jdbnCd, jdcpcOfcwkTaskTypCd);
                    if (getSCUserJdbnIdx > -1)
                    {
                        UserJdbnIdx = getSCUserJdbnIdx;
                    }
                    VirtualJdbnCd = "";
                    if (jdcpcOfcwkTaskTypCd != null)
                    {
                        // A JdbnLst row was just found for this Task, so SetTask finds one too and
                        // stores the Task.
                        SetTask(jdcpcOfcwkTaskTypCd);
                    }
                    return true;
                }

                // With AuthJdbn "***", the accepted fixed codes are "0***", "Z***" and Enbnc
                // "Z100". A null jdbnCd passes through the list lookups without a match and then
                // throws on Equals; the general catch shows that message and returns false.
                if (GetSCRcptJdbn(jdbnCd, jdcpcOfcwkTaskTypCd) != null
                    || jdbnCd.Equals("0" + AuthJdbn)
                    || jdbnCd.Equals("Z" + AuthJdbn)
                    || jdbnCd.Equals(Enbnc)
                    )
                {
                    //가상 부서코드
                    UserJdbnIdx = -1;
                    AllJdbnIdx = -1;
                    VirtualJdbnCd = jdbnCd;
                    if (jdcpcOfcwkTaskTypCd != null)
                    {
                        // Here the Task may have no JdbnLst row, in which case SetTask clears the
                        // stored Task. The virtual code stays set and true is still returned.
                        SetTask(jdcpcOfcwkTaskTypCd);
                    }
                    return true;
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            // Reached when the code matches nothing or an exception was caught. In the no-match
            // case the earlier selection, indices and virtual code are left as they were.
            return false;
        }

        /// <summary>
        /// Stores the Task only if JdbnLst has at least one row for it. A null or empty JdbnLst
        /// returns false and keeps the stored Task, while a Task with no row clears the stored Task
        /// to null.
        /// </summary>
        public static bool SetTask(Task? jdcpcOfcwkTaskTypCd)
        {
            try
            {
                if (LoadSCJdbnData.JdbnLst == null || LoadSCJdbnData.JdbnLst.Count == 0)
                {
                    return false;
                }
                if (GetSCAllJdbn(jdcpcOfcwkTaskTypCd) == null)
                {
                    JdcpcOfcwkTaskTypCd = null;
                    return false;
                }
                JdcpcOfcwkTaskTypCd = jdcpcOfcwkTaskTypCd;
                return true;
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return false;
        }

        /// <summary>
        /// Returns the first JdbnLst row whose Task name matches, in list order. SetTask uses it
        /// only as an existence check.
        /// </summary>
        private static SCJdbnKeyData GetSCAllJdbn(Task? jdcpcOfcwkTaskTypCd)
        {
            try
            {
                var getSCAllJdbn = LoadSCJdbnData.JdbnLst.Where(x => x.JdcpcOfcwkTaskTypCd.Equals(jdcpcOfcwkTaskTypCd.GetName())).FirstOrDefault();
                if (getSCAllJdbn != null)
                {
                    return getSCAllJdbn;
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return null;
        }

        /// <summary>
        /// Both the code and the Task name must match, and the first matching row in list order
        /// wins. A null JdbnLst ends in the catch blocks and gives null.
        /// </summary>
        private static SCJdbnKeyData GetSCAllJdbn(string jdbnCd, Task? jdcpcOfcwkTaskTypCd)
        {
            try
            {
                var getSCAllJdbn = LoadSCJdbnData.JdbnLst.Where(x => x.JdbnCd.Equals(jdbnCd) && x.JdcpcOfcwkTaskTypCd.Equals(jdcpcOfcwkTaskTypCd.GetName())).FirstOrDefault();
                if (getSCAllJdbn != null)
                {
                    return getSCAllJdbn;
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return null;
        }

        /// <summary>
        /// Reads JdbnLst by position, which fits values such as AllJdbnIdx. The check Count &gt;=
        /// index + 1 is the same as index &lt; Count. With 3 rows, index 2 returns the third row,
        /// while index 3 or -1 returns null.
        /// </summary>
        public static SCJdbnKeyData GetSCAllJdbn(int index)
        {
            try
            {
                if (index > -1 && LoadSCJdbnData.JdbnLst != null && LoadSCJdbnData.JdbnLst.Count >= index + 1)
                {
                    SCJdbnKeyData getSCAllJdbn = LoadSCJdbnData.JdbnLst[index];
                    if (getSCAllJdbn != null)
                    {
                        return getSCAllJdbn;
                    }
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return null;
        }

        /// <summary>
        /// FindIndex gives the position of the first row with this code and Task name, or -1. A
        /// null JdbnLst throws, and after the message this also returns -1.
        /// </summary>
        private static int GetSCortJdbnIdx(string jdbnCd, Task? jdcpcOfcwkTaskTypCd)
        {
            try
            {
                return LoadSCJdbnData.JdbnLst.FindIndex(x => x.JdbnCd.Equals(jdbnCd) && x.JdcpcOfcwkTaskTypCd.Equals(jdcpcOfcwkTaskTypCd.GetName()));
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return -1;
        }

        /// <summary>
        /// Second source for names in GetJdbnCdToNm and for accepting virtual codes in SetJdbn. A
        /// null RcptJdbnLst ends in the catch blocks and returns null.
        /// </summary>
        private static SCJdbnRcptData GetSCRcptJdbn(string jdbnCd, Task? jdcpcOfcwkTaskTypCd)
        {
            try
            {
                var getSCRcptJdbn = LoadSCJdbnData.RcptJdbnLst.Where(x => x.JdbnCd.Equals(jdbnCd) && x.JdcpcOfcwkTaskTypCd.Equals(jdcpcOfcwkTaskTypCd.GetName())).FirstOrDefault();
                if (getSCRcptJdbn != null)
                {
                    return getSCRcptJdbn;
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return null;
        }

        /// <summary>
        /// Same code-and-Task match as GetSCAllJdbn, but against UserJdbnLst.
        /// </summary>
        private static SCJdbnUserData GetSCUserJdbn(string jdbnCd, Task? jdcpcOfcwkTaskTypCd)
        {
            try
            {
                var getSCUserJdbn = LoadSCJdbnData.UserJdbnLst.Where(x => x.JdbnCd.Equals(jdbnCd) && x.JdcpcOfcwkTaskTypCd.Equals(jdcpcOfcwkTaskTypCd.GetName())).FirstOrDefault();
                if (getSCUserJdbn != null)
                {
                    return getSCUserJdbn;
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return null;
        }

        /// <summary>
        /// Task-only match against UserJdbnLst, returning the first row in list order.
        /// </summary>
        private static SCJdbnUserData GetSCUserJdbn(Task? jdcpcOfcwkTaskTypCd)
        {
            try
            {
                var getSCUserJdbn = LoadSCJdbnData.UserJdbnLst.Where(x => x.JdcpcOfcwkTaskTypCd.Equals(jdcpcOfcwkTaskTypCd.GetName())).FirstOrDefault();
                if (getSCUserJdbn != null)
                {
                    return getSCUserJdbn;
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the position in UserJdbnLst, or -1. SetJdbn stores it in UserJdbnIdx only when
        /// it is not -1.
        /// </summary>
        private static int GetSCUserJdbnIdx(string jdbnCd, Task? jdcpcOfcwkTaskTypCd)
        {
            try
            {
                return LoadSCJdbnData.UserJdbnLst.FindIndex(x => x.JdbnCd.Equals(jdbnCd) && x.JdcpcOfcwkTaskTypCd.Equals(jdcpcOfcwkTaskTypCd.GetName()));
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return -1;
        }

        /// <summary>
        /// Finds a member row by the JdbnMbr value's GetCode() and an exact turn number. Neither
        /// code nor Task narrows the search, so the first such row across all codes is returned.
        /// </summary>
        private static SCJdbnMbrData GetJdbnMbrInf(JdbnMbr jdbnMbr, int jdbnMbrIndctTurn)
        {
            try
            {
                var getJdbnMbrInf = LoadSCJdbnData.JdbnMbrLst.Where(x => x.JdbnMbrDvsCd.Equals(jdbnMbr.GetCode()) && x.JdbnMbrIndctTurn.Equals(jdbnMbrIndctTurn)).FirstOrDefault();
                if (getJdbnMbrInf != null)
                {
                    return getJdbnMbrInf;
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return null;
        }

        /// <summary>
        /// Same search as the turn overload, but keyed by the mark name text instead of the turn.
        /// </summary>
        private static SCJdbnMbrData GetJdbnMbrInf(JdbnMbr jdbnMbr, string jdbnMbrJdgeMarkNm)
        {
            try
            {
                var getJdbnMbrInf = LoadSCJdbnData.JdbnMbrLst.Where(x => x.JdbnMbrDvsCd.Equals(jdbnMbr.GetCode()) && x.JdbnMbrJdgeMarkNm.Equals(jdbnMbrJdgeMarkNm)).FirstOrDefault();
                if (getJdbnMbrInf != null)
                {
                    return getJdbnMbrInf;
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the first member row for a code and Task, whatever its member kind or turn.
        /// </summary>
        private static SCJdbnMbrData GetJdbnMbrInf(string jdbnCd, Task? jdcpcOfcwkTaskTypCd)
        {
            try
            {
                var getJdbnMbrInf = LoadSCJdbnData.JdbnMbrLst.Where(x => x.JdbnCd.Equals(jdbnCd) && x.JdcpcOfcwkTaskTypCd.Equals(jdcpcOfcwkTaskTypCd.GetName())).FirstOrDefault();
                if (getJdbnMbrInf != null)
                {
                    return getJdbnMbrInf;
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return null;
        }

        /// <summary>
        /// Filters by all four keys and keeps list order. ToList never returns null, so no match
        /// gives an empty list; null comes back only after a caught exception.
        /// </summary>
        private static List<SCJdbnMbrData> GetAllJdbnMbrLst(string cortCd, string jdbnCd, Task? jdcpcOfcwkTaskTypCd, JdbnMbr jdbnMbr)
        {
            try
            {
                var getJdbnMbrInf = LoadSCJdbnData.JdbnMbrLst.Where(x => x.CortCd.Equals(cortCd) && x.JdbnCd.Equals(jdbnCd) && x.JdcpcOfcwkTaskTypCd.Equals(jdcpcOfcwkTaskTypCd.GetName()) && x.JdbnMbrDvsCd.Equals(jdbnMbr.GetCode())).ToList();
                if (getJdbnMbrInf != null)
                {
                    return getJdbnMbrInf;
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns true only for exactly four ASCII digits followed by an asterisk, for example
        /// "1234*". Inputs such as "123*", "12345" and "1234**" give false. A null code makes
        /// IsMatch throw ArgumentNullException, which shows a message and returns false.
        /// </summary>
        public static bool IsEqltyJdbnGrp(string jdbnCd)
        {
            try
            {
                // The $ anchor also matches before one final newline, so "1234*\n" is accepted as
                // well.
                Regex regex = new Regex(@"^[0-9]{4}[*]$");
                if (regex.IsMatch(jdbnCd))
                {
                    return true;
                }
            }
            catch (ArgumentNullException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (ArgumentException aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            catch (Exception aEx)
            {
                SCUtil.ShowMsg("오류", aEx.Message);
            }
            return false;
        }
    }
}
