using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using TorriNex.Model;
using TorriNex.Types;

namespace TorriNex.Component
{
    /// <summary>
	/// TorriNex.Component.SCDate
	/// </summary>
	///<division>
	///- 개요 : 
    ///TorriNex SCDate Class
	///- 상세 : 
    ///날짜 처리 관련 class
    ///하루를 계산할 때 가능하면 Date type을 사용하지 말자. 왜냐하면 시간 차이에 의해 하루 이른 date가 나올 수 있어 단순화 시키기 위해 사용하지 않는다.
	///</division>
	public class SCDate
    {
        /// <summary>
        /// Shared holiday cache for every date method. Each entry's HldyYmd is either a full
        /// yyyyMMdd date or "9999"+MMdd, a date that recurs every year. An empty list makes
        /// CheckCortHolidayLst throw, so every skip and holiday check fails until a load succeeds.
        /// </summary>
        private static List<SCDateKeyData> LoadSCDateData = new List<SCDateKeyData>();
        //ciivl.effectd 가 적용되는 시점은 20080322부터 이며 이는 조회할 조서 접수일자를 기준으로 한다.
        //노역산일: 조서접수일 2008.03.22일 이전: 기본법 바탕 + 2008.03.21일 이전 법원휴일 + 일요일
        //               조서접수일 2008.03.22일 이후: ciivl.effectd(2008.03.22일 이후부터 작용하는 민법) + 2008.03.21일 이후 법원휴일(관리자에서 원하는 티락으로 구한다.)
        private static string CIVIL_LAW_161_DATE { get; } = "20080322";

