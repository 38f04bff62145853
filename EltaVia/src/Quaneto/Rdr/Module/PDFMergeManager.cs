/*
 * Builds the per-document temp PDF <record ID>_<serial>.pdf from downloaded source files, using
 * the plug-in control for page extraction, page counting and merging, and advances the document's
 * progress up to 55. MergePDFFile first stores the current record ID and document name, which
 * UpdateDownloadPercent uses. It then branches on GetMergeCount: one source is extracted or moved
 * into the output, and several go to MergePDFMultiFile. That method extracts page ranges, merges
 * the parts and deletes the sources and parts. For non-SDV downloads it also writes a bookmark XML
 * and imports it with the external PDFCMD tool. Failures are logged with SCLog and returned as
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EltaVia.Quaneto.Rdr.Data;
using EltaVia.Quaneto.Rdr.Log;
using System.IO;
using System.Xml;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Solnoren.Framework.Common.Util;
using static EltaVia.Quaneto.Rdr.Data.FileListData;

namespace EltaVia.Quaneto.Rdr.Module
{
    public class PDFMergeManager
    {
        private AxnppapyrusLib.AxPapyrusPlugIn _AxPapyrusPlugIn = null;
        FileListData FileListData = null;
        /// <summary>
        /// Set by MergePDFFile before any progress update and read by UpdateDownloadPercent; both
        /// stay null until then.
        /// </summary>
        private string CurrentDownloadReocrdID = null;
        private string CurrentDownloadFileName = null;

        /**
 * @MethodName : m_AxPapyrusPlugIn
 * @Description : PDF 컨트롤 객체
 */

        public AxnppapyrusLib.AxPapyrusPlugIn m_AxPapyrusPlugIn
        {
            get
            {
                return _AxPapyrusPlugIn;
            }
            set
            {
                _AxPapyrusPlugIn = value;
            }
        }

        /**
 * @MethodName : m_FileListData
 * @Description : 초기 설정 데이터
 */

        public FileListData m_FileListData
        {
            get
            {
                return FileListData;
            }
            set
            {
                FileListData = value;
            }
        }

        /**
 * @MethodName : PDFMergeManager
 * @Description : PDFMergeManager Build Initilizatio
 * @param
 *      - filelistdata : 파일 다운로드 데이터
 */

        public PDFMergeManager(FileListData filelistdata, AxnppapyrusLib.AxPapyrusPlugIn papyrus)
        {
            this.m_FileListData = filelistdata;
            this.m_AxPapyrusPlugIn = papyrus;
        }

        /**
* @MethodName : UpdateDownloadPercent
* @Description : 다운로드/변환 프로그레스 인디게이터 업데이트
* @param
*      - percent : 퍼센트
*/
        public void UpdateDownloadPercent(int percent)
        {
            // Same first-match lookup as in PDFEncryptManager, but this stage caps the document at
            // 55: a value of 50 plus 20 becomes 70, and the next call sets it back to 55.
            foreach (RecordData rd in m_FileListData.RecordDataList)
            {
                if (CurrentDownloadReocrdID.Equals(rd.RecordID))
                {
                    foreach (DocData doc in rd.DocList)
                    {
                        if (CurrentDownloadFileName.Equals(doc.DocName))
                        {
                            if (doc.DownloadPercent >= 55)
                                doc.DownloadPercent = 55;
                            else
                                doc.DownloadPercent += percent;
                            break;
                        }
                    }
                    break;
                }
            }
        }

        /**
 * @MethodName : MergePDFFile
 * @Description : PDF 병합 처리
 * @param
 *      - recordid : 키
 *      - filename : 파일명
 * @return Boolean
 */

        public Boolean MergePDFFile(string recordid, string filename)
        {
            // Stored first because UpdateDownloadPercent, including the call just below, finds the
            // document through these fields.
            CurrentDownloadReocrdID = recordid;
            CurrentDownloadFileName = filename;

            Boolean ret = true;
            string output = string.Empty;
            string path = string.Empty;
            try
            {
                // Progress for this stage: 5 at the start, then per merge entry either 5 plus 20
                // (single source) or a share of 25 (several sources), and finally a top-up to 55.
                UpdateDownloadPercent(5);

                // GetMergeCount picks the path: 1 extracts or moves one source into the output,
                // more than 1 merges several, and 0 or less does nothing and returns true.
                int iMergeCount = m_FileListData.GetMergeCount(recordid, filename);

                if (iMergeCount == 1)
                {
                    foreach (RecordData rd in m_FileListData.RecordDataList)
                    {
                        if (recordid.Equals(rd.RecordID))
                        {
                            foreach (DocData doc in rd.DocList)
                            {
                                if (filename.Equals(doc.DocName))
                                {
                                    // The download must have succeeded; otherwise the method
                                    // returns false.
                                    if (doc.DownloadState == FileListData.PROCESSSTATE.SUCCESS)
                                    {
                                        // With no merge entries there is nothing to produce, and
                                        // progress jumps straight to 55 in the else branch.
                                        if (doc.MergeList.Count > 0)
                                        {
                                            if ("Y".Equals(m_FileListData.Compress))
                                            {
                                                path = m_FileListData.GetTempPath(rd.RecordID + "\\" + doc.DocSerial);
                                            }
                                            else
                                            {
                                                path = m_FileListData.GetTempPath();
                                            }
                                            // This output is the same file SetPDFEncryption later
                                            // reads as its input.
                                            output = path + "\\" + rd.RecordID + "_" + doc.DocSerial + ".pdf";

                                            foreach (MergeData md in doc.MergeList)
                                            {
                                                // Only entries whose MergeFileID matches a file of
                                                // the record are handled; the source path itself
                                                // comes from the merge entry's SavePath.
                                                foreach (FileData fd in rd.FileList)
                                                {
                                                    if (md.MergeFileID.Equals(fd.FileID))
                                                    {
                                                        // The output is removed before each write, so the
                                                        // extraction or copy always starts without an
                                                        // existing target.
                                                        if (File.Exists(output))
                                                        {
                                                            File.Delete(output);
                                                        }
                                                        UpdateDownloadPercent(5);

                                                        // EndPage "-1" means the whole file is used and
                                                        // moved; any other value extracts the range
                                                        // StartPage-EndPage, e.g. "2" and "5" give "2-5".
                                                        if (!"-1".Equals(md.EndPage))
                                                        {
                                                            // The plug-in returns 0 on success; only then, in
                                                            // compressed mode, is the source deleted, unless it
                                                            // is the output file itself.
                                                            if (m_AxPapyrusPlugIn.pdfPageExtraction(md.SavePath, md.StartPage + "-" + md.EndPage, output, false) == 0)//문서 추출
                                                            {
                                                                if ("Y".Equals(m_FileListData.Compress))
                                                                {
                                                                    if (!output.Equals(md.SavePath))
                                                                    {
                                                                        File.Delete(md.SavePath);
                                                                    }
                                                                }

                                                                UpdateDownloadPercent(20);
                                                            }
                                                            else
                                                            {
                                                                SCLog.Error("PDF 페이지 분리 실패, 문서 : {0}", md.SavePath);
                                                                // A failed extraction sets false, but the loop
                                                                // carries on with the next entry.
                                                                ret = false;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            File.Copy(md.SavePath, output, true);
                                                            File.Delete(md.SavePath);
                                                            UpdateDownloadPercent(20);
                                                        }
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Tops progress up to 55: a current value of 5 gets 50
                                            // added.
                                            int percent = m_FileListData.GetDownloadPercent(CurrentDownloadReocrdID, CurrentDownloadFileName);
                                            UpdateDownloadPercent(55 - percent);
                                        }
                                    }
                                    else
                                    {
                                        ret = false;
                                    }
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
                else if (iMergeCount > 1)
                {
                    foreach (RecordData rd in m_FileListData.RecordDataList)
                    {
                        if (recordid.Equals(rd.RecordID))
                        {
                            foreach (DocData doc in rd.DocList)
                            {
                                if (filename.Equals(doc.DocName))
                                {
                                    if (doc.DownloadState == FileListData.PROCESSSTATE.SUCCESS)
                                    {
                                        if ("Y".Equals(m_FileListData.Compress))
                                        {
                                            path = m_FileListData.GetTempPath(rd.RecordID + "\\" + doc.DocSerial);
                                        }
                                        else
                                        {
                                            path = m_FileListData.GetTempPath();
                                        }
                                        output = path + "\\" + rd.RecordID + "_" + doc.DocSerial + ".pdf";
                                        ret = MergePDFMultiFile(rd.FileList, doc.MergeList, output);
                                    }
                                    else
                                    {
                                        ret = false;
                                    }
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }
            }
            catch (NullReferenceException e)
            {
                SCLog.Error(e.Message);
                ret = false;
            }
            catch (OutOfMemoryException e)
            {
                SCLog.Error(e.Message);
                ret = false;
            }
            catch (IOException e)
            {
                SCLog.Error(e.Message);
                ret = false;
            }

            return ret;
        }

        /**
 * @MethodName : MergePDFMultiFile
 * @Description : PDF 문서 정보 조회 및 목차 생성
 * @param
 *      - fileList : 병합 대상인 실 PDF 문서 리스트
 *      - mergeList : 병합정보 리스트 (페이지 번호, 제목 등)
 *      - strOutputPath : 생성 기준 경로
 * @return Boolean : 병합 성공/실패 여부 (true/false)
 */

        private Boolean MergePDFMultiFile(List<FileData> fileList, List<MergeData> mergeList, string strOutputPath)
        {
            Boolean ret = true;

            // An empty merge list counts as success, with no files written.
            if (mergeList.Count() <= 0)
                return ret;
            //xml도 사용해야하니 주의
            try
            {
                string SavepPath = string.Empty;
                int page = 0;
                int lastpage = 0;

                // For every download type except SDV a table of contents is kept as bookmark.xml.
                // An empty <Bookmark> root is saved to the temp folder and loaded again, and one
                // Title element is added per included file.
                if (m_FileListData.DownloadType != FileListData.DOWNLOADTYPE.SDV)//모든 다운로드 위원회
                {
                    //북마크 파일 생성
                    XmlDocument createdoc = new XmlDocument();
                    createdoc.AppendChild(createdoc.CreateXmlDeclaration("1.0", "UTF-8", "yes"));
                    XmlNode element = createdoc.CreateElement("", "Bookmark", "");
                    createdoc.AppendChild(element);
                    createdoc.Save(m_FileListData.GetTempPath() + "\\bookmark.xml");
                }

                XmlDocument doc = new XmlDocument();
                XmlNode detail = null;

                if (m_FileListData.DownloadType != FileListData.DOWNLOADTYPE.SDV)//모든 다운로드 위원회
                {
                    // A null XmlResolver stops Load from resolving external resources such as
                    // DTDs.
                    doc.XmlResolver = null;
                    doc.Load(m_FileListData.GetTempPath() + "\\bookmark.xml");
                    detail = doc.DocumentElement;
                }

                string targetFilePath = string.Empty;
                // cnt counts every merge entry, included or not, so it equals the list index; the
                // cleanup loop later rebuilds the same <MergeFileID>_<index>.pdf names with i.
                int cnt = 0;

                // 전체 파일 목록 생성
                foreach (MergeData md in mergeList)
                {
                    string SavePath = string.Empty;
                    string FileName = string.Empty;

                    // 병합 문서 중 단일 파일에 대한 분리 관련
                    // mergeList는 하나의 문서로 병합하기 위한 실제 파일 정보
                    // 하나의 파일만 단일 문서로 병합하는 경우는 없음, 최저 2개 이상임
                    // 단일 문서가 기존에 PDF인 경우는 분리 대상
                    // 기존에 이미지인 경우는 분리 대상이 아님 (이미지가 멀티 페이지인 경우는 없음)
                    foreach (FileData fd in fileList)
                    {
                        if (fd.FileID == md.MergeFileID)
                        {
                            SavePath = md.SavePath;
                            break;
                        }
                    }

                    FileName = System.IO.Path.GetFileName(SavePath);
                    // The directory of the last processed entry survives the loop and decides
                    // where bookmark.xml is saved.
                    SavepPath = System.IO.Path.GetDirectoryName(SavePath);

                    // A page range is extracted only when both bounds are set: EndPage is not "-1"
                    // and neither StartPage nor EndPage is "0". The extract goes next to the
                    // source as <MergeFileID>_<cnt>.pdf and replaces SavePath for the rest of this
                    // pass.
                    if (md.EndPage != "-1" && md.StartPage != "0" && md.EndPage != "0")
                    {
                        string OutPut = string.Empty;
                        foreach (FileData fd in fileList)
                        {
                            if (fd.FileID == md.MergeFileID)
                            {
                                OutPut = md.SavePath;
                                break;
                            }
                        }

                        OutPut = SavepPath + "\\" + md.MergeFileID + "_" + cnt.ToString() + ".pdf";
                        // A failed extraction aborts the whole merge at once with false.
                        if (m_AxPapyrusPlugIn.pdfPageExtraction(SavePath, md.StartPage + "-" + md.EndPage, OutPut, false) != 0)//문서 추출
                        {
                            SCLog.Error("PDF 페이지 분리 실패, 문서 : {0}", SavePath);
                            ret = false;
                            return ret;
                        }

                        SavePath = SavepPath + "\\" + md.MergeFileID + "_" + cnt.ToString() + ".pdf";
                    }

                    // EndPage "0" leaves an entry out; otherwise the file must exist to join the
                    // semicolon-separated list passed to mergePdfFile.
                    if (md.EndPage != "0" && File.Exists(SavePath))
                    {
                        targetFilePath = targetFilePath + SavePath + ";";

                        // PDF 문서의 페이지 및 목차 생성
                        if (page == 0)
                        {
                            page = 1;
                        }
                        else
                        {
                            page = page + lastpage;
                        }

                        // An empty outline name gets a fixed placeholder title, so every Title
                        // element has text.
                        if (md.OutLineName == "")
                        {
                            md.OutLineName = "목차 미생성";
                        }

                        if (m_FileListData.DownloadType != FileListData.DOWNLOADTYPE.SDV)//모든 다운로드 위원회
                        {
                            XmlElement xml = doc.CreateElement("Title");
                            xml.SetAttribute("Page", page.ToString());
                            xml.InnerText = md.OutLineName;
                            if (detail != null)
                            {
                                detail.AppendChild(xml);
                            }
                        }

                        SCLog.Info("m_AxPapyrusPlugIn.loadPdfFile(" + SavePath + ")");
                        // The file is opened only to read its page count for the next start page
                        // and then closed. A load failure ends the merge with false, closing the
                        // document only if the control's window handle exists.
                        if (m_AxPapyrusPlugIn.loadPdfFile(SavePath))
                        {
                            lastpage = m_AxPapyrusPlugIn.pageCount();
                            m_AxPapyrusPlugIn.closeDoc();
                        }
                        else
                        {
                            SCLog.Error("PDF 문서 로드 실패, 문서 : {0}", SavePath);
                            if (m_AxPapyrusPlugIn.IsHandleCreated)
                            {
                                m_AxPapyrusPlugIn.closeDoc();
                            }
                            return false;//병합 실패의 경우 리턴 처리 필요함, PDF 문서 로드 값을 확인 필요
                        }
                        SCLog.Info("m_AxPapyrusPlugIn.loadPdfFile called");
                    }

                    cnt++; // 문서 진행 체크 인덱스

                    // 문서 다운로드 처리 진행 후 퍼센트 처리 (총 퍼센트 처리에서 25 사용함)
                    if (25 / mergeList.Count > 0)
                    {
                        UpdateDownloadPercent(25 / mergeList.Count);
                    }
                    else
                    {
                        UpdateDownloadPercent(1);
                    }
                }

                string path = SavepPath + "\\bookmark.xml";

                // The bookmark file is saved beside the source files, not in the temp root where
                // the empty template was created; an existing file there is deleted first.
                if (m_FileListData.DownloadType != FileListData.DOWNLOADTYPE.SDV)//모든 다운로드 위원회
                {
                    if (File.Exists(path))
                    {
                        File.Delete(path);
                    }
                    doc.Save(path);
                }

                //병합 PDF 문서 생성
                if (targetFilePath.Length == 0)
                    return false;
                // Drops the trailing ';', e.g. "a.pdf;b.pdf;" becomes "a.pdf;b.pdf".
                targetFilePath = targetFilePath.Substring(0, targetFilePath.Length - 1);
                // The plug-in returns 0 on success, and the merged file is written to
                // strOutputPath.
                if (m_AxPapyrusPlugIn.mergePdfFile(targetFilePath, strOutputPath, false) != 0)//문서 병합
                {
                    SCLog.Error("PDF 문서 병합 실패, 문서 : {0}", targetFilePath);
                    ret = false;
                    return ret;//병합 실패의 경우 리턴 처리 필요함
                }

                // 파일 병합 과정에서 원본 파일 삭제
                foreach (MergeData md in mergeList)
                {
                    if (File.Exists(md.SavePath))
                    {
                        File.Delete(md.SavePath);
                    }
                }

                for (int i = 0; i < mergeList.Count(); i++)
                {
                    string SavePath = string.Empty;
                    string FileName = string.Empty;
                    foreach (FileData fd in fileList)
                    {
                        if (fd.FileID == mergeList[i].MergeFileID)
                        {
                            SavePath = mergeList[i].SavePath;
                            break;
                        }
                    }

                    FileName = System.IO.Path.GetFileNameWithoutExtension(SavePath);
                    SavepPath = System.IO.Path.GetDirectoryName(SavePath);

                    SavePath = SavepPath + "\\" + mergeList[i].MergeFileID + "_" + i.ToString() + ".pdf";
                    if (File.Exists(SavePath))
                    {
                        File.Delete(SavePath);
                    }
                }

                //pdf에 목차 추가
                if (m_FileListData.DownloadType != FileListData.DOWNLOADTYPE.SDV)//모든 다운로드 위원회
                {
                    string PdfCmdPathSimpleName = "";
                    if (SolnorenUtil.PdfcmdCheck(ref PdfCmdPathSimpleName) == false)
                    {
                        MessageBox.Show("파일 병함을 위한 프로그램(PDFCMD.EXE)이 설치되어 있지 않습니다.\n\n관리자에게 문의 바랍니다.", "PDFCMD 오류");
                        return false;
                    }

                    // Arguments are --import-bookmark, the merged PDF and the bookmark XML, with
                    // both paths quoted so spaces in them survive.
                    string strArg = "--import-bookmark \"" + strOutputPath + "\" \"" + path + "\"";
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;
                    p.StartInfo.Arguments = strArg;
                    p.StartInfo.FileName = PdfCmdPathSimpleName;
                    p.StartInfo.CreateNoWindow = true;// 창을 표시하지 않습니다.
                    p.Start();
                    // Blocks until the tool exits, so it has finished with the merged file before
                    // progress is completed and the method returns.
                    p.WaitForExit();
                }

                // Tops progress up to 55 for this stage, e.g. 30 becomes 55.
                int percent = m_FileListData.GetDownloadPercent(CurrentDownloadReocrdID, CurrentDownloadFileName);
                UpdateDownloadPercent(55 - percent);

            }
            catch (NullReferenceException e)
            {
                SCLog.Error(e.Message);
                ret = false;
            }
            catch (OutOfMemoryException e)
            {
                SCLog.Error(e.Message);
                ret = false;
            }
            catch (IOException e)
            {
                // An IOException here is logged and makes the method return false.
                SCLog.Error(e.Message);
                ret = false;
            }

            return ret;
        }
    }
}
