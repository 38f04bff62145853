/*
 * Keeps the user context (user id, menu id, test user id, department code) in static fields shared
 * by the whole process, each with a setter and a getter, and derives the case-category characters
 * a user may search. The two public string getters read a list from SCJdbn.GetCortJdbnLst() and
 * pass it to a private GetJdbnIntgInscrtMtjrCd overload, chosen by the list's element type. That
 * overload keeps the entries for the current task type from SCJdbn.GetJdcpcOfcwkTaskTypCd and
 * reduces their codes to distinct characters in the order of "0123456789A". GetUserTaskLst keeps
 * each task code that the user's task list also holds, and GetUserTaskIdx looks up a task's
 * position in that result. Methods with try blocks show any exception with SCUtil.ShowMsg and
 * return an empty string or -1 instead of rethrowing.
 */
using TorriNex.Helper;
using System;
using System.Collections.Generic;
using System.Linq;
using TorriNex.Model;

namespace TorriNex.Component
{
    /// <summary>
    /// TorriNex.Component.SCUser
    /// </summary>
    ///<division>
    ///- 개요 : SCUser 사용자 데이터 구하기
    /// </division>
    ///<code>
    ///
    /// //1. 사용자 사건검색 입력까지 하는 부서에서 사건을 확인해야 한다면 아래 GetUserInscrtMtjrCdLstCtt를 사용한다.
    /// //2. 사용자가 소속된 부서의 모든 사건을 확인해야 한다면 아래 GetAllInscrtMtjrCdLstCtt 사용한다.
    /// 
    /// string userInscrtMtjrCd = SCUser.GetUserInscrtMtjrCdLstCtt();        //User가 사건검색에서 검색가능한 권한 조서번호 문자열
    /// string allInscrtMtjrCdLst = SCUser.GetAllInscrtMtjrCdLstCtt();       //User 관할의 모든 조서번호 문자열을 구한다.
    ///
    /// //송무과에서 사용가능한 업무구분 
    /// var userTaskLst = SCUser.GetUserTaskLst();
    /// 
    /// </code>
    public class SCUser
    {
        /// <summary>
        /// Every field starts as an empty string, so each getter returns "" until its matching
        /// setter has run. Being static, each field holds one value for every caller.
        /// </summary>
        private static string SCortUserId = string.Empty;
        private static string SCTestUserCtnUserId = string.Empty;
        private static string SCortDeptCd = string.Empty;
        private static string SCMenuId = string.Empty;

        /// <summary>
        /// 송무과 코드 가져오기
        /// </summary>
        /// <returns></returns>
        public static string GetDeptCd()
        {
            return SCortDeptCd;
        }

        /// <summary>
        /// SCUser UserID 저장
        /// </summary>
        /// <param name="userId"></param>
        public static void SetUserId(string userId)
        {
            SCortUserId = userId;
        }

        public static void SetMenuId(string menuId)
        {
            SCMenuId = menuId;
        }

        public static void SetTestUserCtnUserId(string testUserCtnUserId)
        {
            SCTestUserCtnUserId = testUserCtnUserId;
        }

        /// <summary>
        /// SCUser UserId 가져오기
        /// </summary>
        /// <returns></returns>
        public static string GetUserId()
        {
            return SCortUserId;
        }

        public static string GetMenuId()
        {
            return SCMenuId;
        }

        public static string GetTestUserCtnUserId()
        {
            return SCTestUserCtnUserId;
        }


        /// <summary>
        /// 송무과 코드 세팅
        /// </summary>
        /// <param name="deptCd"></param>
        public static void SetDeptCd(string deptCd)
        {
            SCortDeptCd = deptCd;
        }