        /// <summary>
        /// 공휴일 데이터 가져오기
        /// </summary>
        /// <param name="cortCd"></param>
        /// <returns></returns>
        public static bool LoadCortHolidayLst(string cortCd = "")
        {
            try
            {
                if (!SCGlbl.CheckHttpRequestData()) { throw new Exception("설정된 정보를 확인해보세요."); }

                // The cache is cleared before the request. A failed or empty load therefore leaves
                // no holidays at all rather than the previous list, and callers see false plus an
                // error message.
                LoadSCDateData  = new List<SCDateKeyData>();
                
                string sUrl         = SCGlbl.GetServerUrl().TrimEnd('/') + SCGlbl.CortHolidayLst;
                JObject requestInfo = SCGlbl.GetJObject("cortCd", cortCd);

                var resultJson  = TorriNex.Http.SCHttp.CallServiceGet<TransferDataType<SCDateData>>(TorriNex.Http.SCHttp.HttpWebRequest(sUrl, requestInfo.ToString(), false), null);
                // Only a non-empty list counts as success. A reply with zero holidays returns
                // false and leaves the cache empty.
                if (resultJson != null && resultJson.Data != null && resultJson.Data.SCDateList != null && resultJson.Data.SCDateList.Count > 0)
                {
                    LoadSCDateData = resultJson.Data.SCDateList;
                    return true;
                }
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 법원공휴일 조회
        /// </summary>
        /// <returns></returns>
        public static IReadOnlyList<SCDateKeyData> GetCortHolidayLst()
        {
            return LoadSCDateData;
        }

        /// <summary>
        /// 주어진 날짜가 법원공휴일인지 확인
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static bool IsCortHoliday(string date)
        {
            try
            {   
                // The exact yyyyMMdd key or the yearly "9999"+MMdd one matches. Sundays are not
                // checked; IsHldy covers them.
                string yearlyHldyYmd = "9999" + date.Substring(4, 2) + date.Substring(6, 2);
                if (LoadSCDateData.Where(x => x.HldyYmd.Equals(date) || x.HldyYmd.Equals(yearlyHldyYmd)).FirstOrDefault() != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (ArgumentNullException ANEx)
            {
                SCUtil.ShowMsg("오류", ANEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 시작일자와 종료일자 사이의 일수를 구한다. return 음수가 될 수 있으므로 확인 필요
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <returns></returns>
        public static int GetDaysBetween(string startDate, string endDate)
        {
            try
            {
                startDate = GetDbDateStr(startDate);
                // GetDbDateStr has already shown its own message before returning "". Throwing
                // here shows a second message and makes the method return -1.
                if (startDate == "") { throw new Exception("시작날짜를 구할수 없습니다."); }
                endDate = GetDbDateStr(endDate);
                if (endDate == "") { throw new Exception("종료날짜를 구할수 없습니다."); }
                DateTime dtStart  = GetDateTime(startDate);
                // Both dates are built at midnight with no time part, so TimeSpan.Days is the
                // exact calendar difference. For example, 20220407 to 20220410 gives 3. The result
                // is negative when endDate is earlier.
                TimeSpan timeSpan = (GetDateTime(endDate) - dtStart);
                return timeSpan.Days;
            }
            catch (OverflowException OEx)
            {
                SCUtil.ShowMsg("오류", OEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            // -1 is both the error value and a real result for an end date one day before the
            // start, so callers cannot tell them apart.
            return -1;
        }

        /// <summary>
		/// 날짜인지 확인하기
        /// 공백은 무조건 제거
        /// yyyy.mm.dd 는 yyyymmdd 로 공백 없는 숫자로 출력
        /// yy.mm.dd 는 yyyymmdd 로 공백 없는 숫자로 출력
        /// 값이 다르면 ''를 리턴
		/// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static string GetDbDateStr(string date)
        {
            try
            {
                if (SCUtil.IsEmpty(date)) 
				{ 
					string errMsg = SCUtil.GetNewLineStr(new string[] { "날짜를 입력하세요.", "(예: 20220407 or 2022-04-07)" });
					SCUtil.ShowMsg("오류", errMsg); 
					throw new Exception(errMsg); 
				}
                // Spaces are removed first so that input like "2022. 4. 7" still reduces to digits
                // below.
                date = SCUtil.SkipSpaces(date);
                
                //ex: 2002-03-02
                string sOnlyDigit = Regex.Replace(date, "[^0-9]", "");
                if (sOnlyDigit.Length < 1) 
                { 
					string errMsg = SCUtil.GetNewLineStr(new string[] { date + " : 올바른 형식의 일자가 아닙니다.", "(예: 20220407 or 2022-04-07)" });
					SCUtil.ShowMsg("오류", errMsg); 
					throw new Exception(errMsg); 
				}
                if (sOnlyDigit.Length != 6 && sOnlyDigit.Length != 8) 
                { 
					string errMsg = SCUtil.GetNewLineStr(new string[] { date + " : 올바른 형식의 일자가 아닙니다.", "(예: 20220407 or 2022-04-07)" });
					SCUtil.ShowMsg("오류", errMsg); 
					throw new Exception(errMsg); 
				}
                // A 6-digit input is read as yyMMdd and its two-digit year is widened by GetYear.
                // For example, 220407 becomes 20220407 and 990101 becomes 19990101.
                if (sOnlyDigit.Length == 6) { sOnlyDigit = GetYear(sOnlyDigit.Substring(0, 2)) + sOnlyDigit.Substring(2); }
                // Length alone is not enough. This rejects impossible dates such as 20220230
                // before GetDateTime would throw on them.
                if (!IsValidDate(sOnlyDigit)) 
                { 
					string errMsg = SCUtil.GetNewLineStr(new string[] { date + " : 올바른 형식의 일자가 아닙니다.", "(예: 20220407 or 2022-04-07)" });
					SCUtil.ShowMsg("오류", errMsg); 
					throw new Exception(errMsg); 
				}
                return sOnlyDigit;
            }
            catch (RegexMatchTimeoutException REx)
            {
                SCUtil.ShowMsg("오류", REx.Message);
            }
            catch (Exception Ex) 
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            // Every failure has already been shown to the user, often twice, because the throw
            // sites call ShowMsg before throwing and the catch calls it again. Callers treat "" as
            // "stop" and must not show another message.
            return "";
        }

        /// <summary>
        /// 날짜 문자열 -> DateTime 타입 변환
        /// </summary>
        /// <param name="dateString"></param>
        /// <returns></returns>
        private static DateTime GetDateTime(string dateString)
        {
            try
            {
                // Expects exactly yyyyMMdd as produced by GetDbDateStr. Any other shape throws,
                // and the exception is re-raised with only its message, so the original stack
                // trace is lost.
                return new DateTime(Convert.ToInt32(dateString.Substring(0, 4)), Convert.ToInt32(dateString.Substring(4, 2)), Convert.ToInt32(dateString.Substring(6, 2)));
            }
            catch (OverflowException OEx) 
            {
                throw new OverflowException(OEx.Message);
            }
            catch (Exception Ex)       
            {
                throw new Exception(Ex.Message);
            }
        }

        /// <summary>
        /// 날짜 형식 배열 "yyyyMMdd", "yyyy.MM.dd", "yyyy/MM/dd", "yyyy-MM-dd"
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static bool IsValidDate(string date)
        {
            try
            {
                if (SCUtil.IsEmpty(date)) { throw new Exception("유효성 검증할 날짜문자열이 빈값입니다."); }
                       
                // Only the first format can match when called from GetDbDateStr, because
                // separators are already stripped by then. The others allow direct calls with
                // formatted strings.
                string[] dateFormats = { "yyyyMMdd", "yyyy.MM.dd", "yyyy/MM/dd", "yyyy-MM-dd" };
                DateTime result;
                result = new DateTime();
                if (DateTime.TryParseExact(date, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                {
                    return true;
                }
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 시간 형식인지 확인하기
        /// 공백은 무조건 제거
        /// HH:mm 은 HHmm 로 공백 없는 숫자로 출력
        /// 값이 다르면 ''를 리턴
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public static string GetDbTimeStr(string time) 
        {
            try
            {
                // Empty or null input skips everything and returns "" without a message, unlike
                // the date parser.
                if (SCUtil.IsNotEmpty(time))
                {
                    time = SCUtil.SkipSpaces(time);
                    // Only 4 characters (HHmm) or 5 characters (HH:mm) are accepted once spaces
                    // are removed. The hour must be 00 to 23 and the minute 00 to 59, so "0930"
                    // and "09:30" both return "0930".
                    if (time.Length != 4&&time.Length != 5) { return ""; }
                    var patHHmm = "^([01][0-9]|2[0-3])([0-5][0-9])$";
                    if (time.Length == 4)
                    {
                        if (!Regex.IsMatch(time, patHHmm)) { return ""; }
                    }
                    var patHHcmm = "^([01][0-9]|2[0-3]):([0-5][0-9])$";
                    if (time.Length == 5)
                    {
                        if (!Regex.IsMatch(time, patHHcmm)) { return ""; }
                    }

                    if (time.Length == 5)
                    {
                        time = time.Replace(":", "");
                    }

                    return time;
                }
            }
            catch (RegexMatchTimeoutException REx)
            {
                SCUtil.ShowMsg("오류", REx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 다음 몇월의 date를 구한다.(법원일자 및 주말이랑 상관 없이 날짜가 지난것도 포함으로 날짜를 구함)
        /// return string.Empty or yyyyMMdd
        /// </summary>
        /// <param name="date"></param>
        /// <param name="months"></param>
        public static string GetNxtMmYmd(string date, int months)
        {
            try
            {
                date = GetDbDateStr(date);
                if (SCUtil.IsEmpty(date)) { return ""; }
                DateTime dtDateTime = GetDateTime(date);
                // AddMonths clamps to the last valid day of the target month. For example,
                // 20220131 plus 1 month gives 20220228, not a day in March.
                DateTime nxtMmDay = dtDateTime.AddMonths(months);
                return string.Format("{0:yyyyMMdd}", nxtMmDay);
            }
            catch (ArgumentOutOfRangeException AROEx)
            {
                SCUtil.ShowMsg("오류", AROEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 날짜로부터 다음 월이 공휴일이면 다음 평일로 날짜를 계산한다.(일요일 포함)
        /// </summary>
        /// <param name="date"></param>
        /// <param name="months"></param>
        /// <returns></returns>
        public static string GetNxtMmYmdSkipLastHldy(string date, int months)
        {
            try
            {
                // Fails fast when no holiday data is loaded. Otherwise IsHldy would throw on every
                // call, catch it internally and return false, and the result would silently skip
                // nothing.
                CheckCortHolidayLst();

                string nxtMmYmd = GetNxtMmYmd(date, months);
                if (SCUtil.IsEmpty(nxtMmYmd)) { return ""; }

                // Moves forward one day at a time past Sundays and court holidays. The loop ends
                // only because IsHldy returns false on any error.
                while (IsHldy(nxtMmYmd))
                {
                    nxtMmYmd = GetNxtYmd(nxtMmYmd, 1);
                }

                return nxtMmYmd;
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
        /// 날짜로부터 다음 월이 공휴일이 계산한 민법 기준일정후 이면 다음 평일로 날짜를 계산한다.(토, 일 포함) 2008년 3월 22일 기준
        /// </summary>
        /// <param name="date"></param>
        /// <param name="months"></param>
        /// <param name="receiptDate"></param>
        /// <returns></returns>
        public static string GetNxtMmYmdSkipLastHldy161(string date, int months, string receiptDate)
        {
            try
            {
                CheckCortHolidayLst();

                // The first pass uses the Sunday-only rule. Saturdays are added below only when
                // the receipt date falls on or after CIVIL_LAW_161_DATE.
                string nxtMmYmd = GetNxtMmYmdSkipLastHldy(date, months);
                if (SCUtil.IsEmpty(nxtMmYmd)) { return ""; }

                string rdate = GetDbDateStr(receiptDate);
                // A missing or invalid receipt date falls back to the older Sunday-only result.
                // GetDbDateStr will already have shown an error for it.
                if (SCUtil.IsEmpty(rdate)) { return nxtMmYmd; }
                //현재일(조서접수일이 2008년 3월 22일 이상일 경우:민법은 시행일로 부터 민법이 작동(음력 광침몰일 제외) + 2008년 3월 21일 까지는 법원공휴일(관리자에서 수정할 수 있다.)
                //현재일(조서접수일이 2008년 3월 22일 미만일 경우:기본법 있는 그대로(아직 민법 개정안이 넘어오지 않았다.) + 2008년 3월 21일 까지는 일요일(필요 시 관리자에서 수정할 수 있다.)
                if (Convert.ToInt32(rdate) < Convert.ToInt32(CIVIL_LAW_161_DATE)) { return nxtMmYmd; }

                // For receipt dates on or after 20080322, Saturdays are also skipped. Compare this
                // with GetNxtYmdSkipLastHldy161, which only runs this loop when the date lands on
                // a Saturday. The result is the same here, because the first pass already leaves a
                // non-Sunday, non-holiday date.
                while (IsHldyWSat(nxtMmYmd))
                {
                    nxtMmYmd = GetNxtYmd(nxtMmYmd, 1);
                }

                return nxtMmYmd;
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
        /// 날짜로부터 일수를 더한 날짜를 계산하고, 공휴일(일요일 포함)이면 다음 평일로 날짜를 계산한다.
        /// </summary>
        /// <param name="date"></param>
        /// <param name="days"></param>
        public static string GetNxtYmdSkipLastHldy(string date, int days)
        {
            try
            {
                CheckCortHolidayLst();

                string nxtYmd = GetNxtYmd(date, days);
                if (SCUtil.IsEmpty(nxtYmd)) { return ""; }
                while (IsHldy(nxtYmd))
                {
                    nxtYmd = GetNxtYmd(nxtYmd, 1);
                }
                return nxtYmd;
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
        /// 날짜로부터 일수를 더한 날짜를 계산하고, 공휴일이면 다음 평일로 날짜를 계산한다.
        /// (조서접수일 Description: 2008.03.21일 이전: 기본법 바탕 + 2008.03.21일 이전 법원휴일, 2008.03.22일 이후: 민법 개정첫날 시작 + 2008.03.22일 이후 법원휴일(관리자에서 원하는 티락으로 구한다.))
        /// </summary>
        /// <param name="date"></param>
        /// <param name="days"></param>
        /// <param name="receiptDate"></param>
        public static string GetNxtYmdSkipLastHldy161(string date, int days, string receiptDate)
        {
            try
            {
                CheckCortHolidayLst();

                string nxtYmd = GetNxtYmdSkipLastHldy(date, days);
                if (SCUtil.IsEmpty(nxtYmd)) { return ""; }
                string rdate = GetDbDateStr(receiptDate);
                if (SCUtil.IsEmpty(rdate)) { return nxtYmd; }
                if (Convert.ToInt32(rdate) < Convert.ToInt32(CIVIL_LAW_161_DATE)) { return nxtYmd; }
                // The first pass already skipped Sundays and holidays, so the only day left to
                // handle is a Saturday. Stepping one day forward puts the date on Sunday, and the
                // loop then walks on to the next weekday that is not a holiday.
                if (IsSat(nxtYmd))
                {
                    nxtYmd = GetNxtYmd(nxtYmd, 1);
                    while (IsHldyWSat(nxtYmd))
                    {
                        nxtYmd = GetNxtYmd(nxtYmd, 1);
                    }
                }
                return nxtYmd;
            }
            catch (OverflowException OEx)
            {
                SCUtil.ShowMsg("오류", OEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 날짜로부터 일수를 더한 날짜를 계산하고, 공휴일 또는 토요일이면 다음 평일로 날짜를 계산한다.
        /// </summary>
        /// <param name="date"></param>
        /// <param name="days"></param>
        public static string GetNxtYmdSkipLastHldyWSat(string date, int days)
        {
            try
            {
                CheckCortHolidayLst();

                string nxtYmd = GetNxtYmdSkipLastHldy(date, days);
                if (SCUtil.IsEmpty(nxtYmd)) { return ""; }
                if (IsSat(nxtYmd))
                {
                    nxtYmd = GetNxtYmd(nxtYmd, 1);
                    while (IsHldyWSat(nxtYmd))
                    {
                        nxtYmd = GetNxtYmd(nxtYmd, 1);
                    }
                }
                return nxtYmd;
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
        /// 날짜로부터 일수를 더한 날짜를 계산한다.
        /// </summary>
        /// <param name="date"></param>
        /// <param name="days"></param>
        /// <returns></returns>
        public static string GetNxtYmd(string date, int days)
        {
            try
            {
                // Zero or a negative number of days returns the input unchanged, with a message
                // and without normalizing it. The step loops always pass 1, so they are not
                // affected.
                if (days < 1) { SCUtil.ShowMsg("오류", "날짜를 계산하기 위한 일수는(days) 0 보다 커야 합니다."); return date; }
                date = GetDbDateStr(date);
                if (SCUtil.IsEmpty(date)) { return ""; }
                DateTime dtDateTime = GetDateTime(date);
                DateTime nxtDay = dtDateTime.AddDays(days);
                return string.Format("{0:yyyyMMdd}", nxtDay);
            }
            catch (ArgumentOutOfRangeException AROEx)
            {
                SCUtil.ShowMsg("오류", AROEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 출력 될 날짜 포멧 생성, 년 월 일 뒤에 구분자를 붙인다.(예: 2022. 4. 7. )
        /// </summary>
        /// <param name="date"></param>
        /// <param name="delimiter"></param>
        /// <returns></returns>
        public static string GetPrintDate(string date, string delimiter = ". ")
        {
            try
            {
                if (SCUtil.IsEmpty(delimiter)) { delimiter = ". "; }
                date = GetDbDateStr(date);
                if (SCUtil.IsEmpty(date)) { return ""; }
                // Month and day go through int to drop leading zeros. The delimiter is added after
                // the day as well. For example, 20220407 with ". " gives "2022. 4. 7. ".
                return date.Substring(0, 4) + delimiter + Convert.ToInt32(date.Substring(4, 2)).ToString() + delimiter + Convert.ToInt32(date.Substring(6, 2)).ToString() + delimiter;
            }
            catch (ArgumentOutOfRangeException AROEx)
            {
                SCUtil.ShowMsg("오류", AROEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 입력받은 날짜로부터 days 이전 날짜 구하기
        /// </summary>
        /// <param name="date"></param>
        /// <param name="days"></param>
        /// <returns></returns>
        public static string GetPrevYmd(string date, int days)
        {
            try
            {
                if (days < 1) { SCUtil.ShowMsg("오류", "날짜를 계산하기 위한 일수는(days) 0 보다 커야 합니다."); return date; }
                date = GetDbDateStr(date);
                if (SCUtil.IsEmpty(date)) { return ""; }
                DateTime dtDateTime = GetDateTime(date);
                // Mirrors GetNxtYmd: the value passed in must be positive and is negated here.
                DateTime prevDay = dtDateTime.AddDays(days * -1);
                return string.Format("{0:yyyyMMdd}", prevDay);
            }
            catch (ArgumentOutOfRangeException AROEx)
            {
                SCUtil.ShowMsg("오류", AROEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 입력받은 날짜로부터 days 이전 법원공휴일수를 제외한 이전 날짜 일자 구하기, 공휴일 포함
        /// </summary>
        /// <param name="date"></param>
        /// <param name="days"></param>
        /// <returns></returns>
        public static string GetPrevYmdSkipLastHldy(string date, int days)
        {
            try
            {
                CheckCortHolidayLst();

                string prevYmd = GetPrevYmd(date, days);
                if (SCUtil.IsEmpty(prevYmd)) { return ""; }
                // Walks backward past Sundays and court holidays, so the result is the nearest
                // earlier working day.
                while (IsHldy(prevYmd))
                {
                    prevYmd = GetPrevYmd(prevYmd, 1);
                }
                return prevYmd;
            }
            catch (ArgumentOutOfRangeException AROEx)
            {
                SCUtil.ShowMsg("오류", AROEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 입력받은 날짜로부터 days 이전 법원공휴일수를 제외한 이전 날짜 일자 구하기, 민법 기준 2008년 3월 22일
        /// </summary>
        /// <param name="date"></param>
        /// <param name="days"></param>
        /// <param name="receiptDate"></param>
        /// <returns></returns>
        public static string GetPrevYmdSkipLastHldy161(string date, int days, string receiptDate)
        {
            try
            {
                CheckCortHolidayLst();

                string prevYmd = GetPrevYmdSkipLastHldy(date, days);
                if (SCUtil.IsEmpty(prevYmd)) { return ""; }
                string rdate = GetDbDateStr(receiptDate);
                if (SCUtil.IsEmpty(rdate)) { return prevYmd; }
                if (Convert.ToInt32(rdate) < Convert.ToInt32(CIVIL_LAW_161_DATE)) { return prevYmd; }
                // The backward version of the Saturday rule. Stepping back one day lands on
                // Friday, and the loop keeps going back past any further holidays or weekend days.
                if (IsSat(prevYmd))
                {
                    prevYmd = GetPrevYmd(prevYmd, 1);
                    while (IsHldyWSat(prevYmd))
                    {
                        prevYmd = GetPrevYmd(prevYmd, 1);
                    }
                }
                return prevYmd;
            }
            catch (OverflowException OEx)
            {
                SCUtil.ShowMsg("오류", OEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 입력받은 날짜로부터 days 이전 법원공휴일수를 제외한 공휴일수를 제외한 이전 날짜 일자 구하기
        /// </summary>
        /// <param name="date"></param>
        /// <param name="days"></param>
        /// <returns></returns>
        public static string GetPrevYmdSkipLastHldyWSat(string date, int days)
        {
            try
            {
                CheckCortHolidayLst();

                string prevYmd = GetPrevYmdSkipLastHldy(date, days);
                if (SCUtil.IsEmpty(prevYmd)) { return ""; }
                if (IsSat(prevYmd))
                {
                    prevYmd = GetPrevYmd(prevYmd, 1);
                    while (IsHldyWSat(prevYmd))
                    {
                        prevYmd = GetPrevYmd(prevYmd, 1);
                    }
                }
                return prevYmd;
            }
            catch (ArgumentOutOfRangeException AROEx)
            {
                SCUtil.ShowMsg("오류", AROEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 입력받은 년자로 현재세기 년도구하기
        /// 년도가 두자리로 들어 올 경우 1900 or 2000을 붙여서 4자리 방환
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public static string GetYear(string year)
        {
            // The message shown here mentions days, not the year. It is reached only when GetYear
            // is called directly with an empty value.
            if (SCUtil.IsEmpty(year)) { SCUtil.ShowMsg("오류", "날짜를 계산하기 위한 일수는(days) 0 보다 커야 합니다."); return ""; }
            try
            {
                string ret = year;
                // A 1-digit year is zero-padded and a 3-digit year keeps its last two digits. A
                // 4-digit year passes through unchanged.
                if (year.Length == 1) { ret = "0" + year; }
                else if (year.Length == 3) { ret = year.Substring(1, 2); }
                if (ret.Length == 2)
                {
                    // Pivot at 50: 51 to 99 map to the 1900s and 00 to 50 map to the 2000s. For
                    // example, "50" gives 2050 and "51" gives 1951.
                    if (Convert.ToInt32(ret) > 50)
                    {
                        ret = "19" + ret; // 1951 ~ 1999
                    }
                    else
                    {
                        ret = "20" + ret; // 2000 ~ 2050
                    }
                }
                return ret;
            }
            catch (OverflowException OEx)
            {
                SCUtil.ShowMsg("오류", OEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return "";
        }

        /// <summary>
        /// 법원 공유일(일요일+법원달력공유일) 확인
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static bool IsHldy(string date)
        {
            try
            {
                CheckCortHolidayLst();
                date = GetDbDateStr(date);
                if (SCUtil.IsEmpty(date)) { return false; }
                DateTime dateTime = GetDateTime(date);
                if (dateTime.DayOfWeek == DayOfWeek.Sunday) { return true; }
                // Yearly holidays are stored with the year "9999", so a fixed month and day
                // matches in every year. For example, 20220301 is checked against 99990301.
                string yearlyHldyYmd = "9999" + date.Substring(4, 2) + date.Substring(6, 2);
                if (LoadSCDateData.Where(x => x.HldyYmd.Equals(yearlyHldyYmd)).FirstOrDefault() != null)
                {
                    return true;
                }
                // Then the exact date is checked, which covers one-off holidays.
                if (LoadSCDateData.Where(x => x.HldyYmd.Equals(date)).FirstOrDefault() != null)
                {
                    return true;
                }
                return false;
            }
            catch (ArgumentOutOfRangeException AROEx)
            {
                SCUtil.ShowMsg("오류", AROEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            // Errors return false, so a caller's skip loop stops instead of running forever, and
            // it may stop on a date that is really a holiday.
            return false;
        }

        /// <summary>
        /// 법원 공유일(일요일+법원달력공유일) 확인
        ///  입력받은 조서접수일이 2008년 3월 22일 이상일 경우 공휴일기준: 민법
        ///  입력받은 조서접수일이 2008년 3월 22일 미만일 경우 공휴일기준: 기본법
        /// </summary>
        /// <param name="date"></param>
        /// <param name="receiptDate"></param>
        /// <returns></returns>
        public static bool IsHldy161(string date, string receiptDate)
        {
            try
            {
                CheckCortHolidayLst();
                string rdate = GetDbDateStr(receiptDate);
                // Like the 161 date methods, an unusable receipt date falls back to the
                // Sunday-only rule.
                if (SCUtil.IsEmpty(rdate)) { return IsHldy(date); }
                //입력받은 조서접수일이 민법시행전의 날짜면 기본법 기준 공휴일 계산 (2008년 3월 21일 까지)
                if (Convert.ToInt32(rdate) < Convert.ToInt32(CIVIL_LAW_161_DATE)) { return IsHldy(date); }//기본법
                //입력받은 조서접수일이 민법시행후의 날짜면 민법 기준 공휴일 계산 (2008년 3월 22일 부터)
                return IsHldyWSat(date);//민법
            }
            catch (OverflowException OEx)
            {
                SCUtil.ShowMsg("오류", OEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 법원 공유일(토+일+법원달력공유일) 확인
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static bool IsHldyWSat(string date)
        {
            try
            {
                CheckCortHolidayLst();
                date = GetDbDateStr(date);
                if (SCUtil.IsEmpty(date)) { return false; }
                DateTime dateTime = GetDateTime(date);
                // The same as IsHldy, except that Saturday also counts. This is the rule used for
                // receipt dates on or after 20080322.
                if (dateTime.DayOfWeek == DayOfWeek.Saturday || dateTime.DayOfWeek == DayOfWeek.Sunday) { return true; }
                string yearlyHldyYmd = "9999" + date.Substring(4, 2) + date.Substring(6, 2);
                if (LoadSCDateData.Where(x => x.HldyYmd.Equals(yearlyHldyYmd)).FirstOrDefault() != null)
                {
                    return true;
                }
                if (LoadSCDateData.Where(x => x.HldyYmd.Equals(date)).FirstOrDefault() != null)
                {
                    return true;
                }
                return false;
            }
            catch (ArgumentOutOfRangeException AROEx)
            {
                SCUtil.ShowMsg("오류", AROEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return false;
        }

        /// <summary>
        /// 토요일확인
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static bool IsSat(string date)
        {
            try
            {
                date = GetDbDateStr(date);
                if (SCUtil.IsEmpty(date)) return false;
                DateTime dateTime = GetDateTime(date);
                if (dateTime.DayOfWeek == DayOfWeek.Saturday)
                {
                    return true;
                }
            }
            catch (ArgumentException AEx)
            {
                SCUtil.ShowMsg("오류", AEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return false;
        }

        /// <summary>
        /// dateStr을 계산하여 요일을 구한다.
        /// </summary>
        public static string GetDayOfWeek(string dateStr, bool isFullName = false)
        {
            try
            {
                // The input must already be exactly 8 digits. Formatted dates like "2022-04-07"
                // fail the pattern below and return "" without a message.
                if (SCUtil.IsEmpty(dateStr)) { return ""; }

                string[] arrDayOfWeekNm = { "일", "월", "화", "수", "목", "금", "토" };

                //ex: 20020302
                var patYYYYMMDD = "^[0-9]{4}[0-9]{2}[0-9]{2}$";
                if (Regex.IsMatch(dateStr, patYYYYMMDD))
                {
                    DateTime dtDt   = GetDateObj(dateStr);
                    // The array order follows DayOfWeek, where Sunday is 0. This matters if the
                    // array is ever reordered.
                    string dayOfWeek = arrDayOfWeekNm[(int)dtDt.DayOfWeek];
                    if (isFullName && dayOfWeek != "") { dayOfWeek = dayOfWeek + "요일"; }
                    return dayOfWeek;
                }
            }
            catch (RegexMatchTimeoutException REx)
            {
                SCUtil.ShowMsg("오류", REx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return "";
        }

        /// <summary>
        /// db 문자열을 DateTime으로 변환
        /// </summary>
        /// <param name="date"></param>
        /// <returns></returns>
        public static DateTime GetDateObj(string date)
        {
            // On failure this returns default(DateTime), 0001-01-01, which is a real date and not
            // a recognizable error marker.
            DateTime result = new DateTime();
            try
            {
                result = GetDateTime(GetDbDateStr(date));
                return result;
            }
            catch (ArgumentNullException ANEx)
            {
                SCUtil.ShowMsg("오류", ANEx.Message);
            }
            catch (Exception Ex)
            {
                SCUtil.ShowMsg("오류", Ex.Message);
            }
            return result;
        }

        /// <summary>
        /// 법원공휴일 확인
        /// </summary>
        private static void CheckCortHolidayLst()
        {
            // Every holiday-aware method calls this first, so LoadCortHolidayLst must have
            // succeeded at least once before any of them is used.
            if (LoadSCDateData.Count == 0) { throw new Exception(SCUtil.GetNewLineStr(new string[] { "법원 공휴일 정보가 없습니다.", "법원 공휴일 정보를 Load 하세요." })); }
        }
    }
}
