/*
 * Builds the launch arguments for several desktop record viewers and starts them. When a viewer's
 * executable is missing from its fixed path, it shows a message and then opens an install popup or
 * a web page instead. The parameter builders put case-level values (court code, case number, user,
 * token, server URL, storage key) in an outer dictionary, and viewer options in a second
 * dictionary that ends up in a "param" entry. The overloads that take case fields turn these
 * dictionaries into one query string and hand it to the matching string-taking Run overload. That
 * overload passes the string unchanged as the executable's command line, and after a successful
 * start it logs the string with the scToken value masked.
 */
using TorriNex.Component;
using Solnoren.Framework.Common.Configuration;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Common.Util;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Solnoren.Biz
{
    /// <summary>
    /// Holds no state of its own; every value besides the arguments is read at call time from
    /// SCGlbl, ServerSettings, SolnorenUtil or the app settings.
    /// </summary>
    public static class ApplicationInvoker
    {
        /// <summary>
        /// SOLNOREN Application 실행을 위한 parameter 딕셔너리 생성
        /// </summary>
        /// <param name="cortCd">심급코드 </param>
        /// <param name="csNo">사건번호</param>
        /// <param name="partyName">당사자명</param>
        public static Dictionary<string, string> GetSolnorenApplicationParamsDictionary(string cortCd, string csNo, string partyName = null)
        {
            string scUserId, scTestUserCtnUserId;
            // When a party name is given, the inner userId is "SolnorenTodayCsInq_" plus that name,
            // while scUserId stays the fixed "SolnorenTodayCsInq"; otherwise both take the signed-in
            // user id.
            if (partyName != null)
            {
                scUserId = "SolnorenTodayCsInq"; //당사자일경우

                // Any non-null name takes this branch, including an empty string, which yields the
                // userId "SolnorenTodayCsInq_"; for "Kim" it yields "SolnorenTodayCsInq_Kim". This
                // branch never calls SCGlbl.GetSCUserId.
                scTestUserCtnUserId = "SolnorenTodayCsInq_" + partyName;
            }
            else
            {
                scTestUserCtnUserId = SCGlbl.GetSCUserId();
                scUserId = scTestUserCtnUserId;
            }

            // Inner viewer options, placed inside the outer dictionary's "param" value rather than
            // at its top level; purposeCd, readLmtYn, sagunSearchYn and nwFlag are fixed, and
            // docList and csList are left empty.
            Dictionary<string, string> dictParam = new Dictionary<string, string>()
            {
                { "cortCd", cortCd},
                { "csNo", csNo},
                { "userId", scTestUserCtnUserId},
                { "purposeCd", "2"},
                { "docList", ""},
                { "readLmtYn", "N"},
                { "sagunSearchYn", "Y"},
                { "csList", ""},
                { "nwFlag", "N"}
            };
            // Serializes the inner dictionary, passes it through SCUtil.Encode, then replaces
            // every '=' left in the encoded text with '*', so the nested value contains no '='
            // once it sits inside the outer query string.
            string query = SCUtil.Encode(StringUtils.ConvertToQueryStringBase(dictParam, false)).Replace("=", "*");

            // Here the token comes from ServerSettings.CurrentServer.Restful.Token, not from
            // SolnorenUtil.GetToken as in the other builders. scTestUserCtnUserId and
            // scOldTestUserId are sent empty, so the party-specific user id travels only inside
            // "param".
            Dictionary<string, string> dictApp = new Dictionary<string, string>
            {
                { "type", "bubj"},
                { "scCortCd", cortCd},
                { "scCsNo", csNo},
                { "scUserId", scUserId},
                { "scToken", ServerSettings.CurrentServer.Restful.Token },
                { "scProfile", SCGlbl.GetProfile()},
                { "scUrl", SCGlbl.GetUrl()},
                { "scStgKey", SCGlbl.GetSCStgKey()},
                { "scTestUserCtnUserId", ""},
                { "scOldTestUserId", ""},
                { "scPgmId", "SOLNORENViewerMain"},
                { "param",  query}
            };

            return dictApp;
        }

        /// <summary>
        /// SOLNOREN Doc Application 실행을 위한 parameter 딕셔너리 생성
        /// </summary>
        /// <param name="cortCd">심급코드 </param>
        /// <param name="csNo">사건번호</param>
        /// <param name="deptCd">서류코드</param>
        /// <param name="docId">서류일련번호</param>
        public static Dictionary<string, string> GetSolnorenDocRcrdVwrParamsDictionary(string cortCd, string csNo, string deptCd, string docId)
        {
            // Same option set as the case viewer, plus scDeptCd, and docList carries the given
            // docId instead of staying empty.
            Dictionary<string, string> dictParam = new Dictionary<string, string>()
            {
                { "cortCd", cortCd},
                { "csNo", csNo},
                { "scDeptCd", deptCd},

                { "userId", SCGlbl.GetSCUserId()},
                { "purposeCd", "2"},
                { "docList", docId},
                { "readLmtYn", "N"},
                { "sagunSearchYn", "Y"},
                { "csList", ""},
                { "nwFlag", "N"}
            };

            // scDeptCd and docList appear at the top level as well as inside "param". The
            // "LocalServerUrl" setting is read twice, once to fetch the token and once for scUrl.
            // "param" is encoded with EncodeQueryStringValue and gets no '*' substitution, and no
            // scProfile or scPgmId is sent.
            Dictionary<string, string> dictApp = new Dictionary<string, string>
            {
                { "type", "bubj"},
                { "scCortCd", cortCd},
                { "scCsNo", csNo},
                { "scDeptCd", deptCd},
                { "docList", docId },
                { "scUserId", SCGlbl.GetSCUserId()},
                { "scToken", SolnorenUtil.GetToken(SolnorenUtil.GetConfigValue("LocalServerUrl")) },
                { "scUrl", SolnorenUtil.GetConfigValue("LocalServerUrl")},
                { "scStgKey", SCGlbl.GetSCStgKey()},

                { "param", StringUtils.EncodeQueryStringValue(StringUtils.ConvertToQueryStringBase(dictParam, false)) }
            };

            return dictApp;
        }

        /// <summary>
        /// SOLNOREN Application 실행을 위한 parameter 생성
        /// </summary>
        /// <param name="cortCd">심급코드 </param>
        /// <param name="csNo">사건번호</param>
        public static string GetSolnorenApplicationParameters(string cortCd, string csNo)
        {
            // Called without a party name, so userId and scUserId both come from
            // SCGlbl.GetSCUserId.
            Dictionary<string, string> dictParam = GetSolnorenApplicationParamsDictionary(cortCd, csNo);
            string param = StringUtils.ConvertToQueryStringBase(dictParam, false);

            return StringUtils.ConvertToQueryStringBase(dictParam, false);
        }

        public static string GetSolnorenDocRcrdVwrParameters(string cortCd, string csNo, string deptCd, string docId)
        {
            // Serializes the outer dictionary once; the nested "param" was already encoded inside
            // the builder.
            Dictionary<string, string> dictParam = GetSolnorenDocRcrdVwrParamsDictionary(cortCd, csNo, deptCd, docId);

            return StringUtils.ConvertToQueryStringBase(dictParam, false);
        }

        /// <summary>
        /// SOLNOREN Bubj Application 실행 - SOLNORENApplication.exe 또는 웹으로
        /// </summary>
        /// <param name="cortCd">심급코드 </param>
        /// <param name="csNo">사건번호</param>
        /// <param name="partyName">당사자명</param>
        public static void RunSolnorenBubjApplication(string cortCd, string csNo, string partyName = null)
        {
            // The party name only shapes the dictionary; launching is left to the string overload,
            // whose returned string is dropped here.
            Dictionary<string, string> dictParam = GetSolnorenApplicationParamsDictionary(cortCd, csNo, partyName);
            string parameters = StringUtils.ConvertToQueryStringBase(dictParam, false);

            RunSolnorenBubjApplication(parameters);
        }

        /// <summary>
        /// SOLNOREN Bubj Application 실행 - SOLNORENApplication.exe 또는 설치페이지로
        /// </summary>
        /// <param name="parameters">입력 파라미터</param>
        public static string RunSolnorenBubjApplication(string parameters)
        {
            // The bubj viewer has its own install folder, separate from the one checked in
            // RunSolnorenApplication.
            FileInfo fileInfo = new FileInfo(@"C:\WORK\solnorenBubj\SOLNORENApplication.exe");
            // Only existence at this fixed path is tested; the install folder for the bubj viewer
            // has no fallback location.
            if (fileInfo.Exists)
            {
                ProcessStartInfo psInfo = new ProcessStartInfo
                {
                    FileName = fileInfo.FullName,
                    Arguments = parameters,
                    UseShellExecute = true
                };
                // Logging follows the start, so if Process.Start throws, no debug line is written
                // for this call.
                Process.Start(psInfo);
                SCLog.Debug("RunSolnorenApplication: parameters =\n" + MaskToken(parameters));
            }
            else
            {
                MessageBox.Show("법정용기록뷰어가 설치 되어 있지 않습니다.\n법정용기록뷰어 설치페이지로 이동합니다.",
                    "법정용기록뷰어 실행 실패",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly);

                // Unlike the other launchers, the missing-executable path opens an install popup
                // and makes no use of the parameters.
                SolnorenUtil.RunInstallPopup("SolnorenMain", "", false);
            }

            return parameters;
        }

        /// <summary>
        /// SOLNOREN Application 실행 - SOLNORENApplication.exe 또는 웹으로
        /// </summary>
        /// <param name="cortCd">심급코드 </param>
        /// <param name="csNo">사건번호</param>
        public static string RunSolnorenApplication(string cortCd, string csNo)
        {
            // Builds both dictionaries inline instead of calling
            // GetSolnorenApplicationParamsDictionary. There is no party branch, the token is
            // fetched from the "LocalServerUrl" server, and scProfile, scPgmId and scOldTestUserId
            // are not sent.
            Dictionary<string, string> dictParam = new Dictionary<string, string>()
            {
                { "cortCd", cortCd},
                { "csNo", csNo},

                { "userId", SCGlbl.GetSCUserId()},
                { "purposeCd", "2"},
                { "docList", ""},
                { "readLmtYn", "N"},
                { "sagunSearchYn", "Y"},
                { "csList", ""},
                { "nwFlag", "N"}
            };

            Dictionary<string, string> dictApp = new Dictionary<string, string>
            {
                { "type", "bubj"},
                { "scCortCd", cortCd},
                { "scCsNo", csNo},
                { "scUserId", SCGlbl.GetSCUserId()},
                { "scToken", SolnorenUtil.GetToken(SolnorenUtil.GetConfigValue("LocalServerUrl")) },
                { "scUrl", SolnorenUtil.GetConfigValue("LocalServerUrl")},
                { "scStgKey", SCGlbl.GetSCStgKey()},
                { "scTestUserCtnUserId", ""}
            };
            // Hands StringUtils.ConvertToQueryString both dictionaries and the key name "param"
            // under which the inner options are combined into the single launch string.
            string parameters = StringUtils.ConvertToQueryString(dictApp, dictParam, "param", false);

            return RunSolnorenApplication(parameters);
        }

        /// <summary>
        /// SOLNOREN Application 실행 - SOLNORENApplication.exe 또는 웹으로
        /// </summary>
        /// <param name="parameters">입력 파라미터</param>
        public static string RunSolnorenApplication(string parameters)
        {
            FileInfo fileInfo = new FileInfo(@"C:\WORK\solnoren\SOLNORENApplication.exe");
            if (fileInfo.Exists)
            {
                ProcessStartInfo psInfo = new ProcessStartInfo
                {
                    FileName = fileInfo.FullName,
                    Arguments = parameters,
                    UseShellExecute = true
                };
                Process.Start(psInfo);
                SCLog.Debug("RunSolnorenApplication: parameters =\n" + MaskToken(parameters));
            }
            else
            {
                MessageBox.Show("전자기록뷰어가 설치 되어 있지 않습니다.\n전자기록뷰어 설치페이지로 이동합니다.",
                    "전자기록뷰어 설치 실패",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly);

                // Strips every leading '&' so the query after '?' starts with a key. For example,
                // "&type=bubj&scCortCd=X" becomes "type=bubj&scCortCd=X"; ampersands inside the
                // string are kept.
                string param = parameters.TrimStart('&');
                // If the "SolnorenServerUrl" app setting is absent, the indexer returns null and the
                // URL starts with the relative path only.
                string url = ConfigurationManager.AppSettings["SolnorenServerUrl"] + "/sgvi/ui/sgvi000/SGVI001M01.xml?" + param;
                SolnorenUtil.RunWebPopup(url);
            }

            return parameters;
        }
        /// <summary>
        /// 법정 증거서류등 Application 실행 - SolnorenCourtEvdncOponCheck.exe 또는 웹으로
        /// </summary>
        /// <param name="parameters">입력 파라미터</param>
        public static string RunEvdncApplication(string parameters)
        {
            // The first install folder wins when the file exists there. Otherwise the second path
            // is taken without being checked, and the FileInfo test below decides between
            // launching and the web fallback.
            string temp = @"C:\WORK\SolnorenTodayCsInq\SolnorenCourtEvdncOponCheck.exe";
            if (!FileUtils.IsExistFile(temp))
            {
                temp = @"C:\WORK\SolnorenTodayCsInqParty\SolnorenCourtEvdncOponCheck.exe";
            }
            FileInfo fileInfo = new FileInfo(temp);
            if (fileInfo.Exists)
            {
                ProcessStartInfo psInfo = new ProcessStartInfo
                {
                    FileName = fileInfo.FullName,
                    Arguments = parameters,
                    UseShellExecute = true
                };
                Process.Start(psInfo);
                SCLog.Debug("RunEvdncApplication: parameters =\n" + MaskToken(parameters));
            }
            else
            {
                // The fallback opens the same SGVI001M01 page used by the case viewer, with the
                // parameters given to this method.
                MessageBox.Show("[법정 증거서류등]이 설치 되어 있지 않습니다.\n오늘의재판사건조회 설치페이지로 이동합니다.",
                    "[법정 증거서류등] 설치 실패",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly);

                string param = parameters.TrimStart('&');
                string url = ConfigurationManager.AppSettings["SolnorenServerUrl"] + "/sgvi/ui/sgvi000/SGVI001M01.xml?" + param;
                SolnorenUtil.RunWebPopup(url);
            }

            return parameters;
        }
        /// <summary>
        /// SOLNOREN Doc Application 실행 - SolnorenDocRcrdVwr.exe 또는 웹으로
        /// </summary>
        /// <param name="parameters">입력 파라미터</param>
        public static string RunDocApplication(string parameters)
        {
            // The document viewer has one fixed path, and the web fallback below reuses the case
            // viewer's page.
            FileInfo fileInfo = new FileInfo(@"C:\WORK\SolnorenDocRcrdVwr\SolnorenDocRcrdVwr.exe");
            if (fileInfo.Exists)
            {
                ProcessStartInfo psInfo = new ProcessStartInfo
                {
                    FileName = fileInfo.FullName,
                    Arguments = parameters,
                    UseShellExecute = true
                };
                Process.Start(psInfo);
                SCLog.Debug("RunDocApplication: parameters =\n" + MaskToken(parameters));
            }
            else
            {
                MessageBox.Show("[문서뷰어]가 설치 되어 있지 않습니다.\n전자기록뷰어 설치페이지로 이동합니다.",
                    "문서뷰어 설치 실패",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.DefaultDesktopOnly);

                // Leading '&' characters are removed as in RunSolnorenApplication before the
                // string is appended after '?'.
                string param = parameters.TrimStart('&');
                string url = ConfigurationManager.AppSettings["SolnorenServerUrl"] + "/sgvi/ui/sgvi000/SGVI001M01.xml?" + param;
                SolnorenUtil.RunWebPopup(url);
            }

            return parameters;
        }

        /// <summary>
        /// 로그 출력용으로 토큰 값을 가림
        /// </summary>
        private static string MaskToken(string parameters)
        {
            // Null passes through, so the string concatenation in the debug calls still succeeds.
            if (parameters == null)
            {
                return null;
            }
            // Replaces each "scToken=" value up to the next '&' or the end of the string. For
            // example, "a=1&scToken=abc&b=2" becomes "a=1&scToken=***&b=2". A token whose "=" was
            // replaced or encoded does not match and stays as it is.
            return Regex.Replace(parameters, "(scToken=)[^&]*", "$1***");
        }
    }
}
