/*
 * Derives, from a document's key strings, the identifiers, cleaned file name, lowercase extension,
 * local download path and PDF flag used to fetch and show its file. It also turns the bookmarks of
 * PdfDapXmlDoc into a standalone bookmark document. DocId, FileId, FileDirPath, DownloadedFilePath
 * and IsPdfFile are computed on first read and cached in private fields. Set the key properties
 * (docType, ecdocId, ecdocDtlSeq, ecdocFileSeq, evdncLstSeq, evdncFileSeq, cortCd, csNo,
 * fileTypCd, fileNm) before that first read; later changes to them are not seen.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;

namespace Solnoren.Framework.Model.VO.DocRcrd
{
    public abstract class PdfDocVo
    {
        public string ecdocId { get; set; }
        public string cortCd { get; set; }
        public string csNo { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string orglDocSrno { get; set; }
        /// <summary>
        /// Returns orglDocSrno when it is non-empty and ecdocDtlSeq otherwise; unlike DocId it is
        /// not cached.
        /// </summary>
        public string RealEcdocDtlSeq
        {
            get
            {
                if (!string.IsNullOrEmpty(orglDocSrno)) return orglDocSrno;
                return ecdocDtlSeq;
            }
        }
        public string ecdocFileSeq { get; set; }
        public string rdngLimtFileYn { get; set; }
        public string readLmtFileNm { get; set; }
        public string fileTypCd { get; set; }
        private string _fileNm;
        /// <summary>
        /// The setter strips every character Path.GetInvalidFileNameChars reports for the platform,
        /// so on Windows "a:b?.pdf" is stored as "ab.pdf". Assigning null is ignored and keeps the
        /// previous name.
        /// </summary>
        public string fileNm
        {
            get { return _fileNm; }
            set
            {
                if (value != null)
                {
                    _fileNm = Path.GetInvalidFileNameChars().Aggregate(value, (current, c) => current.Replace(c.ToString(), string.Empty));
                }
            }
        }
        public string fileTypNm { get; set; }
        public string clpId { get; set; }
        public string docType { get; set; }
        public string evdncLstSeq { get; set; }
        public string evdncLstNm { get; set; }
        public string evdncFileSeq { get; set; }
        private string _docId;
        /// <summary>
        /// For docType "Tmp" this is evdncLstSeq + "_0", otherwise ecdocId + "_" + ecdocDtlSeq,
        /// e.g. "E1" and "3" give "E1_3". Null parts concatenate as empty text, so a null ecdocId
        /// gives "_3".
        /// </summary>
        public string DocId
        {
            get
            {
                if (_docId == null)
                {
                    if ("Tmp".Equals(docType))
                    {
                        _docId = evdncLstSeq + "_0";
                    }
                    else
                    {
                        _docId = ecdocId + "_" + ecdocDtlSeq;
                    }
                }

                return _docId;
            }
        }
        private string _fileId;
        /// <summary>
        /// Built like DocId with the file sequence appended, e.g. "E1", "3", "2" give "E1_3_2", or
        /// evdncLstSeq + "_0_" + evdncFileSeq for "Tmp".
        /// </summary>
        public string FileId
        {
            get
            {
                if (_fileId == null)
                {
                    if ("Tmp".Equals(docType))
                    {
                        _fileId = evdncLstSeq + "_0_" + evdncFileSeq;
                    }
                    else
                    {
                        _fileId = ecdocId + "_" + ecdocDtlSeq + "_" + ecdocFileSeq;
                    }
                }

                return _fileId;
            }
        }

        /// <summary>
        /// While this is null, BookmarkXmlDoc returns null without caching, so it may be assigned
        /// after the first bookmark read.
        /// </summary>
        public XmlDocument PdfDapXmlDoc { get; set; } // Load 시점, Viewer Board 외부에서 접근 가능.
        private XmlDocument _bookmarkXmlDoc;
        /// <summary>
        /// Copies each direct title child of /dap/assembly/xfdf/bookmarks, with its attributes and
        /// inner XML, under the Bookmark root from CreateBookmarkXmlDoc. If that node is missing or
        /// has no title child, the result stays null and extraction is retried on the next read.
        /// Once built or set, the stored document is returned without consulting PdfDapXmlDoc.
        /// </summary>
        public XmlDocument BookmarkXmlDoc
        {
            get
            {
                if (null == _bookmarkXmlDoc && null != PdfDapXmlDoc)
                {
                    XmlNode bookmarksNode = PdfDapXmlDoc.SelectSingleNode("/dap/assembly/xfdf/bookmarks");
                    if (null != bookmarksNode)
                    {
                        XmlNodeList titleNodeList = bookmarksNode.SelectNodes("title");
                        if (0 < titleNodeList.Count)
                        {
                            _bookmarkXmlDoc = CreateBookmarkXmlDoc();
                            XmlElement bookmarksNewNode = _bookmarkXmlDoc.DocumentElement;
                            foreach (XmlElement titleNode in titleNodeList)
                            {
                                XmlElement titleNewNode = _bookmarkXmlDoc.CreateElement("title");
                                foreach (XmlAttribute titleAttr in titleNode.Attributes)
                                {
                                    titleNewNode.SetAttribute(titleAttr.Name, titleAttr.Value);
                                }
                                // Setting InnerXml re-parses the child markup in the new document,
                                // so nested titles keep their structure.
                                titleNewNode.InnerXml = titleNode.InnerXml;

                                bookmarksNewNode.AppendChild(titleNewNode);
                            }
                        }
                    }
                }

                return _bookmarkXmlDoc;
            }
            set { _bookmarkXmlDoc = value; }
        }
        /// <summary>
        /// Returns a document holding only an XML declaration (1.0, UTF-8, standalone yes) and an
        /// empty Bookmark root with no namespace. XmlResolver is null so it resolves no external
        /// resources.
        /// </summary>
        public XmlDocument CreateBookmarkXmlDoc()
        {
            XmlDocument newXmlDoc = new XmlDocument { XmlResolver = null };
            newXmlDoc.AppendChild(newXmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
            newXmlDoc.AppendChild(newXmlDoc.CreateElement(string.Empty, "Bookmark", string.Empty));
            return newXmlDoc;
        }

        private bool? _isPdfFile;
        /// <summary>
        /// True when fileTypCd is "200", or when MandatoryPdfView is set and FileExtension is
        /// ".pdf"; otherwise false. The result is cached, so fileTypCd "100" with fileNm "x.PDF"
        /// stays false if MandatoryPdfView was still false at the first read.
        /// </summary>
        public bool IsPdfFile
        {
            get
            {
                if (!_isPdfFile.HasValue)
                {
                    _isPdfFile = fileTypCd == "200";

                    if (fileTypCd == "200")
                    {
                        _isPdfFile = true;
                    }
                    else if (MandatoryPdfView && FileExtension.ToLower() == ".pdf")
                    {
                        _isPdfFile = true;
                    }
                    else
                    {
                        _isPdfFile = false;
                    }
                }

                return _isPdfFile.Value;
            }
        }

        /// <summary>
        /// Public field defaulting to false; within this class only IsPdfFile reads it.
        /// </summary>
        public bool MandatoryPdfView = false;

        private string _fileDirPath;
        /// <summary>
        /// Path.Combine of the application base directory, "Work", and cortCd, the current year and
        /// csNo joined with no separator. The year is fixed at the first read, and nothing here
        /// creates the folder.
        /// </summary>
        public string FileDirPath
        {
            get
            {
                if (_fileDirPath == null)
                {
                    _fileDirPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Work",
                        string.Join(string.Empty, cortCd, DateTime.Now.Year.ToString(), csNo));
                }

                return _fileDirPath;
            }
        }

        /// <summary>
        /// When _filePath is null, builds FileDirPath plus the FileId-style name and FileExtension,
        /// e.g. "E1_3_2.pdf". A blank fileNm caches "" instead, and because "" is not null the path
        /// is not rebuilt if fileNm is set later. Assigning null forces a rebuild.
        /// </summary>
        public string DownloadedFilePath
        {
            get
            {
                string ext = FileExtension;

                if (_filePath == null)
                {
                    if (!string.IsNullOrEmpty(fileNm))
                    {
                        if ("Tmp".Equals(docType))
                        {
                            _filePath = Path.Combine(FileDirPath, evdncLstSeq + "_0_" + evdncFileSeq + ext);
                        }
                        else
                        {
                            _filePath = Path.Combine(FileDirPath, ecdocId + "_" + ecdocDtlSeq + "_" + ecdocFileSeq + ext);
                        }
                    }
                    else
                    {
                        _filePath = string.Empty;
                    }
                }

                return _filePath;
            }
            set { _filePath = value; }
        }

        /// <summary>
        /// False for a null, empty or whitespace path; otherwise checks the file system on every
        /// read.
        /// </summary>
        public bool IsFileExistant
        {
            get
            {
                if (string.IsNullOrWhiteSpace(DownloadedFilePath)) return false;

                return File.Exists(DownloadedFilePath);
            }
        }

        /// <summary>
        /// Uses Path.GetExtension of fileNm, falling back to "." + fileTypNm when that is empty,
        /// then lowercases. "Report.PDF" gives ".pdf", "Report" with fileTypNm "HWP" gives ".hwp",
        /// and a blank fileNm gives "" even with fileTypNm set.
        /// </summary>
        public string FileExtension
        {
            get
            {
                if (string.IsNullOrWhiteSpace(fileNm)) return string.Empty;
                
                string extension = Path.GetExtension(fileNm);
                if (extension.Length < 1 && !string.IsNullOrWhiteSpace(fileTypNm))
                {
                    extension = "." + fileTypNm;
                }

                if (extension.Length > 0) { extension = extension.ToLower(); }

                return extension;
            }
        }

        /// <summary>
        /// Public backing field of DownloadedFilePath; writing it directly has the same effect as
        /// the setter.
        /// </summary>
        public string _filePath;
    }
}
