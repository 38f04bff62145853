using Solnoren.Framework.Common.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// File and folder helpers built on System.IO. Missing sources are skipped silently.
    /// </summary>
    public static class FileUtils
    {
        /// <summary>
        ///	지정한 파일을 지운다.
        /// </summary>
        /// <param name="filePath"></param>
        public static void RemoveFile(string filePath)
        {
            // This deletes a file only; a directory path makes Exists false, so nothing happens.
            FileInfo oFile = new FileInfo(filePath);

            if (oFile.Exists)
                oFile.Delete();
        }

        /// <summary>
        /// 파일을 다른 경로의 이름으로 Copy한다.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        public static void copyToFile(System.IO.FileInfo src, System.IO.FileInfo dst)
        {

            if (src.Exists)
                src.CopyTo(dst.FullName, true);
        }
        /// <summary>
        /// 파일을 Copy한다.
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        public static void copyForFile(System.IO.FileInfo src, string dst)
        {

            // dst is appended to the directory name without a separator, so it must start with a
            // backslash to land inside that folder.
            if (src.Exists)
                src.CopyTo(src.DirectoryName + dst, true);
        }

        /// <summary>
        /// 경로 생성
        /// </summary>
        /// <param name="path"></param>
        public static void makeDir(string path)
        {
            FileInfo oFile = new FileInfo(path);

            // The directory is only made when no file already exists at the path.
            if (!oFile.Exists)
                Directory.CreateDirectory(path);
        }

        /// <summary>
        /// 현재 어플리케이션 경로를 반환함.
        /// </summary>
        /// <returns></returns>
        public static string GetApplicationPath()
        {
            return System.IO.Path.GetDirectoryName(Application.ExecutablePath);
        }

        /// <summary>
        /// 파일존재 유무 확인.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsExistFile(string path)
        {
            return File.Exists(path);
        }

        /// <summary>
        /// 디렉토리 존재 유무 확인.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static bool IsExistDirectory(string path)
        {
            string uploadDir = string.Empty;
            // A path with a dot after its first character is treated as a file path, and its
            // folder is taken up to the last backslash. A dotted folder name is cut the same way,
            // and a path with no backslash is checked as given.
            if (path.LastIndexOf(".") > 0 && path.LastIndexOf("\\") >= 0)
            {
                uploadDir = path.Substring(0, path.LastIndexOf("\\"));
            }
            else
            {
                uploadDir = path;
            }

            return Directory.Exists(uploadDir);
        }

        public static void CreateDirectory(string path)
        {
            string uploadDir = string.Empty;
            if (path.LastIndexOf(".") > 0)
            {
                uploadDir = path.LastIndexOf("\\") >= 0 ? path.Substring(0, path.LastIndexOf("\\")) : ".";
            }
            else
            {
                uploadDir = path;
            }
            Directory.CreateDirectory(uploadDir);
        }

        /// <summary>
        /// Directory 삭제
        /// </summary>
        /// <param name="path"></param>
        public static void RemoveDirectory(string path)
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(path);
                if (di.Exists)
                {
                    // Read-only and other attributes are cleared first, because recursive Delete
                    // fails on read-only files.
                    foreach (var fi in di.GetFiles("*.*", SearchOption.AllDirectories))
                        fi.Attributes = FileAttributes.Normal;
                    Directory.Delete(path, true);
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                SCLog.Error("디렉토리 삭제 실패 : path={0}, message={1}", path, ex.Message);
            }
        }

        /// <summary>
        /// URL에서 파일명 반환
        /// </summary>
        /// <param name="url">url</param>
        /// <returns>URL에서 파일명</returns>
        public static string GetFileNameFromUrl(string url)
        {
            string fileName = string.Empty;
            try
            {
                Uri uri = new Uri(url);
                fileName = System.IO.Path.GetFileName(uri.LocalPath);
            }
            catch (UriFormatException)
            {
                SCLog.Error("Url포맷 오류 : {0}", url);
                return "";
            }
            catch (ArgumentException)
            {
                SCLog.Error("파라미터 오류 : {0}", url);
                return "";
            }
            return fileName;
        }

        /// <summary>
        /// 파일 이동
        /// </summary>
        /// <param name="sourceFileName">원본파일명(패스포함)</param>
        /// <param name="destFileName">복사파일명(패스포함)</param>
        /// <returns></returns>
        public static bool MoveFile(string sourceFileName, string destFileName)
        {
            // result is set to true only when the move succeeds.
            bool result = false;
            try
            {
                // The move is only attempted when the source exists, and the destination's
                // folder is created first; an IOException from File.Move is swallowed.
                if (IsExistFile(sourceFileName))
                {
                    if (!IsExistDirectory(destFileName))
                    {
                        CreateDirectory(destFileName);
                    }
                    File.Move(sourceFileName, destFileName);
                    result = true;
                }
            }
            catch (IOException)
            {
            }

            return result;
        }
    }
}
