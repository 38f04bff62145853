/*
 * Builds and checks local paths for downloaded documents and works out file extensions from
 * document records. rootFolder and cacheFolder sit under the application's startup folder.
 * createDownloadFolder stores the current job's folder in the shared static targetFolder, so
 * whichever call ran last decides where later code looks. The getExtj overloads and
 * getExtjForOrigCb each read the extension from a different record type, with different rules for
 * when a dot is added.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Solnoren.Framework.Model.VO;
using System;
using System.IO;
using System.Windows.Forms;

namespace Solnoren.Framework.Common.Util
{
    public class FolderInfo
    {
        /// <summary>
        /// SOLNOREN\Work : 웹서버로부터 다운로드 받은 파일이 최종 위치한 위치
        /// </summary>
        public static string rootFolder = Application.StartupPath + "\\Work";
        /// <summary>
        /// SOLNOREN\Temp : 웹서버로부터 다운로드 하기 전까지 담고 있는 임시폴더
        /// </summary>
        public static string cacheFolder = Application.StartupPath + "\\Temp";
        /// <summary>
        /// 현재 다운로드 Job에 대한 대상 폴더 - 최종 다운로드 위치(SOLNOREN\work\법원코드\년도\사건번호\파일명)
        /// </summary>
        public static string targetFolder;

        /// <summary>
        /// 사건번호 .. 이름으로 폴더 만들기
        /// </summary>
        public static void createDownloadFolder(string cortCd, string csNo)
        {
            // Both codes are required. When either is null or empty, nothing is created and
            // targetFolder keeps whatever value it had before.
            if (!(string.IsNullOrEmpty(cortCd) || string.IsNullOrEmpty(csNo)))
            {
                // The path is rootFolder\cortCd\year\csNo, with the year taken from DateUtil at
                // call time.
                targetFolder = Path.Combine(rootFolder, cortCd, DateUtil.GetCurrentYear(), csNo);
                DirectoryInfo di = new DirectoryInfo(targetFolder);
                if (!di.Exists)
                {
                    di.Create();
                }
            }
        }

        public static bool isExistFile(string folderName, string fileName)
        {
            // The two parts are joined with a single backslash, so folderName is expected without
            // a trailing separator.
            return File.Exists(folderName + "\\" + fileName);
        }

        public static bool isExistFile(string fullPath)
        {
            return File.Exists(fullPath);
        }

        public static string getExtj(EDocFileVO file)
        {
            return file.GetFileExtension();
        }
        
        public static string getExtj(OrigEDocVO file)
        {
            string resultExt = "";
            string fileExtj = "";
            resultExt = file.fileTypNm;
            // The comparison is case-sensitive. Only the exact values "HWP" and "PDF" use the type
            // name, giving ".HWP" or ".PDF"; any other type falls back to the file name.
            if (resultExt == "HWP" || resultExt == "PDF")
            {
                fileExtj = "." + resultExt;
            }
            else
            {
                // The last element of the split result becomes the extension, so a name split into
                // "a", "b" and "txt" gives ".txt".
                string[] arExt = StringUtils.SplitString(file.fileNm, ".");
                fileExtj = "." + arExt[arExt.Length - 1];
            }
            return fileExtj;
        }
        
        public static string getExtjForOrigCb(EDocFileVO file)
        {
            string resultExt = "";
            string _fileTypNm = file.orglFileNm;

            // The original file name gives a first guess, with a dot prefixed.
            if (!(StringUtils.IsNullEmpty(_fileTypNm).Equals("")))
            {
                string[] arExt = StringUtils.SplitString(_fileTypNm, ".");
                resultExt = "." + arExt[arExt.Length - 1];
            }

            string _fileExtj = file.edmsFileExtsnNm;

            // A non-empty edmsFileExtsnNm overrides that guess and is returned as stored, with no
            // dot added. If both fields are empty, the result is "".
            if (!(StringUtils.IsNullEmpty(_fileExtj).Equals("")))
            {
                resultExt = _fileExtj;
            }
            return resultExt;
        }
    }
}
