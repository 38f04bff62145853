using EltaVia.Quaneto.Rdr.Data;
using EltaVia.Quaneto.Rdr.Log;
using Solnoren.Framework.Common.Util;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;

namespace EltaVia.Quaneto.Rdr.Module
{
    /// <summary>
    /// Fetches a case's file-list XML and turns it into a FileListData added to the shared list,
    /// grouping files and documents into records keyed by ecdocId (as SolnorenDownloaderBiz does).
    /// </summary>
    public class FileListManager
    {
        /// <summary>
        /// The caller's list. Each successful parse appends one FileListData to it, and nothing
        /// here removes entries from it.
        /// </summary>
        private List<FileListData> FldList;

        // 파일 목록 다운로드 이벤트 (0 : 완료, -100 : 다운로드 실패, -200 : 로딩 실패)
        public event EventFileListDownloaded FileListDownloadedEvent;

        public FileListManager(List<FileListData> fldList)
        {
            FldList = fldList;
        }

        /// <summary>
        /// 파일 목록 xml 다운로드 후 파싱
        /// </summary>
        public void DownLoadFileList(string url)
        {
            string xml = null;
            try
            {
                using (WebResponse response = new WebRequester().GetTextRequest(url).GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    xml = reader.ReadToEnd();
                }
            }
            catch (WebException e)
            {
                SCLog.Error(e.Message);
            }

            // A null, empty or whitespace-only body counts as a failed download, so the parser
            // never sees it. Only a received body can give -200.
            int ret = string.IsNullOrWhiteSpace(xml) ? -100 : (ParsingFileListXML(xml) ? 0 : -200);
            // Raised on every path, including failures, so subscribers always get exactly one
            // result per call.
            if (FileListDownloadedEvent != null)
            {
                FileListDownloadedEvent(ret);
            }
        }

