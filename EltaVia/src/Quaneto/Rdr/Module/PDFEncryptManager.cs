/*
 * Moves a processed document's temp PDF to its final place, encrypts it with iTextSharp's
 * PdfEncryptor under the configured password, and advances the document's progress value to 100.
 * SetPDFEncryption first stores the current record ID and document name, which
 * UpdateDownloadPercent needs to find the document. It then finds the document and picks a mode.
 * In compressed mode the temp file is encrypted in place. For the dividemerge type it is left as
 * it is. Otherwise it is moved or encrypted into OutputResultPath under a cleaned-up document
 * name. Failures are logged with SCLog and reported as false.
 */
using iTextSharp.text.pdf;
using EltaVia.Quaneto.Rdr.Data;
using EltaVia.Quaneto.Rdr.Log;
using System;
using System.IO;

namespace EltaVia.Quaneto.Rdr.Module
{
    /**
 * @ClassName   : PDFEncryptManager
 * @Description : PDF 문서 암호화 처리 클래스
 */

    public class PDFEncryptManager
    {
        /// <summary>
        /// Shared download state: its RecordDataList holds the records and documents whose progress
        /// is updated, and it supplies the temp and output paths, the Compress flag and the PDF
        /// password.
        /// </summary>
        FileListData FileListData = null;
        private AxnppapyrusLib.AxPapyrusPlugIn _AxPapyrusPlugIn = null;
        /// <summary>
        /// Record ID and document name of the document being processed, set at the start of
        /// SetPDFEncryption and matched by UpdateDownloadPercent; both are null until the first
        /// SetPDFEncryption call, so calling UpdateDownloadPercent earlier throws
        /// NullReferenceException once the record list is non-empty.
        /// </summary>
        private string CurrentDownloadReocrdID = null;
        private string CurrentDownloadFileName = null;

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
 * @MethodName : PDFEncryptManager
 * @Description : PDFEncryptManager Build Initilizatio
 * @param
 *      - filelistdata : 파일 다운로드 데이터
 */

