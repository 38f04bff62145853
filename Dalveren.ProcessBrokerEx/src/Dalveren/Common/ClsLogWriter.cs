/*
 * Queues timestamped log lines under a lock and appends them to one file from a background thread
 * that the constructor starts. SetLogFile must run first: it creates any missing folders, prunes
 * old .txt files and puts today's yyyyMMdd date and a space before the file name. SetLogMessage
 * stamps and queues a line. ThreadWriteLog polls every 10 ms and passes each line to WriteLogFile,
 * which opens the file, appends the line and closes it. Two static helpers delete old logs, one by
 * the date in the file name and one by creation time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Threading;

namespace Dalveren.Common
{
    public class ClsLogWriter
    {
        /// <summary>
        /// Stays empty until SetLogFile runs, so lines written before then fail to open a file and
        /// are dropped by WriteLogFile's catch.
        /// </summary>
        public string LogFileName = string.Empty;
        private FileStream fileStream;
        private BinaryWriter binaryWriter;

        private Thread threadLogWrite;
        private static Encoding defaultEncoding = Encoding.GetEncoding("euc-kr");

        private Queue<string> logQueue = new Queue<string>();

        public void LogEnque(string logData)
        {
            lock (logQueue)
            {
                logQueue.Enqueue(logData);
            }
        }

        public string LogDequeue()
        {
            lock (logQueue)
            {
                return logQueue.Dequeue();
            }
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public ClsLogWriter()
        {
            LogFileName = string.Empty;
            threadLogWrite = new Thread(ThreadWriteLog);
            threadLogWrite.IsBackground = true;
            // As a background thread it does not keep the process alive, so lines still queued at
            // exit are not written.
            threadLogWrite.Start();
        }
        /// <summary>
        /// 현재 폴더의 상위 log 폴더에서 파일명 날짜가 기준일 이전인 .log 파일을 지운다
        /// </summary>
        public static void DeleteOldLog(int Day)
        {
            String HomePath = Directory.GetParent(Directory.GetCurrentDirectory()) + "\\log"; ;
            DirectoryInfo HomeFolder = new DirectoryInfo(HomePath);
            FileInfo[] Files = HomeFolder.GetFiles("*.log");
            if (Files.Length > 0)
            {
                int DelDate;
                DateTime Date = DateTime.Now;
                // Day is added, so a negative value looks back. With Day = -7, DelDate is the
                // yyyyMMdd integer for seven days ago, and such integers compare in date order.
                Date = Date.AddDays(Day);
                DelDate = Convert.ToInt32(Date.ToString("yyyyMMdd"));

                for (int i = 0; i < Files.Length; i++)
                {
                    // The first eight characters of each file's string form are read as a yyyyMMdd
                    // number; anything else makes Convert throw, and this method does not catch
                    // it.
                    int Date1 = Convert.ToInt32(Files[i].ToString().Substring(0, 8));
                    if (DelDate > Date1)
                    {
                        Files[i].Delete();
                    }
                    else
                    {
                        // The scan stops at the first file that is not older than the cutoff, so
                        // later files in the returned order are kept.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 특정폴더 하위 extension으로 끝나는 파일 중 생성 후 day일 지난 것을 지운다.
        /// </summary>
        public static void DeleteOldLogEx(string path, string extension, int day)
        {
            DirectoryInfo dirfile = new DirectoryInfo(path);

            var fileList = dirfile.GetFiles("*." + extension);
            foreach (var file in fileList)
            {
                // With day = 7, a file is removed once more than seven days have passed since it
                // was created.
                if (file.CreationTime.AddDays(day) < DateTime.Now)
                {
                    file.Delete();
                }
            }
        }

        public int SetLogFile(string logFileName)
        {
            try
            {
                // Trace for logs\app.txt: the first segment creates logs\, and the last segment
                // prunes .txt files there older than 7 days and yields logs\yyyyMMdd app.txt with
                // today's date.
                string[] folders = logFileName.Split('\\');
                string checkPath = string.Empty;

                for (int i = 0; i < folders.Length; i++)
                {
                    // A bare file name (one segment, even an empty one) takes the folder-less file
                    // path. In longer paths an empty segment, from a leading, doubled or trailing
                    // backslash, takes the else branch and is handled like the file name.
                    if (!string.IsNullOrEmpty(folders[i]) || folders.Length == 1)
                    {
                        if (i < folders.Length - 1)
                        {
                            checkPath += folders[i] + "\\";
                            if (!Directory.Exists(checkPath))
                            {
                                Directory.CreateDirectory(checkPath);
                            }
                        }
                        else
                        {
                            // Old .txt files in the target folder are pruned before the name is
                            // built. When the path has no folder part, checkPath is still empty at
                            // this point, so the current directory is pruned instead.
                            ClsLogWriter.DeleteOldLogEx(string.IsNullOrEmpty(checkPath) ? "." : checkPath, "txt", 7);

                            checkPath += System.DateTime.Now.ToString("yyyyMMdd ");
                            checkPath += folders[i];
                        }
                    }
                    else
                    {
                        ClsLogWriter.DeleteOldLogEx(string.IsNullOrEmpty(checkPath) ? "." : checkPath, "txt", 7);
                        checkPath += System.DateTime.Now.ToString("yyyyMMdd ");
                        checkPath += folders[i];
                    }
                }

                LogFileName = string.Empty;
                LogFileName = checkPath;

                SetLogMessage("");
                SetLogMessage("==============================================================================");

            }
            catch
            {
                return 1;
            }

            return 1;
        }

        public void SetLogMessage(string logData)
        {
            try
            {
                // The prefix makes the queued string non-empty even when logData is empty, so
                // SetLogMessage("") still writes a line holding only the timestamp.
                string log = System.DateTime.Now.ToString("[yyyyMMdd HH:mm:ss.fff] ") + logData;
                LogEnque(log);
            }
            catch
            {
            }
        }

        public void ThreadWriteLog()
        {
            try
            {
                // The catch sits outside the loop, so any exception thrown here ends the writer
                // thread for good.
                while (true)
                {
                    if (logQueue.Count > 0)
                    {
                        string logData = LogDequeue();
                        WriteLogFile(logData);
                    }
                    Thread.Sleep(10);
                }
            }
            catch
            {
            }
        }

        public void WriteLogFile(string logData)
        {
            try
            {
                if (string.IsNullOrEmpty(logData)) return;

                byte[] logBytesData = defaultEncoding.GetBytes(logData);

                int tmpLeng = logBytesData.Length;
                int dataLen = 0;

                // The file is opened in Append mode and closed after every line, so no handle is
                // held between lines, and FileShare.Read lets other readers open it meanwhile.
                fileStream = System.IO.File.Open(LogFileName, System.IO.FileMode.Append, System.IO.FileAccess.Write, System.IO.FileShare.Read);
                binaryWriter = new System.IO.BinaryWriter(fileStream);

                binaryWriter.Write(logBytesData, 0, tmpLeng - dataLen);
                binaryWriter.Write((byte)0x0D);
                binaryWriter.Write((byte)0x0A);

                binaryWriter.Close();
                fileStream.Close();
            }
            catch
            {
            }
        }
    }
}