        /// <summary>
        /// 파일 목록 xml 파싱, 성공시 목록에 추가
        /// </summary>
        public bool ParsingFileListXML(string xml)
        {
            // Filled locally and added to FldList only at the end, so a failed parse leaves the
            // shared list unchanged.
            FileListData fileList = new FileListData();
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, LoadXml does not fetch external DTDs or entities referenced by
                // the document.
                doc.XmlResolver = null;
                doc.LoadXml(xml);

                // If /Main or /Main/CaseInfo is missing, this gives null and .Attributes throws
                // NullReferenceException. That is caught below and returns false.
                XmlNode xmlMain = doc.SelectSingleNode("/Main");
                fileList.AutoStart = GetAttributeValue(xmlMain.Attributes, "autoStart");
                fileList.DefaultName = GetAttributeValue(xmlMain.Attributes, "default_name");
                fileList.Local = GetAttributeValue(xmlMain.Attributes, "local");
                fileList.Show = GetAttributeValue(xmlMain.Attributes, "show");
                // Always PDF and "N", whatever the XML says.
                fileList.DownloadType = FileListData.DOWNLOADTYPE.PDF;
                fileList.Compress = "N";

                XmlNode xmlCaseInfo = doc.SelectSingleNode("/Main/CaseInfo");
                fileList.CaseInfo.cortCd = GetAttributeValue(xmlCaseInfo.Attributes, "cortCd");
                fileList.CaseInfo.cortNm = GetAttributeValue(xmlCaseInfo.Attributes, "cortNm");
                fileList.CaseInfo.csNo = GetAttributeValue(xmlCaseInfo.Attributes, "csNo");
                fileList.CaseInfo.csNm = GetAttributeValue(xmlCaseInfo.Attributes, "csNm");
                fileList.CaseInfo.comTaskTypCd = GetAttributeValue(xmlCaseInfo.Attributes, "taskTypCd");

                foreach (XmlNode nodeCommonFile in doc.SelectNodes("/Main/CommonFiles/CommonFile"))
                {
                    CommonFileData commonfile = new CommonFileData();
                    commonfile.Type = GetAttributeValue(nodeCommonFile.Attributes, "type");
                    commonfile.Text = GetAttributeValue(nodeCommonFile.Attributes, "text");
                    commonfile.Fontsize = GetAttributeValue(nodeCommonFile.Attributes, "fontsize");
                    commonfile.Fontname = GetAttributeValue(nodeCommonFile.Attributes, "fontname");
                    commonfile.Commonfile_ID = GetAttributeValue(nodeCommonFile.Attributes, "commonfile_id");
                    commonfile.Color = GetAttributeValue(nodeCommonFile.Attributes, "color");
                    commonfile.Addr = GetAttributeValue(nodeCommonFile.Attributes, "addr");
                    commonfile.Name = GetAttributeValue(nodeCommonFile.Attributes, "name");

                    // type 3 : 기록 문서 (addr의 ecdocId, ecdocDtlSeq로 기록/문서 구성)
                    if (!"3".Equals(commonfile.Type))
                    {
                        // Only non-type-3 entries go to CommonFileList. Type-3 entries become
                        // record files and documents instead.
                        fileList.CommonFileList.Add(commonfile);
                        continue;
                    }
                    Dictionary<string, string> paramCollection = new Dictionary<string, string>();
                    // Uses the query after the first '?'. For example,
                    // "x?ecdocId=R1&ecdocDtlSeq=5" gives ecdocId=R1 and ecdocDtlSeq=5. A pair
                    // without '=' maps to empty, and a repeated key keeps its last value.
                    foreach (string param in commonfile.Addr.Split('?')[1].Split('&'))
                    {
                        string[] keyValue = param.Split('=');
                        paramCollection[keyValue[0]] = keyValue.Length > 1 ? keyValue[1] : string.Empty;
                    }
                    //dap요청의 경우 건너뛰기
                    if (paramCollection["ecdocDtlSeq"] == "10000000000" || paramCollection["ecdocDtlSeq"] == "10000000001")
                        continue;

                    FileData fileData = new FileData();
                    fileData.FileAddress = commonfile.Addr;
                    fileData.FileID = commonfile.Commonfile_ID;
                    MergeData mergeData = new MergeData();
                    mergeData.MergeFileID = commonfile.Commonfile_ID;
                    DocData docData = new DocData();
                    docData.DocSerial = paramCollection["ecdocDtlSeq"];
                    docData.DocName = commonfile.Name;
                    docData.MergeList.Add(mergeData);

                    RecordData record = GetRecord(fileList, paramCollection["ecdocId"]);
                    record.FileList.Add(fileData);
                    record.DocList.Add(docData);
                }

                // Docs with the same ecdocId share one record, including a record created by a
                // CommonFiles entry.
                foreach (XmlNode nodeDocs in doc.SelectNodes("/Main/Docs"))
                {
                    RecordData record = GetRecord(fileList, GetAttributeValue(nodeDocs.Attributes, "ecdocId"));
                    foreach (XmlNode innerNode in nodeDocs.ChildNodes)
                    {
                        // Child elements other than Files and Doc are ignored.
                        if (innerNode.Name == "Files")
                        {
                            foreach (XmlNode nodeFile in innerNode.ChildNodes)
                            {
                                FileData file = new FileData();
                                file.FileAddress = GetAttributeValue(nodeFile.Attributes, "addr");
                                file.FileID = GetAttributeValue(nodeFile.Attributes, "file_id");
                                record.FileList.Add(file);
                            }
                        }
                        else if (innerNode.Name == "Doc")
                        {
                            DocData doc1 = new DocData();
                            doc1.DocSerial = GetAttributeValue(innerNode.Attributes, "ecdocDtlSeq");
                            doc1.DocName = GetAttributeValue(innerNode.Attributes, "ecdocNm");
                            // Same skip rule as for CommonFiles, applied before any watermark or
                            // merge is read.
                            if (doc1.DocSerial == "10000000000" || doc1.DocSerial == "10000000001")
                                continue;

                            foreach (XmlNode nodeWatermark in innerNode.SelectNodes("Watermarks/Watermark"))
                            {
                                WaterMarkData waterMark = new WaterMarkData();
                                waterMark.Alpha = GetAttributeValue(nodeWatermark.Attributes, "alpha");
                                waterMark.CommonFileID = GetAttributeValue(nodeWatermark.Attributes, "commonfile_id");
                                waterMark.EndPage = GetAttributeValue(nodeWatermark.Attributes, "ePg");
                                waterMark.Pos = GetAttributeValue(nodeWatermark.Attributes, "pos");
                                waterMark.Rotate = GetAttributeValue(nodeWatermark.Attributes, "rotate");
                                waterMark.StartPage = GetAttributeValue(nodeWatermark.Attributes, "sPg");
                                waterMark.WaterMarkType = GetAttributeValue(nodeWatermark.Attributes, "watermark_type");
                                waterMark.X = GetAttributeValue(nodeWatermark.Attributes, "x");
                                waterMark.Y = GetAttributeValue(nodeWatermark.Attributes, "y");
                                waterMark.Zoom = GetAttributeValue(nodeWatermark.Attributes, "zoom");
                                doc1.WaterMarkList.Add(waterMark);
                            }
                            // Merge children become merge data. Any other child with text is read
                            // as date pairs.
                            foreach (XmlNode nodeMerge in innerNode.SelectNodes("Merges/*"))
                            {
                                if (nodeMerge.Name == "Merge")
                                {
                                    MergeData merge = new MergeData();
                                    merge.EndPage = GetAttributeValue(nodeMerge.Attributes, "ePg");
                                    merge.MergeFileID = GetAttributeValue(nodeMerge.Attributes, "file_id");
                                    merge.StartPage = GetAttributeValue(nodeMerge.Attributes, "sPg");
                                    merge.OutLineName = GetAttributeValue(nodeMerge.Attributes, "outline_nm");
                                    doc1.MergeList.Add(merge);
                                }
                                else if (!string.IsNullOrWhiteSpace(nodeMerge.InnerText))
                                {
                                    // "frstInptDt=...,lastChgDt=..." 형식의 문서 생성/변경 일자
                                    foreach (string[] keyValue in nodeMerge.InnerText.Split(',').Select(x => x.Split('=')).Where(x => x.Length > 1))
                                    {
                                        // Keys match ignoring case and surrounding spaces. Pieces
                                        // without '=' are dropped, and a later pair overwrites an
                                        // earlier one. "frstInptDt=A,lastChgDt=B" gives CreateDate
                                        // A and ModifyDate B.
                                        if (keyValue[0].Trim().Equals("frstInptDt", System.StringComparison.OrdinalIgnoreCase)) doc1.CreateDate = keyValue[1].Trim();
                                        if (keyValue[0].Trim().Equals("lastChgDt", System.StringComparison.OrdinalIgnoreCase)) doc1.ModifyDate = keyValue[1].Trim();
                                    }
                                }
                            }

                            // 문서명이 없는 Doc은 같은 순번의 CommonFiles 문서에 워터마크/결합정보만 전달
                            if (string.IsNullOrEmpty(doc1.DocName))
                            {
                                // Matches only documents already in the record. CommonFiles
                                // documents are found because that loop runs first. A nameless Doc
                                // that matches nothing is dropped.
                                foreach (DocData docItem in record.DocList.Where(x => x.DocSerial == doc1.DocSerial))
                                {
                                    // Assigns the same list object, so every matched document
                                    // shares one watermark list.
                                    docItem.WaterMarkList = doc1.WaterMarkList;
                                    // Replaces the placeholder merge only when this Doc has a
                                    // Merge with the same file id. That brings in its pages and
                                    // outline name.
                                    MergeData merge = doc1.MergeList.FirstOrDefault(x => x.MergeFileID == docItem.MergeList[0].MergeFileID);
                                    if (merge != null) docItem.MergeList[0] = merge;
                                }
                                continue;
                            }
                            record.DocList.Add(doc1);
                        }
                    }
                }
            }
            catch (System.NullReferenceException nEx)
            {
                SCLog.Error(nEx.Message);
                return false;
            }
            catch (XmlException xEx)
            {
                SCLog.Error(xEx.Message);
                return false;
            }

