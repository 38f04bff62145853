/*
 * Builds the value/text pairs for a 재판부 selection list. GetJdbnLst reads optional JSON settings
 * over fixed defaults and gathers entries from MakeJdbnTempRcpt and MakeJdbnTemp. For some JdbnTyp
 * values it adds permission entries, and for two court codes it can add a 전원합의체 entry. It then
 * sorts everything by task type code and 재판부 code. Each entry whose task code names an SCGlbl.Task
 * is filtered and turned into a pair: the value is a task prefix plus the code, and the text is a
 * task name plus the 재판부 name. Any exception is shown as a message, and the list built so far is
 * returned.
 */
using Newtonsoft.Json.Linq;
using TorriNex.Helper;
using TorriNex.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorriNex.Component
{
    public partial class SCJdbn
    {
        /// <summary>
        /// 재판부 만을 획득하여 재판부에 대한 데이터를 제공하는 메소드
        /// </summary>
        /// <returns></returns>
        public static List<(string value, string text)> GetJdbnLst(JObject options = null)
        {
            // Declared outside the try so that every catch path still returns whatever pairs were
            // added before the failure.
            var resultList = new List<(string value, string text)>();

            try
            {
                // These defaults apply when options is null or when a key is absent.
                var jdbnSystmTyp = SCGlbl.JdbnSystmTyp.NORMAL;
                var isAllJdbnLst = true;
                var intgInscrtMtjrCd = "";
                var jdbnTyp = SCGlbl.JdbnTyp.NORMAL;
                var isInclChargScj = true;
                var elctnJdbnTyp = SCGlbl.ElctnJdbnTyp.ALL_JDBN;
                var isDspEqltyJdbn = false;
                var isInclEqltyJdbnGrp = false;
                var isInclEnbnc = false;

                if (options != null)
                {
                    if (options["jdbnSystmTyp"] != null)
                    {
                        // Enum.Parse throws ArgumentException for a name that is not in the enum.
                        // The catch below then shows the message and returns an empty list.
                        jdbnSystmTyp = (SCGlbl.JdbnSystmTyp)Enum.Parse(typeof(SCGlbl.JdbnSystmTyp), options["jdbnSystmTyp"].ToString());
                    }
                    if (options["isAllJdbnLst"] != null)
                    {
                        isAllJdbnLst = Convert.ToBoolean(options["isAllJdbnLst"]);
                    }
                    if (options["intgInscrtMtjrCd"] != null)
                    {
                        intgInscrtMtjrCd = options["intgInscrtMtjrCd"].ToString();
                    }
                    if (options["jdbnTyp"] != null)
                    {
                        jdbnTyp = (SCGlbl.JdbnTyp)Enum.Parse(typeof(SCGlbl.JdbnTyp), options["jdbnTyp"].ToString());
                    }
                    if (options["isInclChargScj"] != null)
                    {
                        isInclChargScj = Convert.ToBoolean(options["isInclChargScj"]);
                    }
                    if (options["elctnJdbnTyp"] != null)
                    {
                        elctnJdbnTyp = (SCGlbl.ElctnJdbnTyp)Enum.Parse(typeof(SCGlbl.ElctnJdbnTyp), options["elctnJdbnTyp"].ToString());
                    }
                    if (options["isDspEqltyJdbn"] != null)
                    {
                        isDspEqltyJdbn = Convert.ToBoolean(options["isDspEqltyJdbn"]);
                    }
                    if (options["isInclEqltyJdbnGrp"] != null)
                    {
                        isInclEqltyJdbnGrp = Convert.ToBoolean(options["isInclEqltyJdbnGrp"]);
                    }
                    if (options["isInclEnbnc"] != null)
                    {
                        isInclEnbnc = Convert.ToBoolean(options["isInclEnbnc"]);
                    }
                }

                // The court code is read once and used twice: to decide whether the 전원합의체 entry is
                // added, and to choose the label format.
                var ptcrtsCortCd = SCCort.GetCortCd();
                // 일반 임시저장 리스트
                var tmpList = MakeJdbnTemp(jdbnSystmTyp, isAllJdbnLst, intgInscrtMtjrCd, jdbnTyp);
                // 일반재판접수 임시저장 리스트
                var rciptList = MakeJdbnTempRcpt(jdbnSystmTyp, isAllJdbnLst, intgInscrtMtjrCd, jdbnTyp);
                // 목록 combine
                var jdbnList = new List<dynamic>();
                // Receipt entries go in first. Duplicates between the two lists are not removed
                // here.
                if (rciptList != null && rciptList.Count > 0)
                {
                    jdbnList.AddRange(rciptList);
                }
                if (tmpList != null && tmpList.Count > 0)
                {
                    jdbnList.AddRange(tmpList);
                }
                // For these four types no permission entries are added. For every other type,
                // MakeJdbnTempAuth receives the already combined list.
                List<SCGlbl.JdbnTyp> skipMakeJdbnTempAuthJdbnTyps = new List<SCGlbl.JdbnTyp>() { SCGlbl.JdbnTyp.NORMAL, SCGlbl.JdbnTyp.NORMAL_RCPT, SCGlbl.JdbnTyp.RCPT, SCGlbl.JdbnTyp.MANAGE };
                if (!skipMakeJdbnTempAuthJdbnTyps.Contains(jdbnTyp))
                {
                    // 권한
                    var authList = MakeJdbnTempAuth(jdbnList, jdbnSystmTyp, isAllJdbnLst, intgInscrtMtjrCd, jdbnTyp);
                    if (authList != null && authList.Count > 0)
                    {
                        jdbnList.AddRange(authList);
                    }
                }

                if (isInclEnbnc)
                {
                    // The 전원합의체 entry is added only for court codes 000100 and 000020. Its task
                    // code comes from GetJdcpcOfcwkTaskTypCd and its code from Enbnc.
                    if (ptcrtsCortCd == "000100" || ptcrtsCortCd == "000020")
                    {
                        var jdcpcOfcwkTaskTypCd = GetJdcpcOfcwkTaskTypCd();
                        var jdbnTemp = new SCJdbnKeyData();
                        jdbnTemp.JdcpcOfcwkTaskTypCd = jdcpcOfcwkTaskTypCd.GetName();
                        jdbnTemp.JdbnCd = Enbnc;
                        jdbnTemp.JdbnNm = "전원합의체";
                        jdbnList.Add(jdbnTemp);
                    }
                }


                // Entries are dynamic, so each one must expose JdcpcOfcwkTaskTypCd and JdbnCd.
                // Otherwise the runtime binder throws, and the general catch handles it. OrderBy
                // is stable, so on equal keys receipt entries stay ahead of general ones.
                jdbnList = jdbnList.OrderBy(x => x.JdcpcOfcwkTaskTypCd).ThenBy(x => x.JdbnCd).ToList();
                for (int i = 0; i < jdbnList.Count; i++)
                {
                    var jdbnItem = jdbnList[i];
                    // With a string argument, IsDefined checks the enum member names
                    // case-sensitively. An entry whose code matches no Task name is silently
                    // dropped.
                    if (!Enum.IsDefined(typeof(SCGlbl.Task), jdbnItem.JdcpcOfcwkTaskTypCd))
                    {
                        continue;
                    }
                    SCGlbl.Task? jdcpcOfcwkTaskTypCd = (SCGlbl.Task)Enum.Parse(typeof(SCGlbl.Task), jdbnItem.JdcpcOfcwkTaskTypCd);
                    string jdbnCd = jdbnItem.JdbnCd;
                    string jdbnNm = jdbnItem.JdbnNm;

                    // 선거재판부 여부
                    string jdbnSpr = "";

                    // When the entry has no ElctnJdbnYn member, jdbnSpr stays empty and the entry
                    // counts as not a 선거재판부.
                    if (IsPropertieExist(jdbnItem, "ElctnJdbnYn"))
                    {
                        jdbnSpr = jdbnItem.ElctnJdbnYn;
                    }

                    // When isInclChargScj is false, entries for which IsMngJdbn is true are left
                    // out entirely.
                    if (isInclChargScj || (!IsMngJdbn(jdbnCd)))
                    {
                        // ELCTN_JDBN keeps only entries flagged "Y", NON_ELCTN_JDBN keeps only the
                        // rest, and ALL_JDBN keeps everything.
                        if (elctnJdbnTyp == SCGlbl.ElctnJdbnTyp.ELCTN_JDBN && jdbnSpr != "Y")
                        {
                            continue;
                        }
                        else
                        {
                            if (elctnJdbnTyp == SCGlbl.ElctnJdbnTyp.NON_ELCTN_JDBN && jdbnSpr == "Y")
                            {
                                continue;
                            }
                        }
                        // Item2 = Text
                        System.ValueTuple<string, string> tuple1 = ("", "");
                        var allJdbn = GetSCAllJdbn(jdbnCd, jdcpcOfcwkTaskTypCd);
                        // Item1 = Value
                        tuple1.Item1 = GetJdbnJdcpcOfcwkTaskTypCdStr(jdcpcOfcwkTaskTypCd, jdbnSystmTyp) + jdbnCd;
                        tuple1.Item2 = GetJdbnJdcpcOfcwkTaskTypNmStr(jdcpcOfcwkTaskTypCd, jdbnSystmTyp);


                        if (ptcrtsCortCd.Equals("000100") || ptcrtsCortCd.Equals("000020"))
                        {
                            if (IsMngJdbn(jdbnCd)) // 전담재판부
                            {
                                // Substring(1, 3) needs a code of at least four characters. A
                                // shorter code throws ArgumentOutOfRangeException, which the
                                // ArgumentException catch handles.
                                if (jdbnCd.Substring(1, 3).Equals(MngJdbn) && tuple1.Item2 != null)
                                {
                                    tuple1.Item2 += jdbnNm;
                                }
                                else if (tuple1.Item2 != null)
                                {
                                    // Other 전담재판부 names take the form name-CfupMarkNm-. If allJdbn
                                    // is null, the null concatenates as empty, which gives name--.
                                    tuple1.Item2 += jdbnNm + SCGlbl.Hyphen + allJdbn?.CfupMarkNm + SCGlbl.Hyphen;
                                }
                            }
                            else
                            {
                                if (tuple1.Item2 != null)
                                {
                                    tuple1.Item2 += jdbnNm;
                                }
                            }
                        }
                        else
                        {
                            if (tuple1.Item2 != null)
                            {
                                tuple1.Item2 += jdbnNm;
                            }
                        }


                        // The group row is added only for the entry whose JdbnCd equals UprJdbnCd.
                        // Its value carries a trailing "*", and it is placed just before that
                        // entry's own pair.
                        if (allJdbn != null && isInclEqltyJdbnGrp && SCUtil.IsNotEmpty(allJdbn.EqltyJdbnGrpNm))
                        {
                            if (allJdbn.JdbnCd == allJdbn.UprJdbnCd)
                            {
                                resultList.Add((GetJdbnJdcpcOfcwkTaskTypCdStr(jdcpcOfcwkTaskTypCd, jdbnSystmTyp) + allJdbn.JdbnCd + "*", allJdbn.EqltyJdbnGrpNm));
                            }
                        }
                        if (allJdbn != null && isDspEqltyJdbn)
                        {
                            string uprJdbnNm = "";

                            // The upper 재판부 name is looked up only when JdbnTypCd is "1". For
                            // other types, a lone trailing space is appended to the text.
                            if (allJdbn.JdbnTypCd.Equals("1"))
                            {
                                uprJdbnNm = GetUprJdbnNm(jdbnCd, jdcpcOfcwkTaskTypCd);
                            }
                            if (isDspEqltyJdbn)
                            {
                                tuple1.Item2 += " " + uprJdbnNm;
                            }
                        }
                        resultList.Add(tuple1);
                    }
                }
               
                // Pairs come out in sorted entry order, each group row followed by the entry that
                // produced it.
                return resultList;
            }
            catch (ArgumentNullException e)
            {
                // After the message is shown, control falls through to the final return with the
                // partially filled list.
                SCUtil.ShowMsg("오류", e.Message);
            }
            catch (ArgumentException e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }

            return resultList;
        }
    }
}
