/*
 * Writes the prepared PDFs of documents into one password-protected zip archive, named by
 * SDVFileName under OutputResultPath. Callers open the archive with SetZipOutputStream(true), call
 * SetCompressSDV for each record and document, then close it with SetZipOutputStream(false).
 * SetCompressSDV keeps the current record ID and document name in fields, and
 * UpdateDownloadPercent uses them to find the DocData to finish. SetStopCompression sets a flag
 * that CompressSDV checks before each buffered write, so a stop ends the current file early and it
 * reports failure.
 */
using ICSharpCode.SharpZipLib.Zip;
using EltaVia.Quaneto.Rdr.Data;
using EltaVia.Quaneto.Rdr.Log;
using System;
using System.IO;
using System.Linq;

namespace EltaVia.Quaneto.Rdr.Module
{
    public class SDVCompressManager
    {
        private FileListData FileListData;
        public FileListData m_FileListData
        {
            get { return FileListData; }
            set { FileListData = value; }
        }

        private string CurrentDownloadReocrdID;
        private string CurrentDownloadFileName;
        /// <summary>
        /// Cleared when SetZipOutputStream(true) opens an archive and set by SetStopCompression.
        /// </summary>
        private bool IsStopCompression;
        private FileStream m_FileWriter;
        private ZipOutputStream m_ZipStream;

        public event EventCompressPercent CompressPercentEvent;

        public SDVCompressManager(FileListData filelistdata)
        {
            m_FileListData = filelistdata;
            IsStopCompression = false;
        }

