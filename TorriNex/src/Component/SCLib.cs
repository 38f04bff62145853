/*
 * Validates and converts court case numbers, and runs format and checksum tests on other
 * identifiers, phone numbers, postal codes, times and dates. Case numbers move between a
 * 14-character DB form (4-digit year, 3-digit case-type code, 7-digit zero-padded serial) and user
 * forms that put the case-type name between the year and the serial. Case-type codes and names
 * come from the CS_DVS_CD group through SCCd, and court codes come from SCCort. IsValidCsNo and
 * IsValidCsNoNoMsg both go through IsValidCsNoByCort, which normalises the court code and the
 * number and then relies on GetCortUserCsNo. Every public method catches its own exceptions, shows
 * them through SCUtil.ShowMsg (GetCortUserCsNo only when asked to) and returns a fallback value
 * instead of throwing, so callers must test the result rather than catch.
 */
using TorriNex.Helper;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace TorriNex.Component
{
    /// <summary>
    /// All members are static and the class holds no fields. Calls can therefore come in any order,
    /// but several methods read the session court through SCCort.GetCortCd when no court code is
    /// passed in.
    /// </summary>
    public class SCLib
    {
        /// <summary>
        ///     사건번호를 조합하여 DB사건번호로 변환한다.
        /// </summary> 
        /// <param name="csYear">사건년도</param> 
        /// <param name="csDvs">사건구분</param> 
        /// <param name="csSerNo">사건일련번호</param> 
        /// <returns>DB에 사용되는 사건번호로 변환</returns>
        /// <example>
        /// <para> SCLib.GetDbCsNo(해당소스) </para>
        /// <para> 입력값 : csYear = 2008 </para>
        /// <para>          csDvs = 156 or 집행기타 </para>
        /// <para>          csSerNo = 1 </para>
        /// <para> 결과값 : 2008156 + 0000001 </para>
        /// </example>
        public static string GetDbCsNo(string csYear, string csDvs, string csSerNo)
        {
            try
            {
                // The three Check methods throw a plain Exception carrying a user-facing text.
                // That exception skips the two Argument handlers and lands in the catch(Exception)
                // block, which shows the text; the method then falls through to the empty-string
                // return.
                CheckCsYear(csYear);
                CheckCsDvs(csDvs);
                CheckCsSrno(csSerNo);

                // The year goes through SCDate.GetYear. An empty result stops the build here,
                // before the case-type lookup runs.
                var csYr = SCDate.GetYear(csYear);
                if (SCUtil.IsEmpty(csYr))
                {
                    return "";
                }

                // With isConv true, a numeric code passes through GetCsDvs unchanged and a name is
                // turned into its code. GetCsDvs has already shown a message when the lookup
                // fails, so only the empty return is handled here.
                var csDvsCd = GetCsDvs(csDvs, true);
                if (SCUtil.IsEmpty(csDvsCd))
                {
                    return "";
                }

                // GetCsSrno left-pads to seven digits, so 12 becomes 0000012. It rejects values
                // longer than seven characters and non-numeric ones, each time with its own
                // message.
                var csSrno = GetCsSrno(csSerNo);
                if (SCUtil.IsEmpty(csSrno))
                {
                    return "";
                }

                // When SCDate.GetYear yields a four-digit year, the concatenation is the
                // 14-character DB form. For example, 2015, 156 and 12 give 2015 + 156 + 0000012 =
                // 20151560000012.
                return csYr + csDvsCd + csSrno;
            }
            catch (ArgumentNullException ae)
            {
                // The handlers run from most specific to least specific. ArgumentNullException
                // comes first, then ArgumentException, which also catches the
                // ArgumentOutOfRangeException from a Substring on a short string, then everything
                // else. That last group includes the plain Exception from the Check methods and
                // FormatException from Convert. Each handler shows the message under the same
                // title, and the same three-handler shape repeats through the class.
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            // This line is reached only after a handler has shown the error. Callers tell failure
            // apart by the empty string.
            return "";
        }

        /// <summary>
        /// DB사건번호로 출력에 알맞은 사건번호 출력.
        /// </summary>
        /// <param name="dbCsNo"></param>
        /// <param name="isExtnJdbn">특정예외 추가 여부</param>
        /// <param name="cortCd">법원코드</param>
        /// <returns></returns>
        public static string GetOtptCsNo(string dbCsNo, bool isExtnJdbn = false, string cortCd = "")
        {
            try
            {
                // CheckDbCsNo rejects only empty input. A number shorter than 14 characters makes
                // a later Substring throw, and the handlers turn that into a message and an empty
                // result.
                CheckDbCsNo(dbCsNo);
                var csYr = "";
                // The first two digits choose how wide the printed year is. A number starting 19,
                // such as 19980230014145, prints the two-digit year 98 via GetCsYrOfCsNo. A number
                // starting 20 or higher, such as 20151560000001, prints all four digits, 2015.
                if (Convert.ToInt32(dbCsNo.Substring(0, 2)) < 20)
                {
                    csYr = GetCsYrOfCsNo(dbCsNo);
                }
                else
                {
                    csYr = dbCsNo.Substring(0, 4);
                }
                // The case-type code at positions 4–6 is replaced by its name from the CS_DVS_CD
                // group. The serial at positions 7–13 loses its leading zeros, so 0000001 prints
                // as 1.
                var nm = GetCsDvsCdToNm(GetCsDvsOfCsNo(dbCsNo));
                var srNo = GetCsSrnoOfCsNo(dbCsNo);
                // The result is year, name, a single space and the serial, for example 2015
                // followed by the name of 156 and then " 1".
                var ret = csYr + nm + " " + srNo;
                if (isExtnJdbn)
                {
                    // Only with isExtnJdbn is a court name added. An empty cortCd falls back to
                    // the session court, and the name from SCCort.GetBdcrtNm is put in front of
                    // the number with no separator.
                    if (SCUtil.IsEmpty(cortCd))
                    {
                        cortCd = SCCort.GetCortCd();
                    }
                    return SCCort.GetBdcrtNm(cortCd) + ret;
                }
                return ret;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }
        /// <summary>
        /// DB사건번호로 일반사건번호 보이지 않게 출력에 알맞은 사건번호 출력.
        /// </summary>
        /// <param name="dbCsNo"></param>
        /// <param name="isExtnJdbn">특정예외 추가 여부</param>
        /// <param name="cortCd">법원코드</param>
        /// <returns></returns>
        public static string GetUserCsNo(string dbCsNo, bool isExtnJdbn = false, string cortCd = "")
        {
            try
            {
                CheckDbCsNo(dbCsNo);
                // This calls GetOtptCsNo without the court prefix and passes the result through
                // SCUtil.SkipSpaces, which drops the space between the name and the serial, giving
                // 2015<name>1.
                var otptCsNo = SCUtil.SkipSpaces(GetOtptCsNo(dbCsNo));
                if (isExtnJdbn)
                {
                    if (SCUtil.IsEmpty(cortCd))
                    {
                        cortCd = SCCort.GetCortCd();
                    }
                    // The court name is added after the space removal, so any spaces inside the
                    // court name are kept. The fallback to the session court works the same way as
                    // in GetOtptCsNo.
                    return SCCort.GetBdcrtNm(cortCd) + otptCsNo;
                }
                return otptCsNo;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        ///     은행번호가 올바른지 체크한다.
        /// </summary>
        /// <param name="bankNo">은행번호</param>
        /// <returns>결과 (true :  올바른 은행번호, false : 올바르지 않은 은행번호)</returns>
        public static bool IsValidBankNo(string bankNo)
        {
            try
            {
                // The weights 1, 3 and 7 repeat over the first nine digits, and the tenth digit is
                // the check digit.
                var iWeight = "137137137";
                var iAmt = 0;

                // The value must be exactly ten characters that SCUtil.IsNumber accepts. Every
                // format failure shows the same generic message.
                if (SCUtil.IsEmpty(bankNo) || bankNo.Length != 10 || !SCUtil.IsNumber(bankNo))
                {
                    SCUtil.ShowMsg("오류", "올바른 은행번호를 입력하십시오.");
                    return false;
                }

                // Numbers starting with 999 skip the checksum and are accepted as soon as the
                // format test passes.
                if (bankNo.Substring(0, 3) != "999")
                {
                    for (var i = 0; i < iWeight.Length; i++)
                    {
                        iAmt += Convert.ToInt32(bankNo.Substring(i, 1)) * Convert.ToInt32(iWeight.Substring(i, 1));
                    }

                    // The check digit is 9 minus the last digit of the weighted sum. For example,
                    // 1234567890 gives 1+6+21+4+15+42+7+24+63 = 183, and 9 − 3 = 6, so 1234567896
                    // is the passing form.
                    var iChkNo = Convert.ToString(9 - iAmt % 10);
                    if (bankNo[bankNo.Length - 1].ToString() != iChkNo)
                    {
                        // On a mismatch, the corrected number (the first nine digits plus the
                        // computed digit) appears only in the message. The caller still gets false
                        // and never receives the corrected value.
                        bankNo = bankNo.Substring(0, 9) + iChkNo;
                        SCUtil.ShowMsg("오류", "은행번호 오류  >> 정정 은행번호 : " + bankNo);
                        return false;
                    }
                }
                return true;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        ///     사업자번호가 올바른지 체크한다.
        /// </summary>
        /// <param name="bizrNo">사업자번호(-는 체크시 삭제됨)</param>
        /// <returns>결과(true : 올바른 사업자번호, false : 사업자번호)</returns>
        public static bool IsValidBizrNo(string bizrNo)
        {
            try
            {
                // Empty input returns false without a message, unlike IsValidBankNo.
                if (SCUtil.IsEmpty(bizrNo))
                {
                    return false;
                }

                // Spaces and hyphens are removed before the length test, so 123-45-67891 is
                // checked as 1234567891.
                bizrNo = bizrNo.Replace(" ", "");
                bizrNo = bizrNo.Replace("-", "");

                if (bizrNo.Length != 10)
                {
                    return false;
                }

                var count = 0;
                // Each character is converted on its own. A non-digit makes Convert.ToInt32 throw
                // FormatException, which the general handler shows before false is returned.
                var bizLst = bizrNo.Select(n => Convert.ToInt32(n.ToString())).ToArray();
                // There are nine weights, and the final 5 belongs to the ninth digit.
                int[] multiplyNumber = { 1, 3, 7, 1, 3, 7, 1, 3, 5 };

                for (var i = 0; i < 9; i++)
                {
                    count += bizLst[i] * multiplyNumber[i];
                }

                // The ninth digit adds a second time: the tens part of its product with 5 is added
                // again, so a ninth digit of 9 gives 45 and adds 4 here.
                count += (bizLst[8] * 5) / 10;

                // For 1234567891, the weighted sum is 165, the ninth-digit extra is 4, and 169
                // leaves (10 − 9) % 10 = 1, which matches the last digit. The outer % 10 maps a
                // sum ending in 0 to check digit 0 instead of 10.
                if ((10 - (count % 10)) % 10 == bizLst[9])
                {
                    return true;
                }
                return false;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        ///     법인등록번호가 올바른지 체크한다.
        /// </summary>
        /// <param name="corpNo">법인등록번호(-는 체크 삭제됨)</param>
        /// <returns>결과(true : 올바른 법인등록번호, false : 잘못된 법인등록번호)</returns>
        public static bool IsValidCorpNo(string corpNo)
        {
            try
            {
                // Empty input returns false without a message.
                if (SCUtil.IsEmpty(corpNo))
                {
                    return false;
                }

                corpNo = corpNo.Replace(" ", "");
                corpNo = corpNo.Replace("-", "");

                // After spaces and hyphens are removed, exactly 13 characters must remain. The
                // last one is compared with the computed check digit.
                if (corpNo.Length != 13)
                {
                    return false;
                }

                // The weights alternate 1 and 2 over the first twelve characters.
                var weight = "121212121212";
                var sumAmt = 0;
                var prdAmt = 0;

                for (var i = 0; i < 12; i++)
                {
                    // Each of the first twelve characters must sort between "0" and "9" under
                    // string CompareTo. Anything outside that range rejects the number before it
                    // is converted.
                    if (corpNo.Substring(i, 1).CompareTo("9") > 0 || corpNo.Substring(i, 1).CompareTo("0") < 0)
                    {
                        return false;
                    }
                    prdAmt = Convert.ToInt32(weight.Substring(i, 1)) * Convert.ToInt32(corpNo.Substring(i, 1));
                    sumAmt += prdAmt;
                }
                // The check digit is 10 minus the remainder, and a remainder of 0 stays 0. For
                // example, 123456789012 gives 1+4+3+8+5+12+7+16+9+0+1+4 = 70, remainder 0, so only
                // 1234567890120 passes.
                sumAmt %= 10;

                if (sumAmt != 0)
                {
                    sumAmt = 10 - sumAmt;
                }

                // The thirteenth character is not range-checked; it is compared as text with the
                // computed digit's string form.
                if (corpNo.Substring(12, 1) == sumAmt.ToString())
                {
                    return true;
                }
                return false;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        ///     올바른 사건번호인지 확인
        /// </summary>
        /// <param name="dbCsNo"></param>
        /// <returns></returns>
        public static bool IsValidCsNo(string dbCsNo)
        {
            try
            {
                // These are the same empty and 14-character pre-checks that IsValidCsNoByCort
                // runs. Here messages are switched on and the session court code is used.
                if (SCUtil.IsEmpty(dbCsNo))
                {
                    return false;
                }
                dbCsNo = dbCsNo.Replace(" ", "");
                if (dbCsNo.Length != 14)
                {
                    return false;
                }
                
                string outCsSerNo;
                // The case-type check flag is passed as false.
                var ok = IsValidCsNoByCort(SCCort.GetCortCd(), dbCsNo, out outCsSerNo, true, false);
                return ok;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// 올바른 사건번호인지 체크한다.
        /// </summary>
        /// <param name="cortCd">법원코드</param>
        /// <param name="dbCsNo">DB사건번호</param>
        /// <param name="outCsSerNo">OUT사건일련번호</param>
        /// <param name="isOtptMsg">메세지 보여주기</param>
        /// <param name="isChkCsNo">사건종류확인</param>
        /// <returns></returns>
        public static bool IsValidCsNoByCort(string cortCd, string dbCsNo, out string outCsSerNo, bool isOtptMsg = false, bool isChkCsNo = false)
        {
            // The out parameter is assigned before the try, so it is definitely set on every exit
            // path, including the handlers.
            outCsSerNo = "";
            try
            {
                if (SCUtil.IsEmpty(dbCsNo))
                {
                    return false;
                }
                
                dbCsNo = dbCsNo.Replace(" ", "");
                // The 14-character test runs before the conversion. A user-form number therefore
                // reaches GetUserToDbCsNo only if it is also 14 characters once spaces are
                // removed. An all-digit number passes through that conversion unchanged.
                if (dbCsNo.Length != 14)
                {
                    return false;
                }

                // GetImsiValidCortCd replaces the single code 000010 with 000270, and every other
                // court code passes through unchanged.
                cortCd = GetImsiValidCortCd(cortCd);
                dbCsNo = GetUserToDbCsNo(dbCsNo);
                isOtptMsg = isOtptMsg ? isOtptMsg : false;
                // The court code must be exactly six characters after that replacement. The
                // message is shown only when isOtptMsg is set.
                if (SCUtil.IsEmpty(cortCd) || cortCd.Length != 6)
                {
                    if (isOtptMsg) { SCUtil.ShowMsg("오류", "법원코드를 입력하세요."); }
                    return false;
                }
                // This is checked again because GetUserToDbCsNo returns an empty string on any
                // parse failure, and may return a user-form string unchanged when it starts with a
                // non-digit.
                if (SCUtil.IsEmpty(dbCsNo) || dbCsNo.Length != 14)
                {
                    if (isOtptMsg) { SCUtil.ShowMsg("오류", "사건번호를 입력하세요."); }
                    return false;
                }

                // An empty result from the court-specific conversion is the only sign of failure.
                // That method has already shown the reason when isOtptMsg is set.
                if (SCUtil.IsEmpty(GetCortUserCsNo(cortCd, dbCsNo, isOtptMsg)))
                {
                    return false;
                }
                return true;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// This returns 000270 for input 000010 and any other input unchanged, including null,
        /// because string == does not throw on null.
        /// </summary>
        private static string GetImsiValidCortCd(string cortCd)
        {
            try
            {
                if (cortCd == "000010")
                {
                    return "000270";
                }
                return cortCd;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        /// 사용자 입력 사건번호를 전문에서 사용하는 형태료 변환
        /// </summary>
        /// <param name="cortCd"></param>
        /// <param name="dbCsNo"></param>
        /// <param name="isOtptMsg">메세지 보여주기</param>
        /// <returns></returns>
        /// <example>
        /// <para> SCLib.GetCortUserCsNo(해당소스) </para>
        /// <para> 입력값 : csYear = 000270 </para>
        /// <para>          csDvs = 20151560000001 </para>
        /// <para> 결과값 : 15780001 </para>
        /// </example>
        public static string GetCortUserCsNo(string cortCd, string dbCsNo, bool isOtptMsg = true)
        {
            try
            {
                // The six-character court code and the 14-character DB number are joined so that
                // one 20-character string can be indexed: court at 0–5, year at 6–9, case type at
                // 10–12 and serial at 13–19. Any other total length is rejected.
                var csNo = cortCd + dbCsNo;
                var temps = "";

                if (csNo.Length != 20)
                {
                    if (isOtptMsg) { SCUtil.ShowMsg("오류", "잘못된 사건번호 입니다. >> " + csNo); }
                    return "";
                }
                var csYr = csNo.Substring(6, 4);
                // The year must parse and lie between 1000 and 3000. A non-numeric year throws
                // FormatException, which the handlers below show only when isOtptMsg is set.
                if (Convert.ToInt32(csYr) < 1000 || (Convert.ToInt32(csYr) > 3000))
                {
                    if (isOtptMsg) { SCUtil.ShowMsg("오류", "잘못된 연도입니다. >> " + (Convert.ToInt32(csYr).ToString())); }
                    return "";
                }
                // Only the last two year digits are kept, so 2015 becomes 15.
                csYr = csYr.Substring(2, 2);

                var csDvsCd = csNo.Substring(10, 3);
                // The case-type code must have a name in the CS_DVS_CD group. The result carries
                // that name, not the code.
                var csDvsNm = GetCsDvsCdToNm(csDvsCd);
                if (SCUtil.IsEmpty(csDvsNm))
                {
                    if (isOtptMsg) { SCUtil.ShowMsg("오류", "잘못된 사건구분코드입니다. >> " + csDvsCd); }
                    return "";
                }
                int i;
                // The loop skips the leading zeros of the seven-digit serial. For 0000001 it stops
                // at position 19.
                for (i = 13; i < 20; i++)
                {
                    if (csNo.Substring(i, 1) != "0") { break; }
                }
                // When all seven serial digits are zero, i ends at 20 and Substring(20, 0) is
                // empty. That empty value triggers the rejection below.
                temps = csNo.Substring(i, 20 - i);
                if (SCUtil.IsEmpty(temps))
                {
                    if (isOtptMsg) { SCUtil.ShowMsg("오류", "사건번호는 1이상이어야 합니다. >> " + temps); }
                    return "";
                }
                // For example, court 000270 with 20151560000001 gives 15, then the name of case
                // type 156, then 1.
                return csYr + csDvsNm + temps;
            }
            catch (ArgumentNullException ae)
            {
                // Unlike the rest of the class, these handlers also honour isOtptMsg, so a silent
                // check stays silent even when something throws.
                if (isOtptMsg) { SCUtil.ShowMsg("오류", ae.Message); }
            }
            catch (ArgumentException ae)
            {
                if (isOtptMsg) { SCUtil.ShowMsg("오류", ae.Message); }
            }
            catch (Exception e)
            {
                if (isOtptMsg) { SCUtil.ShowMsg("오류", e.Message); }
            }
            return "";
        }

        /// <summary>
        /// 사건번호를 사건년도, 사건구분, 사건연번으로 분리한 배열
        /// </summary>
        /// <param name="csNo"></param>
        /// <returns></returns>
        /// <example>
        /// <para> SCLib.GetUserToDbCsNo(해당소스) </para>
        /// <para> 입력값 : rscs006_pan_t095.pan_srno = 1578000141</para>
        /// <para> 결과값 : 20151560000001</para>
        /// </example>
        public static string GetUserToDbCsNo(string csNo)
        {
            try
            {
                // Spaces are removed first, so "2015 <name> 12" parses the same way as
                // "2015<name>12".
                csNo = SCUtil.SkipSpaces(csNo);
                var gitaNo = 0;
                // This finds the first non-digit, which marks where the year ends.
                for (var i = 0; i < csNo.Length; i++)
                {
                    if (csNo[i] < '0' || csNo[i] > '9')
                    {
                        gitaNo = i;
                        break;
                    }
                }

                // A zero index covers two cases: an all-digit string, which is returned as already
                // being in DB form, and a string that starts with a non-digit. Both come back
                // unchanged.
                if (gitaNo == 0)
                {
                    return csNo;
                }

                var year = csNo.Substring(0, gitaNo);
                // The year prefix must be two or four digits; anything else fails the whole parse.
                // A two-digit year goes through SCDate.GetYear, and a four-digit year is kept as
                // typed.
                if (year.Length != 2 && year.Length != 4)
                {
                    return "";
                }
                if (year.Length == 2)
                {
                    year = SCDate.GetYear(year);
                }
                else
                {
                    if (SCUtil.IsEmpty(year)) { return ""; }
                }

                var nmNo = csNo.Substring(gitaNo);
                // This finds where the serial starts in the rest of the string. Everything before
                // that point is taken as the case-type name.
                for (var i = 0; i < nmNo.Length; i++)
                {
                    if (nmNo[i] >= '0' && nmNo[i] <= '9')
                    {
                        gitaNo = i;
                        break;
                    }
                }

                var nm = nmNo.Substring(0, gitaNo);
                var no = nmNo.Substring(gitaNo);

                // The name is turned into its three-digit code. An unknown name gives an empty
                // code and an empty result.
                nm = GetCsDvsNmToCd(nm);
                if (SCUtil.IsEmpty(nm)) { return ""; }

                // GetCsSrno pads the serial to seven digits and shows its own message on bad
                // input.
                no = GetCsSrno(no);
                if (SCUtil.IsEmpty(no)) { return ""; }
                // For example, "2015", the name of case type 156 and "12" become 2015 + 156 +
                // 0000012 = 20151560000012.
                return year + nm + no;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        /// 해당 사건번호가 사건번호확인(checkCsUnit) 해야하는 사건인지 체크 TRUE : 검증 없이 사건검색해도 되는 사건
        /// </summary>
        /// <param name="cortCd"></param>
        /// <param name="csNo"></param>
        /// <param name="isChkCsNo"></param>
        /// <returns></returns>
        public static bool IsNoChkCsNo(string cortCd, string csNo, bool isChkCsNo = false)
        {
            try
            {
                var refCsDvsTask = "";
                // refCsDvs is the three-character case-type code at positions 4–6 of csNo.
                var refCsDvs = GetCsDvsOfCsNo(csNo);
                // The task lookup happens only when isChkCsNo is true. Otherwise refCsDvsTask
                // stays empty, and the first test below returns true at once.
                if (isChkCsNo)
                {
                    refCsDvsTask = GetCsDvsTask(csNo);
                    if (SCUtil.IsEmpty(refCsDvsTask))
                    {
                        // An empty task from the code table is replaced by the value from
                        // SCCd.GetIntgCdOnrIdntId.
                        refCsDvsTask = SCCd.GetIntgCdOnrIdntId();
                    }
                }

                // This list is handed to NoChkCsNo. There, three courts (000318, 000413 and
                // 000515) exempt numbers of these case types whose year is before 2001.
                var csDvsCodes =
                new List<string>
                {
                    "023", /* 가압류 */
                    "059", /* 가압류이의 */
                    "152", /* 압류 */
                    "153", /* 압류이의 */
                    "154", /* 압류&전부명령 */
                    "155", /* 압류이의&전부명령 */
                    "183"  /* 본집행이의 */
                };

                // This list holds case types that skip the number check when the task is one of
                // taskCodes.
                var csDvsJhCodes =
                new List<string>
                {
                    "026", /* 신청인제외항고장 */
                    "027", /* 신청인제외재항고장 */
                    "028", /* 신청인제외항고인신청재판 */
                    "162", /* 채무자제외항고장 */
                    "163", /* 채무자제외재항고장 */
                    "164", /* 채무자제외항고인신청재판 */
                    "165", /* 제3채무자제외항고장 */
                    "166", /* 제3채무자제외재항고장 */
                    "167",
                    "177", /* 권리신고제외항고장 */
                    "178", /* 권리신고제외재항고장 */
                    "254", /* 사내도급위탁계약서제외항고장 */
                    "255", /* 사내도급위탁계약서제외재항고장 */
                    "290", /* 청구이의제외항고장 */
                    "461", /* 동산가압류_채무자제외항고 */
                    "462", /* 동산가압류_채무자제외재항고*/
                    "463" /* 동산가압류_채무자제외인상고 */
                };
                // This extends the same list. Only Contains is ever used on it, so order and
                // repeats have no effect.
                csDvsJhCodes.AddRange(
                    new List<string>
                    {
                        "210", /* 채무자제외항고장(가압류이의) */
                        "214", /* 채무자제외재항고장(가압류이의) */
                        "293", /* 채무자제외인신청재판(가압류이의) */
                        "294", /* 채무자제외재인신청재판(가압류이의) */
                        "209", /* 채무자제외항고장(압류) */
                        "295", /* 채무자제외항고장(압류이의) */
                        "296", /* 채무자제외재항고장(압류이의) */
                        "292", /* 채무자제외인상고(압류이의) */
                        "298", /* 채무자제외인신청재판(압류이의) */
                        "297", /* 채무자제외재인신청사건(압류이의) */
                        "291", /* 채무자제외인상고(압류) */
                        "017", /* 채무자제외항고장(채권) */
                        "180", /* 채무자제외인신청재판(채권압류이의) */
                        "202", /* 채권가압류_채무자제외재항고장 */
                        "257", /* 동산압류_채무자제외재항장 */
                        "258", /* 동산압류_채무자제외재인신청 */
                        "302", /* 동산압류_채무자제외항고장 */
                        "303" /* 동산압류_채무자제외재항장 */
                    }
                    );

                // The task names come from SCGlbl.Task via ToString. Only membership is tested
                // against this list.
                var taskCodes =
                    new List<string>
                    {
                        SCGlbl.Task.CV.ToString(),
                        SCGlbl.Task.HS.ToString(),
                        SCGlbl.Task.KS.ToString(),
                        SCGlbl.Task.HS.ToString(),
                        SCGlbl.Task.JJ.ToString(),
                        SCGlbl.Task.PT.ToString(),
                        SCGlbl.Task.HP.ToString()
                    };

                //본업무가 가압류, 본압류, 집행문부여, 지급명령은 사건 검색화면으로
                //JH(채무자제외항고장, 채무자제외재항고장, 채무자제외등) 채무자 정보를 입력하지 않아도 사건검색화면으로
                if (!taskCodes.Contains(refCsDvsTask) && refCsDvsTask != "JH")
                {
                    // Any task outside taskCodes, other than JH, needs no number check. This
                    // includes the empty task when isChkCsNo is false.
                    return true;
                }

                //특정한 사건 검색화면으로
                var isOk = NoChkCsNo(cortCd, refCsDvs, csNo, csDvsCodes);
                // NoChkCsNo has already run by this point. A listed task with a case type from
                // csDvsJhCodes, or the JH task, makes the result true whatever NoChkCsNo returned.
                if (taskCodes.Contains(refCsDvsTask) && csDvsJhCodes.Contains(refCsDvs))
                {
                    isOk = true;
                }
                else if (refCsDvsTask == "JH")
                {
                    isOk = true;
                }
                return isOk;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// 해당 사건이 특정화폐이며 해당 사건의 사건일련번호가 사건번호 체크 예외 설정 사건보다 작으면 사건번호 체크를 하지 않는다.
        /// </summary>
        /// <param name="cortCd"></param>
        /// <param name="csDvs"></param>
        /// <param name="dbCsNo"></param>
        /// <returns></returns>
        private static bool NoChkCsNoEnv(string cortCd, string csDvs, string dbCsNo)
        {
            try
            {
                const string envNm = "NOCHECK_CSNO";

                // This loads the NOCHECK_CSNO setting for the STG system and reads the entry keyed
                // by court code, hyphen and case type, for example 000318-029. The number is
                // exempt when it occurs anywhere inside that value, so one entry can list several
                // numbers. If loading fails, the && short-circuits and no value is read.
                if (SCEnv.LoadInstBySystm(SCGlbl.Systm.STG, envNm)
                    && SCEnv.GetValBySystm(SCGlbl.Systm.STG, envNm, cortCd + SCGlbl.Hyphen + csDvs)
                        .IndexOf(dbCsNo) > -1)
                {
                    return true;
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
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        // <summary>
        // 사건번호 체크 예외상황(결과가 없는 경우)
        // </summary> 
        // <param name="cortCd">법원코드</param>
        // <param name="csDvs">사건구분</param>
        // <param name="dbCsNo">사건번호</param>
        // <param name="csDvsCodes">사건구분리스트</param>
        // <returns>결과 true or false </returns>
        private static bool NoChkCsNo(string cortCd, string csDvs, string dbCsNo, IList<string> csDvsCodes)
        {
            // Exemptions from the environment setting are tried first; the court switch runs only
            // when none matches.
            if (NoChkCsNoEnv(cortCd, csDvs, dbCsNo))
            {
                return true;
            }

            // A court code with no case below leaves isOk false.
            var isOk = false;

            // Range tests compare the whole 14-digit number as Int64. The year comes first, then
            // the case type, then the serial, and each test also fixes the case type. A cut-off
            // such as 20010290000110 therefore accepts case-type 029 numbers from any year before
            // 2001, plus 2001 numbers with serial up to 110. So 20000290009999 passes and
            // 20010290000111 fails.
            switch (cortCd)
            {
                // The last branch of this case uses csDvsCodes from IsNoChkCsNo, so any of those
                // case types dated before 2001 is exempt here. The next two cases share this shape
                // with different cut-offs.
                case "000318":
                    //수원지방법원성남지원
                    if (csDvs == "029" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20010290000110"))
                    { isOk = true; }
                    else if (csDvs == "150" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20011500005010"))
                    { isOk = true; }
                    else if (csDvs == "151" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20011510000310"))
                    { isOk = true; }
                    else if ((csDvsCodes.Contains(csDvs) && Convert.ToInt32(dbCsNo.Substring(0, 4)) < Convert.ToInt32("2001")))
                    { isOk = true; }
                    break;
                case "000413":
                    //청주지방법원충주지원
                    if (csDvs == "029" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20010290000110"))
                    { isOk = true; }
                    else if (csDvs == "150" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20011500005010"))
                    { isOk = true; }
                    else if (csDvs == "151" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20011510001010"))
                    { isOk = true; }
                    else if ((csDvsCodes.Contains(csDvs) && Convert.ToInt32(dbCsNo.Substring(0, 4)) < Convert.ToInt32("2001")))
                    { isOk = true; }
                    break;
                case "000515":
                    //대구지방법원경북북부지원

                    if (csDvs == "029" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20010290000010"))
                    { isOk = true; }
                    else if (csDvs == "150" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20011500005010"))
                    { isOk = true; }
                    else if (csDvs == "151" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20011510000210"))
                    { isOk = true; }
                    else if ((csDvsCodes.Contains(csDvs) && Convert.ToInt32(dbCsNo.Substring(0, 4)) < Convert.ToInt32("2001")))
                    { isOk = true; }
                    break;
                // In an else-if chain only the first true test counts. The exact matches for 152
                // and 153 come after the ranges, so they are reached only when the range test
                // failed. For example, 20101520000002 lies above the 152 cut-off 20061520000014
                // and reaches its own branch.
                case "000286":
                    //부산고등법원
                    if (csDvs == "023" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("19980230014145"))
                    { isOk = true; }
                    else if (csDvs == "029" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20060290000144"))
                    { isOk = true; }
                    else if (csDvs == "059" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("19970590000018"))
                    { isOk = true; }
                    else if (csDvs == "150" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20071500001133"))
                    { isOk = true; }
                    else if (csDvs == "151" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20071510000175"))
                    { isOk = true; }
                    else if (csDvs == "152" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20061520000014"))
                    { isOk = true; }
                    else if (csDvs == "154" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20041540000014"))
                    { isOk = true; }
                    else if (csDvs == "162" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20071620000133"))
                    { isOk = true; }
                    else if (csDvs == "163" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20061630000034"))
                    { isOk = true; }
                    else if (csDvs == "183" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("20001830000016"))
                    { isOk = true; }
                    else if (csDvs == "152" && dbCsNo == "20101520000002")
                    { isOk = true; }
                    else if (csDvs == "153" && dbCsNo == "20101530000009")
                    { isOk = true; }
                    break;
                case "000200":
                    //광주지방법원목포지원
                    if (csDvs == "004" && (Convert.ToInt64(dbCsNo) <= Convert.ToInt64("19880040000010")))
                    { isOk = true; }
                    break;
                case "000431":
                    //제주지방법원
                    if (csDvs == "003" && (Convert.ToInt64(dbCsNo) <= Convert.ToInt64("19990030000011")))
                    { isOk = true; }
                    break;
                case "000260":
                    //대전고등법원
                    if (csDvs == "001" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("19880010000001"))
                    { isOk = true; }
                    else if (csDvs == "023" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("19860230000209"))
                    { isOk = true; }
                    break;
                // From here on, most courts exempt single exact numbers rather than ranges.
                case "214801":
                    //국방대
                    if (csDvs == "003" && dbCsNo == "20000030000529")
                    { isOk = true; }
                    break;
                case "000210":
                    //광주고등법원
                    if (csDvs == "001" && dbCsNo == "19800010004698")
                    { isOk = true; }
                    else if (csDvs == "004" && dbCsNo == "19810040002181")
                    { isOk = true; }
                    else if (csDvs == "001" && dbCsNo == "19840010007416")
                    { isOk = true; }
                    else if (csDvs == "002" && dbCsNo == "19640020003353")
                    { isOk = true; }
                    break;
                case "513952":
                    //입법조사처
                    if (csDvs == "003" && dbCsNo == "20010030000504")
                    { isOk = true; }
                    break;
                case "000263":
                    //대전고등법원청주재판부
                    if (csDvs == "001" && dbCsNo == "19890010002030")
                    { isOk = true; }
                    break;
                case "000280":
                    //특허법원
                    if (csDvs == "002" && dbCsNo == "19790020000292")
                    { isOk = true; }
                    break;
                // These are two separate ifs rather than an else-if chain. Both only set the same
                // flag, so the outcome is the same either way.
                case "281875":
                    //  시흥시과천출장소
                    if (csDvs == "003" && dbCsNo == "20020030000627")
                    { isOk = true; }
                    if (csDvs == "003" && dbCsNo == "20010030000241")
                    { isOk = true; }
                    break;
                case "260843":
                    //국방부장관
                    if (csDvs == "003" && Convert.ToInt64(dbCsNo) <= Convert.ToInt64("19990030000049"))
                    { isOk = true; }
                    break;
                case "000513":
                    //춘천지방법원강릉지원
                    if (csDvs == "152" && dbCsNo == "20101520000001")
                    { isOk = true; }
                    break;
                case "000590":
                    //창원지방법원항도출장소
                    if (csDvs == "151" && dbCsNo == "20161510000003")
                    { isOk = true; }
                    break;
                case "000100":
                    //해운대지원
                    if (csDvs == "040" && dbCsNo == "20040400000001")
                    { isOk = true; }
                    break;
                case "000600":
                    //문현동출장소
                    if (csDvs == "040" && dbCsNo == "20080400000001")
                    { isOk = true; }
                    break;
                case "000310":
                    //서울가정법원
                    if (csDvs == "013" && dbCsNo == "19940130000001")
                    { isOk = true; }
                    if (csDvs == "013" && dbCsNo == "19940130000006")
                    { isOk = true; }
                    if (csDvs == "013" && dbCsNo == "20150130000007")
                    { isOk = true; }
                    break;
                case "000240":
                    //성남가정법원
                    if (csDvs == "013" && dbCsNo == "19950130000009")
                    { isOk = true; }
                    break;
                case "000411":
                    //부산가정법원
                    if (csDvs == "013" && dbCsNo == "20020130000009")
                    { isOk = true; }
                    break;
                case "000523":
                    //대구가정법원
                    if (csDvs == "013" && dbCsNo == "20070130000006")
                    { isOk = true; }
                    break;
                case "270863":
                    //서울가정법원-보호처분결정
                    if (csDvs == "021" && dbCsNo == "20060210000006")
                    { isOk = true; }
                    break;
                case "310893":
                    //인천가정법원-보호처분결정
                    if (csDvs == "021" && dbCsNo == "20070210000001")
                    { isOk = true; }
                    break;
                case "424934":
                    //마산가정법원-보호처분결정
                    if (csDvs == "021" && dbCsNo == "20080210000006")
                    { isOk = true; }
                    break;
                case "250823":
                    //성남가정법원-보호처분결정
                    if (csDvs == "021" && dbCsNo == "20100210000001")
                    { isOk = true; }
                    break;
                case "523978":
                    //여수출장소-보호처분결정
                    if (csDvs == "021" && dbCsNo == "20110210000002")
                    { isOk = true; }
                    break;
                case "282876":
                    //시흥시과천출장소-행정심판확정신청사건
                    if (csDvs == "003" && dbCsNo == "20120030000002")
                    { isOk = true; }
                    break;
                case "510942":
                    //시흥시과천출장소
                    if (csDvs == "003" && dbCsNo == "20150030000001")
                    { isOk = true; }
                    if (csDvs == "021" && dbCsNo == "20150210000005")
                    { isOk = true; }
                    break;
                case "281873":
                    //의정부지방법원양주지원-행정심판확정신청사건 20150529 
                    if (csDvs == "003" && dbCsNo == "20020030000624")
                    { isOk = true; }
                    break;
                case "421926":
                    //여수지원-보호처분결정
                    if (csDvs == "021" && dbCsNo == "20160210000001")
                    { isOk = true; }
                    break;
                case "000311":
                    //인천지방법원강화도서출장소
                    if (csDvs == "023" && dbCsNo == "19870230000008")
                    { isOk = true; }
                    break;
                case "000423":
                    //수원지방법원평택지원
                    if (csDvs == "001" && dbCsNo == "19830010000148")
                    { isOk = true; }
                    if (csDvs == "001" && dbCsNo == "19820010000008")
                    { isOk = true; }
                    break;
                case "520974":
                    //합동참모본부
                    if (csDvs == "003" && dbCsNo == "20040030000140")
                    { isOk = true; }
                    break;
                case "510944":
                    //충남지방경찰청
                    if (csDvs == "003" && dbCsNo == "19990030000040")
                    { isOk = true; }
                    break;
                case "263848":
                    //공주지원서산출장소-행정심판확정신청사건
                    if (csDvs == "003" && dbCsNo == "20020030000159")
                    { isOk = true; }
                    break;
                case "000270":
                    if (csDvs == "150" && dbCsNo == "19811500000039")
                    { isOk = true; }
                    else if (csDvs == "150" && dbCsNo == "19811500000155")
                    { isOk = true; }
                    break;

            }

            // The result stays false unless one branch matched the court, case type and number.
            return isOk;
        }

        /// <summary>
        /// DB사건번호로 부서명 찾기
        /// </summary>
        /// <param name="csNo"></param>
        /// <returns></returns>
        public static string GetCsDvsTask(string csNo)
        {
            try
            {
                // Only 14-character numbers are looked up. The value comes from
                // SCCd.GetFstmIntgCdAddCtt for the case-type code in the CS_DVS_CD group.
                if (SCUtil.IsEmpty(csNo) || csNo.Length != 14)
                {
                    return "";
                }
                var csDvsCd = GetCsDvsOfCsNo(csNo);
                // IsNoChkCsNo compares this value with task names such as JH and the SCGlbl.Task
                // entries.
                var item = SCCd.GetFstmIntgCdAddCtt(SCGlbl.IntgGrpCd.CS_DVS_CD.GetName(),csDvsCd);
                return item;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        /// 사건구분 코드를 명칭으로 또는 명칭을 코드로 변환한다.
        /// </summary>
        /// <param name="csDvs">사건구분 코드 및 사건구분 명칭</param>
        /// <param name="isConv">코드 또는 명칭</param>
        /// <returns>명칭 또는 코드</returns>
        /// <example>
        /// <para> SCComponent.SCLib.GetCsDvs(해당소스) </para>
        /// <para> 입력값 : csDvs : 122, isConv = false </para>
        /// <para> 결과값 : 형제</para>
        /// </example>
        private static string GetCsDvs(string csDvs, bool isConv = false)
        {
            try
            {
                // result starts as the input, so a value already in the requested form passes
                // unchanged. With isConv true, 156 returns 156; with isConv false, a name returns
                // that name.
                string result = csDvs;
                SCUtil.IsNumber(csDvs);
                if (isConv)
                {
                    if (!SCUtil.IsNumber(csDvs))
                    {
                        result = GetCsDvsNmToCd(csDvs);
                    }
                }
                else
                {
                    if (SCUtil.IsNumber(csDvs))
                    {
                        result = GetCsDvsCdToNm(csDvs);
                    }
                }

                // An empty value after the lookup means no matching code or name, and the message
                // quotes the input.
                if (SCUtil.IsEmpty(result))
                {
                    SCUtil.ShowMsg("오류", "사건구분이 존재하지 않습니다. >> " + csDvs);
                    return "";
                }
                return result;
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        /// 사건구분명칭을 사건구분코드로 변환하여 넘김
        /// </summary>
        /// <param name="csDvsNm"></param>
        /// <returns></returns>
        /// <example>
        /// <para> SCComponent.SCLib.GetCsDvsNmToCd(해당소스) </para>
        /// <para> 입력값 : 지방자치단체 </para>
        /// <para> 결과값 : 154</para>
        /// </example>
        public static string GetCsDvsNmToCd(string csDvsNm)
        {
            try
            {
                // The name is looked up in the CS_DVS_CD group. An empty result means the name is
                // unknown, and GetUserToDbCsNo treats it that way.
                var result = SCCd.GetIntgCdNmToCd(SCGlbl.IntgGrpCd.CS_DVS_CD.GetName(), csDvsNm);
                return result;
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        /// 사건구분코드를 사건구분명칭을 사건구분명칭으로 변환하여 넘김
        /// </summary>
        /// <param name="csDvsCd"></param>
        /// <returns></returns>
        /// <example>
        /// <para> SCComponent.SCLib.GetCsDvsCdToNm(해당소스) </para>
        /// <para> 입력값 : 117 </para>
        /// <para> 결과값 : 지방자치단체</para>
        /// </example>
        public static string GetCsDvsCdToNm(string csDvsCd)
        {
            try
            {
                // This is the reverse lookup in the same group. GetCortUserCsNo and GetOtptCsNo
                // use the name it returns.
                var result = SCCd.GetIntgCdNm(SCGlbl.IntgGrpCd.CS_DVS_CD.GetName(), csDvsCd);
                return result;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        /// 사건구분코드 맞는 입력대리인 권한코드 가져오기
        /// </summary>
        /// <param name="csDvsCd"></param>
        /// <returns></returns>
        public static string GetCsDvsInscrtMtjrCd(string csDvsCd)
        {
            try
            {
                // This reads the list content for the case-type code from the CS_DVS_CD group.
                var adfCtt = SCCd.GetIntgInscrtMtjrCdLstCtt(SCGlbl.IntgGrpCd.CS_DVS_CD.GetName(), csDvsCd);
                // Only the last character of that content is returned, so content ending in 3
                // gives 3. Empty content falls through to the empty string.
                if (SCUtil.IsNotEmpty(adfCtt)) { return adfCtt.Substring(adfCtt.Length - 1); }
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        /// This returns the whole list content that GetCsDvsInscrtMtjrCd cuts down to its last
        /// character.
        /// </summary>
        public static string GetCsDvsInscrtMtjrCdLstCtt(string csDvsCd)
        {
            try
            {
                var adfCtt = SCCd.GetIntgInscrtMtjrCdLstCtt(SCGlbl.IntgGrpCd.CS_DVS_CD.GetName(), csDvsCd);
                return adfCtt;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }


        /// <summary>
        ///     사건일련번호를 넘겨받아 적당히 계산해 7자리를 맞춘다.
        /// </summary>
        /// <param name="csSerNo">사건일련번호</param>
        /// <returns>7자리 숫자열</returns>
        /// <example>
        /// <para> SCComponent.SCLib.GetCsSrno(해당소스) </para>
        /// <para> 입력값 : 1, isConv</para>
        /// <para> 결과값 : 0000001</para>
        /// </example>
        public static string GetCsSrno(string csSerNo)
        {
            try
            {
                // Spaces are removed before the checks, so " 12 " counts as 12.
                var result = SCUtil.SkipSpaces(csSerNo);
                if (SCUtil.IsEmpty(result))
                {
                    SCUtil.ShowMsg("오류", "사건연번을 입력하세요.");
                    return "";
                }
                // At most seven characters are allowed. An eight-digit value gets the same message
                // as a non-numeric one.
                if (result.Length > 7)
                {
                    SCUtil.ShowMsg("오류", "올바른 사건연번이 아닙니다.");
                    return "";
                }
                if (!SCUtil.IsNumber(result))
                {
                    SCUtil.ShowMsg("오류", "올바른 사건연번이 아닙니다.");
                    return "";
                }

                // Values are left-padded to exactly seven digits: 12 becomes 0000012, and 1234567
                // stays as it is.
                result = result.PadLeft(7, '0');
                return result;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        /// DB사건번호 - 팝업 첫 화면의 사건연도 콤보박스에 멕여지는 사건연도
        /// </summary>
        /// <param name="dbCsNo"></param>
        /// <returns></returns>
        /// <example>
        /// <para> SCComponent.SCLib.GetCsYrOfCsNo(해당소스) </para>
        /// <para> 입력값 : dbCsNo = 20151560000001 </para>
        /// <para> 결과값 : 15</para>
        /// </example>
        public static string GetCsYrOfCsNo(string dbCsNo)
        {
            try
            {
                CheckDbCsNo(dbCsNo);
                // This returns the last two year digits at positions 2–3, so 20151560000001 gives
                // 15. Shorter input throws and is reported.
                return dbCsNo.Substring(2, 2);
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        /// DB사건번호로 사건번호를 사건년도, 사건구분, 사건연번으로 분리한 배열
        /// </summary>
        /// <param name="dbCsNo"></param>
        /// <returns></returns>
        /// <example>
        /// <para> SCComponent.SCLib.GetDbCsNoSprt(해당소스) </para>
        /// <para> 입력값 : DB사건번호 : 20151560000001 </para>
        /// <para> 결과값 : [0] = 2015, [1] = 156, [2] = 1</para>
        /// </example>
        public static string[] GetDbCsNoSprt(string dbCsNo)
        {
            // The array is created before the try, so every exit, including the handlers, returns
            // three strings rather than null.
            string[] arrayCsNo = { "", "", "" };
            try
            {
                CheckDbCsNo(dbCsNo);

                // Unlike the other readers of the DB form, this one checks the 14-character length
                // itself and shows a format message.
                if (dbCsNo.Length != 14)
                {
                    SCUtil.ShowMsg("오류", "올바른 사건번호 형식이 아닙니다.");
                    return arrayCsNo;
                }
                arrayCsNo[0] = dbCsNo.Substring(0, 4);
                arrayCsNo[1] = dbCsNo.Substring(4, 3);
                // The serial loses its leading zeros through GetCsSrnoOfCsNo, so 0000001 becomes
                // 1.
                arrayCsNo[2] = GetCsSrnoOfCsNo(dbCsNo);
                return arrayCsNo;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return arrayCsNo;
        }

        /// <summary>
        /// 인지첨부파일일 경우 랜덤인덱스를 이용하여 전자인지첩부용 최저경매가격의 자리수만큼 리턴한다.
        /// </summary>
        /// <returns></returns>
        /// <example>
        /// <para> SCComponent.SCLib.GetElctnLwstCertNo(해당소스) </para>
        /// <para> 입력값 :   </para>
        /// <para> 결과값 : 37023801</para>
        /// </example>
        public static string GetElctnLwstCertNo()
        {
            try
            {
                // NextDouble can return 0. A zero factor would pin the result to the 1000000000
                // floor, so it is drawn again.
                var rd = new Random();
                double rdNo;
                rdNo = rd.NextDouble();
                while (rdNo == 0)
                {
                    rdNo = rd.NextDouble();
                }

                var ms = DateTime.Now.Millisecond;
                // Millisecond runs from 0 to 999. The loop spins until the clock leaves a zero
                // millisecond, so ms ends up between 1 and 999.
                while (ms == 0)
                {
                    ms = DateTime.Now.Millisecond;
                }

                // rdNo * ms / 999 lies strictly between 0 and 1, so the result falls between about
                // 1000000000 and 9999999999 and always has ten digits. For example, rdNo 0.5 and
                // ms 999 give 0.5 × 8999999999 + 1000000000 = 5499999999.5, which Math.Round takes
                // to the even neighbour 5500000000.
                return Math.Round(rdNo * ms / 999 * 8999999999 + 1000000000).ToString();
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        /// 사건번호 다음 사건번호 가져오기
        /// </summary>
        /// <param name="csNo">사건번호</param>
        /// <param name="cortCd">법원코드</param>
        /// <param name="isNxt">true : 다음  false 이전</param>
        /// <returns></returns>
        public static string GetNxtPrevCsNo(string csNo, string cortCd, bool isNxt)
        {
            try
            {
                var sernoInt = 0;
                var serno = "";
                // There are seventeen weights repeating 1, 3, 7, one for each character of the
                // 17-character string built below.
                var multiplyNumber = "13713713713713713";
                var multiNum = "";
                var chkSerno = "";
                var serNoChk = 0;
                // A given court code must be six characters long, and an empty one falls back to
                // the session court.
                if (SCUtil.IsNotEmpty(cortCd))
                {
                    if (cortCd.Length != 6)
                    {
                        var msg = SCUtil.GetNewLineStr("법원코드 오류입니다.", "확인하십시오 : " + cortCd);
                        SCUtil.ShowMsg("오류", msg);
                        return "";
                    }
                }
                else
                {
                    cortCd = SCCort.GetCortCd();
                }

                // The number is validated by rebuilding it through GetDbCsNo from the year (0–3),
                // case type (4–6) and serial (7–13); GetDbCsNo shows its own message on failure. A
                // csNo shorter than 14 characters throws here, and the handlers report it.
                if (SCUtil.IsEmpty(GetDbCsNo(csNo.Substring(0, 4), csNo.Substring(4, 3), csNo.Substring(7, 7))))
                {
                    return "";
                }

                if (isNxt)
                {
                    // Only positions 7–12 are stepped, as a six-digit serial; position 13 is
                    // recomputed below as a check digit. A result of 1 means the serial was
                    // 000000, which is rejected.
                    sernoInt = Convert.ToInt32(csNo.Substring(7, 6)) + 1;
                    if (sernoInt == 1)
                    {
                        var msg = SCUtil.GetNewLineStr("사건번호 오류", "일련번호가 <0> 이거나 사건구분이 없습니다.");
                        SCUtil.ShowMsg("오류", msg);
                        return "";
                    }

                    // 사건연번 999999 다음은 반환하지 않는다.
                    if (sernoInt == 1000000)
                    {
                        return "";
                    }
                }
                else
                {
                    // The second argument 10 is the radix, so the six characters are read as a
                    // decimal number despite their leading zeros.
                    sernoInt = Convert.ToInt32(csNo.Substring(7, 6), 10) - 1;

                    // 사건연번 0 이하는 반환하지 않는다.
                    if (sernoInt == 0)
                    {
                        return "";
                    }
                }

                // This is court code plus two-digit year plus case type, for example 000270 + 15 +
                // 156 = 00027015156.
                serno = cortCd + csNo.Substring(2, 2) + csNo.Substring(4, 3);
                // The loop below pads the new serial with leading zeros to six digits, so 2
                // becomes 000002. It never runs more than six times.
                chkSerno = sernoInt.ToString();

                //자리수 채우기
                for (var j = 0; j < 6; j++)
                {
                    if (chkSerno.Length == 6)
                    {
                        break;
                    }
                    chkSerno = "0" + chkSerno;
                }
                // serno now has 17 characters, one for each weight.
                serno += chkSerno;

                //최종체크용
                for (var i = 0; i < multiplyNumber.Length; i++)
                {
                    multiNum = serno.Substring(i, 1);
                    var cnt = multiplyNumber.Substring(i, 1);
                    serNoChk += Convert.ToInt32(multiNum) * Convert.ToInt32(cnt);
                }
                // For example, court 000270, csNo 20151560000012 and next: the serial 000001 + 1
                // becomes 000002, and serno is 00027015156000002. The weighted sum is
                // 2+21+1+15+7+5+18+6 = 75, and 9 − 5 = 4.
                var chk = 9 - (serNoChk % 10);
                // The result keeps the year and case type from csNo and appends the six-digit
                // serial and the check digit, giving 14 characters. In the example above that is
                // 20151560000024.
                return csNo.Substring(0, 7) + chkSerno + chk;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        /// 사건번호를 사건년도, 사건구분, 사건연번으로 분리한 배열
        /// </summary>
        /// <param name="csNo"></param>
        /// <returns></returns>
        public static string[] GetUserCsNoToArr(string csNo)
        {
            try
            {
                var gitaNo = 0;
                var year = "";
                var nm = "";
                var no = "";
                var nmNo = "";
                // This uses the same split as GetUserToDbCsNo but is lenient. A bad year becomes
                // an empty slot instead of failing the parse, and the case-type name is returned
                // as typed rather than turned into a code.
                csNo = SCUtil.SkipSpaces(csNo);

                for (var i = 0; i < csNo.Length; i++)
                {
                    if (csNo[i] < '0' || csNo[i] > '9')
                    {
                        gitaNo = i;
                        break;
                    }
                }

                // If there is no non-digit at all, or the first character is one, the result is
                // three empty strings.
                if (gitaNo == 0)
                {
                    return
                        new[]
                        {
                            "",
                            "",
                            ""
                        };
                }

                year = csNo.Substring(0, gitaNo);

                // A year prefix that is not two or four digits leaves the first slot empty, while
                // the name and serial are still extracted.
                if (year.Length != 2 && year.Length != 4)
                {
                    year = "";
                }
                else if (year.Length == 2)
                {
                    year = SCDate.GetYear(year);
                }
                else
                {
                    if (SCUtil.IsEmpty(year)) { year = ""; }
                }

                nmNo = csNo.Substring(gitaNo);
                for (var i = 0; i < nmNo.Length; i++)
                {
                    if (nmNo[i] >= '0' && nmNo[i] <= '9')
                    {
                        gitaNo = i;
                        break;
                    }
                }

                nm = nmNo.Substring(0, gitaNo);
                no = nmNo.Substring(gitaNo);

                // Only the serial is normalised, to seven digits through GetCsSrno. An invalid
                // serial shows a message and leaves that slot empty.
                no = GetCsSrno(no);
                return
                    new[]
                    {
                        year,nm,no
                    };
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return
                        new[]
                        {
                            "",
                            "",
                            ""
                        };
        }

        /// <summary>
        ///  값이 올바른 사건번호인지 체크한다.
        /// </summary>
        /// <param name="dbCsNo">DB사건번호</param>
        /// <returns>true : 올바른 사건번호 , false : 올바르지 않은 사건번호</returns>
        /// <example>
        /// <para> SCComponent.SCLib.IsValidCsNoNoMsg(해당소스) </para>
        /// <para> 입력값 : 20151560000001 </para>
        /// <para> 결과값 : true</para>
        /// </example>
        public static bool IsValidCsNoNoMsg(string dbCsNo)
        {
            try
            {
                string outCsSerNo;
                // There are no pre-checks here: IsValidCsNoByCort runs the empty and 14-character
                // tests with isOtptMsg false. GetUserToDbCsNo and GetCsSrno, reached on user-form
                // input, can still show their own messages.
                var ok = IsValidCsNoByCort(SCCort.GetCortCd(), dbCsNo, out outCsSerNo, false, false);
                return ok;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// 해당 DB사건번호에서 사건구분만 3자리로 출력
        /// </summary>
        /// <param name="dbCsNo"></param>
        /// <returns></returns>
        public static string GetCsDvsOfCsNo(string dbCsNo)
        {
            try
            {
                CheckDbCsNo(dbCsNo);
                // This returns positions 4–6, so 20151560000001 gives 156.
                return dbCsNo.Substring(4, 3);
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        /// 해당 DB사건번호에서 사건연번만 출력 (7자리숫자 앞자리 0제거)
        /// </summary>
        /// <param name="dbCsNo"></param>
        /// <returns></returns>
        public static string GetCsSrnoOfCsNo(string dbCsNo)
        {
            try
            {
                CheckDbCsNo(dbCsNo);
                // TryParse screens out non-digits, and parsing drops leading zeros: 0000001
                // becomes 1 and 0000000 becomes 0.
                var result = dbCsNo.Substring(7, 7);
                int outSrno;
                if (Int32.TryParse(result, out outSrno))
                {
                    outSrno = Int32.Parse(result);
                    return outSrno.ToString();
                }
                return "";
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return "";
        }

        /// <summary>
        ///     입력된 email형식이 일치하는지 체크한다.
        /// </summary>
        /// <param name="email">email</param>
        /// <returns>결과(true : 올바른 형식, false : 이메일형식 아님)</returns>
        public static bool IsValidEml(string email)
        {
            try
            {
                if (SCUtil.IsEmpty(email))
                {
                    SCUtil.ShowMsg("오류", "체크할 이메일를 입력하세요.");
                    return false;
                }
                // The pattern has no ^ or $ anchors, so IsMatch is true when any part of the input
                // has the local@domain shape. The domain needs at least one dot, so user@localhost
                // does not match.
                return Regex.IsMatch(email, "[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+(?:\\.[a-zA-Z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?\\.)+[a-zA-Z0-9](?:[a-zA-Z0-9-]*[a-zA-Z0-9])?");
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// 핸드폰 번호의 유효성을 체크한다.
        /// </summary>
        /// <param name="mblTelNo">일반전화, KTF, SKT, LGT 형식의 전화번호</param>
        /// <returns>결과값 : true(사용가능), false(사용불가)</returns>
        public static bool IsValidMblTelNo(string mblTelNo)
        {
            // These are the accepted prefixes. The prefix is whatever comes before the first
            // hyphen of the raw input.
            string[] phoneHeaders = { "010", "011", "016", "017", "018", "019" };

            try
            {
                if (SCUtil.IsEmpty(mblTelNo))
                {
                    SCUtil.ShowMsg("오류", "체크할 핸드폰번호를 입력하세요.");
                    return false;
                }

                // The length rules apply to the string from SCUtil.GetNumrExtrStr, which must be
                // 10 or 11 characters long. The hyphen checks below work on the original input.
                var numstr = SCUtil.GetNumrExtrStr(mblTelNo);
                var numstrLen = numstr.Length;

                if (numstrLen == 0)
                {
                    return false;
                }

                if (numstrLen != 10 && numstrLen != 11)
                {
                    var msg = SCUtil.GetNewLineStr("휴대폰 번호 입력길이가 적절하지 않습니다.", "[주의]  휴대폰 번호를 확인하십시오.");
                    SCUtil.ShowMsg("오류", msg);
                    return false;
                }

                // A hyphen is required. The text before the first hyphen must be a listed prefix,
                // so 0101234-5678 fails with the prefix 0101234.
                var mindex = mblTelNo.IndexOf(SCGlbl.Hyphen);
                if (mindex < 0)
                {
                    var msg = SCUtil.GetNewLineStr("하이픈(-)이 없습니다.", "[주의] 휴대폰 번호를 확인하십시오.");
                    SCUtil.ShowMsg("오류", msg);
                    return false;
                }

                var nGukbun = mblTelNo.Substring(0, mindex);
                if (!phoneHeaders.Contains(nGukbun))
                {
                    var msg = SCUtil.GetNewLineStr("[" + nGukbun + "]은 잘못된 휴대폰 국번입니다.", "[주의] 휴대폰 번호를 확인하십시오.");
                    SCUtil.ShowMsg("오류", msg);
                    return false;
                }

                // A 010 prefix needs 11 digits, while the other listed prefixes allow 10 or 11.
                if (nGukbun == "010" && numstrLen == 10)
                {
                    var msg = SCUtil.GetNewLineStr("010 국번은 반드시 숫자가 11자리여야 합니다.", "[주의] 휴대폰 번호를 확인하십시오.");
                    SCUtil.ShowMsg("오류", msg);
                    return false;
                }

                // Every character of the raw input must be a digit or a hyphen.
                for (var i = 0; i < mblTelNo.Length; i++)
                {
                    numstr = mblTelNo.Substring(i, 1);
                    if (!SCUtil.IsNumber(numstr) && !numstr.Equals(SCGlbl.Hyphen))
                    {
                        var msg = SCUtil.GetNewLineStr("[ " + mblTelNo + " ] 에는 오류 문자가 [ " + numstr + " ] 있습니다.", "[주의] 숫자와 하이픈(-)만 입력해 주십시오.");
                        SCUtil.ShowMsg("오류", msg);
                        return false;
                    }
                }

                
                // The hyphen positions depend on the digit count. Ten digits need hyphens at 3 and
                // 7, as in 011-123-4567; eleven need them at 3 and 8, as in 010-1234-5678.
                var mindex1 = mblTelNo.Substring(3, 1);
                var mindex2 = "";
                if (numstrLen == 10)
                {
                    mindex2 = mblTelNo.Substring(7, 1);
                }
                else
                {
                    mindex2 = mblTelNo.Substring(8, 1);
                }

                if (mindex1 != SCGlbl.Hyphen || mindex2 != SCGlbl.Hyphen)
                {
                    var msg = SCUtil.GetNewLineStr("하이픈(-)위치가 옳바르지 않습니다.", "[주의] 휴대폰 번호를 확인하십시오.");
                    SCUtil.ShowMsg("오류", msg);
                    return false;
                }
                return true;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        ///     입력된 우편번호가 유효한지 체크한다.
        /// </summary>
        /// <param name="postNo">우편번호</param>
        /// <returns>결과(true : 올바른 우펀번호,false : 올바르지 않은 우편번호)</returns>
        /// <example>
        /// <para> SCComponent.SCLib.IsValidPost(해당소스) </para>
        /// <para> 입력값 : 156-097</para>
        /// <para> 결과값 : true</para>
        /// </example>
        public static bool IsValidPost(string postNo)
        {
            try
            {
                if (SCUtil.IsEmpty(postNo))
                {
                    SCUtil.ShowMsg("오류", "체크할 우편번호를 입력하세요.");
                    return false;
                }

                // Only five-character values pass, and the regex then requires all five to be 0–9.
                // A hyphenated form fails the length test.
                if (postNo.Length != 5)
                {
                    return false;
                }
                return Regex.IsMatch(postNo, @"^[0-9]*$");
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// 주민번호 유효성을 체크한다.
        /// </summary>
        /// <param name="rRNo">주민번호</param>
        /// <returns>결과(true : 정상, false : 비정상) </returns>
        public static bool IsValidRrNo(string rRNo)
        {
            try
            {
                if (SCUtil.IsEmpty(rRNo))
                {
                    SCUtil.ShowMsg("오류", "체크할 주민번호를 입력하세요.");
                    return false;
                }
                // Hyphens and spaces are removed before the 13-character test.
                rRNo = rRNo.Replace("-", "");
                rRNo = SCUtil.SkipSpaces(rRNo);

                if (rRNo.Length != 13)
                {
                    return false;
                }

                // The seventh digit must be 1–8. With exactly 13 characters, this unanchored
                // 13-character pattern can only match the whole string.
                var pattern = @"\d{6}[12345678]\d{6}";

                if (!Regex.IsMatch(rRNo, pattern))
                {
                    return false;
                }

                // The century comes from the seventh digit: 1 or 2 gives 19xx, and 3–8 gives 20xx.
                // The first six digits are then checked as a date through SCDate.IsValidDate.
                var year = (Convert.ToInt32(rRNo.Substring(6, 1)) <= 2 ? "19" : "20") + rRNo.Substring(0, 2);
                var month = rRNo.Substring(2, 2);
                var day = rRNo.Substring(4, 2);

                if (!SCDate.IsValidDate(year + month + day))
                {
                    return false;
                }

                var lst = rRNo.Select(n => Convert.ToInt32(n.ToString())).ToArray();
                var weightNmLst = new[]
                {
                    2,3,4,5,6,7,8,9,2,3,4,5
                };
                var sum = 0;

                // A seventh digit of 1–4 is accepted without the checksum.
                if (lst[6] <= 4)
                {
                    return true;
                }

                // A seventh digit of 7 or 8 with an eighth digit of 1–4 is also accepted without
                // the checksum. Only 5, 6 and the remaining 7/8 cases reach the weighted sum.
                if (lst[6] >= 7 && lst[6] <= 8 && lst[7] >= 1 && lst[7] <= 4)
                {
                    return true;
                }

                // The weights run 2–9 and then 2–5 over the first twelve digits.
                for (var i = 0; i < 12; i++)
                {
                    sum += (lst[i] *= weightNmLst[i]);
                }

                // The expected last digit is ((11 − sum % 11) % 10 + 2) % 10. For sum 100: 100 %
                // 11 = 1, 11 − 1 = 10, 10 % 10 = 0, and 0 + 2 = 2, so the last digit must be 2.
                sum = (11 - (sum % 11)) % 10;
                sum += 2;

                sum %= 10;

                if (sum == lst[12])
                {
                    return true;
                }
                return false;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// 전화번호의 유효성을 체크한다.
        /// </summary>
        /// <param name="telNo">일반전화</param>
        /// <returns>결과값 : true(사용가능), false(사용불가)</returns>
        public static bool IsValidTelNo(string telNo)
        {
            try
            {
                string[] preCodes = {
                                "02","031","032","033","041","042","043","044","051","052","053","054","055","061","062"
                            ,"063","064"
                            };

                // Empty input returns false without a message.
                if (SCUtil.IsEmpty(telNo))
                {
                    return false;
                }

                // Exactly two hyphens are required, so a number written without hyphens is
                // rejected even when its digits are right.
                var cnt = telNo.Count(x => x.Equals('-'));
                if (cnt != 2)
                {
                    var msg = SCUtil.GetNewLineStr("적절한 전화번호 형식이 아닙니다." , "SMS 전화 번호를 확인하십시오." , "(예: 02-1234-6789)");
                    SCUtil.ShowMsg("오류", msg);
                    return false;
                }

                for (var i = 0; i < telNo.Length; i++)
                {
                    var numStr = telNo.Substring(i, 1);
                    if (!SCUtil.IsNumber(numStr) && !numStr.Equals(SCGlbl.Hyphen))
                    {
                        var msg = SCUtil.GetNewLineStr("[ " + telNo + " ] 에는 적절하지 않은 문자가 [ " + numStr + " ] 있습니다." , "[주의] 숫자와 하이픈(-)만 허용됩니다." , "(예: 02-1234-6789)");
                        SCUtil.ShowMsg("오류", msg);
                        return false;
                    }
                }

                // The parts are an area code of 2–3 digits, an exchange of 3–4 and a line of 4. So
                // 02-1234-6789 passes, and 02-12-6789 fails on the exchange.
                var splNum = telNo.Split('-');
                if (splNum[0].Length != 2 && splNum[0].Length != 3)
                {
                    var msg = SCUtil.GetNewLineStr("SMS 전화번호의 지역번호 자릿수가 올바르지 않습니다." , "[주의] 두자리 또는 세자리 지역번호" , "(예: 02-1234-6789)");
                    SCUtil.ShowMsg("오류", msg);
                    return false;
                }
                if (splNum[1].Length != 3 && splNum[1].Length != 4)
                {
                    var msg = SCUtil.GetNewLineStr("SMS 전화번호의 국번의 자릿수가 올바르지 않습니다." , "[주의] 세자리 또는 네자리 국번" , "(예: 02-1234-6789)");
                    SCUtil.ShowMsg("오류", msg);
                    return false;
                }
                if (splNum[2].Length != 4)
                {
                    var msg = SCUtil.GetNewLineStr("SMS 전화번호 마지막 자리가 올바르지 않습니다." , "[주의] 네자리 숫자를 입력하십시오." , "(예: 02-1234-6789)");
                    SCUtil.ShowMsg("오류", msg);
                    return false;
                }

                // The area code must be on the list, so mobile prefixes such as 010 fail here even
                // when the lengths fit.
                if (!preCodes.Contains(splNum[0]))
                {
                    var msg = SCUtil.GetNewLineStr("SMS 전화번호의 지역번호가 올바르지 않습니다." , "[주의]  올바른 지역번호를 입력하십시오." , "(예: 02-1234-6789)");
                    SCUtil.ShowMsg("오류", msg);
                    return false;
                }

                return true;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// 입력값이 시간형식인지 체크한다.
        /// </summary>
        /// <param name="time">HHmm형식의 시간값</param>
        /// <returns>결과 false(시간이 아닌 경우), true(시간인 경우)</returns>
        /// <example>
        /// <para> SCComponent.SCLib.IsValidTime(해당소스) </para>
        /// <para> 입력값 : 1105 </para>
        /// <para> 결과값 : true</para>
        /// </example>
        public static bool IsValidTime(string time)
        {
            try
            {
                if (SCUtil.IsEmpty(time))
                {
                    SCUtil.ShowMsg("오류", "체크할 시간을 입력하세요.");
                    return false;
                }
                if (time.Length != 4)
                {
                    return false;
                }

                // With the length fixed at 4, this pattern means four digits.
                var pattern = @"\d{2}\d{2}";
                if (!Regex.IsMatch(time, pattern))
                {
                    return false;
                }

                var hour = time.Substring(0, 2);
                var minute = time.Substring(2, 2);

                // Hours must be 00–23 and minutes 00–59, so 2359 passes while 2400 and 1260 fail.
                if (Convert.ToInt32(hour) > -1 && Convert.ToInt32(hour) < 24 && Convert.ToInt32(minute) > -1 && Convert.ToInt32(minute) < 60)
                {
                    return true;
                }
                return false;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// 입력값이 날짜형식인지 체크한다.
        /// </summary>
        /// <param name="date">입력된 날짜</param>
        /// <returns>true : yyymmdd 형태의 날짜, false : 올바르지 않은 날짜</returns>
        /// <example>
        /// <para> SCComponent.SCLib.IsValidYmd(해당소스) </para>
        /// <para> 입력값 : 20150701 </para>
        /// <para> 결과값 : true</para>
        /// </example>
        public static bool IsValidYmd(string date)
        {
            try
            {
                if (SCUtil.IsEmpty(date))
                {
                    SCUtil.ShowMsg("오류", "체크할 날짜를 입력하세요.");
                    return false;
                }

                if (date.Length != 8)
                {
                    return false;
                }

                // Length 8 plus this pattern means eight digits.
                var pattern = @"\d{4}\d{2}\d{2}";
                if (!Regex.IsMatch(date, pattern))
                {
                    return false;
                }

                var dt = new DateTime();
                string[] format = { "yyyyMMdd", @"yyyy-MM-dd" };
                // An eight-digit string can only match the yyyyMMdd format. The exact parse with
                // the invariant culture rejects dates that do not exist, such as 20150230.
                if (!DateTime.TryParseExact(date,
                    format, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                {
                    return false;
                }
                return true;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return false;
        }

        /// <summary>
        /// 전화번호 형식 변경
        /// 예) 070-1234-5678, (070)1234-5678
        /// </summary>
        /// <param name="num"></param>
        /// <param name="isBracket"></param>
        /// <returns></returns>
        public static string GetTelNoFmt(string num, bool isBracket = false)
        {
            try
            {
                // Empty input is returned as given, after a message.
                if (SCUtil.IsEmpty(num))
                {
                    SCUtil.ShowMsg("오류", "체크할 전화번호를 입력하세요.");
                    return num;
                }
                // The pattern is applied to the string from SCUtil.GetNumrExtrStr, not to the raw
                // input.
                num = SCUtil.GetNumrExtrStr(num);
                var repStr = isBracket ? "($1)$2-$3" : "$1-$2-$3";
                // Group 1 is a known prefix at the start and group 3 the last four digits, with
                // group 2 holding whatever lies between. So 0212345678 becomes 02-1234-5678, or
                // (02)1234-5678 with isBracket. Input with no listed prefix comes back unchanged
                // from Regex.Replace.
                var pattern = "(^070|^050[4|5]|^01[0|1|6|7|8|9]|^02|^03[1-3]|^04[1-4]|^05[1-5]|^06[1-4])([0-9]+)([0-9]{4})";
                return Regex.Replace(num, pattern, repStr);
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return num;
        }

        /// <summary>
        /// 전화번호를 국번, 앞번호, 뒷번호 형식의 배열로 반환
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        public static string[] GetTelNoArr(string num)
        {
            // The three empty strings are returned only from the handlers. Empty input returns
            // null instead.
            var tarr = new[]
            {
                "",
                "",
                ""
            };
            try
            {
                if (SCUtil.IsEmpty(num))
                {
                    SCUtil.ShowMsg("오류", "체크할 전화번호를 입력하세요.");
                    return null;
                }

                // This splits the hyphenated format on the hyphen. The result has three parts when
                // a prefix matched, and a single part holding the whole string when none did.
                tarr = GetTelNoFmt(num).Split(Convert.ToChar(SCGlbl.Hyphen));
                return tarr;
            }
            catch (ArgumentNullException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (ArgumentException ae)
            {
                SCUtil.ShowMsg("오류", ae.Message);
            }
            catch (Exception e)
            {
                SCUtil.ShowMsg("오류", e.Message);
            }
            return tarr;
        }


        /// <summary>
        ///     사건연도 체크.
        /// </summary>
        /// <param name="csYear">사건연도</param>
        private static void CheckCsYear(string csYear)
        {
            // These texts reach the user through the catch(Exception) handler of GetDbCsNo, the
            // only caller.
            if (SCUtil.IsEmpty(csYear))
            {
                throw new Exception("사건연도를 입력하세요.");
            }
            // The year is trimmed for the length and numeric tests and may have up to four digits,
            // so both 15 and 2015 pass.
            if (csYear.Trim().Length > 4)
            {
                throw new Exception("사건연도는 4자리로 이하로 입력하세요.");
            }
            if (!SCUtil.IsNumber(csYear.Trim()))
            {
                throw new Exception("사건연도는 숫자로 입력하세요.");
            }
        }

        /// <summary>
        ///     사건구분 체크.
        /// </summary>
        /// <param name="csDvs">사건구분</param>
        private static void CheckCsDvs(string csDvs)
        {
            if (SCUtil.IsEmpty(csDvs))
            {
                throw new Exception("사건구분을 입력하세요.");
            }
        }

        /// <summary>
        ///     사건일련반호 체크.
        /// </summary>
        /// <param name="csSerno">사건일련번호</param>
        private static void CheckCsSrno(string csSerno)
        {
            if (SCUtil.IsEmpty(csSerno))
            {
                throw new Exception("사건연번을 입력하세요.");
            }

            // Unlike GetCsSrno, this method removes no spaces before testing length and digits.
            if (csSerno.Length > 7)
            {
                throw new Exception("올바른 사건연번이 아닙니다.");
            }

            if (!SCUtil.IsNumber(csSerno))
            {
                throw new Exception("올바른 사건연번이 아닙니다.");
            }
        }

        /// <summary>
        /// DB사건번호 체크.
        /// </summary>
        /// <param name="dbCsNo">DB사건번호</param>
        private static void CheckDbCsNo(string dbCsNo)
        {
            // Only emptiness is checked here. A value that is too short makes the callers'
            // Substring calls throw, and their handlers report it.
            if (SCUtil.IsEmpty(dbCsNo))
            {
                throw new Exception("DB사건번호를 입력하세요.");
            }
        }
    }
}
