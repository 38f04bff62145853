/*
 * Looks up message text by category and message id in a sectioned text file, optionally fills {n}
 * placeholders, and reports any error through SCUtil.ShowMsg instead of throwing. The public
 * GetMessage validates its inputs. The private overload then picks the file, hashes its contents
 * with MD5 and uses that hash to cache parsed "[category]" sections, calling SetKeyValues only on
 * a cache miss. All state is static and shared by every caller, and SetMessageFilePath changes
 * which file later lookups read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace TorriNex.Message
{
	public class SCMessage
	{
		/// <summary>
		///  공통 이벤트메세지 파일의 위치를 변경할 경우 사용
		/// </summary>
		/// <param name="messageFilePath"></param>
		public static void SetMessageFilePath(string messageFilePath)
		{
			// An empty path here makes lookups fall back to SCGlbl.DefaultMessageFilePath.
			MessageFilePath = messageFilePath;
		}

		

		/// <summary>
		///  category , messageId 를 이용한 메세지 조회 기능
		/// </summary>
		/// <param name="category"></param>
		/// <param name="messageId"></param>
		/// <returns></returns>
		public static string GetMessage(string category, string messageId, params string[] paramLst)
		{
			// Every failure, including the input checks below, is shown to the user and then
			// yields string.Empty rather than an exception.
			try
			{
				//입력변수 체크 
				CheckCategory(category);
				CheckMessageId(messageId);
				// For example scmsg.stg.w_0001 passes, while scmsg.stg.w_001 fails because it has
				// only three digits at the end.
				CheckMessageIdPattern(messageId);

				string msg = GetMessage(category, messageId);
				// Formatting is skipped when the lookup returned empty or no arguments were given.
				// For a stored "Saved {0} rows" and the argument "3", the result is "Saved 3
				// rows", and a placeholder index beyond the given arguments raises a
				// FormatException that is caught below.
				if (Component.SCUtil.IsNotEmpty(msg) && paramLst.Length > 0)
				{
					msg = string.Format(msg, paramLst);
				}

				return msg;
			}
			catch (ArgumentNullException ane)
			{
				Component.SCUtil.ShowMsg("오류", ane.Message);				
			}
			catch(FormatException fe)
			{
				Component.SCUtil.ShowMsg("오류", fe.Message);
			}
			catch (Exception e)
			{
				Component.SCUtil.ShowMsg("오류", e.Message);
			}
			return string.Empty;
		}

		/// <summary>
		/// Empty until SetMessageFilePath is called, and empty means the default file is used.
		/// </summary>
		static string MessageFilePath = string.Empty;

		/// <summary>
		///  각 카테고리 별 파일에 대한 개별 정보 저장
		/// </summary>
		private static Dictionary<string, Dictionary<string, Dictionary<string, string>>> fileByCategorys = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();


		private static string GetMessage(string category, string messageId)
		{
			try
			{
				if (Component.SCUtil.IsEmpty(category) || Component.SCUtil.IsEmpty(messageId))
				{
					throw new ArgumentNullException("category와 messageId 는 필수 파라미터 입니다.");
				}
				string fileName = MessageFilePath;   //메세지 파일명
				if (Component.SCUtil.IsEmpty(fileName))
				{
					fileName = Component.SCGlbl.DefaultMessageFilePath;
				}
				string message = string.Empty;

				//카테고리 갱신 조회
				string key = GetFileHashKey(fileName);
				// The key is recomputed from the file on every call, so editing the file changes
				// the key and forces a fresh parse. An empty file yields an empty key and the
				// error below.
				if (Component.SCUtil.IsEmpty(key))
				{
					throw new ArgumentNullException("파일Key를 얻을수 없습니다.");
				}

				// A category is parsed on its first use for a given file content, and the parsed
				// result is stored under that content hash.
				if (!fileByCategorys.ContainsKey(key) || !fileByCategorys[key].ContainsKey(category))
				{
					var fileInfo = new Dictionary<string, Dictionary<string, string>>();
					var keyValues = new Dictionary<string, string>();
					SetKeyValues(fileName, category, keyValues);
					fileInfo[category] = keyValues;
					fileByCategorys[key] = fileInfo;
				}
				// An id missing from the section makes the indexer throw KeyNotFoundException,
				// which lands in the general catch below.
				message = fileByCategorys[key][category][messageId];
				/////////////////////////////////////////////////////////////

				if (Component.SCUtil.IsEmpty(message))
				{
					var errorMsg = Component.SCUtil.GetNewLineStr(new string[] { $"Category : {category}", $"Message ID : {messageId}", "메세지 정보가 없습니다." });
					Component.SCUtil.ShowMsg("오류", errorMsg);
				}

				// The file stores line breaks as the two characters backslash and n, and they
				// become real line breaks here.
				return message.Replace("\\n", Environment.NewLine);
			}
			catch (ArgumentNullException ane)
			{
				Component.SCUtil.ShowMsg("오류", ane.Message);
			}
			catch(ArgumentException ae)
			{
				Component.SCUtil.ShowMsg("오류", ae.Message);
			}
			catch (Exception e)
			{
				Component.SCUtil.ShowMsg("오류", e.Message);
			}
			return string.Empty;
		}

		/// <summary>
		/// Reads the file and fills keyValuePairs with the key/value lines of the "[category]" section.
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="keyValuePairs"></param>
		private static void SetKeyValues(string filePath, string category, Dictionary<string, string> keyValuePairs)
		{
			if (keyValuePairs == null)
			{
				throw new ArgumentNullException("keyValuePairs 는 필수 파라미터 입니다.");
			}

			using (StreamReader reader = new StreamReader(filePath))
			{
				// Becomes true at the first trimmed line equal to "[category]", and only key/value
				// lines after that point are stored.
				var isMatched = false;

				while (!reader.EndOfStream)
				{
					var fileLine = reader.ReadLine();

					if (fileLine != null)
					{
						fileLine = fileLine.Trim();

						if (isMatched == false && fileLine.Equals($"[{category}]"))
						{
							isMatched = true;
						}
						else
						{
							var isKeyValue = GetMatchKeyValue(fileLine);
							if (isMatched && isKeyValue)
							{
								// Only the text between the first and second '=' is kept as the
								// value, so "scmsg.stg.w_0001 = Saved" gives key
								// "scmsg.stg.w_0001" and value "Saved". Entries with an empty side
								// are dropped, and a repeated key keeps its last value.
								var temp = fileLine.Split('=');
								if (temp.Length >= 2 && temp[0] != null && temp[1] != null)
								{
									var key = temp[0].Trim();
									var value = temp[1].Trim();
									if (key.Length > 0 && value.Length > 0)
									{
										keyValuePairs[key] = value;
									}
								}
								continue;
							}
							else
							{
								var isCategory = GetMatchCategory(fileLine);

								// A different bracketed header after the section ends the scan, so
								// later sections are not read for this category.
								if (isMatched && isCategory && !fileLine.Equals($"[{category}]"))
								{
									break;
								}
							}
						}
					}
				}
			}
		}

		#region 입력변수 검증
		/// <summary>
		/// 카테고리 값 입력 확인
		/// </summary>
		/// <param name="category"></param>
		private static void CheckCategory(string category)
		{
			if (Component.SCUtil.IsEmpty(category))
			{
				throw new Exception("카테고리 정보를 입력하세요.");
			}
		}
		/// <summary>
		/// 메세지ID 값 입력 확인
		/// </summary>
		/// <param name="messageId"></param>
		private static void CheckMessageId(string messageId)
		{
			if (Component.SCUtil.IsEmpty(messageId))
			{
				throw new Exception("메세지 ID 정보를 입력하세요.");
			}
		}

		/// <summary>
		/// 메세지Id 값 유효성 체크(패턴 : scmsg.stg.w_0001 )
		/// </summary>
		/// <param name="messageId"></param>
		private static void CheckMessageIdPattern(string messageId)
		{
			Regex regex = new Regex("scmsg.[a-z]{3,4}.[i,w,e,c]{1}_[0-9]{4}$", RegexOptions.None);
			if (!regex.IsMatch(messageId))
			{
				throw new Exception("메세지 ID 의 패턴을(ex : scmsg.stg.w_0001) 확인하세요.");
			}
		}
		#endregion


		/// <summary>
		/// 멀티 프로그램 사용에 의한 파일별 캐싱 로직 추가
		/// 프로그램들간에 메세지 파일은 고유하게 관리되어야 하므로 항목별 캐싱 추가함.
		/// </summary>
		/// <param name="filePath"></param>
		/// <returns></returns>
		private static string GetFileHashKey(string filePath)
		{
			// Hashes the whole file content and returns it as 32 lowercase hex characters, while
			// an empty file returns an empty string. If the file is missing, File.OpenRead throws,
			// and the caller's catch handles it.
			using (var md5 = MD5.Create())
			{
				using (var stream = File.OpenRead(filePath))
				{
					if (stream != null && stream.Length > 0)
					{
						var hash = md5.ComputeHash(stream);
						if (hash != null && hash.Length > 0)
						{
							return BitConverter.ToString(hash).Replace("-", "").ToLowerInvariant();
						}
					}
				}
			}
			return "";
		}


		private static bool GetMatchCategory(string category)
		{
			
			// True when the line contains bracketed text anywhere. Key/value lines are tested
			// before this, so brackets inside message text do not end a section.
			var pattern = @"\[(.*?)\]";
			var matchedData = Regex.Match(category, pattern);
			return matchedData.Success;
		}

		private static bool GetMatchKeyValue(string keyValue)
		{
			// Accepts lines that start with scmsg. in any case, followed by a key with no spaces
			// or '=', at most one space on each side of '=', and a non-empty value. Blank lines
			// and other text are ignored.
			var pattern = @"^scmsg\.[^\s=]+ ?= ?.+";
			return Regex.IsMatch(keyValue, pattern, RegexOptions.IgnoreCase);
		}
	}
}