        public PDFEncryptManager(FileListData filelistdata, AxnppapyrusLib.AxPapyrusPlugIn papyrus)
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
            // Finds the first record with the current ID and, inside it, the first document with
            // the current name; the breaks stop at the first match, so duplicates further down the
            // lists are never updated.
            foreach (RecordData rd in m_FileListData.RecordDataList)
            {
                if (CurrentDownloadReocrdID.Equals(rd.RecordID))
                {
                    foreach (DocData doc in rd.DocList)
                    {
                        if (CurrentDownloadFileName.Equals(doc.DocName))
                        {
                            // The cap is checked before adding, so one call can take the value
                            // past 100 (98 plus 5 gives 103), and the next call sets it back to
                            // exactly 100.
                            if (doc.DownloadPercent >= 100)
                                doc.DownloadPercent = 100;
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
 * @MethodName : SetPDFEncryption
 * @Description : PDF 문서 암호화 처리
 * @param
 *      - recordid : api키
 *      - filename : 문서명
 *      - type : 분할병합서류다운로드인 경우 분할병합서류다운로드
 * @return Boolean
 */

        public Boolean SetPDFEncryption(string recordid, string filename, string type = null)
        {
            // Stored first because every UpdateDownloadPercent call below finds its document
            // through these two fields.
            CurrentDownloadReocrdID = recordid;
            CurrentDownloadFileName = filename;

            // Starts true, so when no record or document matches, nothing is processed and the
            // method still reports success.
            Boolean ret = true;
            try
            {
                string input = string.Empty;
                string path = string.Empty;

                foreach (RecordData rd in m_FileListData.RecordDataList)
                {
                    if (rd.RecordID == recordid)
                    {
                        foreach (DocData doc in rd.DocList)
                        {
                            if (doc.DocName == filename)
                            {
                                // Only a document whose watermark step succeeded is processed; any
                                // other state makes the method return false without touching
                                // files.
                                if (doc.IsWatermarkState == FileListData.PROCESSSTATE.SUCCESS)
                                {
                                    // In compressed mode each document has its own temp subfolder
                                    // named record ID\serial; otherwise all documents share the
                                    // temp root. Either way the file is <record ID>_<serial>.pdf,
                                    // the same path MergePDFFile writes its result to.
                                    if (m_FileListData.Compress == "Y")
                                    {
                                        path = m_FileListData.GetTempPath(rd.RecordID + "\\" + doc.DocSerial);
                                    }
                                    else
                                    {
                                        path = m_FileListData.GetTempPath();
                                    }
                                    input = path + "\\" + rd.RecordID + "_" + doc.DocSerial + ".pdf";

                                    UpdateDownloadPercent(5);
                                    if (m_FileListData.Compress == "Y")
                                    {
                                        // The compressed result stays in the temp folder and is
                                        // replaced by its encrypted copy; progress gets another 5
                                        // only on success.
                                        ret = EncryptionPDF(input);
                                        if (ret == true)
                                        {
                                            UpdateDownloadPercent(5);
                                        }
                                        break;
                                    }
                                    else if ("dividemerge".Equals(type))
                                    {
                                        // pass
                                    }
                                    else
                                    {
                                        string output = string.Empty;
                                        // Characters not allowed in Windows file names become '-',
                                        // and tabs are removed, e.g. "A/B:C" becomes "A-B-C".
                                        string replacedName = doc.DocName;
                                        replacedName = replacedName.Replace("\\", "-");
                                        replacedName = replacedName.Replace("/", "-");
                                        replacedName = replacedName.Replace(":", "-");
                                        replacedName = replacedName.Replace("*", "-");
                                        replacedName = replacedName.Replace("?", "-");
                                        replacedName = replacedName.Replace("\"", "-");
                                        replacedName = replacedName.Replace("<", "-");
                                        replacedName = replacedName.Replace(">", "-");
                                        replacedName = replacedName.Replace("|", "-");
                                        replacedName = replacedName.Replace("\t", "");
                                        output = m_FileListData.OutputResultPath + "\\" + replacedName + ".pdf";
                                        // An existing result with the same name is removed first,
                                        // so the copy or encryption never meets an existing
                                        // target.
                                        if (File.Exists(output))
                                        {
                                            File.Delete(output);
                                        }
                                        // Without a password the temp file is simply moved to the
                                        // result folder (copy, then delete); with one,
                                        // EncryptionPDF writes the encrypted copy there.
                                        if (m_FileListData.PDFPassword == string.Empty)
                                        {
                                            File.Copy(input, output, true);
                                            File.Delete(input);
                                        }
                                        else
                                        {
                                            ret = EncryptionPDF(input, output);
                                        }

                                        if (ret == true)
                                        {
                                            UpdateDownloadPercent(5);
                                        }
                                        break;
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
            catch (NullReferenceException e)
            {
                SCLog.Error(e.Message);
                ret = false;
            }
            catch (System.Security.SecurityException e)
            {
                SCLog.Error(e.Message);
                ret = false;
            }
            catch (IOException e)
            {
                SCLog.Error(e.Message);
                ret = false;
            }

            // On success progress is topped up to 100: if GetDownloadPercent reports 15, then 85
            // is added; if the stored value is already 100 or more, UpdateDownloadPercent just
            // sets it to 100.
            if (ret)
            {
                int percent = m_FileListData.GetDownloadPercent(CurrentDownloadReocrdID, CurrentDownloadFileName);
                UpdateDownloadPercent(100 - percent);
            }
            return ret;
        }

        /**
* @MethodName : EncryptionPDF
* @Description : PDF 문서 암호화 처리
* @param
*      - strSrcPath : 입력 파일 경로
*      - strOutPath : 출력 파일 경로
* @return Boolean
*/

        public Boolean EncryptionPDF(string strSrcPath, string strOutPath = null)
        {
            Boolean bRet = true;
            // A null output path means in-place encryption of the source file.
            Boolean bInPlace = (strOutPath == null);
            try
            {
                // With the single-argument call made from the compressed path the encrypted copy is
                // written beside the source and then replaces it.
                if (bInPlace)
                {
                    strOutPath = strSrcPath + ".tmp";
                }
                // The output stream is opened before the reader and closed after it, and
                // FileShare.None keeps other handles off the target while it is written.
                using (Stream fOutFile = new FileStream(strOutPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    using (PdfReader reader = new PdfReader(strSrcPath))
                    {
                        // PDFPassword serves as both user and owner password; true selects a
                        // 128-bit key, and -1 sets every permission bit.
                        PdfEncryptor.Encrypt(reader, fOutFile, true, m_FileListData.PDFPassword,
                            m_FileListData.PDFPassword, -1);
                    }
                }
                // The source is deleted before the move because File.Move does not overwrite an
                // existing target.
                if (bInPlace)
                {
                    File.Delete(strSrcPath);
                    File.Move(strOutPath, strSrcPath);
                }
            }
            catch (iTextSharp.text.exceptions.InvalidPdfException e)
            {
                SCLog.Error(e.Message);
                bRet = false;
            }
            catch (NullReferenceException e)
            {
                SCLog.Error(e.Message);
                bRet = false;
            }
            catch (IOException e)
            {
                SCLog.Error(e.Message);
                bRet = false;
            }
            catch (OutOfMemoryException e)
            {
                SCLog.Error(e.Message);
                bRet = false;
            }
            catch (ArgumentException e)
            {
                SCLog.Error(e.Message);
                bRet = false;
            }
            return bRet;
        }
    }
}
