/*
 * Static helpers shared across the client: null-tolerant string checks, a servlet call that
 * returns parsed JSON, flags in the INI "Env" section, and case-number parsing. A JObject returned
 * by CallCmd is read through GetValue, which looks inside its "data" member. getSaGbn extracts a
 * three-character category code from a 14-character case number, and getHpTaskDvs maps that code
 * to a task type. JGHBView packs viewer parameters into a Hashtable for SolnorenUtil. The Edge
 * checks read the IEToEdge RedirectionMode value from the current user's registry.
 */
using Newtonsoft.Json.Linq;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Model.VO;
using System;
using System.Collections;
using System.Linq;
using System.Text;
using TorriNex.Component;

namespace Solnoren.Framework.Common.Util {
    public class su {

        /// <summary>
        /// Null becomes an empty string; whitespace is kept as is.
        /// </summary>
        public static String Nvl(string s) {
            return s != null ? s : string.Empty;
        }

        /// <summary>
        /// True for null, empty, or whitespace-only strings.
        /// </summary>
        public static bool IsEmpty(string s) {
            return string.IsNullOrWhiteSpace(s);
        }
        public static bool IsNotEmpty(string s) {
            return !IsEmpty(s);
        }
        /// <summary>
        /// A null a is compared as "", so Equals(null, "") is true, while a null b always gives
        /// false.
        /// </summary>
        public static bool Equals(string a, string b) {
            return su.Nvl(a).Equals(b);
        }

        /// <summary>
        /// Requests "/ecv/servlet/ECVChannelSvl?cmd_class=&lt;cmd&gt;&amp;&lt;arg&gt;", so arg must
        /// already be query text without a leading '&amp;'. Returns null for a blank body, a JSON
        /// parse error, or meta.isErr true.
        /// </summary>
        public static JObject CallCmd(String cmd, string arg) {
            StringBuilder sb = new StringBuilder();
            sb.Append("/ecv/servlet/ECVChannelSvl");
            sb.Append("?cmd_class=" + cmd );
            sb.Append("&" + arg);

            System.Net.WebClient client = new System.Net.WebClient();
            // A null proxy sends the request directly, bypassing any system proxy.
            client.Proxy = null;
            // The path is relative to the application server, like every other server path here.
            // Network errors from DownloadString propagate to the caller.
            client.BaseAddress = SCGlbl.GetServerUrl();
            string str_result = client.DownloadString(sb.ToString());

            if (su.IsEmpty(str_result)) return null;

            JObject jo = null;
            try {
                jo = JObject.Parse(str_result);

                // The reply is expected to carry a boolean meta.isErr; true means the server
                // reported an error.
                if ((bool)jo["meta"]["isErr"]) {
                    return null;
                }
            } catch(Newtonsoft.Json.JsonReaderException e) {
                SCLog.Error("su.CallCmd : {0}", e.Message);
                return null;
            }

            return jo;
        }

        /// <summary>
        /// Reads data[k] as a string, so jo must be a successful CallCmd result.
        /// </summary>
        public static string GetValue(JObject jo, String k) {
            return (string)jo["data"][k];
            
        }

        public static bool isNotNullGirokInfoVo() {
            return false;
        }

        public static bool isNotNullsagunInfoVO() {
            return false;
        }

        public static bool GetIniEnv(string key, bool defaultValue = false) {
            return SCIni.GetBool("Env", key, defaultValue, null);
        }

        /// <summary>
        /// Stored as bool.ToString(), i.e. "True" or "False".
        /// </summary>
        public static void SetIniEnv(string key, bool value) {
            SCIni.SetIniValue("Env", key, value.ToString(), SCIni.CONFIG_INI_PATH);
        }

        /// <summary>
        /// Gives 32 upper-case hex digits with the dashes removed.
        /// </summary>
        public static string newGuid() {
            return Guid.NewGuid().ToString().Replace("-", "").ToUpper();
        }
        /// <summary>
        /// Exact match against the three listed category codes.
        /// </summary>
        public static bool isGaso(String sa_gbncd) {
            return (new string[] { "003", "052", "068" }).Contains(sa_gbncd);
        }

        /// <summary>
        /// 사건번호를 이용하여 사건구분코드를 리턴
        /// </summary>
        /// <param name="sa_no">사건번호</param>
        /// <returns></returns>
        public static string getSaGbn(string sa_no) {
            // Only 14-character numbers yield a code, taken from index 4 for three characters,
            // e.g. "12340030000001" gives "003"; any other length gives "".
            if (sa_no.Length != 14)
                return "";
            return sa_no.Substring(4, 3); 
        }

        public static string getSaGbn(SagunInfoVO vo) {
            // Only null is stopped here; a blank csNo still reaches the length check and returns
            // "".
            if (vo.csNo == null) {
                return "";
            }
            return getSaGbn(vo.csNo);
        }

        public static string getSaGbn(EDocVO vo) {
            if (String.IsNullOrWhiteSpace(vo.csNo)) {
                return "";
            }

            return getSaGbn(vo.csNo);
        }

