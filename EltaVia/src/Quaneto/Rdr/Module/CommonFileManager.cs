using EltaVia.Quaneto.Rdr.Data;
using System.Collections.Generic;
using System.IO;

namespace EltaVia.Quaneto.Rdr.Module
{
    /// <summary>
    /// The common files (cover, attachments) of a file list, found in the temp folder under their
    /// listed names.
    /// </summary>
    public class CommonFileManager
    {
        private FileListData FileListData;

        public FileListData m_FileListData
        {
            get { return FileListData; }
            set { FileListData = value; }
        }

        public event EventCommonFileDownloaded CommonFileDownloadedEvent;
        public event EventCommonFileDownloadPercent CommonFileDownloadPercentEvent;

        public CommonFileManager(FileListData filelistdata)
        {
            m_FileListData = filelistdata;
        }

        /// <summary>
        /// 임시 폴더에 있는 공통 파일 경로 목록
        /// </summary>
        public List<string> GetCommonFileList()
        {
            List<string> list = new List<string>();
            foreach (CommonFileData commonfile in m_FileListData.CommonFileList)
            {
                string path = m_FileListData.GetTempPath() + "\\" + commonfile.Name;
                if (File.Exists(path)) { list.Add(path); }
            }
            return list;
        }

        public int GetCommonFilesCount()
        {
            return GetCommonFileList().Count;
        }
    }
}
