/*
 * Builds filtered Jdbn lists for case receipt from cached data. MakeJdbnTemp filters the full list
 * by system type, management flag, authority and an integrated code, while MakeJdbnTempRcpt takes
 * receipt entries from the virtual CSV list or the user's list. Each loop starts at GetJdbnLstIdx
 * and runs while IsValidJdbnLst holds. On an exception both show a message and return the entries
 * collected so far.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using TorriNex.Model;

using static TorriNex.Component.SCGlbl;
using SCComp = TorriNex.Component;

namespace TorriNex.Component
{
    public partial class SCJdbn
    {
        #region 사건접수 재판부 리스트 조회
        /// <summary>
        /// Compares each public property name of the runtime type case-sensitively and returns true
        /// on the first match. A null instance throws inside the try, so the general catch shows a
        /// message and the method returns false.
        /// </summary>
        private static bool IsPropertieExist(object instance, string propertieName)
        {
            try
            {
                foreach (var p in instance.GetType().GetProperties())
                {
                    if (p.Name.Equals(propertieName) == true)
                    {
                        return true;
                    }
                }
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return false;
        }

        private static List<SCJdbnKeyData> MakeJdbnTemp(JdbnSystmTyp jdbnSystmTyp, bool isAllJdbnLst, string intgInscrtMtjrCd, JdbnTyp jdbnTyp)
        {
            var retJdbnLstTemp = new List<SCJdbnKeyData>();

            try
            {
                // RCPT lists are built by MakeJdbnTempRcpt, so this method returns an empty list
                // for them.
                if (jdbnTyp == JdbnTyp.RCPT)
                    return retJdbnLstTemp;

                List<SCJdbnKeyData> allJdbnLst = GetAllJdbnLst();
                for (int i = GetJdbnLstIdx(allJdbnLst, jdbnSystmTyp); IsValidJdbnLst(allJdbnLst, jdbnSystmTyp, i); i++)
                {
                    SCJdbnKeyData jdbn = allJdbnLst[i];
                    string jdbnCd = jdbn.JdbnCd;
                    // Enum.Parse throws ArgumentException for a code that names no Task member,
                    // and the catch then returns only the entries added before it.
                    Task? taskCd = (Task)Enum.Parse(typeof(Task), jdbn.JdcpcOfcwkTaskTypCd);
                    string intgInscrtCd = jdbn.IntgInscrtMtjrCd;
                    bool isAuthJdcpcOfcwkTaskTypCd = SCJdbn.IsAuthJdcpcOfcwkTaskTypCd(taskCd);
                    
                    // For AUTH and AUTH_SQUARE, only entries whose task code passes
                    // IsAuthJdcpcOfcwkTaskTypCd are kept. Other system types skip this check.
                    if ((jdbnSystmTyp != JdbnSystmTyp.AUTH && jdbnSystmTyp != JdbnSystmTyp.AUTH_SQUARE) || isAuthJdcpcOfcwkTaskTypCd == true)
                    {
                        if (jdbnTyp != JdbnTyp.MANAGE || SCJdbn.IsMngJdbn(jdbnCd))
                        {
                            var isAuthJdbnCd = SCJdbn.IsAuthJdbnCd(jdbnCd, taskCd);
                            var isContainsIntgInscrtCd = SCCd.IsIncludesIntgInscrtCd(intgInscrtCd, intgInscrtMtjrCd);

                            // With isAllJdbnLst false and an empty intgInscrtMtjrCd, an entry is
                            // added only when IsAuthJdbnCd is true. With isAllJdbnLst true and a
                            // non-empty code, an entry is added only when IsIncludesIntgInscrtCd
                            // accepts its code.
                            if ((isAllJdbnLst || isAuthJdbnCd) && (SCUtil.IsEmpty(intgInscrtMtjrCd) || isContainsIntgInscrtCd))
                            {
                                retJdbnLstTemp.Add(jdbn);
                            }
                        }
                    }

                }

                return retJdbnLstTemp;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return retJdbnLstTemp;
        }

        /// <summary>
        /// Returns List&lt;object&gt; because the two branches add items from different lists,
        /// SCJdbnRcptData from the CSV list or user-list entries otherwise.
        /// </summary>
        private static List<object> MakeJdbnTempRcpt(JdbnSystmTyp jdbnSystmTyp, bool isAllJdbnLst, string intgInscrtMtjrCd, JdbnTyp jdbnTyp)
        {
            var retJdbnLstTemp = new List<object>();

            try
            {
                Task? jdcpcOfcwkTaskTypCd = null;


                if(jdbnTyp != JdbnTyp.NORMAL_RCPT && jdbnTyp != JdbnTyp.AUTH_RCPT && jdbnTyp != JdbnTyp.FULL_RCPT && jdbnTyp != JdbnTyp.RCPT)
                {
                    return retJdbnLstTemp;
                }
                
                if (isAllJdbnLst)
                {

                    List<SCJdbnRcptData> vtulJdbnCsvLst = GetVtulJdbnCsvLst();
                    for (int i = GetJdbnLstIdx(vtulJdbnCsvLst, jdbnSystmTyp); IsValidJdbnLst(vtulJdbnCsvLst, jdbnSystmTyp, i); i++)
                    {
                        var jdbn = vtulJdbnCsvLst[i];
                        jdcpcOfcwkTaskTypCd = (Task)Enum.Parse(typeof(Task), jdbn.JdcpcOfcwkTaskTypCd);
                        string rcptJdbnYn = jdbn.MakeYn;

                        // Because && binds tighter than ||, an entry qualifies under AUTH or
                        // AUTH_SQUARE when the user holds its task (index above -1), or under
                        // NORMAL when its task equals the current task code. Other system types
                        // never qualify here.
                        if(( jdbnSystmTyp.Equals(JdbnSystmTyp.AUTH) || jdbnSystmTyp.Equals(JdbnSystmTyp.AUTH_SQUARE)) && SCUser.GetUserTaskIdx(jdcpcOfcwkTaskTypCd) > -1
                                || (jdbnSystmTyp.Equals(JdbnSystmTyp.NORMAL) && jdcpcOfcwkTaskTypCd.Equals(GetJdcpcOfcwkTaskTypCd())))
                        {
                            // The "Y" comparison is case-sensitive, and a null flag throws,
                            // leaving the catch to return the partial list.
                            if (rcptJdbnYn.Equals("Y"))
                            {
                                retJdbnLstTemp.Add(jdbn);
                            }
                        }
                    }
                }
                else
                {
                    // In this branch there is no task check. Only the user's own list is scanned,
                    // and each entry is filtered by its receipt flag alone.
                    var userJdbnLst = GetUserJdbnLst();
                    for (int i = GetJdbnLstIdx(userJdbnLst, jdbnSystmTyp); IsValidJdbnLst(userJdbnLst, jdbnSystmTyp, i); i++)
                    {
                        var jdbn = userJdbnLst[i];
                        if (jdbn.RcptJdbnYn.Equals("Y"))
                        {
                            retJdbnLstTemp.Add(jdbn);
                        }
                    }

                }
                return retJdbnLstTemp;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            return retJdbnLstTemp;
        }

        #endregion
    }
}
