using EltaVia.Quaneto.Rdr.Data;
using EltaVia.Quaneto.Rdr.Log;
using Solnoren.Framework.Common.Util;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace EltaVia.Quaneto.Rdr.Module
{
    /// <summary>
    /// Downloads the merge sources of one document (FileData.FileAddress) to their temp save
    /// paths; success leaves the document at download SUCCESS and 25 percent.
    /// </summary>
    public class FilePDFManager
    {
        private FileListData FileListData;
        private string DownloaderType;

        public FileListData m_FileListData
        {
            get { return FileListData; }
            set { FileListData = value; }
        }

        public event EventFilePDFDownloaded FilePDFDownloadedEvent;

        public FilePDFManager(FileListData filelistdata, string downloaderType)
        {
            m_FileListData = filelistdata;
            DownloaderType = downloaderType;
        }

        /// <summary>
        /// 문서 다운로드 (문서의 결합 대상 파일 전체)
        /// </summary>
        public void DownloadFile(string recordID, string docName)
        {
            // Also covers a document with no sources: nothing is downloaded and it still ends as
            // SUCCESS.
            bool result = true;
            try
            {
                Directory.CreateDirectory(m_FileListData.GetTempPath());
                // Key is the URL and Value the save path. The first failure stops the remaining
                // sources. Files already written stay, and File.Create overwrites existing ones.
                foreach (KeyValuePair<string, string> item in m_FileListData.GetRecordURL(recordID, docName))
                {
                    using (WebResponse response = new WebRequester().GetTextRequest(item.Key).GetResponse())
                    using (Stream stream = response.GetResponseStream())
                    using (FileStream fs = File.Create(item.Value))
                    {
                        stream.CopyTo(fs);
                    }
                }
            }
            catch (WebException e)
            {
                SCLog.Error("PDF 문서 다운로드 오류 : {0}", e.Message);
                result = false;
            }
            catch (IOException e)
            {
                SCLog.Error("PDF 문서 다운로드 오류 : {0}", e.Message);
                result = false;
            }

            // State and percent are set on both outcomes. Other exception types skip this and the
            // event.
            m_FileListData.SetDownloadState(recordID, docName, result ? FileListData.PROCESSSTATE.SUCCESS : FileListData.PROCESSSTATE.FAIL);
            DocData docData = m_FileListData.GetDocData(recordID, docName);
            // 25 marks a finished download only. Later stages raise it further.
            if (docData != null) { docData.DownloadPercent = result ? 25 : 0; }

            if (FilePDFDownloadedEvent != null)
            {
                FilePDFDownloadedEvent(recordID, docName, result);
            }
        }
    }
}