        /// <summary>
        /// 1. 사용자 사건검색 입력까지 하는 부서에서 사건을 확인해야 한다면 아래 GetUserInscrtMtjrCdLstCtt를 사용한다.
        ///공동업무를 구분해서 리턴한다.
        ///사용자가 검색할 수 있는 사건 공동문자 리턴 함수
        /// </summary>
        public static string GetUserInscrtMtjrCdLstCtt()
        {
            try
            {
                // Passing "N" makes the overload keep only entries whose RcptJdbnYn equals "N".
                return GetJdbnIntgInscrtMtjrCd(SCJdbn.GetCortJdbnLst().UserJdbnLst, "N");
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            // Reached only after an exception message has been shown, so callers get "" both on
            // failure and when there are no searchable codes.
            return "";
        }

        /// <summary>
        /// 2. 사용자가 소속된 부서의 모든 사건을 확인해야 한다면 아래 GetAllInscrtMtjrCdLstCtt 사용한다.
        /// 공동업무를 구분해서 리턴한다.
        /// 사용자가 검색할 수 있는 사건 공동문자 리턴 함수
        /// </summary>
        public static string GetAllInscrtMtjrCdLstCtt()
        {
            try
            {
                // Passing "" turns off the receipt-flag filter, so every entry of the current task
                // type contributes.
                return GetJdbnIntgInscrtMtjrCd(SCJdbn.GetCortJdbnLst().JdbnLst, "");
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return "";
        }

        /// <summary>
        /// Scanning starts at the first entry whose task type matches and stops at the first entry
        /// that does not. Entries of one task type must therefore sit next to each other, because
        /// matches after a gap are never read.
        /// </summary>
        private static string GetJdbnIntgInscrtMtjrCd(List<SCJdbnUserData> userJdbnList, string rcptJdbnYn)
        {
            string retValue = "";
            try
            {
                SCGlbl.Task? task = SCJdbn.GetJdcpcOfcwkTaskTypCd();
                // If the current task has an empty name, nothing is collected and the method
                // returns "".
                if (SCUtil.IsNotEmpty(task.GetName()))
                {
                    var idx = userJdbnList.FindIndex(x => x.JdcpcOfcwkTaskTypCd.Equals(task.GetName()));
                    string sAllNum = "0123456789A";
                    string temp = "";
                    string temp2 = "";
                    // An idx of -1 means no entry has this task type, so the result stays "".
                    if (idx > -1)
                    {
                        for (int i = idx; i < userJdbnList.Count; i++)
                        {
                            if (userJdbnList[i].JdcpcOfcwkTaskTypCd.Equals(task.GetName()))
                            {
                                // An empty rcptJdbnYn means no filter. Any other value must equal
                                // the entry's RcptJdbnYn exactly.
                                if (SCUtil.IsEmpty(rcptJdbnYn) || userJdbnList[i].RcptJdbnYn.Equals(rcptJdbnYn))
                                {
                                    temp += userJdbnList[i].IntgInscrtMtjrCd;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        // Each of the eleven characters is tested once, in order, against the
                        // concatenated codes. For example, temp "31A13" gives "13A". Characters
                        // outside "0123456789A" are dropped, and repeats collapse to one.
                        for (int k = 0; k < sAllNum.Length; k++)
                        {
                            temp2 = sAllNum.Substring(k, 1);
                            if (temp.IndexOf(temp2) >= 0 && retValue.IndexOf(temp2) < 0)
                            {
                                retValue += temp2;
                            }
                        }
                    }
                }
                return retValue;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return retValue;
        }

        /// <summary>
        /// SCJdbnKeyData entries carry no receipt flag here, so any non-empty rcptJdbnYn collects
        /// nothing and the result is "".
        /// </summary>
        private static string GetJdbnIntgInscrtMtjrCd(List<SCJdbnKeyData> jdbnList, string rcptJdbnYn)
        {
            string retValue = "";
            try
            {
                SCGlbl.Task? task = SCJdbn.GetJdcpcOfcwkTaskTypCd();
                if (SCUtil.IsNotEmpty(task.GetName()))
                {
                    var idx = jdbnList.FindIndex(x => x.JdcpcOfcwkTaskTypCd.Equals(task.GetName()));
                    string sAllNum = "0123456789A";
                    string temp = "";
                    string temp2 = "";
                    if (idx > -1)
                    {
                        for (int i = idx; i < jdbnList.Count; i++)
                        {
                            if (jdbnList[i].JdcpcOfcwkTaskTypCd.Equals(task.GetName()))
                            {
                                // Codes are added only when rcptJdbnYn is empty. Any other value
                                // skips every matching entry, although the loop still runs until
                                // the task type changes.
                                if (SCUtil.IsEmpty(rcptJdbnYn))
                                {
                                    temp += jdbnList[i].IntgInscrtMtjrCd;
                                }
                            }
                            else
                            {
                                break;
                            }
                        }
                        // Uses the same ordering step as the other overload. For example, temp
                        // "A70" gives "07A".
                        for (int k = 0; k < sAllNum.Length; k++)
                        {
                            temp2 = sAllNum.Substring(k, 1);
                            if (temp.IndexOf(temp2) >= 0 && retValue.IndexOf(temp2) < 0)
                            {
                                retValue += temp2;
                            }
                        }
                    }
                }
                return retValue;
            }
            catch (ArgumentNullException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return retValue;
        }

        /// <summary>
        /// 사용자가 사용가능한 업무구분(코드, 코드명) 리스트
        /// </summary>
        /// <returns></returns>
        public static List<(string, string)> GetUserTaskLst()
        {
            // The result follows the order of cdTaskLst. Each code-group entry appears at most
            // once, and only if the user's task list has an entry with the same code.
            IReadOnlyList<SCCdGrpKeyData> cdTaskLst = SCCd.GetJdcpcOfcwkTaskTypCdLst();
            List<SCJdbnTaskData> userTaskLst = SCJdbn.GetCortJdbnUserTaskLst();
            List<(string, string)> retValue = new List<(string, string)>();
            foreach (var cdTask in cdTaskLst)
            {
                // Where(...).FirstOrDefault() != null serves as an existence test. It adds the
                // pair (IntgCd, IntgCdNm) when any user task has this code.
                if (userTaskLst.Where(x => x.JdcpcOfcwkTaskTypCd.Equals(cdTask.IntgCd)).FirstOrDefault() != null)
                {
                    retValue.Add((cdTask.IntgCd, cdTask.IntgCdNm));
                }
            }
            // This method has no try block, so exceptions from SCCd or SCJdbn reach the caller,
            // including GetUserTaskIdx, which catches them.
            return retValue;
        }

        /// <summary>
        /// SCGlbl.Task enum 파라미터에 해당하는 리스트 인덱스 리턴
        /// </summary>
        /// <param name="jdcpcOfcwkTaskTypCd"></param>
        public static int GetUserTaskIdx(SCGlbl.Task? jdcpcOfcwkTaskTypCd)
        {
            try
            {
                // The list is rebuilt on every call. The index is a position in GetUserTaskLst's
                // order, and FindIndex gives -1 when no entry's code equals the task's name.
                return GetUserTaskLst().FindIndex(x => x.Item1.Equals(jdcpcOfcwkTaskTypCd.GetName()));
            }
            catch (ArgumentNullException ANEx)
            {
                SCUtil.ShowMsg("오류", ANEx.Message);
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            // -1 is returned after an exception has been shown, the same value as when the task is
            // not found.
            return -1;
        }
    }
}
