/*
 * Reads and writes INI files named by paths relative to the application folder. On Windows the
 * private wrappers call the kernel32 profile functions; elsewhere they parse the file with
 * ini-parser and mimic the Win32 return values, including truncation, so the public methods behave
 * the same on both. The public methods combine their path with FileUtils.GetApplicationPath and
 * call those wrappers, and the listing and lookup methods retry with a doubled buffer until the
 * result fits. Section and key lists travel as NUL-separated bytes that are then split into
 * arrays.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;
using IniParser;
using IniParser.Model;
using IniParser.Parser;

namespace Quaneto.Cm.Util
{
    /// <summary>
    /// Window ini파일 config 관리.
    /// </summary>
    public static class SCIni
    {
        //SOLNOREN 설정 파일 경로
        public const string ENV_INI_PATH = "Dat\\SOLNOREN.ini";       // IOITS

        //OD ECV사용 case
        public const string OENV_INI_PATH = "Dat\\odecv.ini";    // OITS

        //SOLNOREN ECV사용 case
        public const string IENV_INI_PATH = "Dat\\idecv.ini";    // IITS

        //로컬 SGV파일 버전 경로
        public const string LOCAL_SOLNOREN_MAIN_INI_PATH = "Dat\\SOLNOREN_files.ini";

        //로컬서버 SGV파일 버전 경로
        public const string REMOTE_SOLNOREN_MAIN_INI_PATH = "Dat\\SOLNOREN_files_remote.ini";

        public const string OD_LOCAL_VERSION_INI_PATH = "Dat\\odecv_files.ini";

        //로컬서버 OD ecv 버전 파일
        public const string OD_REMOTE_VERSION_INI_PATH = "Dat\\odecv_files_remote.ini";

        //로컬 SOLNORENCourt파일 버전 경로 
        public const string LOCAL_COURT_DOWN_INI_PATH = "Dat\\SolnorenCourtDownloader_files.ini";

        //로컬서버 SOLNORENCourt파일 버전 경로
        public const string REMOTE_COURT_DOWN_INI_PATH = "Dat\\SolnorenCourtDownloader_files_remote.ini";

        //로컬 SolnorenDownloader 버전 경로
        public const string LOCAL_DOWNLOADER_INI_PATH = "Dat\\SolnorenDownloader_files.ini";

        //로컬서버 SolnorenDownloader 버전 경로
        public const string REMOTE_DOWNLOADER_INI_PATH = "Dat\\SolnorenDownloader_files_remote.ini";

        //로컬 SolnorenCaseRecord 버전 경로
        public const string LOCAL_CASE_RECORD_INI_PATH = "Dat\\SolnorenCaseRecord_files.ini";

        //로컬서버 SolnorenCaseRecord 버전 경로
        public const string REMOTE_CASE_RECORD_INI_PATH = "Dat\\SolnorenCaseRecord_files_remote.ini";

        //로컬 SolnorenExternalDownloader 버전 경로
        public const string LOCAL_EXTERNAL_DOWNLOADER_INI_PATH = "Dat\\SolnorenExternalDownloader_files.ini";

        //로컬서버 SolnorenExternalDownloader 버전 경로
        public const string REMOTE_EXTERNAL_DOWNLOADER_INI_PATH = "Dat\\SolnorenExternalDownloader_files_remote.ini";

        //로컬 SolnorenExternalCaseRecord 버전 경로
        public const string LOCAL_EXTERNAL_CASE_RECORD_INI_PATH = "Dat\\SolnorenExternalCaseRecord_files.ini";

        //로컬서버 SolnorenExternalCaseRecord 버전 경로
        public const string REMOTE_EXTERNAL_CASE_RECORD_INI_PATH = "Dat\\SolnorenExternalCaseRecord_files_remote.ini";


        [DllImport("kernel32.dll", EntryPoint = "WritePrivateProfileString")]
        private static extern long Win32WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int Win32GetPrivateProfileString(string Section, string Key, string Value, StringBuilder Result, int Size, string FileName);
        /// <summary>
        /// Passing 0 as Key sends a null key name, which makes GetPrivateProfileString return every
        /// key name in the section.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int Win32GetPrivateProfileString(string Section, int Key, string Value, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 4)] byte[] Result, int Size, string FileName);
        /// <summary>
        /// Passing 0 as Section sends a null section name, which returns every section name in the
        /// file.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        private static extern int Win32GetPrivateProfileString(int Section, string Key, string Value, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.I1, SizeParamIndex = 4)] byte[] Result, int Size, string FileName);

        // kernel32 exists only on Windows; elsewhere the same four calls read and write the file
        // through ini-parser.
        private static readonly bool onWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        private static IniData ReadIni(string filePath)
        {
            // Callers pass Windows separators, which are swapped for the platform's. The parser
            // tolerates duplicates and bad lines, and a missing file yields empty data so reads
            // fall back to their defaults.
            filePath = filePath.Replace('\\', Path.DirectorySeparatorChar);
            IniDataParser parser = new IniDataParser();
            parser.Configuration.CaseInsensitive = true;
            parser.Configuration.AllowDuplicateKeys = true;
            parser.Configuration.AllowDuplicateSections = true;
            parser.Configuration.SkipInvalidLines = true;
            return File.Exists(filePath) ? parser.Parse(File.ReadAllText(filePath, Encoding.Default)) : new IniData();
        }

        private static KeyDataCollection Keys(IniData data, string section)
        {
            // A missing section gives an empty collection, whose lookup returns null and so
            // selects the default value.
            return data.Sections.ContainsSection(section) ? data.Sections[section] : new KeyDataCollection();
        }

        private static int CopyToBuffer(string text, byte[] result, int size)
        {
            byte[] bytes = Encoding.Default.GetBytes(text);
            // Two bytes are held back as Win32 does, so a count of size-2 tells the callers' loops
            // the list was cut: 600 bytes into a 500-byte buffer copies 498, and the caller
            // retries with 1000.
            int count = Math.Min(bytes.Length, size - 2);
            Array.Copy(bytes, result, count);
            return count;
        }

        private static long WritePrivateProfileString(string section, string key, string val, string filePath)
        {
            if (onWindows) return Win32WritePrivateProfileString(section, key, val, filePath);
            IniData data = ReadIni(filePath);
            // A null key removes the whole section and a null value removes the key, matching the
            // Win32 call; the whole file is then rewritten and 1 stands for success.
            if (key == null) data.Sections.RemoveSection(section);
            else if (val == null) data[section].RemoveKey(key);
            else data[section][key] = val;
            new FileIniDataParser().WriteFile(filePath.Replace('\\', Path.DirectorySeparatorChar), data, Encoding.Default);
            return 1;
        }

        private static int GetPrivateProfileString(string Section, string Key, string Value, StringBuilder Result, int Size, string FileName)
        {
            if (onWindows) return Win32GetPrivateProfileString(Section, Key, Value, Result, Size, FileName);
            string text = Keys(ReadIni(FileName), Section)[Key] ?? Value;
            // Cut to Size-1 characters as Win32 does: Size 255 with a 300-character value keeps
            // 254 and returns 254.
            text = text.Length < Size ? text : text.Substring(0, Size - 1);
            Result.Append(text);
            return text.Length;
        }

        private static int GetPrivateProfileString(string Section, int Key, string Value, byte[] Result, int Size, string FileName)
        {
            if (onWindows) return Win32GetPrivateProfileString(Section, Key, Value, Result, Size, FileName);
            StringBuilder names = new StringBuilder();
            // Each name ends in NUL: keys a and bc give a\0bc\0 with count 5, and callers drop the
            // last NUL before splitting.
            foreach (KeyData keyData in Keys(ReadIni(FileName), Section)) names.Append(keyData.KeyName).Append('\0');
            return CopyToBuffer(names.ToString(), Result, Size);
        }

        private static int GetPrivateProfileString(int Section, string Key, string Value, byte[] Result, int Size, string FileName)
        {
            if (onWindows) return Win32GetPrivateProfileString(Section, Key, Value, Result, Size, FileName);
            StringBuilder names = new StringBuilder();
            foreach (SectionData sectionData in ReadIni(FileName).Sections) names.Append(sectionData.SectionName).Append('\0');
            return CopyToBuffer(names.ToString(), Result, Size);
        }

        public static string GetIniValue(string section, string key, string filePath)
        {
            StringBuilder buf = new StringBuilder(255);
            // The filePath argument is resolved against the application folder. Values longer
            // than 254 characters are cut off.
            GetPrivateProfileString(section, key, "", buf, 255, Path.Combine(FileUtils.GetApplicationPath(), filePath));
            // Surrounding whitespace is trimmed; a missing file, section or key gives an empty
            // string.
            return buf.ToString().Trim();
        }

        public static void SetIniValue(string section, string key, string val, string filePath)
        {
            WritePrivateProfileString(section, key, val, Path.Combine(FileUtils.GetApplicationPath(), filePath));
        }

        public static string[] GetSectionNames(string path)
        {
            int MAX_BUFFER = 500;
            while (true)
            {
                Byte[] returnBuffer = new Byte[MAX_BUFFER];

                // Save to Byte[] because can't convert \0 or \0\0 to any string correctly
                // ByteBuf -> AnsiString (keep \0) -> Result
                int nCount = GetPrivateProfileString(0, String.Empty, String.Empty, returnBuffer, MAX_BUFFER, Path.Combine(FileUtils.GetApplicationPath(), path));

                // A count of MAX_BUFFER-2 or more means the list may have been cut, so the loop
                // doubles the buffer and asks again.
                if (nCount < MAX_BUFFER - 2)
                {
                    // With no sections nCount is 0 and Split returns one empty string, not an
                    // empty array. Bytes outside ASCII decode as '?'.
                    String returnString = Encoding.ASCII.GetString(returnBuffer, 0, nCount - ((nCount > 0) ? 1 : 0)); // Removing last \0
                    string[] returnStringArr = returnString.Split('\0');
                    return returnStringArr;
                }

                MAX_BUFFER = MAX_BUFFER * 2;
            }
        }

        public static string[] GetEntryNames(string section, string path)
        {
            int MAX_BUFFER = 500;
            while (true)
            {
                Byte[] returnBuffer = new Byte[MAX_BUFFER];
                // Same doubling loop as GetSectionNames, but listing the key names of one section
                // through the int-key overload.
                int nCount = GetPrivateProfileString(section, 0, String.Empty, returnBuffer, MAX_BUFFER, Path.Combine(FileUtils.GetApplicationPath(), path));

                if (nCount < MAX_BUFFER - 2)
                {
                    String returnString = Encoding.ASCII.GetString(returnBuffer, 0, nCount - ((nCount > 0) ? 1 : 0)); // Removing last \0
                    string[] returnStringArr = returnString.Split('\0');
                    return returnStringArr;
                }

                MAX_BUFFER = MAX_BUFFER * 2;
            }
        }

        public static string GetEntryValue(string section, string entry, string path)
        {
            int MAX_BUFFER = 250;
            while (true)
            {
                StringBuilder returnBuffer = new StringBuilder(MAX_BUFFER);

                // A result of MAX_BUFFER-1 or more may be truncated, so the buffer doubles: a
                // 260-character value fills 249 at 250, then fits at 500. Unlike GetIniValue, the
                // value is not trimmed.
                if (GetPrivateProfileString(section, entry, String.Empty, returnBuffer, MAX_BUFFER, Path.Combine(FileUtils.GetApplicationPath(), path)) < MAX_BUFFER - 1)
                    return returnBuffer.ToString();

                MAX_BUFFER = MAX_BUFFER * 2;
            }
        }

        public static void SetEntryValue(string section, string entry, string value, string path)
        {
            // Same as SetIniValue; a null value removes the entry.
            WritePrivateProfileString(section, entry, value, Path.Combine(FileUtils.GetApplicationPath(), path));
        }
    }
}