        /// <summary>
        /// 별건여부 리턴
        /// </summary>
        /// <param name="vo"></param>
        /// <returns>별건이면 true 본건이면 false</returns>
        public static bool isByung01(SagunInfoVO vo) {
            // Merge type "0" or "1" counts as a separate case; any other value, including null,
            // gives false.
            return (vo.csMrgTypCd == "0" || vo.csMrgTypCd == "1"); 
        }

        /// <summary>
        /// Publisher logins also get bubviewerYn = "Y"; all other keys are set for every login
        /// type.
        /// </summary>
        private static void JGHBView(string bub_cd, string sa_no, string doc_list, LoginInfo LI) {
            Hashtable htProcInfo = new Hashtable();
            htProcInfo["cortCd"]    = bub_cd;    //법원코드
            htProcInfo["csNo"]      = sa_no;                                //사건번호
            htProcInfo["userId"]    = LI.cutUserId;                                       //생성자코드
            htProcInfo["docList"]   = doc_list;                 //확대의 경우, 문서번호 리스트 전달

            htProcInfo["purpose"]   = "";

            if (LI.loginType == LoginInfo.LoginType.PUBLISHER) htProcInfo["bubviewerYn"]= "Y";

            SolnorenUtil.RunSolnoren301(htProcInfo);
        }

        /// <summary>
        /// Document id and serial come from the jghb fields.
        /// </summary>
        public static void JGHBView(JgVO j, LoginInfo LI) {
            string doc_list = make_doc_list(j.jghbDocid, j.jghbDocser);
            JGHBView(j.cortCd, j.csNo, doc_list, LI);
        }

        /// <summary>
        /// Document id and serial come from the ecdoc fields.
        /// </summary>
        public static void JGHBView(JosaListVO j, LoginInfo LI) {
            string doc_list = make_doc_list(j.ecdocId, j.ecdocDtlSeq);
            JGHBView(j.cortCd, j.csNo, doc_list, LI);
        }

        /// <summary>
        /// An empty or "0" serial gives the bare id; otherwise "id_serial", e.g. ("D1", "2") gives
        /// "D1_2".
        /// </summary>
        public static string make_doc_list(String doc_id, String doc_ser) {
            if (su.IsEmpty(doc_ser) || su.Equals("0", doc_ser))
                return doc_id;
            return doc_id + "_" + doc_ser;
        }

        /// <summary>
        /// Tries the 64-bit HKCU view first and falls back to the 32-bit view if the subkey is
        /// absent. The value is converted through its string form. A missing key, a missing value
        /// or any exception gives Int64.MinValue, which matches none of the modes checked by the
        /// callers.
        /// </summary>
        private static long GetRegDword(String sBase, String skey) {
            try {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry64);
                key = key.OpenSubKey(sBase);
                if (key == null) {
                    key = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Registry32);
                    key = key.OpenSubKey(sBase);
                }
                if (key == null) return Int64.MinValue;
                try {
                    Object value = key.GetValue(skey);
                    if (value == null) return Int64.MinValue;
                    return Convert.ToInt64(value.ToString());
                } catch (System.ObjectDisposedException) {
                    return Int64.MinValue;
                } catch (System.IO.IOException) {
                    return Int64.MinValue;
                } finally {
                    // Closes the opened subkey on every path once it has been found.
                    key.Close();
                }
            } catch (System.ArgumentNullException) {
                return Int64.MinValue;
            } catch (System.ArgumentException) {
                return Int64.MinValue;
            } catch (System.UnauthorizedAccessException) {
                return Int64.MinValue;
            } catch (System.ObjectDisposedException) {
                return Int64.MinValue;
            } catch (System.Security.SecurityException) {
                return Int64.MinValue;
            } catch (System.Exception) {
                return Int64.MinValue;
            }
        }

        public static bool isEdgeMode() {
            // True only when RedirectionMode is exactly 2.
            return GetRegDword(@"SOFTWARE\Microsoft\Edge\IEToEdge", "RedirectionMode") == 2;
        }

        public static bool isEdgeMode12() {
            long mode = GetRegDword(@"SOFTWARE\Microsoft\Edge\IEToEdge", "RedirectionMode");
            // True for modes 0, 1 or 2; a missing value gives Int64.MinValue and so false.
            return (mode == 0 || mode == 1 || mode == 2);
        }

        public static string getHpTaskDvs(String sCsNo) {
            string gbn = su.getSaGbn(sCsNo);
            // An empty code, from a number that is not 14 characters long, falls through to "HP".
            if (!gbn.Equals("")) {
                //OCS
                if (("253,254,255,290").LastIndexOf(gbn) > -1) {
                    //가처분
                    return ("GH");
                } else if (("017,175,176,209,210,214,227,228,256,295,296,297,298").LastIndexOf(gbn) > -1) {
                    //가압류,D PA P
                    return ("PS");
                } else {
                    //본안
                    return ("HP");
                }
            }
            return ("HP");
        }

    }
}
