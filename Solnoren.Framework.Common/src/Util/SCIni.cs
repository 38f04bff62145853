using IniParser;
using IniParser.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using Solnoren.Framework.Common.Log;
using System.Windows.Forms;

namespace Solnoren.Framework.Common.Util {
    /// <summary>
    /// ini load를 위한 util 
    /// </summary>
    public static class SCIni {
        #region section constants

        /// <summary>
        /// 설정 접속서버, 이력저장서버, 웹접근용  state서버, 웹문서조회/출력용 서버IP와 포트, share폴더, eCvl디렉토리 기술
        /// </summary>
        public static readonly string ENV_INI_PATH;

        /// <summary>
        /// 데이터베이스에서 읽어온 configuration
        /// </summary>
        public static readonly string CONFIG_INI_PATH;

        /// <summary>
        /// 로컬 파일 버전과 서버 파일 버전, FTP 경로가 저장되어 있는 ini 파일
        /// </summary>
        public static readonly string LOCAL_SOLNOREN_MAIN_INI_PATH;

        /// <summary>
        /// 원본 문서에 대한 todayupdate인 경우의 버전정보 ini
        /// </summary>
        public static readonly string LOCAL_VERSION_INI_PATH_ECV;

        /// <summary>
        /// 서버 파일 버전과 FTP 경로가 저장되어 있는 ini 파일
        /// </summary>
        public static readonly string REMOTE_SOLNOREN_MAIN_INI_PATH;

        /// <summary>
        /// Relative paths in this class are resolved against FileUtils.GetApplicationPath() by the
        /// readers and writers below.
        /// </summary>
        public const string BJRECORD_INI_PATH = "Dat\\SolnorenCourtDownloader.ini";
        /// <summary>
        /// 원본 문서에 대한 odreader 버전정보 ini
        /// </summary>
        public const string OD_LOCAL_VERSION_INI_PATH = "Dat\\odrdr_files.ini";
        /// <summary>
        /// 원본 문서 파일 버전과 FTP 경로가 저장되어 있는 ini 파일
        /// </summary>
        public const string OD_REMOTE_VERSION_INI_PATH = "Dat\\odecv_files_remote.ini";

        /// <summary>
        /// An absolute path. GetIniValue leaves rooted paths as they are, which is why
        /// getIDECVMysagunPath reads it through that method.
        /// </summary>
        public const string IDECV_CONFIG_INI_PATH = "C:\\work\\전자기록뷰어\\Dat\\idecv_config.ini";

        /// <summary>
        /// 로컬 파일 버전과 서버 파일 버전, FTP 경로가 저장되어 있는 ini 파일
        /// </summary>
        public const string DC_LOCAL_VERSION_INI_PATH = @"UDat\dcecv_files.ini";

        /// <summary>
        /// 서버 파일 버전과 FTP 경로가 저장되어 있는 ini 파일
        /// </summary>
        public const string DC_REMOTE_VERSION_INI_PATH = @"UDat\dcecv_files_remote.ini";

        #endregion

        #region entry constants

        /// <summary>
        /// Buffer size in characters for single-value reads. Longer values are cut off by the API.
        /// </summary>
        private const int MAX_SIZE = 255;


        #endregion

        #region control methods