            fileList.RecordDataList.RemoveAll(r => r.DocList.Count == 0);
            foreach (RecordData recordData in fileList.RecordDataList)
            {
                // The key is the text after the last '_' and before the first '.', compared as
                // strings. So "a_10.pdf" sorts before "a_9.pdf".
                recordData.DocList.Sort((a, b) => a.DocName.Split('_').Last().Split('.')[0].CompareTo(b.DocName.Split('_').Last().Split('.')[0]));
                // Removes ".pdf" anywhere in the name, case-sensitively.
                recordData.DocList.ForEach(x => x.DocName = x.DocName.Replace(".pdf", ""));
            }
            // Records are ordered by the key of their first document, after each record's own
            // sort.
            fileList.RecordDataList.Sort((a, b) => a.DocList[0].DocName.Split('_').Last().Split('.')[0].CompareTo(b.DocList[0].DocName.Split('_').Last().Split('.')[0]));

            FldList.Add(fileList);
            return true;
        }

        /// <summary>
        /// ecdocId가 같은 기록을 찾고, 없으면 새로 추가
        /// </summary>
        private static RecordData GetRecord(FileListData fileList, string recordID)
        {
            // Matches the first record with an equal id. A missing ecdocId ("") forms its own
            // record.
            RecordData record = fileList.RecordDataList.FirstOrDefault(x => x.RecordID == recordID);
            if (record == null)
            {
                record = new RecordData();
                record.RecordID = recordID;
                fileList.RecordDataList.Add(record);
            }
            return record;
        }

        private static string GetAttributeValue(XmlAttributeCollection att, string attName)
        {
            // A missing attribute gives string.Empty, never null. A null collection throws
            // NullReferenceException.
            return att.GetNamedItem(attName) != null ? att[attName].Value : string.Empty;
        }
    }
}