        /// <summary>
        /// Finds the first record whose RecordID matches the current one, then the first DocData in
        /// it with the current name, and adds percent to it. A document already at 100 or more
        /// stays at 100, and the setter clamps any sum, so 70 plus 50 stores 100. If nothing
        /// matches, nothing changes.
        /// </summary>
        private void UpdateDownloadPercent(int percent)
        {
            foreach (RecordData recordData in m_FileListData.RecordDataList)
            {
                //record 객체를 찾았을 때 update
                if (CurrentDownloadReocrdID.Equals(recordData.RecordID))
                {
                    foreach (DocData docData in recordData.DocList)
                    {
                        if (CurrentDownloadFileName.Equals(docData.DocName))
                        {
                            if (docData.DownloadPercent >= 100)
                                docData.DownloadPercent = 100;
                            else
                                docData.DownloadPercent += percent;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        public void SetStopCompression()
        {
            IsStopCompression = true;
        }

        /// <summary>
        /// Streams one file into the already open archive as a new entry, 4 KB at a time. It
        /// returns false if the file is missing, a stop was requested, or SharpZipLib throws a
        /// ZipException.
        /// </summary>
        public bool CompressSDV(string file, string recordid = null, string filename = null)
        {
            bool IsNormalFinish = true; //정상 종료 여부

            if (!File.Exists(file))
            {
                SCLog.Error("압축하려는 파일이 없음. {0}", file);
                return false;
            }

            try
            {
                string zipEntryName = Path.GetFileName(file);

                string zipFileRelativePath = "";

                // Equals is case-sensitive, so only a lower-case .pdf extension matches. Such
                // files keep their two parent folder names inside the archive: for example,
                // ...\R1\0001\R1.pdf becomes the entry R1\0001\R1.pdf. The path therefore needs at
                // least two folders above the file.
                if (".pdf".Equals(Path.GetExtension(file)))
                {
                    // "C:\Users\Public\ScUpdate\1_372436_3_59\20210624_001" 형식
                    string[] subPaths = file.Split('\\');
                    zipFileRelativePath = subPaths[subPaths.Count() - 3] + "\\" + subPaths[subPaths.Count() - 2] + "\\";
                }

                ZipEntry entry = new ZipEntry(zipFileRelativePath + zipEntryName);

                using (FileStream stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    /* 압축 파일안에 들어갈 파일들의 정보 */
                    m_ZipStream.PutNextEntry(entry);

                    double fileSentBytes = 0; //보낸 바이트 수
                    byte[] buffer = new byte[4096]; //Size of the read buffer(4kb)
                    for (int bytesRead = stream.Read(buffer, 0, buffer.Length); bytesRead > 0; bytesRead = stream.Read(buffer, 0, buffer.Length))
                    {
                        // The flag is checked before each write, so a stop leaves the entry
                        // holding only the chunks written up to that point.
                        if (IsStopCompression)
                        {
                            IsNormalFinish = false;
                            break;
                        }

                        m_ZipStream.Write(buffer, 0, bytesRead);
                        fileSentBytes += bytesRead;
                        //압축 퍼센트 계산하기
                        int intPercentage = Convert.ToInt32((fileSentBytes / Convert.ToDouble(stream.Length)) * 100);

                        if (CompressPercentEvent != null)
                        {
                            // Only a non-null recordid passes filename on to subscribers;
                            // otherwise the name is sent as null.
                            if (recordid != null)
                            {
                                //Fire our update event
                                CompressPercentEvent(intPercentage, filename);
                            }
                            else
                            {
                                CompressPercentEvent(intPercentage, null);
                            }
                        }
                    }

                    stream.Dispose();
                    stream.Close();
                }
            }
            catch (ZipException zexcept)
            {
                SCLog.Error(zexcept.Message);
                IsNormalFinish = false;
            }

            return IsNormalFinish;
        }

        /// <summary>
        /// With true, resets the stop flag and creates the archive, replacing any existing file. It
        /// does this only when no stream exists or the current one reports IsFinished; an
        /// unfinished stream is kept, so later files are added to it. With false, disposes both
        /// streams if the zip stream is not finished.
        /// </summary>
        public void SetZipOutputStream(bool isInitialize)
        {
            string strPW = getPwString();
            string zipPath = m_FileListData.OutputResultPath + "\\" + m_FileListData.SDVFileName;
            try
            {
                if (isInitialize)
                {
                    IsStopCompression = false;

                    if (m_ZipStream == null)
                    {
                        m_FileWriter = new FileStream(zipPath, FileMode.Create, FileAccess.Write, FileShare.Write);
                        m_ZipStream = new ZipOutputStream(m_FileWriter);
                        m_ZipStream.Password = strPW;
                    }
                    else
                    {
                        if (m_ZipStream.IsFinished)
                        {
                            m_FileWriter = new FileStream(zipPath, FileMode.Create, FileAccess.Write, FileShare.Write);
                            m_ZipStream = new ZipOutputStream(m_FileWriter);
                            m_ZipStream.Password = strPW;
                        }
                    }
                }
                else
                {
                    if (m_ZipStream != null)
                    {
                        if (!m_ZipStream.IsFinished)
                        {
                            m_ZipStream.Dispose();
                            m_ZipStream.Close();
                            m_FileWriter.Dispose();
                            m_FileWriter.Close();
                        }
                    }
                }
            }
            catch (NullReferenceException e)
            {
                SCLog.Error(e.Message);

            }
            catch (ZipException e)
            {
                SCLog.Error(e.Message);
            }
        }

        /// <summary>
        /// Supplies the password set on every newly created ZipOutputStream.
        /// </summary>
        private string getPwString()
        {
            return "<ZIP_PASSWORD>";
        }

        /// <summary>
        /// Compresses the matching document's PDF only when its IsPDFEncryptState is SUCCESS. On
        /// success it raises DownloadPercent to exactly 100 by adding the shortfall; for example,
        /// 35 gets 65 added.
        /// </summary>
        public bool SetCompressSDV(string recordid, string filename)
        {
            CurrentDownloadReocrdID = recordid;
            CurrentDownloadFileName = filename;
            bool IsCompressFinish = true;

            try
            {
                string tempPdfFileNamePath = string.Empty;
                string tempPdfFileDir = string.Empty;

                foreach (RecordData record in m_FileListData.RecordDataList)
                {
                    if (recordid.Equals(record.RecordID))
                    {
                        foreach (DocData docData in record.DocList)
                        {
                            if (filename.Equals(docData.DocName))
                            {
                                if (docData.IsPDFEncryptState == FileListData.PROCESSSTATE.SUCCESS)
                                {
                                    //압축 Option에 따른 파일위치 선정
                                    if ("Y".Equals(m_FileListData.Compress))
                                    {
                                        tempPdfFileDir = m_FileListData.GetTempPath(record.RecordID + "\\" + docData.DocSerial);
                                    }
                                    else
                                    {
                                        tempPdfFileDir = m_FileListData.GetTempPath(null);
                                    }

                                    tempPdfFileNamePath = tempPdfFileDir + "\\" + record.RecordID + ".pdf";

                                    // A missing PDF is skipped and the method returns false,
                                    // so the document is not reported as done.
                                    if (File.Exists(tempPdfFileNamePath))
                                    {
                                        //압축할 파일이 누락 될 경우 false 반환
                                        IsCompressFinish = CompressSDV(tempPdfFileNamePath, CurrentDownloadReocrdID, CurrentDownloadFileName);
                                    }
                                    else
                                    {
                                        SCLog.Error("압축하려는 파일이 없음. {0}", tempPdfFileNamePath);
                                        IsCompressFinish = false;
                                    }
                                }
                                else
                                {
                                    //파일 다운로드 및 처리 실패(완료되지 않은 상태) false 반환
                                    IsCompressFinish = false;
                                }
                                break;
                            }
                        }
                        break;
                    }
                }
            }
            catch (NullReferenceException e)
            {
                SCLog.Error(e.Message);
                IsCompressFinish = false;
            }
            catch (ZipException e)
            {
                SCLog.Error(e.Message);
                IsCompressFinish = false;
            }

            // If no record or document matched, the flag is still true here, so the outcome
            // depends on GetDocData. A null result from it becomes a failure.
            if (IsCompressFinish)
            {
                DocData finishedDoc = m_FileListData.GetDocData(CurrentDownloadReocrdID, CurrentDownloadFileName);
                if (finishedDoc != null)
                {
                    UpdateDownloadPercent(100 - finishedDoc.DownloadPercent);
                }
                else
                {
                    IsCompressFinish = false;
                }
            }

            return IsCompressFinish;
        }
    }
}
