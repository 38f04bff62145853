/*
 * Groups one record's files and documents under a RecordID, and FileData pairs a FileID with a
 * FileAddress. Both constructors fill in empty strings and new lists, so a fresh record can be
 * iterated at once. SDVCompressManager finds a record by comparing RecordID with Equals, then
 * finds a document in DocList by DocName, and takes the first match in each case.
 */
using System.Collections.Generic;

namespace EltaVia.Quaneto.Rdr.Data
{
    public class RecordData
    {

        /// <summary>
        /// A public field outside the property pattern. It defaults to false, and nothing in this
        /// class changes it.
        /// </summary>
        public bool isUpdateRequired = false;
        private List<FileData> _FileList;
        private List<DocData> _DocList;
        private string _RecordID;

        public List<FileData> FileList
        {
            get
            {
                return _FileList;
            }
            set
            {
                _FileList = value;
            }
        }

        public List<DocData> DocList
        {
            get
            {
                return _DocList;
            }
            set
            {
                _DocList = value;
            }
        }

        public string RecordID
        {
            get
            {
                return _RecordID;
            }
            set
            {
                _RecordID = value;
            }
        }

        public RecordData()
        {
            FileList = new List<FileData>();
            DocList = new List<DocData>();
            RecordID = string.Empty;
        }
    }

    public class FileData
    {
        private string _FileID;
        private string _FileAddress;

        public string FileID
        {
            get
            {
                return _FileID;
            }
            set
            {
                _FileID = value;
            }
        }

        public string FileAddress
        {
            get
            {
                return _FileAddress;
            }
            set
            {
                _FileAddress = value;
            }
        }

        public FileData()
        {
            FileID = string.Empty;
            FileAddress = string.Empty;
        }
    }
}
