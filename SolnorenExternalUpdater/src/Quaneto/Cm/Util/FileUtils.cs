/*
 * Static file and folder helpers for the updater: existence checks, copying, deleting, moving, and
 * deriving a file name from a URL or the executable's folder. Most helpers do nothing when the
 * source is missing. MoveFile chains IsExistFile, IsExistDirectory and CreateDirectory so the
 * destination folder exists before File.Move runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Quaneto.Cm.Log;

namespace Quaneto.Cm.Util
{
    public static class FileUtils
    {
        public static void RemoveFile(string filePath)
        {
            FileInfo remfile = new FileInfo(filePath);

            if (remfile.Exists)
            {
                remfile.Delete();
            }
        }

        public static void copyToFile(FileInfo src, FileInfo dst)
        {
            // An existing destination is overwritten; a missing source is ignored without error.
            if (src.Exists)
                src.CopyTo(dst.FullName, true);
        }

        public static void copyForFile(FileInfo src, string dst)
        {
            // dst is appended to the source folder with no separator, so it must start with one:
            // folder C:\a and dst \b.txt give C:\a\b.txt.
            if (src.Exists)
                src.CopyTo(src.DirectoryName + dst, true);
        }

        public static void makeDir(string path)
        {
            FileInfo src = new FileInfo(path);
            // FileInfo.Exists is false for a folder, so this test also passes for existing
            // folders; CreateDirectory then does nothing.
            if (!src.Exists)
                Directory.CreateDirectory(path);
        }

        public static string GetApplicationPath()
        {
            string returnValue = string.Empty;
            string applicationPath = Application.ExecutablePath;
            int lastPath = applicationPath.LastIndexOf(Path.DirectorySeparatorChar);
            // Keeps the trailing separator, so C:\App\Up.exe gives C:\App\; SCIni combines its
            // relative paths with this value.
            returnValue = applicationPath.Substring(0, lastPath + 1);
            return returnValue;
        }

        public static bool IsExistFile(string path)
        {
            return File.Exists(path);
        }

        public static bool IsExistDirectory(string path)
        {
            string pathString = string.Empty;
            // A path containing a dot after the first character is taken as a file path, so its
            // parent folder is checked. Any folder name with a dot is cut back the same way, and a
            // path with no backslash is checked as given.
            if (path.LastIndexOf(".") > 0 && path.LastIndexOf(@"\") >= 0)
            {
                pathString = path.Substring(0, path.LastIndexOf(@"\"));
            }
            else
            {
                pathString = path;
            }
            return Directory.Exists(pathString);
        }

        public static void CreateDirectory(string path)
        {
            string pathString = string.Empty;
            // A dot past the first character marks a file path, and its folder is created instead:
            // Dat\x.ini creates Dat.
            if (path.LastIndexOf(".") > 0)
            {
                pathString = Path.GetDirectoryName(path);
            }
            else
            {
                pathString = path;
            }
            Directory.CreateDirectory(pathString);
        }

        public static void RemoveDirectory(string path)
        {
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(path);
                if (dirInfo.Exists)
                {
                    // Attributes are reset to Normal so read-only files do not stop the recursive
                    // delete. Only DirectoryNotFoundException is caught and logged; other failures
                    // reach the caller.
                    foreach (FileInfo file in dirInfo.GetFiles("*.*", SearchOption.AllDirectories))
                    {
                        file.Attributes = FileAttributes.Normal;
                    }

                    Directory.Delete(path, true);
                }
            }
            catch (DirectoryNotFoundException dnf)
            {
                SCLog.Error("디렉토리 삭제 실패 : path={0}, message={1}", path, dnf.Message);
            }
        }

        public static string GetFileNameFromUrl(String url)
        {
            string fileName = string.Empty;
            try
            {
                Uri uri = new Uri(url);
                // LocalPath drops the query, so a URL whose path ends in /dir/a.zip followed by
                // ?v=1 gives a.zip. A relative or malformed string fails to parse and gives an
                // empty string.
                fileName = Path.GetFileName(uri.LocalPath);
            }
            catch(System.ArgumentException)
            {
                return "";
            }
            catch(System.Exception)
            {
                return "";
            }
            return fileName;
        }

        /// <summary>
        /// Returns true only after a successful move. Only an IOException is caught.
        /// </summary>
        public static bool MoveFile(string sourceFileName, string destFileName)
        {
            bool returnValue = false;
            try
            {
                if (IsExistFile(sourceFileName))
                {
                    // The folder is worked out from destFileName itself; both helpers strip the
                    // file name when it contains a dot. File.Move throws IOException when the
                    // destination file already exists, which makes this return false.
                    if (!IsExistDirectory(destFileName))
                        CreateDirectory(destFileName);
                    File.Move(sourceFileName, destFileName);
                    returnValue = true;
                }
            }
            catch (IOException)
            {
                return false;
            }

            return returnValue;
        }

    }
}
