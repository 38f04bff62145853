/*
 * Turns a server-supplied XML file list into a FileListDataT that describes records, documents,
 * files, watermarks and merges for download. GetFileListAsync gets the XML either from a local
 * DevTest file or from SolnorenDownloaderDac, then parses it in two passes: CommonFiles entries
 * first, then Docs entries, which enrich or extend the records the first pass created. Both passes
 * group documents into RecordData by ecdocId. After parsing, the method totals pages, drops
 * records with no documents, and sorts documents and records by the last underscore-separated part
 * of the document name. Any failure to read or parse the list yields null.
 */
using TorriNex;
using Solnoren.Dac;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Model.VO.DownLoader;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace Solnoren.Biz
{
    public class SolnorenDownloaderBiz
    {
        /// <summary>
        /// Returns null when the XML is empty or missing, or when parsing hits a
        /// NullReferenceException or XmlException; any other exception propagates to the caller.
        /// </summary>
        public async Task<FileListDataT> GetFileListAsync(string xmlFileListUrl, bool IsOnVisualStudio, string devTestFolderPath)
        {
            SCLog.Info("SolnorenDownloaderBiz.GetFileListAsync() Start");

            var xml = string.Empty;
            
            // With IsOnVisualStudio set, no request is made: the XML comes from devTestFolderPath,
            // and an empty string remains when the file is absent, which leads to the null return
            // below.
            if (IsOnVisualStudio)
            {
               Uri url = new Uri(xmlFileListUrl);
               // Takes everything after the first eight characters of the query, so "?fileId=ABC"
               // gives "ABC" and the file read is ABC.xml.
               var folderName = url.Query.Substring("?fileId=".Length);

               FileInfo file = new FileInfo(Path.Combine(devTestFolderPath, folderName + ".xml"));
               if (file.Exists)
               {
                  xml = File.ReadAllText(file.FullName);
               }
            }
            else
            {
               var dac = new SolnorenDownloaderDac();
               xml = await dac.GetFileListXmlAsync(xmlFileListUrl);

               var ip = CommonDac.GetLocalIPAddress();
               // On a machine whose local address is one of these two, the fetched XML is also
               // saved under StartupPath\DevTest as fileId + ".xml". This uses the same naming as
               // the local-read branch above, so the saved file can later be read back in place of
               // a server request.
               if (ip == "172.20.148.40" || ip == "172.20.148.58")
               {
                  DirectoryInfo folder = new DirectoryInfo(Path.Combine(Application.StartupPath, "DevTest"));
                  if (!folder.Exists) folder.Create();

                  Uri url = new Uri(xmlFileListUrl);
                  var folderName = url.Query.Substring("?fileId=".Length);

                  FileInfo file = new FileInfo(Path.Combine(folder.FullName, folderName + ".xml"));
                  if (file.Exists)
                     file.Delete();

                  using (StreamWriter sw = file.CreateText())
                  {
                     await sw.WriteAsync(xml);
                  }
               }
            }

            // Both the server path and the local path can end with no content. Either case stops
            // here before an empty FileListDataT is built.
            if (xml == null || xml == "") return null;

            var fileList = new FileListDataT();
            fileList.InitFileListData();


            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs or entities that the XML refers to are not
                // fetched while it loads.
                doc.XmlResolver = null;
                doc.LoadXml(xml);

                // A missing Main or CaseInfo element leaves a null node. The next attribute access
                // then throws a NullReferenceException, which the catch below turns into a null
                // result.
                XmlNode xmlMain = doc.SelectSingleNode("/Main");

                XmlNode xmlSolnorenLog = xmlMain.SelectSingleNode("SolnorenLog");
                if (xmlSolnorenLog != null)
                {
                    SCLog.Info("▶▶▶sgvomain/downloadXml.on server log ◀◀◀\n" + xmlSolnorenLog.InnerText);
                    // SolnorenLog is logged separately and then removed, so the full dump below does
                    // not repeat it.
                    xmlMain.RemoveChild(xmlSolnorenLog);
                }
                
                SCLog.Info("FileListXml\n" + doc.OuterXml);
                
                // GetAttributeValue returns an empty string for absent attributes, so every field
                // set here is non-null.
                fileList.AutoStart = GetAttributeValue(xmlMain.Attributes, "autoStart");
                fileList.DefaultName = GetAttributeValue(xmlMain.Attributes, "default_name");
                fileList.Local = GetAttributeValue(xmlMain.Attributes, "local");
                fileList.Show = GetAttributeValue(xmlMain.Attributes, "show");
                fileList.DownloadType = FileListDataT.DOWNLOADTYPE.SOLNOREN;
                fileList.Compress = "N";

                fileList.SDVFileName = "";

                XmlNode xmlCaseInfo = doc.SelectSingleNode("/Main/CaseInfo");
                fileList.CaseInfo.cortCd = GetAttributeValue(xmlCaseInfo.Attributes, "cortCd");
                fileList.CaseInfo.cortNm = GetAttributeValue(xmlCaseInfo.Attributes, "cortNm");
                fileList.CaseInfo.csNo = GetAttributeValue(xmlCaseInfo.Attributes, "csNo");
                fileList.CaseInfo.csNm = GetAttributeValue(xmlCaseInfo.Attributes, "csNm");
                fileList.CaseInfo.comTaskTypCd = GetAttributeValue(xmlCaseInfo.Attributes, "taskTypCd");

                // Only children named CommonFile are read. Any other child element of CommonFiles
                // is ignored.
                var nodesCommonFiles = doc.SelectNodes("/Main/CommonFiles");

                foreach (var nodeCommonFiles in nodesCommonFiles)
                {
                    foreach (XmlNode nodeCommonFile in ((XmlNode)nodeCommonFiles).ChildNodes)
                    {
                        if (nodeCommonFile.Name == "CommonFile")
                        {
                            var commonfile = new CommonFileData();
                            commonfile.Type = GetAttributeValue(nodeCommonFile.Attributes, "type");
                            commonfile.Text = GetAttributeValue(nodeCommonFile.Attributes, "text");
                            commonfile.Fontsize = GetAttributeValue(nodeCommonFile.Attributes, "fontsize");
                            commonfile.Fontname = GetAttributeValue(nodeCommonFile.Attributes, "fontname");
                            commonfile.Commonfile_ID = GetAttributeValue(nodeCommonFile.Attributes, "commonfile_id");
                            commonfile.Color = GetAttributeValue(nodeCommonFile.Attributes, "color");
                            commonfile.Addr = GetAttributeValue(nodeCommonFile.Attributes, "addr");
                            commonfile.Name = GetAttributeValue(nodeCommonFile.Attributes, "name");
                            commonfile.DcmevdSeq = GetAttributeValue(nodeCommonFile.Attributes, "dcmevd_seq");

                            // Type "3" entries describe a record document instead of a shared
                            // file. Their addr query string is split into key/value pairs, for
                            // example "x?ecdocId=R1&ecdocDtlSeq=5" gives ecdocId=R1 and
                            // ecdocDtlSeq=5.
                            if (commonfile.Type.Equals("3"))
                            {
                                var parameters = commonfile.Addr.Split('?')[1].Split('&');
                                Dictionary<string, string> paramCollection = new Dictionary<string, string>();
                                foreach (var param in parameters)
                                {
                                    var keyValue = param.Split('=');
                                    // A parameter with no "=" maps to an empty string. A repeated
                                    // key keeps its last value.
                                    paramCollection[keyValue[0]] = keyValue.Length > 1 ? keyValue[1] : string.Empty;
                                }

                                //dap요청의 경우 건너뛰기. ecdocDtlSeq가 10000000000 or 10000000001
                                if (paramCollection["ecdocDtlSeq"] == "10000000000" || paramCollection["ecdocDtlSeq"] == "10000000001")
                                    continue;

                                // The FileData, MergeData and DocData built here share
                                // commonfile_id and dcmevd_seq. The Docs pass relies on those
                                // links to find this document and its first merge entry again.
                                FileData fileData = new FileData();
                                fileData.FileAddress = commonfile.Addr;
                                fileData.FileID = commonfile.Commonfile_ID;
                                fileData.DcmevdSeq = commonfile.DcmevdSeq;

                                MergeData mergeData = new MergeData();
                                mergeData.MergeFileID = commonfile.Commonfile_ID;
                                mergeData.DcmevdSeq = commonfile.DcmevdSeq;

                                DocData docData = new DocData();
                                docData.DocSerial = paramCollection["ecdocDtlSeq"];
                                docData.DcmevdSeq = commonfile.DcmevdSeq;
                                docData.DocName = commonfile.Name;     
                                string[] extension = new string[] { ".mp3", ".mp4", ".wma", ".m4a", ".avi", "pptx" };

                                var ci = new CultureInfo("ko-KR");
                                // Marks the document as media when its name ends with one of the
                                // listed suffixes, ignoring case under ko-KR rules; for example,
                                // "clip.MP4" is true.
                                docData.MediaFile = extension.Any(x => commonfile.Name.EndsWith(x, ignoreCase: true, ci));

                               

                                docData.MergeList.Add(mergeData);                            

                                // Records are kept in first-seen order here. Their final order
                                // comes from the sort at the end of the method.
                                var isNewRecord = true;
                                foreach (var record in fileList.RecordDataList)
                                {
                                    //record.RecordID가 같다면, 같은 기록 list에 추가
                                    if (record.RecordID == paramCollection["ecdocId"])
                                    {
                                        record.FileList.Add(fileData);
                                        record.DocList.Add(docData);

                                        isNewRecord = false;
                                        break;
                                    }
                                }

                                //record.RecordID가 다르다면, 새로 추가
                                if (isNewRecord)
                                {
                                    var record = new RecordData();
                                    record.RecordID = paramCollection["ecdocId"];
                                    record.FileList.Add(fileData);
                                    record.DocList.Add(docData);

                                    fileList.RecordDataList.Add(record);
                                }
                            }
                            else
                            {
                                // Entries of every type other than "3" are kept unchanged as
                                // shared files.
                                fileList.CommonFileList.Add(commonfile);
                            }
                        }
                    }
                }


                // Each Docs element is merged into the record that already has its ecdocId, or
                // into a new record. A new record is added to the list only after all its children
                // are read, so the record-ID lookups inside this loop only see records that
                // existed before this Docs element.
                var nodesDocs = doc.SelectNodes("/Main/Docs");

                foreach (var nodeDocs in nodesDocs)
                {
                    bool isNewRecord = false;
                    var recordID = GetAttributeValue(((XmlNode)nodeDocs).Attributes, "ecdocId");
                    var findRecord = fileList.RecordDataList.FirstOrDefault(x => x.RecordID == recordID);

                    RecordData record;
                    if (findRecord == null)
                    {
                        isNewRecord = true;
                        record = new RecordData();
                        record.RecordID = GetAttributeValue(((XmlNode)nodeDocs).Attributes, "ecdocId");
                    }
                    else
                    {
                        record = findRecord;
                    }

                    foreach (XmlNode innerNode in ((XmlNode)nodeDocs).ChildNodes)
                    {
                        // Every child of Files becomes a FileData, whatever its element name.
                        // These files carry no DcmevdSeq.
                        if (innerNode.Name == "Files")
                        {
                            //일반파일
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

                            //합의부 결과문서의 경우 dcmevdSeq 로 추가 download
                            if (string.IsNullOrEmpty(doc1.DocName))
                            {
                                doc1.DcmevdSeq = GetAttributeValue(innerNode.Attributes, "dcmevdSeq");
                            }

                            //dap요청의 경우 건너뛰기. ecdocDtlSeq가 10000000000 or 10000000001
                            if (doc1.DocSerial == "10000000000" || doc1.DocSerial == "10000000001")
                                continue;

                            // Watermarks and Merges are the only child kinds read. Anything else
                            // inside a Doc is ignored.
                            foreach (XmlNode innerDocNode in innerNode.ChildNodes)
                            {
                                //워터마크
                                if (innerDocNode.Name == "Watermarks")
                                {
                                    foreach (XmlNode nodeWatermark in innerDocNode.ChildNodes)
                                    {
                                        if (nodeWatermark.Name == "Watermark")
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
                                    }
                                }
                                else if (innerDocNode.Name == "Merges")
                                {
                                    // Merge elements become MergeData entries. Any other child
                                    // with non-blank text is read as comma-separated key=value
                                    // metadata for the document.
                                    foreach (XmlNode nodeMerge in innerDocNode.ChildNodes)
                                    {
                                        //결합문서
                                        if (nodeMerge.Name == "Merge")
                                        {
                                            MergeData merge = new MergeData();
                                            merge.EndPage = GetAttributeValue(nodeMerge.Attributes, "ePg");
                                            merge.MergeFileID = GetAttributeValue(nodeMerge.Attributes, "file_id");
                                            merge.StartPage = GetAttributeValue(nodeMerge.Attributes, "sPg");
                                            merge.OutLineName = GetAttributeValue(nodeMerge.Attributes, "outline_nm");
                                            doc1.MergeList.Add(merge);
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrWhiteSpace(nodeMerge.InnerText))
                                            {
                                                // Keeps only the entries whose text contains one of
                                                // the four keys, compared without regard to case.
                                                // The value is the text between the first and second
                                                // "=", trimmed, so " docPageCnt= 12 " gives "12".
                                                var list = nodeMerge.InnerText.Split(',').Where(x => (x.IndexOf("frstInptDt", StringComparison.OrdinalIgnoreCase) > -1
                                                    || x.IndexOf("lastChgDt", StringComparison.OrdinalIgnoreCase) > -1
                                                    || x.IndexOf("dcmevdSeq", StringComparison.OrdinalIgnoreCase) > -1
                                                    || x.IndexOf("docPageCnt", StringComparison.OrdinalIgnoreCase) > -1)).Select(x => x);

                                                // When a key appears more than once, the first entry
                                                // containing it wins.
                                                doc1.CreateDate = list.Where(x => x.IndexOf("frstInptDt", StringComparison.OrdinalIgnoreCase) > -1).Select(x => x.Split('=')[1].Trim()).FirstOrDefault();
                                                doc1.ModifyDate = list.Where(x => x.IndexOf("lastChgDt", StringComparison.OrdinalIgnoreCase) > -1).Select(x => x.Split('=')[1].Trim()).FirstOrDefault();

                                                // For a nameless document, the metadata's dcmevdSeq
                                                // goes onto the last Merge read so far, so at least
                                                // one Merge must come earlier in the same Merges
                                                // element.
                                                if (string.IsNullOrEmpty(doc1.DocName))
                                                {
                                                    doc1.MergeList.Last().DcmevdSeq = list.Where(x => x.IndexOf("dcmevdSeq", StringComparison.OrdinalIgnoreCase) > -1).Select(x => x.Split('=')[1].Trim()).FirstOrDefault();
                                                    // The last Merge then takes the FileID of the first
                                                    // file in the same record whose DcmevdSeq matches.
                                                    // Only files from type "3" CommonFile entries carry
                                                    // a DcmevdSeq.
                                                    foreach (var item in fileList.RecordDataList)
                                                    {
                                                        if (item.RecordID == recordID)
                                                        {
                                                            foreach (var file in item.FileList)
                                                            {
                                                                if (file.DcmevdSeq == doc1.MergeList.Last().DcmevdSeq)
                                                                {
                                                                    doc1.MergeList.Last().MergeFileID = file.FileID;
                                                                    break;
                                                                }
                                                            }
                                                            break;
                                                        }
                                                    }
                                                }

                                                // No docPageCnt gives a page count of 0. Otherwise
                                                // the value is parsed with int.Parse.
                                                var pageCount = list.Where(x => x.IndexOf("docPageCnt", StringComparison.OrdinalIgnoreCase) > -1).Select(x => x.Split('=')[1].Trim()).FirstOrDefault();
                                                if (string.IsNullOrEmpty(pageCount))
                                                    doc1.PageCount = 0;
                                                else
                                                    doc1.PageCount = int.Parse(pageCount);
                                            }
                                        }
                                    }
                                }
                            }

                            // A nameless document is not added as its own DocData. Its watermarks
                            // and a matching merge are copied onto the document that the
                            // CommonFiles pass created with the same DocSerial and DcmevdSeq.
                            if (string.IsNullOrEmpty(doc1.DocName))
                            {
                                foreach (var item in fileList.RecordDataList)
                                {
                                    if (item.RecordID == recordID)
                                    {
                                        foreach (var docItem in item.DocList)
                                        {
                                            if (docItem.DocSerial == doc1.DocSerial)
                                            {
                                                if (string.IsNullOrEmpty(doc1.DocName) == true)
                                                {
                                                    if (docItem.DcmevdSeq != doc1.DcmevdSeq)
                                                        continue;

                                                    // The existing document now shares this
                                                    // WaterMarkList instance and does not hold a copy of
                                                    // it.
                                                    docItem.WaterMarkList = doc1.WaterMarkList;

                                                    // Replaces the existing document's single merge
                                                    // entry with the parsed Merge that has the same file
                                                    // ID, bringing in its page range and outline name.
                                                    for (int i = 0; i < doc1.MergeList.Count; i++)
                                                    {
                                                        if (docItem.MergeList[0].MergeFileID == doc1.MergeList[i].MergeFileID)
                                                        {
                                                            docItem.MergeList[0] = doc1.MergeList[i];
                                                            break;
                                                        }
                                                    }
                                                    break;
                                                }
                                                else
                                                {
                                                    docItem.WaterMarkList = doc1.WaterMarkList;
                                                    docItem.MergeList = doc1.MergeList;
                                                }
                                            }
                                        }
                                    }
                                }

                                // Skips the append below, because the data now lives on the
                                // existing document.
                                continue;
                            }

                            record.DocList.Add(doc1);
                        }
                    }

                    // Added only now, after its children are read, which is why the in-loop
                    // lookups above cannot find it.
                    if (isNewRecord)
                    {
                        fileList.RecordDataList.Add(record);
                    }


                   
                }
            }
            catch(System.NullReferenceException nEx)
            {
               SCLog.Error(nEx.Message);
               return null;
            }
            catch (System.Xml.XmlException xEx1)
            {
                SCLog.Error(xEx1.Message);
                return null;
            }

            // Sums PageCount over every document; for example, documents with 3 and 5 pages give
            // 8. Records removed next have no documents, so they add nothing to this total.
            fileList.PageTotal = fileList.RecordDataList.Sum(item => item.DocList.Sum(x => x.PageCount));

            // Removes records that have only Files and no Doc, so that DocList[0] in the record
            // sort below always exists.
            fileList.RecordDataList.RemoveAll(r => r.DocList.Count == 0);

            foreach (RecordData recordData in fileList.RecordDataList)
            {
                // Sorts by the text after the last underscore and before the first dot. For
                // example, "A_B_003.pdf" sorts as "003". The keys are compared as strings, so "10"
                // comes before "9".
                recordData.DocList.Sort((a, b) =>
                {
                    // SCBP13 특수우를 참조
                    var aValue = a.DocName.Split('_').Last().Split('.')[0];
                    var bValue = b.DocName.Split('_').Last().Split('.')[0];
                    return aValue.CompareTo(bValue);
                });

                // Done after sorting. Replace removes every ".pdf" in the name, not only a
                // trailing one.
                recordData.DocList.ForEach(x => x.DocName = x.DocName.Replace(".pdf", ""));
            }

            // Records are ordered by the sort key of their first document, which is the lowest key
            // after the sort above.
            fileList.RecordDataList.Sort((a, b) =>
            {
                // SCBP13 특수우를 참조
                var aValue = a.DocList[0].DocName.Split('_').Last().Split('.')[0];
                var bValue = b.DocList[0].DocName.Split('_').Last().Split('.')[0];
                return aValue.CompareTo(bValue);
            });

            SCLog.Info("SolnorenDownloaderBiz.GetFileListAsync() End");

            return fileList;
        }

        /// <summary>
        /// Returns an empty string, never null, for a missing attribute. Callers rely on this when
        /// they call Equals, Split or IsNullOrEmpty on the result.
        /// </summary>
        private static string GetAttributeValue(XmlAttributeCollection att, string attName)
        {
            string value = string.Empty;

            if (att.GetNamedItem(attName) != null)
            {
                value = att[attName].Value;
            }

            return value;
        }
    }
}