        /// <summary>
        /// Writes go straight to the file through the Win32 profile API and create the section or
        /// key if absent. The result is not checked.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        private static extern long WritePrivateProfileStringW32(string section, string key,
            string val, string filePath);

        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileStringW32(string Section, string Key,
             string Value, StringBuilder Result, int Size, string FileName);
        /// <summary>
        /// This overload passes the key as an int; passing 0 sends a null key, so all key names in
        /// the section are returned, separated by '\0'.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileStringW32(string Section, int Key,
             string Value, [MarshalAs(UnmanagedType.LPArray)] byte[] Result, int Size, string FileName);
        /// <summary>
        /// This overload passes the section as an int; passing 0 sends a null section, so all
        /// section names are returned, separated by '\0'.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int GetPrivateProfileStringW32(int Section, string Key,
             string Value, [MarshalAs(UnmanagedType.LPArray)] byte[] Result, int Size, string FileName);

        #region managed profile functions off Windows (kernel32 is not there)

        private static readonly bool OnWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        private static IniData ReadIni(string filePath) {
            filePath = filePath.Replace('\\', Path.DirectorySeparatorChar);
            if (!File.Exists(filePath)) return new IniData();
            var parser = new FileIniDataParser();
            parser.Parser.Configuration.AllowDuplicateKeys = true;
            parser.Parser.Configuration.AllowDuplicateSections = true;
            parser.Parser.Configuration.SkipInvalidLines = true;
            return parser.ReadFile(filePath, Encoding.UTF8);
        }

        /// <summary>
        /// Copies '\0'-separated names as the API does: the count excludes the final '\0', and a
        /// list that does not fit gives Size - 2.
        /// </summary>
        private static int CopyNames(IEnumerable<string> names, byte[] result, int size) {
            byte[] bytes = Encoding.ASCII.GetBytes(string.Concat((names ?? new string[0]).Select(x => x + "\0")));
            int count = Math.Min(bytes.Length, size - 2);
            Array.Copy(bytes, result, count);
            return count;
        }

        private static long WritePrivateProfileString(string section, string key, string val, string filePath) {
            if (OnWindows) return WritePrivateProfileStringW32(section, key, val, filePath);
            filePath = filePath.Replace('\\', Path.DirectorySeparatorChar);
            if (!Directory.Exists(Path.GetDirectoryName(filePath))) return 0;
            IniData data = ReadIni(filePath);
            if (key == null) data.Sections.RemoveSection(section);
            else if (val == null) data[section]?.RemoveKey(key);
            else {
                data.Sections.AddSection(section);
                data[section][key] = val;
            }
            new FileIniDataParser().WriteFile(filePath, data, Encoding.UTF8);
            return 1;
        }

        private static int GetPrivateProfileString(string Section, string Key, string Value, StringBuilder Result, int Size, string FileName) {
            if (OnWindows) return GetPrivateProfileStringW32(Section, Key, Value, Result, Size, FileName);
            string value = ReadIni(FileName)[Section]?[Key] ?? Value;
            Result.Clear().Append(value.Length < Size ? value : value.Substring(0, Size - 1));
            return Result.Length;
        }

        private static int GetPrivateProfileString(string Section, int Key, string Value, byte[] Result, int Size, string FileName) {
            if (OnWindows) return GetPrivateProfileStringW32(Section, Key, Value, Result, Size, FileName);
            return CopyNames(ReadIni(FileName)[Section]?.Select(x => x.KeyName), Result, Size);
        }

        private static int GetPrivateProfileString(int Section, string Key, string Value, byte[] Result, int Size, string FileName) {
            if (OnWindows) return GetPrivateProfileStringW32(Section, Key, Value, Result, Size, FileName);
            return CopyNames(ReadIni(FileName).Sections.Select(x => x.SectionName), Result, Size);
        }

        #endregion


        /// <summary>
        /// .ini에서 section과 key에 해당하는 값을 return한다.
        /// </summary>
        /// <param name="section">section id</param>
        /// <param name="key">key id</param>
        /// <param name="filePath">file path</param>
        /// <returns>value</returns>
        public static string GetIniValue(string section, string key, string filePath) {
            // Reads one value with an empty default, so a missing key and an empty value both
            // return "".
            StringBuilder sb = new StringBuilder(MAX_SIZE);
            // Only relative paths are joined to the application folder. Rooted paths, such as
            // IDECV_CONFIG_INI_PATH, are used unchanged.
            if (string.IsNullOrWhiteSpace(Path.GetPathRoot(filePath))) {
                filePath = Path.Combine(FileUtils.GetApplicationPath(), filePath);
            }
            GetPrivateProfileString(section, key, "", sb, MAX_SIZE, filePath);
            // Trimming removes surrounding spaces, so " true " comes back as "true".
            return sb.ToString().Trim();
        }

        /// <summary>
        /// 해당되는 ini의 section과 key값으로 value를 return한다
        /// </summary>
        /// <param name="section">section id</param>
        /// <param name="key">key id</param>
        /// <param name="defaultValue">키가 존재하지 않을 경우 default 값</param>
        /// <returns>key가 존재할경우 해당하는 value, 그렇지 않은경우 default value</returns>
        public static bool GetBool(string section, string key, bool defaultValue = false, string filePath = null) {
            // With no file given, values are read from CONFIG_INI_PATH.
            if (filePath == null) {
                filePath = CONFIG_INI_PATH;
            }
            // The default is passed as text, for example "False", so a missing key parses back to
            // defaultValue.
            string defaultBoolString = defaultValue.ToString();
            StringBuilder sb = new StringBuilder(SCIni.MAX_SIZE);
            // Path.Combine returns filePath unchanged when it is rooted, so absolute paths still
            // work here.
            string fullPath = Path.Combine(FileUtils.GetApplicationPath(), filePath);
            SCIni.GetPrivateProfileString(section, key, defaultBoolString, sb, SCIni.MAX_SIZE, fullPath);
            bool value;
            // bool.TryParse accepts only true or false, case-insensitive. Values such as "1" or
            // "yes" fall back to defaultValue.
            if (bool.TryParse(sb.ToString(), out value)) {
                return value;
            }
            return defaultValue;
        }

        /// <summary>
        /// .ini에서 section과 key에 해당하는 값을 설정한다.
        /// </summary>
        /// <param name="section">section id</param>
        /// <param name="key">key id</param>
        /// <param name="val">value</param>
        /// <param name="filePath">file path</param>
        public static void SetIniValue(string section, string key, string val, string filePath) {
            // Relative paths are written under the application folder. If the folder is missing,
            // the write does nothing.
            WritePrivateProfileString(section, key, val, Path.Combine(FileUtils.GetApplicationPath(), filePath));
        }



        /// <summary>
        /// 파일의 모든 section id를 반환한다.
        /// </summary>
        /// <param name="path">파일 경로</param>
        /// <returns>section id list</returns>
        public static string[] GetSectionNames(string path) {
            // The buffer doubles on each retry: 500, then 1000, then 2000, until the list fits.
            int MAX_BUFFER = 500;

            while (true) {
                byte[] bytes = new byte[MAX_BUFFER];
                int size = GetPrivateProfileString(0, "", "", bytes, MAX_BUFFER, Path.Combine(FileUtils.GetApplicationPath(), path));

                // The API returns at most size minus 2 when the list is cut off, so a result below
                // MAX_BUFFER - 2 means the whole list was read.
                if (size < MAX_BUFFER - 2) {
                    // The data we need is basically a byte array with '\0' as delimiter. 
                    // C# has no option but to marshall it as a string and later split it again with the same delimiter.
                    return Encoding.ASCII.GetString(bytes, 0, size - (size > 0 ? 1 : 0)).Split(new char[] { '\0' });
                }

                // The buffer was too small, we need to retry with a new one twice as large.
                MAX_BUFFER *= 2;
            }
        }

        /// <summary>
        /// section id에 해당하는 key list를 반환한다.
        /// </summary>
        /// <param name="section">section id</param>
        /// <param name="path">파일 경로</param>
        /// <returns>key list</returns>
        public static string[] GetEntryNames(string section, string path) {
            // Same doubling read as GetSectionNames, but it lists the keys of one section.
            int MAX_BUFFER = 500;

            while (true) {
                byte[] bytes = new byte[MAX_BUFFER];
                int size =
                    GetPrivateProfileString(section, 0, "", bytes, MAX_BUFFER, Path.Combine(FileUtils.GetApplicationPath(), path));

                // A missing section returns 0, so the result is one empty string, which never
                // equals a real key.
                if (size < MAX_BUFFER - 2) {
                    // The data we need is basically a byte array with '\0' as delimiter. 
                    // C# has no option but to marshall it as a string and later split it again with the same delimiter.
                    return Encoding.ASCII.GetString(bytes, 0, size - (size > 0 ? 1 : 0)).Split(new char[] { '\0' });
                }

                // The buffer was too small, we need to retry with a new one twice as large.
                MAX_BUFFER *= 2;
            }
        }

        /// <summary>
        /// section와 key에 해당하는 값을 반환한다.
        /// </summary>
        /// <param name="section">섹션</param>
        /// <param name="entry">항목</param>
        /// <param name="path">경로</param>
        /// <param name="defaultValue">default value</param>
        /// <returns>values</returns>
        public static string GetEntryValue(string section, string entry, string path, string defaultValue = null) {
            try {
                // The buffer doubles from 250 until the value fits.
                int MAX_BUFFER = 250;

                while (true) {
                    StringBuilder buf = new StringBuilder(MAX_BUFFER);
                    int size = GetPrivateProfileString(section, entry, "", buf, MAX_BUFFER, Path.Combine(FileUtils.GetApplicationPath(), path));

                    // A cut-off value returns size minus 1, so anything shorter than that means
                    // the value was read whole.
                    if (size < MAX_BUFFER - 1) return buf.ToString();

                    // The buffer was too small, we need to retry with a new one twice as large.
                    MAX_BUFFER *= 2;
                }
            }
            catch (ArgumentNullException e) {
                // All three handlers log and return defaultValue. A missing key does not throw, so
                // it returns "" rather than defaultValue.
                SCLog.Error("GetEntryValue error : {0},{1},{2},{3}", section, entry, path, e.Message);
                return defaultValue;
            }
            catch (ArgumentException e) {
                SCLog.Error("GetEntryValue error : {0},{1},{2},{3}", section, entry, path, e.Message);
                return defaultValue;
            }
            catch (Exception e) {
                SCLog.Error("GetEntryValue error : {0},{1},{2},{3}", section, entry, path, e.Message);
                return defaultValue;
            }
        }

        /// <summary>
        /// 이 문서뷰어에서 system__config db 연결 정보를 읽어온 후 database 정보 등이 등록되어 있지 않다.
        /// </summary> 
        /// <param name="key"></param>
        /// <param name="value"></param> 
        public static void makeEnvIniValue(string key, string value) {
            // Adds the key under Env only when it is not already present. An existing value is
            // never overwritten.
            foreach (var configKey in GetEntryNames("Env", SCIni.CONFIG_INI_PATH)) {
                if (key == configKey) {
                    return;
                }
            }
            SetEntryValue("Env", key, value, SCIni.CONFIG_INI_PATH);
        }

        /// <summary>
        /// .ini파일에 section의 key에 value를 set한다
        /// </summary>
        /// <param name="section">섹션</param>
        /// <param name="entry">항목</param>
        /// <param name="value">set value</param>
        /// <param name="path">경로</param>
        public static void SetEntryValue(string section, string entry, string value, string path) {
            // Writing a null value through this API deletes the key.
            WritePrivateProfileString(section, entry, value, Path.Combine(FileUtils.GetApplicationPath(), path));
        }
        /// <summary>
        /// 재조판한 파일의 이미지가 담기는 폴더명
        /// </summary>
        public static string getIDECVMysagunPath() {
            // Reads the absolute config path, so it does not depend on the application folder.
            return SCIni.GetIniValue("MySagun", "mysagun_folder", SCIni.IDECV_CONFIG_INI_PATH);
        }

        /// <summary>
        /// 재조판한 파일의 이미지가 담기는 폴더명
        /// </summary>
        public static string getMysagunPath() {
            // Reads the same key as above, but from the path relative to the application folder.
            return SCIni.GetIniValue("MySagun", "mysagun_folder", SCIni.BJRECORD_INI_PATH);
        }

        /// <summary>
        /// 스태틱생성자
        ///  + : C# 상수할당이 프로젝트명으로 구분하여 할당되도록 한다. 설치와 개발환경 프로젝트명 달리하여 설치하도록 한다.
        /// </summary>
        static SCIni() {
            // Runs once, before the first use of SCIni. The file names depend on
            // Application.ProductName, so the same code reads different files in each product.
            if (Application.ProductName == "SgvtApplication") {
                ENV_INI_PATH = @"Dat\" + Application.ProductName + ".ini";
                CONFIG_INI_PATH = @"Dat\" + Application.ProductName + "_config.ini";
                LOCAL_SOLNOREN_MAIN_INI_PATH = @"Dat\" + Application.ProductName + "_files.ini";
                // The local version file is the same file as LOCAL_SOLNOREN_MAIN_INI_PATH in every
                // branch.
                LOCAL_VERSION_INI_PATH_ECV = @"Dat\" + Application.ProductName + "_files.ini";
                REMOTE_SOLNOREN_MAIN_INI_PATH = @"Dat\" + Application.ProductName + "_files_remote.ini";
            }
            else if (Application.ProductName == "SolnorenTodayCsInq" || Application.ProductName == "SolnorenTodayCsInqUpdater") {
                ENV_INI_PATH = @"Dat\SolnorenTodayCsInq.ini";
                CONFIG_INI_PATH = @"Dat\SolnorenTodayCsInq_config.ini";
                LOCAL_SOLNOREN_MAIN_INI_PATH = @"Dat\SolnorenTodayCsInq_files.ini";
                LOCAL_VERSION_INI_PATH_ECV = @"Dat\SolnorenTodayCsInq_files.ini";
                REMOTE_SOLNOREN_MAIN_INI_PATH = @"Dat\SolnorenTodayCsInq_files_remote.ini";
            } else {
                // Any other product name uses the SOLNOREN files.
                ENV_INI_PATH = @"Dat\SOLNOREN.ini";
                CONFIG_INI_PATH = @"Dat\SOLNOREN_config.ini";
                LOCAL_SOLNOREN_MAIN_INI_PATH = @"Dat\SOLNOREN_files.ini";
                LOCAL_VERSION_INI_PATH_ECV = @"Dat\SOLNOREN_files.ini";
                REMOTE_SOLNOREN_MAIN_INI_PATH = @"Dat\SOLNOREN_files_remote.ini";
            }
        }
        #endregion
    }
}
