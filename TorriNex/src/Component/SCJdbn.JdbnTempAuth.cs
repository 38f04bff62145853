/*
 * Builds extra authorization, management and split-text records for a sorted list of judgment rows
 * by scanning each adjacent pair of rows. A run of consecutive rows sharing one task code forms a
 * group, and rows within it are matched by the leading digit of their code. Flags on the current
 * group make sure each kind of record is added at most once per group, and a task-code change
 * resets them. Any parsing error is reported to the user, and an empty list is returned.
 */
using TorriNex.Helper;
using TorriNex.Model;
using System;
using System.Collections.Generic;

namespace TorriNex.Component {
    public partial class SCJdbn {
        /// <summary>
        /// The list is expected to keep rows with the same task code next to each other, because
        /// only neighbours are compared. With fewer than two rows the loop never runs and the
        /// result is empty.
        /// </summary>
        private static List<object> MakeJdbnTempAuth(List<object> tempJdbnLst, SCGlbl.JdbnSystmTyp jdbnSystmTyp, bool isAllJdbnLst, string intgInscrtMtjrCd, SCGlbl.JdbnTyp jdbnTyp) {
            List<object> resModel = new List<object>();

            try {
                if (jdbnTyp == SCGlbl.JdbnTyp.NORMAL
                    || jdbnTyp == SCGlbl.JdbnTyp.NORMAL_RCPT
                    || jdbnTyp == SCGlbl.JdbnTyp.RCPT) {

                    return resModel;
                }

                int jdcpcInt;

                // Starting this as true for NORMAL_MAUTH suppresses the split-text record until a
                // task-code change resets it.
                bool isSave = false;        //값을 넣었는지 flag
                bool isAuth = false;        //인증값을 넣었는지 flag
                bool isMng = false;         //관리값을 넣었는지 flag
                // Counts boundaries where the leading digit changes, plus the point where both an
                // authorization record and a management record exist; any positive value triggers
                // the split-text record.
                int registCnt = 0;
                SCGlbl.Task? jdcpcOfcwkTaskTypCd = null;
                int targetIdx = 0;
                int currentIdx = 0;
                string cortCd = SCCort.GetCortCd();

                if (jdbnTyp == SCGlbl.JdbnTyp.NORMAL_MAUTH) {
                    isSave = true;
                }

                //List순회
                for (int i = 0; i < tempJdbnLst.Count - 1; i++) {
                    dynamic jdbn = tempJdbnLst[i];
                    // Enum.Parse throws ArgumentNullException on a null code and ArgumentException
                    // on an unknown name; both are caught below. The last row's code is never
                    // parsed here.
                    jdcpcOfcwkTaskTypCd = (SCGlbl.Task)Enum.Parse(typeof(SCGlbl.Task), jdbn.JdcpcOfcwkTaskTypCd);     //업무코드
                    currentIdx = i + 1;
                    dynamic nextJdbn = tempJdbnLst[currentIdx];
                    if (jdcpcOfcwkTaskTypCd.GetName().Equals(nextJdbn.JdcpcOfcwkTaskTypCd)) {
                        dynamic jdbnNo = jdbn.JdbnCd.Substring(0, 1);
                        dynamic nextJdbnNo = nextJdbn.JdbnCd.Substring(0, 1);
                        // jdcpcInt only serves as the out target; a pair whose first characters
                        // are not both digits changes no flag.
                        if (int.TryParse(jdbnNo, out jdcpcInt) && int.TryParse(nextJdbnNo, out jdcpcInt)) {
                            targetIdx = Convert.ToInt32(jdbnNo);
                            if (targetIdx == Convert.ToInt32(nextJdbnNo)) {
                                if (jdbnTyp != SCGlbl.JdbnTyp.NORMAL_MAUTH && !isAuth
                                    && (cortCd != "000100" && cortCd != "000020"
                                       || (cortCd == "000100" || cortCd == "000020") && jdbn.JdbnCd.Substring(1, 1) != "G")) {
                                    // The authorization record is skipped when the next row's
                                    // second character is "G", but isAuth is still set.
                                    if (nextJdbn.JdbnCd.Substring(1, 1) != "G") {
                                        //인증정보 생성
                                        SCJdbnRcptData jdbnModel = GetAuthJdbnInf(jdcpcOfcwkTaskTypCd, targetIdx.ToString());

                                        if (jdbnModel != null)
                                            resModel.Add(jdbnModel);
                                    }
                                    isAuth = true;

                                    if (isMng) {
                                        registCnt++;
                                    }
                                }
                                if (!isMng
                                    && (cortCd == "000100" || cortCd == "000020")
                                    && jdbn.JdbnCd.Substring(1, 1) == "G") {

                                    SCJdbnRcptData jdbnModel = GetMngJdbnInf(jdcpcOfcwkTaskTypCd, targetIdx.ToString());

                                    if (jdbnModel != null)
                                        resModel.Add(jdbnModel);
                                    isMng = true;

                                    if (isAuth) {
                                        registCnt++;
                                    }
                                }
                            } else {
                                isAuth = false;
                                isMng = false;
                                registCnt++;
                            }
                        }

                        if (registCnt > 0 && !isSave) {
                            //합의부, 개별부 문자열 조정
                            SCJdbnRcptData jdbnModel = GetEtcJdbnStr(jdcpcOfcwkTaskTypCd, isAllJdbnLst, jdbnTyp);

                            if (jdbnModel != null)
                                resModel.Add(jdbnModel);
                            isSave = true;
                        }
                    } else {
                        registCnt = 0;
                        isSave = false;
                        isAuth = false;
                        isMng = false;
                    }
                }

                // Flushes the final group, using the task code of the second-to-last row.
                if (registCnt > 0 && !isSave) {
                    //합의부, 개별부 문자열 조정
                    SCJdbnRcptData jdbnModel = GetEtcJdbnStr(jdcpcOfcwkTaskTypCd, isAllJdbnLst, jdbnTyp);

                    if (jdbnModel != null)
                        resModel.Add(jdbnModel);
                }

                return resModel;
            } catch (ArgumentNullException anEx) {
                SCUtil.ShowMsg("오류", anEx.Message);
            } catch (ArgumentException aEx) {
                SCUtil.ShowMsg("오류", aEx.Message);
            } catch (Exception ex) {
                SCUtil.ShowMsg("오류", ex.Message);
            }

            // Reached only after an exception, so any partial results are discarded.
            return new List<object>();
        }
    }
}
