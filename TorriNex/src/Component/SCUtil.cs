/*
 * Static helpers for a WinForms client: string tests and formatting, byte-length padding and
 * centering, range-filter parsing and matching, modal message dialogs, URL and Base64 encoding,
 * and JSON request messages sent through SCGear. Most methods wrap their body in try/catch. On an
 * exception they show it in a modal dialog through ShowMsg and return a fallback value, so callers
 * get a default instead of an exception. GetPcPgmArgv writes the shared settings kept in SCGlbl,
 * SCUser and SCCort into a "key=value&..." string, and GetParamMap reads such a string back into
 * those same settings. The Open*, CheckConnectWeb and ConnectWeb methods each build a "param"
 * JObject, wrap it in a header object naming the target system, program and division, and pass its
 * text to SCGear.SendMessage.
 */
using TorriNex.Http;
using TorriNex.Message;
using TorriNex.Setting;
using TorriNex.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;


namespace TorriNex.Component
{

    /// <summary>
    /// All members are static, and the class declares no fields, so the state these methods read or
    /// change lives in SCGlbl, SCUser, SCCort and SCGear.
    /// </summary>
    public class SCUtil
	{
		/**
		 * 문자열이 null이면 공백 문자열로 반환
		 * @param value
		 * @return value
		 */
		public static string NullToEmpty(string value)
        {
			try
			{
				// Only null is mapped to empty; a whitespace-only string comes back unchanged,
				// unlike IsEmpty(string), which treats it as empty.
				if (value == null)
                {
					return string.Empty;
                }

				return value;
			}
			catch (ArgumentNullException e)
			{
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

			return "";
		}

		/**
		 * 문자열이 숫자인지 체크
		 * @param value
		 * @return bool
		 */
		public static bool IsNumber(string value)
		{
			try
			{
				// Null, empty and whitespace-only input gives false before the digit test runs.
				if (IsEmpty(value))
				{
					return false;
				}

				// char.IsDigit accepts any Unicode decimal digit, not only ASCII 0-9, while a sign
				// or decimal point fails the test, so "-5" and "1.5" give false.
				if (value.All(char.IsDigit))
				{
					return true;
				}
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/**
		 * 문자열에서 공백제거
		 * @param value
		 * @return value.Replace(" ","");
		 */
		public static string SkipSpaces(string value)
		{
			try
			{
				if (IsEmpty(value))
				{
					return "";
				}

				// Only the ASCII space character is removed; tabs and other whitespace stay, so "1
				// 2\t3" becomes "12\t3".
				return value.Replace(" ", "");
			}
			catch (ArgumentNullException e)
			{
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

			return "";
		}

		/**
		 * 문자열에 값이 있는지 체크
		 * @param value
		 * @return bool
		 */
		public static bool IsEmpty(string value)
		{
			try
			{
				// Null, "" and whitespace-only strings all count as empty; most helpers here call
				// this first and return early on such input.
				if (string.IsNullOrWhiteSpace(value))
				{
					return true;
				}
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/**
		 * json 문자열에 값이 있는지 체크
		 * @param value
		 * @return bool
		 */
		public static bool IsEmpty(Newtonsoft.Json.Linq.JObject value)
		{
			try
			{
				if (value == null)
				{
					return true;
				}

				// json type 인지 체크
				if (IsJson(value.ToString()))
				{
					// The object is serialized and re-parsed, and "$.*" selects each top-level
					// property value, so "{}" gives a count of 0 and true, while {"a":1} gives 1
					// and false.
					var count = Newtonsoft.Json.Linq.JObject.Parse(value.ToString()).SelectTokens("$.*").ToList().Count();
					if (count == 0)
                    {
						return true;
                    }
				}
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/**
		 * string[] 배열에 값이 있는지 체크
		 * @param value
		 * @return bool
		 */
		public static bool IsEmpty(string[] value)
		{
			try
			{
				if (value == null)
				{
					return true;
				}

				// For any non-null array IsArray returns true, so the result comes down to Length;
				// an array holding only null or blank strings still counts as not empty.
				if (IsArray(value))
				{
					// Array.Length가 0이면, 값이 할당되지 않은 공백 Array 임.
					if (value.Length == 0)
					{
						return true;
					}
				}
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/**
		 * int[] 배열에 값이 있는지 체크
		 * @param value
		 * @return bool
		 */
		public static bool IsEmpty(int[] value)
		{
			try
			{
				if (value == null)
				{
					return true;
				}

				// Only Length is checked, so an array holding nothing but zeros still counts as
				// not empty.
				if (IsArray(value))
				{
					// Array.Length가 0이면, 값이 할당되지 않은 공백 Array 임.
					if (value.Length == 0)
					{
						return true;
					}
				}
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/**
		 * 문자열에 값이 있는지 체크
		 * @param value
		 * @return bool
		 */
		public static bool IsNotEmpty(string value)
		{
			try
			{
				// This is the negation of IsEmpty(string), so a whitespace-only string gives
				// false.
				if (!IsEmpty(value))
				{
					return true;
				}
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/**
		 * 변수가 Array인지 체크
		 * @param value
		 * @return bool
		 */
		public static bool IsArray<T>(T value)
		{
			try
			{
				// A null value gives false before GetType would throw.
				if (value == null)
				{
					return false;
				}

				// Array Type 을 가져옴
				var valueType = value.GetType();

				// Array 인지 boolean(true, false) 값을 리턴 함
				bool valueIsArray = valueType.IsArray;

				// The runtime type is tested, so an array passed through an object variable still
				// counts, while a List<T> does not.
				if (valueIsArray)
				{
					return true;
				}
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/**
		 * json type 인지 체크
		 * @param json
		 * @return bool
		 */
		public static bool IsJson(string json)
		{
			try
			{
				if (IsEmpty(json))
				{
					return false;
				}

				// JObject.Parse accepts only a JSON object, so "[1]" or a bare number throws, and
				// any exception here gives false without showing a dialog.
				var jObject = Newtonsoft.Json.Linq.JObject.Parse(json);
				if (jObject == null)
				{
					return false;
				}

				return true;
			}
			catch (ArgumentNullException)
			{
				return false;
			}
			catch (ArgumentException)
			{
				return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/**
		 * 문자열 앞에 0 문자 제거
		 * @param value
		 * @return value(입력된 값), value.TrimStart('0');
		 */
		public static string SkipZero(string value)
		{
			try
			{
				if (IsEmpty(value))
				{
					return value;
				}

				// Every leading '0' is removed, so "0012" becomes "12" and "000" becomes "". Blank
				// input, null included, is returned unchanged.
				return value.TrimStart('0');
			}
			catch (ArgumentNullException e)
			{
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

			return "";
		}

		/**
		 * 문자열에서 숫자만 추출
		 * @param value
		 * @return value(입력된 값), Regex.Replace(value, @"\D", "");
		 */
		public static string GetNumrExtrStr(string value)
		{
			try
			{
				if (IsEmpty(value))
				{
					return value;
				}

				// \D matches every non-digit character, so "A-12,3" becomes "123". Blank input is
				// returned as given.
				return Regex.Replace(value, @"\D", "");
			}
			catch (ArgumentNullException e)
			{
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

			return "";
		}

		/**
		 * 문자열에서 구분자 기준으로, 원하는 위치에서 값 반환
		 * @param str
		 * @param delimiter char(구분자)
		 * @param nth
		 * @return ""
		 */
		public static string GetToken(string str, char delimiter, int nth)
		{
			try
			{
				if (IsEmpty(str))
				{
					return "";
				}

				var strArr = str.Split(delimiter);
				// nth is 1-based. For "a, b ,c" with ',' and nth 2 the token " b " is trimmed to
				// "b", while nth 0 or nth 4 gives "".
				if (nth <= 0 || nth > strArr.Length)
				{
					return "";
				}

				return GetAllTrim(strArr[nth - 1]);
			}
			catch (ArgumentNullException e)
			{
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

			return "";
		}

		/**
		 *  문자열 양끝 공백 제거
		 * @param str
		 * @return str(입력된 값), str.Trim()
		 */
		public static string GetAllTrim(string str)
		{
			try
			{
				if (IsEmpty(str))
				{
					return str;
				}

				// Whitespace-only input is returned as it is, not reduced to "", because IsEmpty
				// catches it first.
				return str.Trim();
			}
			catch (ArgumentNullException e)
			{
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

			return str;
		}

		/**
		 * 입력된 문자열의 바이트 수를 반환, 영문/한글/숫자 구별하여 계산
		 * @param str
		 * @return len
		 */
		public static int GetByteLen(string str)
		{
			try
			{
				int iChar = 0;
				// 문자열의 길이만큼 반복하면서 byte를 계산
				int len = 0;
				// A null string throws at str.Length; the general catch shows it and the method
				// returns 0.
				for (int i = 0; i < str.Length; i++)
				{
					// i 번째 문자를 정수값으로 변환
					iChar = str[i];

					// Each UTF-16 unit with code 128 or more counts 3 and every other unit counts
					// 1, since the four ASCII branches all add 1. "a가1" gives 1 + 3 + 1 = 5.
					if (iChar >= 128)      // 한글이면 3Byte 가산
					{
						len += 3;
					}
					else if (iChar >= 97 && iChar <= 122)    // 영문 소문자
					{
						len += 1;
					}
					else if (iChar >= 65 && iChar <= 90)    // 영문 대문자
					{
						len += 1;
					}
					else if (iChar >= 48 && iChar <= 57)    // 숫자
					{
						len += 1;
					}
					else // 기타. 콤마 등등
					{
						len += 1;
					}
				}

				return len;
			}
			catch (ArgumentNullException e)
			{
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

			return 0;
		}

		/**
		 * 문자열을 comma format 문자열로 변환
		 * @param num
		 * @return string.Format("{0:N0}", Convert.ToInt64(num))
		 */
		public static string GetCommaFmt(string num)
		{
			try
			{
				if (IsEmpty(num))
				{
					return num;
				}

				// Leading zeros are stripped before parsing, so "0012345" becomes "12345" and is
				// shown as "12,345" with the current culture's group separator. "000" becomes "",
				// fails TryParse, and comes back as "".
				num = SCUtil.SkipZero(num);
				if (Int64.TryParse(num, out long result))
				{
					return string.Format("{0:N0}", result);
				}
			}
			catch (ArgumentNullException e)
			{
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

			// On a failed parse the zero-stripped text is returned, not the original; an already
			// formatted "1,234" fails Int64.TryParse and comes back unchanged.
			return num;
		}

		/**
		 * 문자열의 왼쪽을 입력받은 seed문자열로 입력받은 길이만큼 strPadding하여 반환한다. seed문자열이 단일문자가 아니면 원래 문자열을 반환한다.
		 * @param psStr (예 123)
		 * @param piLen (예 5)
		 * @param psSeed(예 "0")
		 * @return 00123
		 */
		public static string GetLPadding(string psStr, int piLen, string psSeed)
		{
			try
			{
				string sRtn = psStr;

				// psSeed가 단일문자가 아니면 리턴
				if (SCUtil.GetByteLen(psSeed) != 1)
				{
					return sRtn;
				}

				// The pad count is piLen minus the byte length of psStr, not its character count,
				// so "가" padded to 5 with "0" gives "00가". Input already at or over piLen is
				// neither padded nor cut.
				for (int i = 0; i < piLen - SCUtil.GetByteLen(psStr); i++)
				{
					sRtn = psSeed + sRtn;
				}

				return sRtn;
			}
			catch (ArgumentNullException e)
			{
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

			return "";
		}

		/**
		 * 문자열 왼쪽 공백 제거
		 * @param str
		 * @return str(입력된 값), str.TrimStart();
		 */
		public static string GetLTrim(string str)
		{
			try
			{
				if (IsEmpty(str))
				{
					return str;
				}

				// Only leading whitespace goes; blank input is returned as given.
				return str.TrimStart();
			}
			catch (ArgumentNullException e)
			{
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

			return str;
		}

		/**
		 * message 관련 
		 * @param msg
		 * @param words
		 * @return String.format(msg, words)
		 */
		public static string GetMsg(string msg, params string[] words)
		{
			try
			{
				if (SCUtil.IsEmpty(msg))
				{
					return msg;
				}

				// Placeholders such as {0} are filled from words, so "{0} items" with "3" gives "3
				// items". A placeholder with no matching word throws FormatException, which is
				// shown, and the unformatted msg is returned.
				return string.Format(msg, words);
			}
			catch (ArgumentNullException e)
			{
				SCUtil.ShowMsg("오류", e.Message);
				return msg;
			}
			catch (ArgumentException e)
			{
				SCUtil.ShowMsg("오류", e.Message);
				return msg;
			}
			catch (Exception e)
			{
				SCUtil.ShowMsg("오류", e.Message);
				return msg;
			}
		}

		/**
		 * 문자열의 글자 사이에 공백을 추가하여 가운데 정렬한다.
		 * @param psStr (예: 가나다)
		 * @param piByte (예: 18, 한글만 지원 default 18)
		 * @return 가  나  다
		 */
		public static string GetNmCenter(string psStr, int piByte = 18)
		{
			try
			{
				if (SCUtil.IsEmpty(psStr))
				{
					return psStr;
				}

				string sAppend = "";
				string sNmCenter = "";
				int iAvrgLen = 0;       // 공백 삽입하는 평균 갯수

				// 중간 공백 문자는 자동으로 처리. 받은 문자열에 공백이 있는지 확인
				psStr = SCUtil.SkipSpaces(psStr);

				// A single character is returned here, which also keeps the divisor Length - 1
				// below from being zero.
				if (psStr.Length == 1)
				{
					return psStr;
				}

				// 기본값 21바이트에서 18바이트로 변경
				iAvrgLen = (piByte - GetByteLen(psStr)) / (psStr.Length - 1);
				// Text already at or past piByte bytes, such as six Korean characters at 18, comes
				// back without added spaces.
				if (iAvrgLen <= 0)
				{
					return psStr;
				}

				// GetLPadding on an empty string with seed " " yields exactly iAvrgLen spaces, the
				// gap used between characters.
				sAppend = GetLPadding(sAppend, iAvrgLen, " ");

				// 기존 String의 글자 사이 공백 추가
				for (int i = 0; i < psStr.Length; i++)
				{
					sNmCenter = sNmCenter + psStr.Substring(i, 1) + sAppend;
				}

				// 문자열 양끝 공백 제거
				sNmCenter = GetAllTrim(sNmCenter);

				// 바이트 수가 (piByte - 1)이면서 문자열 길이가 짝수일때,
				// 가운데에 강제로 공백 1개 추가
				if (GetByteLen(sNmCenter) == (piByte - 1) && psStr.Length % 2 == 0)
				{
					sNmCenter = sNmCenter.Substring(0, sNmCenter.Length / 2) + " " + sNmCenter.Substring(sNmCenter.Length / 2);
				}

				return sNmCenter;
			}
			catch (ArgumentNullException e)
			{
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

			return psStr;
		}

		/**
		 * 숫자 문자열을 plain format 문자열로 변환
		 * @param currency
		 * @return plain
		 */
		public static string GetPlainFmt(string currency)
		{
			try
			{
				if (SCUtil.IsEmpty(currency))
				{
					return currency;
				}

				string plain = "";
				int i = 0;

				// After leading zeros are removed, the loop walks right to left in steps of four:
				// each step expects a comma and keeps the three digits after it.
				currency = SCUtil.SkipZero(currency);

				// Trace "1,234,567" (length 9): i=1 checks index 5 and keeps "567"; i=2 checks
				// index 1 and keeps "234"; i=3 stops with 9 - 12 < 0.
				while ((currency.Length - 4 * (++i)) > 0)
				{
					// Only comma positions are checked. Any text over four characters needs a
					// comma every three places from the right, so "12345" without commas is
					// rejected with a dialog and "0".
					if (currency.Substring(currency.Length - 4 * i, 1) != ",")
					{
						SCUtil.ShowMsg("오류", "잘못된 인수입니다.");
						return "0";
					}
					plain = currency.Substring(currency.Length - 4 * i + 1, 3) + plain;
				}

				// The head is everything before the first comma: 9 - 6 - 3 + 1 = 1 character, "1",
				// giving "1234567". Text of four or fewer characters, such as "1234", passes
				// through whole.
				plain = currency.Substring(0, currency.Length - plain.Length - i + 1) + plain;

				return plain;
			}
			catch (ArgumentNullException e)
			{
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

			return currency;
		}

		/**
		 * 문자열의 오른쪽에 seed문자열과 입력받은 길이만큼  strPadding하여 반환한다.  seed문자열이 단일문자가 아니면 원래 문자열을 반환한다.
		 * @param psStr
		 * @param piLen
		 * @param psSeed
		 * @return
		 */
		public static string GetRPadding(string psStr, int piLen, string psSeed)
		{
			try
			{
				string sRtn = psStr;

				// psSeed가 단일문자가 아니면 리턴
				if (SCUtil.GetByteLen(psSeed) != 1)
				{
					return sRtn;
				}

				// Same rules as GetLPadding, but the seed is appended: "ab" with 5 and "*" gives
				// "ab***".
				for (int i = 0; i < piLen - SCUtil.GetByteLen(psStr); i++)
				{
					sRtn += psSeed;
				}

				return sRtn;
			}
			catch (ArgumentNullException e)
			{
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

			return "";
		}

		/**
		 * 문자열 오른쪽 공백 제거
		 * @param str
		 * @return str(입력된 값), str.TrimEnd();
		 */
		public static string GetRTrim(string str)
		{
			try
			{
				if (IsEmpty(str))
				{
					return str;
				}

				// Only trailing whitespace goes; blank input is returned as given.
				return str.TrimEnd();
			}
			catch (ArgumentNullException e)
			{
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

			return str;
		}

		/**
		 * 영문자로만 구성되었는지 확인.
		 * @param psStr
		 * @return false
		 */
		public static bool IsAlphabet(string psStr)
		{
			try
			{
				if (IsEmpty(psStr))
				{
					return false;
				}

				// Only ASCII letters match, so Korean letters, digits or spaces give false. The
				// empty match the pattern would allow never happens, because blank input returns
				// false above.
				Regex regex = new Regex(@"^[a-zA-Z]*$");

				if (regex.IsMatch(psStr))
				{
					return true;
				}
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/**
		 * 입력 문자열의 유효한 Byte길이 확인
		 * @param str
		 * @return false
		 */
		public static bool IsValidStrLen(string str, int limit)
		{
			try
			{
				// The limit is in GetByteLen units, so "가나" counts as 6 and fails a limit of 5.
				if (GetByteLen(str) > limit)
				{
					return false;
				}

				return true;
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/**
		* 바인딩되어있는 리스트와 범위 필터를 이용해 범위에 맞는 값 목록을 반환한다.
		* @param rangeLst type IReadOnlyList<object>(
		* 						DataSource,
		* 						범위로 검색될 필드의 Key(=변수명),
		* 						범위 필터 내용,
		* 						'적용' / '적용안함'(=제외),
		* 						전체일치<<적용문자열 Trim>> / 좌측일치
		* @return
		*/
		public static IReadOnlyList<string> SetRange(IReadOnlyList<object> rangeLst, string rangeLstKey, string filterStr, Boolean isIncl, Boolean isLike)
		{
			var retMap = new List<string>();

			try
			{
				// A null or empty list returns null, while a malformed filter returns an empty
				// list, so callers must handle both results.
				if (rangeLst == null || rangeLst.Count == 0)
				{
					return null;
				}

				Regex rangeRegex = new Regex("[a-zA-Z0-9, -]+");
				Regex likeRegex = new Regex("[a-zA-Z0-9, ]+");
				// IsMatch is unanchored, so the filter passes when any one character in it belongs
				// to the class. A hyphen belongs to the class only when isLike is false.
				if ((isLike && !likeRegex.IsMatch(filterStr)) ||
					(!isLike && !rangeRegex.IsMatch(filterStr))
					)
				{
					SCUtil.ShowMsg("오류", "올바른 범위 형식이 아닙니다.");
					return retMap;
				}

				// 범위식별문자열을 끊는다.
				string[] filterStrLst = SCUtil.GetRangeStr(filterStr);

				// 대상 property의 값을 문자열 목록으로 모은다.
				var rangeLstType = rangeLst[0].GetType();
				var propertiesLst = rangeLstType.GetProperties();
				IList filteredRangeLst = new List<string>();
				foreach (var propertiesNm in propertiesLst)
				{
					if (propertiesNm.Name.Equals(rangeLstKey))
					{
						foreach (var item in rangeLst)
						{
							filteredRangeLst.Add(propertiesNm.GetValue(item).ToString());
						}

						break;
					}
				}

				// 범위식별문자열들을 범위문자열 범위에 적용/적용안함시킨다.
				foreach (var filteredItem in filteredRangeLst)
				{
					Boolean isValidRange = SCUtil.IsValidRange((string)filteredItem, filterStrLst, isLike);
					// The value is kept when isIncl and the match result agree: with isIncl true
					// matching values are kept, with isIncl false only non-matching ones.
					if (!(isIncl ^ isValidRange))
					{
						retMap.Add((string)filteredItem);
					}
				}

				return retMap;
			}
			catch (ArgumentNullException e)
			{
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

			return retMap;
		}

		/**
		 * 범위 문자열을 잘라서 반환한다.
		 * @param psRange
		 * @return retMap.ToArray()
		 */
		public static string[] GetRangeStr(string psRange)
		{
			var retMap = new List<string>();
			try
			{
				// Trace "1-3, 007, A-C": gives "1","2","3", then "7", then "A","C". Only the
				// endpoints of a non-numeric range are added, not the values between them.
				string[] range = psRange.Split(',');
				for (int i = 0; i < range.Length; i++)
				{
					// 비교 전 각 문자열에 Trim 적용, 앞 0 제거
					range[i] = SCUtil.GetAllTrim(range[i]);

					if (range[i].IndexOf("-") >= 0)     // 값이 '-'문자를 포함하고 있으면
					{
						// Only the first two hyphen parts are read, so "1-2-3" acts as "1-2"; "1-"
						// has an empty second part, which is not numeric, so "1" and "" are added.
						var ranges = range[i].Split('-');
						var firstRange = ranges[0];
						var secondRange = ranges[1];

						// 배열 첫번째 비워져있는 경우
						if (SCUtil.IsEmpty(ranges[0]))
						{
							// A missing lower bound defaults to 1, so "-3" expands to "1","2","3".
							ranges[0] = firstRange = "1";
						}

						if (SCUtil.IsNumber(firstRange) && SCUtil.IsNumber(secondRange)) // 첫번째 인수, 두번째 인수가 모두 숫자이면
						{
							// Endpoints are parsed as Int32, which drops leading zeros ("01-03"
							// gives "1","2","3"), and a reversed range such as "5-3" adds nothing.
							for (int j = Convert.ToInt32(firstRange); j <= Convert.ToInt32(secondRange); j++)
							{
								retMap.Add(j.ToString());
							}
						}
						else // 첫번째 인수, 두번째 인수가 한쪽이라도 문자면
						{
							// 숫자가 아니면, Trim만 적용해서 반환
							retMap.Add(SCUtil.GetAllTrim(ranges[0]));
							retMap.Add(SCUtil.GetAllTrim(ranges[1]));
						}
					}
					else       // 값이 '-'문자를 미포함하고 있으면
					{
						if (SCUtil.IsNumber(range[i]))
						{
							// A single number is re-emitted without leading zeros, matching the
							// normalization IsValidRange applies to the tested value.
							range[i] = Convert.ToInt64(range[i], 10).ToString();
						}

						retMap.Add(range[i]);
					}
				}

				return retMap.ToArray();
			}
			catch (ArgumentNullException e)
			{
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

			return retMap.ToArray();
		}

		/**
		* 문자열이 범위 문자열을 만족시키는지 반환한다.
		* @param str
		* @param filters
		* @param isLike
		* @return
		*/
		private static bool IsValidRange(string str, string[] filters, bool isLike)
		{
			try
			{
				bool result = false;

				if (SCUtil.IsNumber(str))
				{
					// A numeric value is normalized the same way, so "007" matches the filter "7".
					str = Convert.ToInt64(str).ToString();
				}
				for (int i = 0; !result && i < filters.Length; i++)
				{
					// With isLike the filter must match at the start of the value, so "1234"
					// matches "12"; otherwise the whole value must equal the filter.
					if ((isLike && str.IndexOf(filters[i]) == 0) ||
						(!isLike && str == filters[i]) )
					{
						result = true;
						break;
					}
				}

				return result;
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/**
		 * 확인메시지창 보여주기
		 * @param title
		 * @param msg
		 * @param btn
		 * @return DialogResult
		 */
		public static DialogResult ShowConfirm(string title, string msg, DialogResult focusBtn = DialogResult.Yes)
		{
			try
			{
				var frm = new SCMessageForm(title, msg, MessageBoxButtons.YesNo, focusBtn);
				var result = frm.ShowDialog();
				// Only a Yes result gives Yes. Every other dialog result, or an exception while
				// creating or showing the form, gives No.
				if (result == DialogResult.Yes) // 확인 버튼이 클릭되면
				{
					return DialogResult.Yes;
				}
			}
			catch (ArgumentNullException e)
			{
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

			return DialogResult.No;
		}

		/**
		 * 오류메시지창 보여주기
		 * @param title
		 * @param msg
		 */
		public static void ShowMsg(string title, string msg)
		{
			try
			{
				// Most helpers report errors through this method. If the form cannot be built or
				// shown, a second form shows that exception's message, and an exception from that
				// second form escapes to the caller.
				var msgForm = new SCMessageForm(title, msg, MessageBoxButtons.OK, DialogResult.Yes);
				msgForm.ShowDialog();
			}
			catch (ArgumentNullException e)
			{
				var msgForm = new SCMessageForm("오류", e.Message, MessageBoxButtons.OK, DialogResult.Yes);
				msgForm.ShowDialog();
			}
			catch (ArgumentException e)
			{
				var msgForm = new SCMessageForm("오류", e.Message, MessageBoxButtons.OK, DialogResult.Yes);
				msgForm.ShowDialog();
			}
			catch (Exception e)
			{
				var msgForm = new SCMessageForm("오류", e.Message, MessageBoxButtons.OK, DialogResult.Yes);
				msgForm.ShowDialog();
			}
		}

		/**
		 * 입력받은 문자열들을 엔터로 구분하여 반환한다.
		 * @param msgs
		 * @return
		 */
		public static string GetNewLineStr(params string[] msgs)
		{
			try
			{
				if (msgs == null || msgs.Length == 0)
				{
					return "";
				}
				// A single message is returned as is. Several are joined with Environment.NewLine,
				// and string.Join treats null entries as empty strings.
				if (msgs.Length == 1)
				{
					return msgs[0];
				}

				return string.Join(System.Environment.NewLine, msgs);
			}
			catch (ArgumentNullException e)
			{
				TorriNex.Component.SCUtil.ShowMsg("오류", e.Message);
			}
			catch (ArgumentException e)
			{
				TorriNex.Component.SCUtil.ShowMsg("오류", e.Message);
			}
			catch (Exception e)
			{
				TorriNex.Component.SCUtil.ShowMsg("오류", e.Message);
			}

			return "";
		}

		/// <summary>
		/// Checks the stored menu ID, the result of SCGlbl.CheckHttpRequestData and the stored
		/// department code in that order, returning at the first failure, and only then opens the
		/// PrntngStng dialog modally with the requested type. A non-empty menuId argument first
		/// replaces the stored menu ID, so the first check can pass because of the argument itself.
		/// </summary>
		public static void OpenPrntngEnv(SCGlbl.OpenPrntngTyp openPrntngTyp = SCGlbl.OpenPrntngTyp.ALL, string menuId = "")
        {
			try
            {
				if (SCUtil.IsNotEmpty(menuId))
                {
					SCUser.SetMenuId(menuId);
				}

				if (SCUtil.IsEmpty(SCUser.GetMenuId()))
                {
					var msg = SCUtil.GetNewLineStr(
						"설정된 메뉴ID 정보가 없습니다."
						, "메뉴ID 정보를 설정 하세요.");
					ShowMsg("오류", msg);

					return;
				}

				// A false result returns without a dialog from this method.
				if (!SCGlbl.CheckHttpRequestData())
                {
					// http 방식으로 넘겨 받은 값 체크
					return;
				}

				if (SCUtil.IsEmpty(SCUser.GetDeptCd()))
                {
					var msg = SCUtil.GetNewLineStr(
						"설정된 부서코드 정보가 없습니다."
						, "부서코드 정보를 설정 하세요.");
					ShowMsg("오류", msg);

					return;
				}

				var frm = new PrntngStng(openPrntngTyp);
				frm.ShowDialog();
			}
			catch (ArgumentNullException e)
			{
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
		}

		/**
		 * base64 인코딩
		 * @param data
		 * @return
		 */
		private static string EncodeBase64(string data)
		{
			// Unlike most helpers, the Base64 pair rethrows wrapped exceptions instead of showing
			// a dialog, so failures propagate through Encode and Decode to their callers.
			if (SCUtil.IsEmpty(data))
			{
				return "";
			}

			try
			{
				// The text is converted to UTF-8 bytes before encoding, so "ab" becomes "YWI=".
				string encodedData = Convert.ToBase64String(Encoding.UTF8.GetBytes(data));

				return encodedData;
			}
			catch (ArgumentNullException e)
			{
				throw new ArgumentNullException("Error in Base64Encode: " + e.Message);
			}
			catch (ArgumentException e)
			{
				throw new ArgumentException("Error in Base64Encode: " + e.Message);
			}
			catch (Exception e)
			{
				throw new Exception("Error in Base64Encode: " + e.Message);
			}
		}

		/**
		 * base64 디코딩
		 * @param data
		 * @return
		 */
		private static string DecodeBase64(string data)
		{
			if (SCUtil.IsEmpty(data))
			{
				return "";
			}

			try
			{
				System.Text.Decoder utf8Decode = new UTF8Encoding().GetDecoder();

				// Text that is not valid Base64 throws FormatException here; the general catch
				// wraps it in an Exception with a prefixed message.
				byte[] todecode_byte = Convert.FromBase64String(data);
				// The character count is taken first so the array is sized exactly before GetChars
				// fills it from the UTF-8 bytes.
				int charCount = utf8Decode.GetCharCount(todecode_byte, 0, todecode_byte.Length);
				Char[] decoded_char = new Char[charCount];
				utf8Decode.GetChars(todecode_byte, 0, todecode_byte.Length, decoded_char, 0);
				string result = new String(decoded_char);

				return result;
			}
			catch (ArgumentNullException e)
			{
				throw new ArgumentNullException("Error in Base64Decode: " + e.Message);
			}
			catch (ArgumentException e)
			{
				throw new ArgumentNullException("Error in Base64Decode: " + e.Message);
			}
			catch (Exception e)
			{
				throw new Exception("Error in Base64Decode: " + e.Message);
			}
		}

		/**
		 * url 인코딩
		 * @param data
		 * @return
		 */
		public static string EncodeUrl(string data)
		{
			if (SCUtil.IsEmpty(data))
			{
				return "";
			}

			// Every character outside the unreserved set is percent-encoded, so a space becomes
			// %20 and '&' and '=' become %26 and %3D. This keeps a value from splitting the
			// key=value&... string built below.
			return Uri.EscapeDataString(data);
		}

		/**
		 * url 디코딩
		 * @param data
		 * @return
		 */
		public static string DecodeUrl(string data)
		{
			if (SCUtil.IsEmpty(data))
			{
				return "";
			}

			// '+' is turned into a space before unescaping, so "a+b" gives "a b"; a literal plus
			// has to arrive as %2B, which is what EncodeUrl produces.
			return Uri.UnescapeDataString(data.Replace("+", " "));
		}

		/**
		 * base64(url) 인코딩
		 * @param data
		 * @return
		 */
		public static string Encode(string data)
		{
			if (SCUtil.IsEmpty(data))
			{
				return "";
			}

			// The text is URL-escaped first, giving ASCII, and the result is Base64-encoded;
			// Decode undoes the two steps in the opposite order.
			return EncodeBase64(EncodeUrl(data));
		}

		/**
		 * base64(url) 디코딩
		 * @param data
		 * @return
		 */
		public static string Decode(string data)
		{
			if (SCUtil.IsEmpty(data))
			{
				return "";
			}

			return DecodeUrl(DecodeBase64(data));
		}

		/**
		 * 명령 실행 문자열을 반환한다.
		 * @param data
		 * @return
		 */
		public static string GetPcPgmArgv(Dictionary<string, string> data = null)
		{
			// Eleven sc* keys are always written in this fixed order. Only scUrl and scToken are
			// URL-escaped; the other values, and any extra keys and values from data, are appended
			// raw, so they must not contain '&' or '='.
			StringBuilder sb = new StringBuilder();
			sb.Append("scStgKey=");
			sb.Append(SCGlbl.GetSCStgKey());
			sb.Append("&");
			sb.Append("scMenuIcnIndctYn=");
			sb.Append(SCGlbl.IsMenuIcnIndct() ? "Y" : "N");
			sb.Append("&");
			sb.Append("scProfile=");
			sb.Append(SCGlbl.GetProfile());
			sb.Append("&");
			sb.Append("scUrl=");
			sb.Append(SCUtil.EncodeUrl(SCGlbl.GetUrl()));
			sb.Append("&");
			sb.Append("scUserId=");
			sb.Append(SCUser.GetUserId());
			sb.Append("&");
			sb.Append("scCortCd=");
			sb.Append(SCCort.GetCortCd());
			sb.Append("&");
			sb.Append("scDeptCd=");
			sb.Append(SCUser.GetDeptCd());
			sb.Append("&");
			sb.Append("scToken=");
			sb.Append(SCUtil.EncodeUrl(SCGlbl.GetSCToken()));
			sb.Append("&");
			sb.Append("scPgmId=");
			sb.Append(SCGlbl.GetSCPgmId());
			sb.Append("&");
			sb.Append("scMenuId=");
			sb.Append(SCUser.GetMenuId());
			sb.Append("&");
			sb.Append("scTestUserCtnUserId=");
			sb.Append(SCUser.GetTestUserCtnUserId());

			// Extra pairs are appended after the fixed keys. GetParamMap later returns exactly
			// these pairs, because it removes the fixed keys.
			if (data != null)
            {
				 foreach (var item in data)
				{
					sb.Append("&");
					sb.Append(item.Key);
					sb.Append("=");
					sb.Append(item.Value);
				}
			}

			return sb.ToString();
		}

		/**
		 * 명령 실행 문자열에 대한 파라미터 맵을 반환한다.
		 * @param data
		 * @return
		 */
		public static Dictionary<string, string> GetParamMap(string data)
		{
			if (SCUtil.IsEmpty(data))
			{
				return new Dictionary<string, string>();
			}

			// Each '&' piece must contain '=', and keys must be distinct; otherwise indexing
			// pair[1] or ToDictionary throws, and with no try/catch here the exception reaches the
			// caller. A value containing another '=' keeps only its text up to that sign.
			var paramMap = data
				.Split('&')
				.Select(value => value.Split('='))
				.ToDictionary(pair => pair[0], pair => pair[1]);

			// Each known key is trimmed and stored only when its value is non-blank, so a blank
			// value leaves the earlier setting in place.
			if (paramMap.ContainsKey("scCortCd"))
			{
				string scCortCd = paramMap["scCortCd"];
				if (SCUtil.IsNotEmpty(scCortCd))
				{
					SCCort.SetCortCd(scCortCd.Trim());
				}
			}

			if (paramMap.ContainsKey("scDeptCd"))
			{
				string scDeptCd = paramMap["scDeptCd"];
				if (SCUtil.IsNotEmpty(scDeptCd))
				{
					SCUser.SetDeptCd(scDeptCd.Trim());
				}
			}

			if (paramMap.ContainsKey("scToken"))
			{
				string scToken = paramMap["scToken"];
				if (SCUtil.IsNotEmpty(scToken))
				{
					// The token and, further down, the URL are URL-decoded, undoing the escaping
					// done in GetPcPgmArgv.
					SCGlbl.SetSCToken(SCUtil.DecodeUrl(scToken.Trim()));
				}
			}

			if (paramMap.ContainsKey("scPgmId"))
			{
				string scPgmId = paramMap["scPgmId"];
				if (SCUtil.IsNotEmpty(scPgmId))
				{
					SCGlbl.SetSCPgmId(scPgmId.Trim());
				}
			}

			if (paramMap.ContainsKey("scMenuId"))
			{
				string scMenuId = paramMap["scMenuId"];
				if (SCUtil.IsNotEmpty(scMenuId))
				{
					SCUser.SetMenuId(scMenuId.Trim());
				}
			}

			if (paramMap.ContainsKey("scTestUserCtnUserId"))
			{
				string scTestUserCtnUserId = paramMap["scTestUserCtnUserId"];
				if (SCUtil.IsNotEmpty(scTestUserCtnUserId))
				{
					SCUser.SetTestUserCtnUserId(scTestUserCtnUserId.Trim());
				}
			}

			if (paramMap.ContainsKey("scUserId"))
			{
				string scUserId = paramMap["scUserId"];
				if (SCUtil.IsNotEmpty(scUserId))
				{
					SCUser.SetUserId(scUserId.Trim());
				}
			}

			// SCGlbl's user ID prefers scTestUserCtnUserId over scUserId, while SCUser.SetUserId
			// above receives only scUserId.
			if (paramMap.ContainsKey("scTestUserCtnUserId")
				&& SCUtil.IsNotEmpty(paramMap["scTestUserCtnUserId"]))
			{
				SCGlbl.SetSCUserId(paramMap["scTestUserCtnUserId"].Trim());
			}
			else if (paramMap.ContainsKey("scUserId")
				&& SCUtil.IsNotEmpty(paramMap["scUserId"]))
			{
				SCGlbl.SetSCUserId(paramMap["scUserId"].Trim());
			}

			if (paramMap.ContainsKey("scUrl"))
			{
				string scUrl = paramMap["scUrl"];
				if (SCUtil.IsNotEmpty(scUrl))
				{
					SCGlbl.SetUrl(SCUtil.DecodeUrl(scUrl.Trim()));
				}
			}

			if (paramMap.ContainsKey("scProfile"))
			{
				string scProfile = paramMap["scProfile"];
				if (SCUtil.IsNotEmpty(scProfile))
				{
					SCGlbl.SetProfile(scProfile.Trim());
				}
			}

			if (paramMap.ContainsKey("scMenuIcnIndctYn"))
			{
				string scMenuIcnIndctYn = paramMap["scMenuIcnIndctYn"];
				if (SCUtil.IsNotEmpty(scMenuIcnIndctYn))
				{
					// The value is compared untrimmed, so anything except exactly "Y", including
					// "y" or "Y ", sets the flag to false.
					SCGlbl.SetSCMenuIcnIndct(scMenuIcnIndctYn == "Y");
				}
			}

			if (paramMap.ContainsKey("scStgKey"))
			{
				string scStgKey = paramMap["scStgKey"];
				if (SCUtil.IsNotEmpty(scStgKey))
				{
					SCGlbl.SetSCStgKey(scStgKey.Trim());
				}
			}

			// Removing an absent key does nothing, so the caller receives only the extra pairs,
			// whether or not every fixed key was present.
			paramMap.Remove("scUserId");
			paramMap.Remove("scCortCd");
			paramMap.Remove("scDeptCd");
			paramMap.Remove("scToken");
			paramMap.Remove("scPgmId");
			paramMap.Remove("scMenuId");
			paramMap.Remove("scTestUserCtnUserId");
			paramMap.Remove("scUrl");
			paramMap.Remove("scProfile");
			paramMap.Remove("scMenuIcnIndctYn");
			paramMap.Remove("scStgKey");

			return paramMap;
		}

		/**
		 * 주어진 문자열에서 'scToken' 값을 추출하는 메서드
		 * scToken=
		 * @param input 입력 문자열
		 * @return 'scToken'의 값
		 */
		private static string ParseScTokenValue(string input)
        {
			if (!SCUtil.IsNotEmpty(input))
            {
				return "";
            }
				
			// The capture runs from "scToken=" up to the next '&' or the end, so
			// "a=1&scToken=xyz&b=2" gives "xyz". The value is returned still URL-escaped.
			string pattern = @"scToken=([^&]+)";
			Match match = Regex.Match(input, pattern);
			
			if (match.Success && match.Groups.Count > 1)
			{
				// 첫 번째 그룹이 'scToken'의 값
				return match.Groups[1].Value;
			}

			return "";
		}

		/**
		 * STG 연결체크
		 * @return 전송 성공 여부
		 */
		public static bool CheckConnectWeb()
		{
			try
			{
				var param = SCGlbl.GetJObject(new List<(string Key, string Value)>
				{
					("scStgKey", SCGlbl.GetSCStgKey())
					, ("callbackSystm", "SCCommon")
					, ("callbackPgm", "SCGear")
					, ("callbackDvs", "checkScStgKey")
				});

				var headers = SCGlbl.GetJObject(new List<(string Key, object Value)>
				{
					("trgtSystm", "STG")
					, ("trgtPgm", "STGMain")
					, ("trgtDvs", "checkScStgKey")
					, ("param", param)
				});

				// 초기화 한 후 전송
				SCGlbl.setSCConnectWeb(false);

				bool isSent = SCGear.SendMessage(headers.ToString());
				// The calling thread is blocked for one second after every send, successful or
				// not. The return value reflects only SendMessage, not any reply.
				Thread.Sleep(1000);
				return isSent;
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/**
		 * STG 연결
		 * @param url
		 * @param userId
		 * @param cortCd
		 * @param isForceSet
		 * @return 전송 성공 여부
		 */
		public static bool ConnectWeb(string url, string userId, string cortCd, bool isForceSet = false)
		{
			try
			{
				var param = SCGlbl.GetJObject(new List<(string Key, string Value)>
				{
					("url", url)
					, ("userId", userId)
					, ("cortCd", cortCd)
					, ("callbackSystm", "SCCommon")
					, ("callbackPgm", "SCGear")
					, ("callbackDvs", "scStgKey")
				});

				var headers = SCGlbl.GetJObject(new List<(string Key, object Value)>
				{
					("trgtSystm", "STG")
					, ("trgtPgm", "STGMain")
					, ("trgtDvs", "getScStgKey")
					, ("param", param)
				});

				// With isForceSet the stored key is set to null before the request is sent;
				// otherwise the existing key stays in place.
				if (isForceSet)
				{
					SCGlbl.SetSCStgKey(null);
				}

				bool isSent = SCGear.SendMessage(headers.ToString());
				// This is the same one-second blocking wait as in CheckConnectWeb.
				Thread.Sleep(1000);
				return isSent;
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/// <summary>
		/// Adds every top-level property of json to the fixed scStgKey, menuId and scCortCd entries
		/// and sends an openMenu request. Null or non-object json fails parsing, and a json key
		/// that repeats a fixed one makes JObject.Add throw ArgumentException. Either failure is
		/// shown in a dialog and gives false.
		/// </summary>
		public static bool OpenMenu(string menuId, string scCortCd, string json)
        {
			try
            {
				var param = SCGlbl.GetJObject(new List<(string Key, string Value)>
				{
					("scStgKey", SCGlbl.GetSCStgKey())
					, ("menuId", menuId)
					, ("scCortCd", scCortCd)
				});

				var msg = Newtonsoft.Json.Linq.JObject.Parse(json);
				foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> items in msg)
                {
					param.Add(items.Key, items.Value);
				}

				var headers = SCGlbl.GetJObject(new List<(string Key, object Value)>
				{
					("trgtSystm", "STG")
					, ("trgtPgm", "STGMain")
					, ("trgtDvs", "openMenu")
					, ("param", param)
				});

				if (SCGear.SendMessage(headers.ToString()))
				{
					return true;
				}

				return false;
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/// <summary>
		/// Sends an openAddrSrch request with the caller's callback names. It is the only sender
		/// here that first checks SCGear.IsConnect, returning false without a dialog when it is not
		/// connected. Unlike OpenMenu, json may be null, and then only the five fixed entries are
		/// sent.
		/// </summary>
		public static bool OpenAddrSrch(string scCortCd, string callbackSystm, string callbackPgm, string callbackDvs, string json = null)
		{
			try
			{
				// This early return comes before any JSON is built or parsed.
				if (!SCGear.IsConnect)
                {
					return false;
				}

				var param = SCGlbl.GetJObject(new List<(string Key, string Value)>
				{
					("scStgKey", SCGlbl.GetSCStgKey())
					, ("scCortCd", scCortCd)
					, ("callbackSystm", callbackSystm)
					, ("callbackPgm", callbackPgm)
					, ("callbackDvs", callbackDvs)
				});

				if (json != null)
                {
					var msg = Newtonsoft.Json.Linq.JObject.Parse(json);
					foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> items in msg)
					{
						param.Add(items.Key, items.Value);
					}
				}

				var headers = SCGlbl.GetJObject(new List<(string Key, object Value)>
				{
					("trgtSystm", "STG")
					, ("trgtPgm", "STGMain")
					, ("trgtDvs", "openAddrSrch")
					, ("param", param)
				});

				if (SCGear.SendMessage(headers.ToString()))
				{
					return true;
				}

				return false;
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/// <summary>
		/// Works like OpenMenu but sends pgmUrl with the openUrlPopup division. The same rules
		/// apply: json must be an object with no key that repeats a fixed one.
		/// </summary>
		public static bool OpenUrlPopup(string scCortCd, string pgmUrl, string json)
		{
			try
			{
				var param = SCGlbl.GetJObject(new List<(string Key, string Value)>
				{
					("scStgKey", SCGlbl.GetSCStgKey())
					, ("pgmUrl", pgmUrl)
					, ("scCortCd", scCortCd)
				});

				var msg = Newtonsoft.Json.Linq.JObject.Parse(json);
				foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> items in msg)
				{
					param.Add(items.Key, items.Value);
				}

				var headers = SCGlbl.GetJObject(new List<(string Key, object Value)>
				{
					("trgtSystm", "STG")
					, ("trgtPgm", "STGMain")
					, ("trgtDvs", "openUrlPopup")
					, ("param", param)
				});

				if (SCGear.SendMessage(headers.ToString()))
				{
					return true;
				}

				return false;
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/// <summary>
		/// Returns false at once when the menu icon flag is off. Otherwise it sends the stored key
		/// and current menu ID and returns SendMessage's result, or false after a shown exception.
		/// </summary>
		public static bool OpenMenuIcnIndctUrl()
        {
			if (!SCGlbl.IsMenuIcnIndct())
            {
				return false;
            }

			try
			{
				var param = SCGlbl.GetJObject(new List<(string Key, string Value)>
				{
					("scStgKey", SCGlbl.GetSCStgKey())
					, ("scMenuId", SCUser.GetMenuId())
				});

				var headers = SCGlbl.GetJObject(new List<(string Key, object Value)>
				{
					("trgtSystm", "STG")
					, ("trgtPgm", "STGMain")
					, ("trgtDvs", "btn_topTitleNtc")
					, ("param", param)
				});

				if (SCGear.SendMessage(headers.ToString()))
				{
					return true;
				}

			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/// <summary>
		/// Builds the help request from scCortCd, the stored key, an optional current menu ID and
		/// the properties of json. For json {"hpsId":"H1"} no menu ID is added and hpsId is sent as
		/// given; for null json only the three base entries go out.
		/// </summary>
		public static bool OpenHelp(string scCortCd, string json = null)
		{
			Newtonsoft.Json.Linq.JObject param = null;

			try
			{
				// The list is empty, so param starts as an empty object and entries are added one
				// at a time.
				param = SCGlbl.GetJObject(new List<(string Key, string Value)>
				{
				});
				param.Add("scCortCd", scCortCd);
				param.Add("scStgKey", SCGlbl.GetSCStgKey());

				// menuId, hpsId 값이 없으면 현재 메뉴ID 추가
				if (!CheckKeyAndValue(json, "menuId", "hpsId"))
				{
					param.Add("menuId", SCUser.GetMenuId());
				}

				if (json != null)
                {
					var msg = Newtonsoft.Json.Linq.JObject.Parse(json);
					foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> items in msg)
					{
						// A json menuId is skipped once param already holds one, which avoids a
						// duplicate-key throw; any other repeated key, such as scCortCd, still
						// throws and is shown.
						if (items.Key == "menuId" && param.ContainsKey("menuId"))
						{
							continue;
						}
						param.Add(items.Key, items.Value);
					}
				}

				var headers = SCGlbl.GetJObject(new List<(string Key, object Value)>
				{
					("trgtSystm", "STG")
					, ("trgtPgm", "STGMain")
					, ("trgtDvs", "openHelp")
					, ("param", param)
				});

				if (SCGear.SendMessage(headers.ToString()))
				{
					return true;
				}
			}
			catch (ArgumentNullException e)
			{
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

			return false;
		}

		/// <summary>
		/// When key1 is present it alone decides the result: its text being non-empty gives true
		/// and empty gives false, with key2 not examined. So {"menuId":"","hpsId":"H"} gives false.
		/// A JSON null value prints as "" and gives false. Null arguments, parse errors and
		/// non-object JSON all give false.
		/// </summary>
		private static bool CheckKeyAndValue(string jsonString, string key1, string key2)
		{
			// 입력값 확인
			if (jsonString == null || key1 == null || key2 == null)
			{
				return false;
			}

			try
			{
				// JSON 파싱
				var jsonObj = Newtonsoft.Json.Linq.JObject.Parse(jsonString);

				// 첫 번째 키에 대한 값 확인
				if (jsonObj.TryGetValue(key1, out var valueToken1))
				{
					var value1 = valueToken1;

					if (value1 == null)
						return false;

					return !string.IsNullOrEmpty(value1.ToString());
				}

				// 두 번째 키에 대한 값 확인
				if (jsonObj.TryGetValue(key2, out var valueToken2))
				{
					var value2 = valueToken2;

					if (value2 == null)
						return false;

					return !string.IsNullOrEmpty(value2.ToString());
				}

				return false;
			}
			catch (Newtonsoft.Json.JsonReaderException)
			{
				// JSON 파싱 오류
				return false;
			}
			catch (Exception)
			{
				// 기타 예외
				return false;
			}
		}

		public static string GetSmkiToken(string scUrl = null)
        {
			// The suffix SCGlbl.smkiToken is appended with no separator added, so the base URL,
			// stored or passed in as scUrl, must already end the way the suffix expects.
			var geStgUrl = SCGlbl.GetUrl() + SCGlbl.smkiToken;
			if (scUrl != null)
            {
				geStgUrl = scUrl + SCGlbl.smkiToken;
			}

			var smkiReq = SCHttp.HttpWebRequest(geStgUrl);
            // A blank result from SCHttp.HttpWebRequest skips the service call, and the method
            // returns "".
            if (SCUtil.IsNotEmpty(smkiReq))
            {
				var smkiToken = SCHttp.CallServiceGet<TransferDataType<Dictionary<string, string>>>(smkiReq);
				if (smkiToken != null)
                {
					// A null Data makes this return null rather than "". A Data dictionary without
					// a "token" key throws KeyNotFoundException, and there is no catch in this
					// method to stop it.
					var token = smkiToken.Data?["token"];
					return token;
				}									
			}

			return "";
		}
	}
}
