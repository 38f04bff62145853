/*
 * Adds watermarks and stamps to one downloaded PDF, editing it in place at a temp path and moving
 * that document's download percent toward 85. WatermarkingFilePDF finds the record and document in
 * the shared FileListData. It stores the record ID, file name, watermark list and output path in
 * fields, then drives ProcessWatermarking for each watermark index. The helpers read those fields
 * rather than parameters, so that call must come first. Watermarks with Pos "01" are stamped first
 * through iTextSharp on a copy of the file, and go to ProcessWatermarking_PDFCMD when iTextSharp
 * rejects the PDF. The rest go through the external pdfcmd executable or, for four stamp IDs,
 * through iTextSharp again, while UpdateDownloadPercent keeps the percent at or near 85.
 */
using AxnppapyrusLib;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Newtonsoft.Json;
using Solnoren.Framework.Common.Util;
using EltaVia.Quaneto.Rdr.Data;
using EltaVia.Quaneto.Rdr.Log;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Color = System.Drawing.Color;

namespace EltaVia.Quaneto.Rdr.Module
{
    /// <summary>
    /// Holds per-document watermarking state. One instance works on one document at a time, because
    /// WatermarkingFilePDF overwrites the Current fields that the private helpers read.
    /// </summary>
    public class PDFWatermarkManager
    {
        /// <summary>
        /// Shared download list that supplies records, documents, common watermark files, temp
        /// paths and stored percents. UpdateDownloadPercent writes percents back into its DocData
        /// objects.
        /// </summary>
        FileListData FileListData;
        /// <summary>
        /// Plug-in control that ProcessWatermarking calls when its ImageWatermark flag is false;
        /// with the flag true, pdfcmd is run instead.
        /// </summary>
        AxPapyrusPlugIn _AxPapyrusPlugIn;

        /// <summary>
        /// Plain wrappers over the two fields. Replacing m_FileListData between calls changes what
        /// every helper looks up.
        /// </summary>
        public FileListData m_FileListData { get => FileListData; set => FileListData = value; }
        public AxPapyrusPlugIn m_AxPapyrusPlugIn { get => _AxPapyrusPlugIn; set => _AxPapyrusPlugIn = value; }

        /// <summary>
        /// Record ID and file name of the document in progress. UpdateDownloadPercent matches on
        /// both with Equals, so WatermarkingFilePDF sets them before its first progress call;
        /// unset, that call would throw NullReferenceException.
        /// </summary>
        string CurrentDownloadReocrdID;
        string CurrentDownloadFileName;
        /// <summary>
        /// Watermark list of the current document. The helpers receive indexes into it, not the
        /// items, and the progress step divides 25 by its Count.
        /// </summary>
        List<WaterMarkData> CurrentWatermarkList = new List<WaterMarkData>();
        /// <summary>
        /// Full path of the PDF being edited. Every pass reads it and writes back to it, so each
        /// step sees the output of the step before.
        /// </summary>
        string CurrentOutPath;
        /// <summary>
        /// Only stores the two references; nothing is read from them until a watermarking call.
        /// </summary>
        public PDFWatermarkManager(FileListData filelistdata, AxPapyrusPlugIn papyrus)
        {
            m_FileListData = filelistdata;
            m_AxPapyrusPlugIn = papyrus;
        }
        /// <summary>
        /// Adds percent to the DownloadPercent of the document named by the two Current fields, and
        /// holds it at 85 once that value is reached.
        /// </summary>
        private void UpdateDownloadPercent(int percent)
        {
            foreach (RecordData record in m_FileListData.RecordDataList)
            {
                // Only the first record and the first document with matching IDs are updated. The
                // breaks stop at the first hit, so duplicates keep their old percent.
                if (CurrentDownloadReocrdID.Equals(record.RecordID))
                {
                    foreach (DocData doc in record.DocList)
                    {
                        if (CurrentDownloadFileName.Equals(doc.DocName))
                        {
                            // Example: 70 plus 5 gives 75, and 85 or more is set to exactly 85. A
                            // value under 85 can still step past it, such as 82 plus 5 giving 87,
                            // which the next call brings back to 85.
                            if (doc.DownloadPercent >= 85)
                                doc.DownloadPercent = 85;
                            else
                                doc.DownloadPercent += percent;

                            break;
                        }
                    }

                    break;
                }
            }
        }
        /// <summary>
        /// Watermarks one document in place and reports success. It finds the record and document
        /// by ID and name and turns away a document whose IsMergeState is not SUCCESS. It builds
        /// the work path, splits the watermarks by Pos and stamps the Pos "01" ones first. It then
        /// applies the rest in two passes and finally tops the percent up to 85. A record or
        /// document that is not found leaves Result true, so the call returns true without editing
        /// any file.
        /// </summary>
        public bool WatermarkingFilePDF(string recordid, string filename)
        {

            // These must be set before the first UpdateDownloadPercent call, which matches on
            // them.
            CurrentDownloadReocrdID = recordid;
            CurrentDownloadFileName = filename;

            // First 5 percent step. It is given before any lookup, so the document shows progress
            // even if it turns out not to be merged.
            UpdateDownloadPercent(5);

            bool Result = true;
            // Only NullReferenceException, InvalidPdfException and BadPasswordException reach the
            // handlers at the end of this try; each is logged by message and turns the result
            // false.
            try
            {
                string workpath = string.Empty;
                string temppath = string.Empty;
                foreach (RecordData record in m_FileListData.RecordDataList)
                {
                    //워터마크 추가
                    if (recordid.Equals(record.RecordID))
                    {
                        foreach (DocData doc in record.DocList)
                        {
                            if (filename.Equals(doc.DocName))
                            {
                                //원본파일 성공한 대상에 대해서만 진행
                                if (doc.IsMergeState == FileListData.PROCESSSTATE.SUCCESS)
                                {
                                    // An empty watermark list skips all file work and moves the
                                    // percent straight to 85 in the else branch further down.
                                    if (doc.WaterMarkList.Count > 0)
                                    {
                                        // When Compress is "Y", each document gets its own temp
                                        // subfolder named from its record ID and DocSerial;
                                        // otherwise all documents share the folder from
                                        // GetTempPath(null).
                                        if ("Y".Equals(m_FileListData.Compress))
                                        {
                                            temppath = m_FileListData.GetTempPath(record.RecordID + "\\" + doc.DocSerial);
                                        }
                                        else
                                        {
                                            temppath = m_FileListData.GetTempPath(null);
                                        }
                                        // Example: RecordID "R1" and DocSerial "3" give
                                        // temppath\R1_3.pdf. The file must already exist there.
                                        // File.Copy below throws FileNotFoundException, an
                                        // IOException, if it does not, and the inner catch turns
                                        // that into a false result.
                                        workpath = temppath + "\\" + record.RecordID + "_" + doc.DocSerial + ".pdf";
                                        // Putting the list and path in fields is what lets
                                        // ProcessWatermarking and ProcessWatermarking_PDFCMD work
                                        // from an index alone.
                                        CurrentWatermarkList = doc.WaterMarkList;
                                        CurrentOutPath = workpath;

                                        List<int> ImageWatermarkIndex = new List<int>();
                                        List<int> TextWatermarkIndex = new List<int>();


                                        // Indexes are collected, not items. Pos "01" goes to the
                                        // first pass, and anything else, including null, goes to
                                        // the later passes. Example: Pos values "01", "02", "01"
                                        // give text indexes 0 and 2 and image index 1.
                                        for (int i = 0; i < doc.WaterMarkList.Count; i++)
                                        {
                                            if (!"01".Equals(doc.WaterMarkList[i].Pos))
                                            {
                                                ImageWatermarkIndex.Add(i);
                                            }
                                            else
                                            {
                                                TextWatermarkIndex.Add(i);
                                            }
                                        }

                                        // This try covers only the Pos "01" pass. Its catches
                                        // decide whether the later passes run: IOException sets
                                        // Result false, while the two iTextSharp rejections hand
                                        // the work to pdfcmd and can leave Result true.
                                        try
                                        {

                                            //문서번호 (Text) 처리
                                            if (TextWatermarkIndex.Count() > 0)
                                            {
                                                // PdfReader opens the _temp copy while PdfStamper
                                                // writes the _copy file, so the file being read is
                                                // never the one being written. The result is copied
                                                // back over CurrentOutPath afterwards.
                                                string copyTempPath = Path.GetDirectoryName(CurrentOutPath) + "\\" + Path.GetFileNameWithoutExtension(CurrentOutPath) + "_temp.pdf";
                                                File.Copy(CurrentOutPath, copyTempPath, true);

                                                // The _copy file is made here and then opened again
                                                // with FileMode.Create, which empties it before the
                                                // stamper writes.
                                                string copyPath = Path.GetDirectoryName(CurrentOutPath) + "\\" + Path.GetFileNameWithoutExtension(CurrentOutPath) + "_copy.pdf";
                                                File.Copy(CurrentOutPath, copyPath, true);

                                                // All Pos "01" marks go through one reader and
                                                // stamper, so they are saved together when the using
                                                // blocks close.
                                                using (PdfReader reader = new PdfReader(copyTempPath))
                                                {
                                                    using (FileStream fs = new FileStream(copyPath, FileMode.Create))
                                                    {
                                                        using (PdfStamper stamp = new PdfStamper(reader, fs))
                                                        {
                                                            foreach (var index in TextWatermarkIndex)
                                                            {
                                                                // A failed mark is logged and sets Result false, but
                                                                // the loop keeps going and the stamped file is still
                                                                // copied back.
                                                                if (!ProcessWatermarking(index, reader, stamp))
                                                                {
                                                                    SCLog.Error("[서증] 워터마크 삽입 오류 - itextsharp");
                                                                    Result = false;
                                                                }
                                                            }

                                                        }
                                                    }

                                                }


                                                // The copy back comes after the stamper is disposed,
                                                // which is when iTextSharp finishes writing the
                                                // _copy file.
                                                File.Copy(copyPath, CurrentOutPath, true);

                                                // Both side files are removed so that later passes
                                                // can create them again under the same names.
                                                File.Delete(copyPath);
                                                File.Delete(copyTempPath);

                                            }

                                        }
                                        catch (iTextSharp.text.pdf.BadPasswordException)
                                        {
                                            //pdfcmd에서 보안처리된 파일로 출력되므로 amend 과정에서 BadPassword Exception 발생함
                                            //pdfcmd 호출하여 그대로 진행함
                                            SCLog.Error("보안이 설정된 PDF입니다. pdfcmd를 직접 호출하여 워터마크를 삽입합니다. 문서 : {0}", Path.GetFileNameWithoutExtension(CurrentOutPath));
                                            // Every Pos "01" mark is sent to
                                            // ProcessWatermarking_PDFCMD, which edits
                                            // CurrentOutPath directly. The first false result
                                            // stops the loop.
                                            for (int index = 0; index < doc.WaterMarkList.Count; index++)
                                            {
                                                if ("01".Equals(doc.WaterMarkList[index].Pos))
                                                {
                                                    //문서번호 (Text) 처리
                                                    if (!ProcessWatermarking_PDFCMD(index))
                                                    {
                                                        Result = false;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        catch (iTextSharp.text.exceptions.UnsupportedPdfException)
                                        {
                                            //NP1에서 출력되는 파일은 Trailerd에 /Prev가 생겨 enlight otf 변경없이 itextsharp 진행 불가능
                                            //pdfcmd 호출하여 그대로 진행함
                                            SCLog.Error("itextsharp에서 지원되지 않는 PDF입니다. pdfcmd를 직접 호출하여 워터마크를 삽입합니다. 문서 : {0}", Path.GetFileNameWithoutExtension(CurrentOutPath));
                                            // Same loop as in the BadPasswordException handler,
                                            // for PDFs that iTextSharp cannot parse.
                                            for (int index = 0; index < doc.WaterMarkList.Count; index++)
                                            {
                                                if ("01".Equals(doc.WaterMarkList[index].Pos))
                                                {
                                                    //문서번호 (Text) 처리
                                                    if (!ProcessWatermarking_PDFCMD(index))
                                                    {
                                                        Result = false;
                                                        break;
                                                    }

                                                }
                                            }
                                        }
                                        catch (IOException ioex)
                                        {
                                            // An IOException, such as a missing work file, ends up
                                            // here and blocks both later passes.
                                            SCLog.Error(ioex.Message);
                                            Result = false;

                                        }

                                        // First later pass: each non-"01" watermark whose common
                                        // file Type is not "1". ProcessWatermarking is called
                                        // without reader or stamper, so it takes its pdfcmd text
                                        // branch and edits CurrentOutPath in place. The first
                                        // failure stops the pass.
                                        if (Result)
                                        {
                                            foreach (int index in ImageWatermarkIndex)
                                            {
                                                // GetCommonFile resolves the watermark's
                                                // CommonFileID. If it gave null, the Type check
                                                // would throw NullReferenceException, which the
                                                // outer handler catches.
                                                CommonFileData commdata = m_FileListData.GetCommonFile(CurrentWatermarkList[index].CommonFileID);

                                                //열람용 삽입
                                                if (!"1".Equals(commdata.Type))
                                                {

                                                    //중앙, 우측 등
                                                    if (!ProcessWatermarking(index))
                                                    {
                                                        // A failure here stops this pass and, through
                                                        // Result, also skips the Type "1" pass.
                                                        SCLog.Error("[상단] 워터마크 삽입 오류");
                                                        Result = false;
                                                        break;
                                                    }

                                                }

                                            }
                                        }

                                        // Second later pass, only for Type "1" files, so these go
                                        // on after the first pass has finished. The four named
                                        // stamp IDs each get their own reader, stamper and
                                        // _temp/_copy round trip on the file the previous step
                                        // left. Any other Type "1" file goes through
                                        // ProcessWatermarking's pdfcmd image branch.
                                        if (Result)
                                        {
                                            foreach (int index in ImageWatermarkIndex)
                                            {
                                                CommonFileData commdata = m_FileListData.GetCommonFile(CurrentWatermarkList[index].CommonFileID);
                                                //정정보 / 이의신청 삽입
                                                if ("1".Equals(commdata.Type))
                                                {
                                                    //중앙, 우측 등
                                                    if ("jos_cor_stamp".Equals(commdata.Commonfile_ID))
                                                    {
                                                        // Same round trip as the Pos "01" pass: read the
                                                        // _temp copy, stamp into _copy, copy back, delete
                                                        // both. Unlike that pass, each stamp is saved before
                                                        // the next one begins.
                                                        string copyTempPath = Path.GetDirectoryName(CurrentOutPath) + "\\" + Path.GetFileNameWithoutExtension(CurrentOutPath) + "_temp.pdf";
                                                        File.Copy(CurrentOutPath, copyTempPath, true);

                                                        string copyPath = Path.GetDirectoryName(CurrentOutPath) + "\\" + Path.GetFileNameWithoutExtension(CurrentOutPath) + "_copy.pdf";
                                                        File.Copy(CurrentOutPath, copyPath, true);

                                                        using (PdfReader reader = new PdfReader(copyTempPath))
                                                        {
                                                            using (FileStream fs = new FileStream(copyPath, FileMode.Create))
                                                            {
                                                                using (PdfStamper stamp = new PdfStamper(reader, fs))
                                                                {
                                                                    // A failure here is logged but does not break the
                                                                    // loop, so the remaining stamps are still tried.
                                                                    if (!ProcessWatermarking(index, reader, stamp))
                                                                    {
                                                                        SCLog.Error("[정정사항 있음], [조서이의 있음] 워터마크 삽입 오류 - itextsharp");
                                                                        Result = false;
                                                                    }

                                                                }
                                                            }

                                                        }

                                                        File.Copy(copyPath, CurrentOutPath, true);

                                                        File.Delete(copyPath);
                                                        File.Delete(copyTempPath);
                                                    }
                                                    else if ("jos_iui_stamp".Equals(commdata.Commonfile_ID))
                                                    {
                                                        // Same steps as the jos_cor_stamp case;
                                                        // ProcessWatermarking picks the GIF and height from
                                                        // the ID.
                                                        string copyTempPath = Path.GetDirectoryName(CurrentOutPath) + "\\" + Path.GetFileNameWithoutExtension(CurrentOutPath) + "_temp.pdf";
                                                        File.Copy(CurrentOutPath, copyTempPath, true);

                                                        string copyPath = Path.GetDirectoryName(CurrentOutPath) + "\\" + Path.GetFileNameWithoutExtension(CurrentOutPath) + "_copy.pdf";
                                                        File.Copy(CurrentOutPath, copyPath, true);

                                                        using (PdfReader reader = new PdfReader(copyTempPath))
                                                        {
                                                            using (FileStream fs = new FileStream(copyPath, FileMode.Create))
                                                            {
                                                                using (PdfStamper stamp = new PdfStamper(reader, fs))
                                                                {
                                                                    if (!ProcessWatermarking(index, reader, stamp))
                                                                    {
                                                                        SCLog.Error("[정정사항 있음], [조서이의 있음] 워터마크 삽입 오류 - itextsharp");
                                                                        Result = false;
                                                                    }

                                                                }
                                                            }

                                                        }

                                                        File.Copy(copyPath, CurrentOutPath, true);

                                                        File.Delete(copyPath);
                                                        File.Delete(copyTempPath);

                                                    }
                                                    else if ("trs_iui_stamp".Equals(commdata.Commonfile_ID))
                                                    {
                                                        //녹취서 이의 신청 워터마크 삽입
                                                        string copyTempPath = Path.GetDirectoryName(CurrentOutPath) + "\\" + Path.GetFileNameWithoutExtension(CurrentOutPath) + "_temp.pdf";
                                                        // Same round trip for trs_iui_stamp, with its own
                                                        // GIF and height chosen inside ProcessWatermarking.
                                                        File.Copy(CurrentOutPath, copyTempPath, true);

                                                        string copyPath = Path.GetDirectoryName(CurrentOutPath) + "\\" + Path.GetFileNameWithoutExtension(CurrentOutPath) + "_copy.pdf";
                                                        File.Copy(CurrentOutPath, copyPath, true);

                                                        using (PdfReader reader = new PdfReader(copyTempPath))
                                                        {
                                                            using (FileStream fs = new FileStream(copyPath, FileMode.Create))
                                                            {
                                                                using (PdfStamper stamp = new PdfStamper(reader, fs))
                                                                {
                                                                    if (!ProcessWatermarking(index, reader, stamp))
                                                                    {
                                                                        SCLog.Error("[녹취서], [정정사항 있음], [조서이의 있음] 워터마크 삽입 오류 - itextsharp");
                                                                        Result = false;
                                                                    }

                                                                }
                                                            }

                                                        }

                                                        File.Copy(copyPath, CurrentOutPath, true);

                                                        File.Delete(copyPath);
                                                        File.Delete(copyTempPath);
                                                    }
                                                    else if ("trs_cor_stamp".Equals(commdata.Commonfile_ID))
                                                    {
                                                        //녹취서 정정 워터마크 삽입
                                                        string copyTempPath = Path.GetDirectoryName(CurrentOutPath) + "\\" + Path.GetFileNameWithoutExtension(CurrentOutPath) + "_temp.pdf";
                                                        // Same round trip for trs_cor_stamp.
                                                        File.Copy(CurrentOutPath, copyTempPath, true);

                                                        string copyPath = Path.GetDirectoryName(CurrentOutPath) + "\\" + Path.GetFileNameWithoutExtension(CurrentOutPath) + "_copy.pdf";
                                                        File.Copy(CurrentOutPath, copyPath, true);

                                                        using (PdfReader reader = new PdfReader(copyTempPath))
                                                        {
                                                            using (FileStream fs = new FileStream(copyPath, FileMode.Create))
                                                            {
                                                                using (PdfStamper stamp = new PdfStamper(reader, fs))
                                                                {
                                                                    if (!ProcessWatermarking(index, reader, stamp))
                                                                    {
                                                                        SCLog.Error("[녹취서], [정정사항 있음], [조서이의 있음] 워터마크 삽입 오류 - itextsharp");
                                                                        Result = false;
                                                                    }

                                                                }
                                                            }

                                                        }

                                                        File.Copy(copyPath, CurrentOutPath, true);

                                                        File.Delete(copyPath);
                                                        File.Delete(copyTempPath);
                                                    }
                                                    else
                                                    {
                                                        //중앙, 우측 등
                                                        if (!ProcessWatermarking(index))
                                                        {
                                                            // Unlike the four stamp cases, a failure of this
                                                            // pdfcmd image mark stops the whole pass.
                                                            SCLog.Error("[열람용] 워터마크 삽입 오류");
                                                            Result = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //워터마크가 입력되지 않았거나 design load 이후 에러가 발생한 경우가 있음 - 이 대상에 대해서 percent 강제로 밀어놓음
                                        int lastpercent = m_FileListData.GetDownloadPercent(CurrentDownloadReocrdID, CurrentDownloadFileName);
                                        // Sets the percent to exactly 85 by adding the gap;
                                        // example: a stored 5 gets 80 added. The call still
                                        // returns true for an empty list.
                                        UpdateDownloadPercent(85 - lastpercent);
                                    }

                                }
                                else
                                {
                                    // A document whose merge did not succeed is left untouched and
                                    // reports false.
                                    Result = false;
                                }

                                // Stops after the first document and the first record with a
                                // matching name and ID.
                                break;
                            }
                        }

                        break;
                    }

                }
            }
            catch (NullReferenceException NullEx)
            {
                // A NullReferenceException anywhere above, such as from a common file that was not
                // found, is logged by its message only.
                SCLog.Error(NullEx.Message);
                Result = false;
            }
            catch (iTextSharp.text.exceptions.InvalidPdfException InvalidPdfEx)
            {
                SCLog.Error(InvalidPdfEx.Message);
                Result = false;
            }
            catch (iTextSharp.text.pdf.BadPasswordException BadPasswordEx)
            {
                SCLog.Error(BadPasswordEx.Message);
                Result = false;
            }

            // 혹시 착오로 안뜬 경우 때문에 
            if (Result)
            {
                // Top-up to 85 on success, so the document ends at the full value even when the
                // steps added less. Example: after the first 5 and three steps of 25 / 3 = 8, the
                // stored value is 29, so 56 is added.
                int lastpercent = m_FileListData.GetDownloadPercent(CurrentDownloadReocrdID, CurrentDownloadFileName);
                UpdateDownloadPercent(85 - lastpercent);
            }

            return Result;

        }

        /// <summary>
        /// Applies one watermark, picked by its index into CurrentWatermarkList, to CurrentOutPath
        /// and returns false after a logged failure. Type "1" covers the four named GIF stamps,
        /// which need reader and stamp, and fixed text put on through pdfcmd. Any other Type covers
        /// Pos "01" text, which also needs reader and stamp, and other text put on through pdfcmd.
        /// reader and stamp default to null; a branch that needs them and gets null throws
        /// NullReferenceException, which its catch turns into false.
        /// </summary>
        private bool ProcessWatermarking(int WatermarkCnt, PdfReader reader = null, PdfStamper stamp = null)
        {
            bool Result = true;
            bool ImageWatermark = true;    // pdfcmd 출력이 이미지 삽입 출력이 오래걸려 약식으로 이미지 워터마크 강제처리 여부 컨트롤

            // This lookup sits outside every try, so an exception here goes to the caller.
            CommonFileData filedata = m_FileListData.GetCommonFile(CurrentWatermarkList[WatermarkCnt].CommonFileID);

            if ("1".Equals(filedata.Type))
            {
                // None of the four GIF branches moves the download percent; only the top-up at the
                // end of WatermarkingFilePDF accounts for them.
                if ("jos_cor_stamp".Equals(filedata.Commonfile_ID))
                {
                    try
                    {
                        // The GIF is read from the Resources folder under Application.StartupPath.
                        iTextSharp.text.Image imageFile = iTextSharp.text.Image.GetInstance(Application.StartupPath + "\\Resources\\jos_cor_exist_stamp.gif");

                        if (imageFile != null)
                        {
                            // Only page 1 is stamped. GetOverContent draws above the existing page
                            // content, so the stamp is not hidden by it.
                            PdfContentByte pdfOverContent = stamp.GetOverContent(1);
                            iTextSharp.text.Rectangle pdfRectangle = reader.GetPageSize(1);

                            // Positions are fractions of the page size. iTextSharp measures from
                            // the page's lower-left corner to the image's lower-left corner.
                            // Example: a 595 by 842 point page puts the stamp at about x 440.7, y
                            // 725.9, near the top right.
                            imageFile.SetAbsolutePosition(pdfRectangle.Width / 1.35f, pdfRectangle.Height / 1.16f);

                            pdfOverContent.AddImage(imageFile);
                        }
                    }
                    catch (IOException ioex)
                    {
                        SCLog.Error("[정정사항 있음] 워터마크 삽입 오류 : {0}", ioex.Message);
                        Result = false;
                    }
                    catch (NullReferenceException nex)
                    {
                        SCLog.Error("[정정사항 있음] 워터마크 삽입 오류 : {0}", nex.Message);
                        Result = false;
                    }
                    catch (PdfException pex)
                    {
                        SCLog.Error("[정정사항 있음] 워터마크 삽입 오류 : {0}", pex.Message);
                        Result = false;
                    }

                }
                else if ("jos_iui_stamp".Equals(filedata.Commonfile_ID))
                {
                    try
                    {
                        iTextSharp.text.Image imageFile = iTextSharp.text.Image.GetInstance(Application.StartupPath + "\\Resources\\jos_iui_exist_stamp.gif");

                        if (imageFile != null)
                        {
                            PdfContentByte pdfOverContent = stamp.GetOverContent(1);
                            iTextSharp.text.Rectangle pdfRectangle = reader.GetPageSize(1);

                            // Same x as the correction stamp but a lower y: 842 / 1.2 gives about
                            // 701.7 on a 595 by 842 page.
                            imageFile.SetAbsolutePosition(pdfRectangle.Width / 1.35f, pdfRectangle.Height / 1.2f);

                            pdfOverContent.AddImage(imageFile);
                        }
                    }
                    catch (IOException ioex)
                    {
                        SCLog.Error("[조서이의 있음] 워터마크 삽입 오류 : {0}", ioex.Message);
                        Result = false;
                    }
                    catch (NullReferenceException nex)
                    {
                        SCLog.Error("[조서이의 있음] 워터마크 삽입 오류 : {0}", nex.Message);
                        Result = false;
                    }
                    catch (PdfException pex)
                    {
                        SCLog.Error("[조서이의 있음] 워터마크 삽입 오류 : {0}", pex.Message);
                        Result = false;
                    }
                }
                else if ("trs_iui_stamp".Equals(filedata.Commonfile_ID))
                {
                    //녹취서 이의 신청 워터마크 삽입
                    try
                    {
                        iTextSharp.text.Image imageFile = iTextSharp.text.Image.GetInstance(Application.StartupPath + "\\Resources\\trs_iui_exist_stamp.gif");

                        if (imageFile != null)
                        {
                            PdfContentByte pdfOverContent = stamp.GetOverContent(1);
                            iTextSharp.text.Rectangle pdfRectangle = reader.GetPageSize(1);

                            // 842 / 1.18 gives about 713.6 on a 595 by 842 page; trs_cor_stamp
                            // below uses the same spot.
                            imageFile.SetAbsolutePosition(pdfRectangle.Width / 1.35f, pdfRectangle.Height / 1.18f);

                            pdfOverContent.AddImage(imageFile);
                        }
                    }
                    catch (IOException ioex)
                    {
                        SCLog.Error("[녹취서이의 있음] 워터마크 삽입 오류 : {0}", ioex.Message);
                        Result = false;
                    }
                    catch (NullReferenceException nex)
                    {
                        SCLog.Error("[녹취서이의 있음] 워터마크 삽입 오류 : {0}", nex.Message);
                        Result = false;
                    }
                    catch (PdfException pex)
                    {
                        SCLog.Error("[녹취서이의 있음] 워터마크 삽입 오류 : {0}", pex.Message);
                        Result = false;
                    }
                }
                else if ("trs_cor_stamp".Equals(filedata.Commonfile_ID))
                {
                    try
                    {
                        iTextSharp.text.Image imageFile = iTextSharp.text.Image.GetInstance(Application.StartupPath + "\\Resources\\trs_cor_exist_stamp.gif");

                        if (imageFile != null)
                        {
                            PdfContentByte pdfOverContent = stamp.GetOverContent(1);
                            iTextSharp.text.Rectangle pdfRectangle = reader.GetPageSize(1);

                            imageFile.SetAbsolutePosition(pdfRectangle.Width / 1.35f, pdfRectangle.Height / 1.18f);

                            pdfOverContent.AddImage(imageFile);
                        }
                    }
                    catch (IOException ioex)
                    {
                        SCLog.Error("[녹취서정정 있음] 워터마크 삽입 오류 : {0}", ioex.Message);
                        Result = false;
                    }
                    catch (NullReferenceException nex)
                    {
                        SCLog.Error("[녹취서정정 있음] 워터마크 삽입 오류 : {0}", nex.Message);
                        Result = false;
                    }
                    catch (PdfException pex)
                    {
                        SCLog.Error("[녹취서정정 있음] 워터마크 삽입 오류 : {0}", pex.Message);
                        Result = false;
                    }

                }
                else
                {
                    try
                    {

                        // With ImageWatermark true, the fixed text is drawn to a PNG and laid on
                        // the pages by pdfcmd's image mark. The other branch hands the text to the
                        // plug-in instead.
                        if (ImageWatermark)
                        {
                            // A PNG left from an earlier call is removed first, so the one pdfcmd
                            // reads is the one drawn now.
                            if (File.Exists(m_FileListData.GetTempPath(null) + "\\TempImage.png"))
                            {
                                File.Delete(m_FileListData.GetTempPath(null) + "\\TempImage.png");
                            }
                            string Text = "열람용";
                            int FontSize = 100;
                            string OutPath = m_FileListData.GetTempPath(null) + "\\TempImage.png";
                            FontFamily fntFamily = new FontFamily("바탕체");

                            Font fnt = new Font(fntFamily, FontSize, FontStyle.Regular, GraphicsUnit.Pixel);
                            // MeasureString needs a Graphics, so a 1 by 1 bitmap is made only to
                            // measure. The real bitmap is then sized from the result, cut to whole
                            // pixels. Example: a measured 312.6 by 113.4 gives a 312 by 113
                            // bitmap.
                            Image tempimg = new Bitmap(1, 1);
                            Graphics g = Graphics.FromImage(tempimg);

                            SizeF size = g.MeasureString(Text, fnt);
                            tempimg.Dispose();
                            g.Dispose();

                            tempimg = new Bitmap((int)size.Width, (int)size.Height);
                            g = Graphics.FromImage(tempimg);
                            // Clearing to transparent leaves only the glyphs opaque in the PNG, so
                            // the page shows through around them.
                            g.Clear(Color.Transparent);

                            Brush b = new SolidBrush(Color.Black);
                            g.DrawString(Text, fnt, b, 0, 0);
                            g.Save();
                            b.Dispose();
                            g.Dispose();

                            // GDI+ opens the path itself, so it gets the system's separator.
                            tempimg.Save(OutPath.Replace('\\', Path.DirectorySeparatorChar), System.Drawing.Imaging.ImageFormat.Png);
                            tempimg.Dispose();


                            // pdfcmd reads its image-mark settings from a JSON file, and these
                            // keys become one entry of imageWatermarkList under extraJobsConfig.
                            // Every value is a string, and margins, opacity and alignment are
                            // fixed here rather than taken from the watermark.
                            Dictionary<string, string> ImageData = new Dictionary<string, string>();
                            ImageData.Add("horizonMargin", "0");
                            ImageData.Add("verticalMargin", "0");
                            ImageData.Add("opacity", "3");
                            ImageData.Add("alignment", "0");   //lefttop(0)  middletop(1) righttop(2) leftcenter(3) middlecenter(4) rightcenter(5) leftbottom(6) middlebottom(7) rightbottom(8)
                            ImageData.Add("showWhenDisplaying", "1");
                            ImageData.Add("showWhenPrinting", "1");
                            ImageData.Add("path", OutPath);
                            ImageData.Add("pages", "1-");
                            ImageData.Add("width", "0");
                            ImageData.Add("height", "0");
                            ImageData.Add("rotate", "0");              // ccw 45(-45), 90(-90), 135(-135), 180(180) horizon 0
                            ImageData.Add("scale", "100.0");
                            List<object> imageWatermarkList = new List<object>();
                            imageWatermarkList.Add(ImageData);

                            Dictionary<string, object> ImageExtraJobsConfig = new Dictionary<string, object>();
                            ImageExtraJobsConfig.Add("imageWatermarkList", imageWatermarkList);

                            Dictionary<string, object> para = new Dictionary<string, object>();
                            para.Add("extraJobsConfig", ImageExtraJobsConfig);

                            // Serialized shape:
                            // {"extraJobsConfig":{"imageWatermarkList":[{...}]}}. image.json is
                            // overwritten on each call, and its path goes on the command line.
                            string ImageJsonLog = JsonConvert.SerializeObject(para);
                            string ImageOptionJsonFile = m_FileListData.GetTempPath(null) + "\\image.json";

                            System.IO.File.WriteAllText(ImageOptionJsonFile, ImageJsonLog);


                            string pdfCmdPath = "";
                            // PdfcmdCheck fills pdfCmdPath with the executable's location. When it
                            // reports false, the method returns before the progress step.
                            bool pdfExist = SolnorenUtil.PdfcmdCheck(ref pdfCmdPath);
                            if (!pdfExist)
                            {
                                SCLog.Error("PDFCMD 설치되어 있지 않음");
                                return false;
                            }

                            // Input and output are the same path, so pdfcmd rewrites
                            // CurrentOutPath in place. All three paths are quoted so that spaces
                            // in them do not split arguments.
                            string ImagePdfCmdOption = "--imagemark=\"" + ImageOptionJsonFile + "\" \"" + CurrentOutPath + "\" \"" + CurrentOutPath + "\"";

                            Process ImagePdfcmdProcess = new Process();
                            ImagePdfcmdProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            ImagePdfcmdProcess.StartInfo.Arguments = ImagePdfCmdOption;
                            ImagePdfcmdProcess.StartInfo.FileName = pdfCmdPath;
                            ImagePdfcmdProcess.StartInfo.CreateNoWindow = true;
                            // WaitForExit blocks until pdfcmd ends, so the next step reads the
                            // finished file.
                            ImagePdfcmdProcess.Start();
                            ImagePdfcmdProcess.WaitForExit();
                        }
                        else
                        {
                            // Opacity for the plug-in is Alpha scaled to the range 0 to 5 and
                            // rounded: Alpha "60" gives 0.6 * 5 = 3. A nonzero return counts as
                            // failure.
                            int OutValue = m_AxPapyrusPlugIn.addTextWatermarkToFile(CurrentOutPath, "열람용", "바탕체", 100, 0, 0, 0, Convert.ToInt32((Convert.ToDouble(CurrentWatermarkList[WatermarkCnt].Alpha) / 100) * 5), false, true, 0, 0, 0);
                            if (OutValue != 0)
                            {
                                SCLog.Error("[열람용] 워터마크 삽입 오류");
                                Result = false;
                            }
                        }
                        // Progress step of 25 shared out across the watermarks with integer
                        // division, at least 1. Example: 3 watermarks give 8 each, while 30 give
                        // 0, so 1 is used. Count is not 0 here, because WatermarkingFilePDF only
                        // calls in with a non-empty list.
                        if (25 / CurrentWatermarkList.Count <= 0)
                        {
                            UpdateDownloadPercent(1);
                        }
                        else
                        {
                            UpdateDownloadPercent(25 / CurrentWatermarkList.Count);
                        }
                    }
                    catch (NullReferenceException nex)
                    {
                        SCLog.Error(nex.Message);

                        Result = false;
                    }
                    catch (IOException ioex)
                    {
                        SCLog.Error(ioex.Message);

                        Result = false;
                    }
                }

            }
            else
            {
                // If the work file is missing, nothing is drawn, yet the progress step below still
                // runs and the result stays true.
                if (File.Exists(CurrentOutPath))
                {
                    // Pos "01" text is drawn as a picture through iTextSharp rather than as PDF
                    // text, so reader and stamp must be given.
                    if (CurrentWatermarkList[WatermarkCnt].Pos == "01")
                    {
                        try
                        {
                            // The earlier PNG of this name is deleted so that the file loaded
                            // below is the one drawn now.
                            if (File.Exists(m_FileListData.GetTempPath(null) + "\\TempTextImage_sj.png"))
                            {
                                File.Delete(m_FileListData.GetTempPath(null) + "\\TempTextImage_sj.png");
                            }
                            // Font name, size and color come from the common file, and Fontsize is
                            // converted with Convert.ToInt32 and used as pixels. Commas are
                            // stripped from the text before measuring and drawing, so "1,234" is
                            // drawn as "1234".
                            var fntFamily = new FontFamily(filedata.Fontname);
                            var fnt = new Font(fntFamily, Convert.ToInt32(filedata.Fontsize), FontStyle.Regular, GraphicsUnit.Pixel);
                            Image tempimg = new Bitmap(1, 1);
                            Graphics g = Graphics.FromImage(tempimg);

                            var size = g.MeasureString(filedata.Text.Replace(",", ""), fnt);
                            tempimg.Dispose();
                            g.Dispose();

                            tempimg = new Bitmap((int)size.Width, (int)size.Height);
                            g = Graphics.FromImage(tempimg);
                            g.Clear(Color.Transparent);

                            // ColorTranslator.FromHtml parses the color; "#336699" gives red 51,
                            // green 102, blue 153.
                            var b = new SolidBrush(System.Drawing.ColorTranslator.FromHtml(filedata.Color));
                            g.DrawString(filedata.Text.Replace(",", ""), fnt, b, 0, 0);
                            g.Save();
                            b.Dispose();
                            g.Dispose();

                            // GDI+ opens the path itself, so it gets the system's separator.
                            tempimg.Save((m_FileListData.GetTempPath(null) + "\\TempTextImage_sj.png").Replace('\\', Path.DirectorySeparatorChar), System.Drawing.Imaging.ImageFormat.Png);
                            tempimg.Dispose();

                            // iTextSharp reads the PNG back from the temp folder, so the save
                            // above must finish first.
                            iTextSharp.text.Image imageFile = iTextSharp.text.Image.GetInstance(m_FileListData.GetTempPath(null) + "\\TempTextImage_sj.png");

                            if (imageFile != null)
                            {
                                // Like the GIF stamps, this text goes only onto page 1.
                                PdfContentByte pdfOverContent = stamp.GetOverContent(1);
                                iTextSharp.text.Rectangle pdfRectangle = reader.GetPageSize(1);

                                // Centered across the page and 20 points above the bottom edge.
                                // Example: a 200 point wide image on a 595 point page starts at x
                                // 197.5.
                                imageFile.SetAbsolutePosition(pdfRectangle.Width / 2 - imageFile.ScaledWidth / 2, 20f);

                                pdfOverContent.AddImage(imageFile);

                            }
                        }
                        catch (NullReferenceException nex)
                        {
                            SCLog.Error(nex.Message);
                            Result = false;
                        }
                        catch (IOException ioex)
                        {
                            SCLog.Error(ioex.Message);
                            Result = false;
                        }
                        catch (PdfException pex)
                        {
                            SCLog.Error(pex.Message);
                            Result = false;
                        }
                    }
                    else
                    {
                        try
                        {
                            // The text goes to pdfcmd's text mark through watermark.json. Margins
                            // and opacity are the watermark's X, Y and Alpha strings as given,
                            // while size, font, color and alignment are fixed.
                            if (ImageWatermark)
                            {
                                Dictionary<string, string> TextData = new Dictionary<string, string>();
                                TextData.Add("horizonMargin", CurrentWatermarkList[WatermarkCnt].X);
                                TextData.Add("verticalMargin", CurrentWatermarkList[WatermarkCnt].Y);
                                TextData.Add("opacity", CurrentWatermarkList[WatermarkCnt].Alpha);
                                TextData.Add("alignment", "1");
                                TextData.Add("textToDisplay", filedata.Text.Replace(",", ""));
                                TextData.Add("bold", "0");
                                TextData.Add("italic", "0");
                                TextData.Add("textSize", "9");
                                TextData.Add("fontName", "굴림");
                                TextData.Add("showWhenDisplaying", "1");
                                TextData.Add("showWhenPrinting", "1");
                                TextData.Add("pages", "1-");
                                TextData.Add("color", "#000000");
                                List<object> TextList = new List<object>();
                                TextList.Add(TextData);

                                Dictionary<string, object> TextExtraJobsConfig = new Dictionary<string, object>();
                                TextExtraJobsConfig.Add("textWatermarkList", TextList);

                                Dictionary<string, object> para = new Dictionary<string, object>();
                                para.Add("extraJobsConfig", TextExtraJobsConfig);

                                // Serialized shape:
                                // {"extraJobsConfig":{"textWatermarkList":[{...}]}};
                                // watermark.json is overwritten on each call.
                                string TextJsonLog = JsonConvert.SerializeObject(para);
                                string TextOptionJsonFile = m_FileListData.GetTempPath(null) + "\\watermark.json";

                                System.IO.File.WriteAllText(TextOptionJsonFile, TextJsonLog);

                                string pdfCmdPath = "";
                                // As in the image branch, a missing pdfcmd returns false at once
                                // and skips the progress step.
                                bool pdfExist = SolnorenUtil.PdfcmdCheck(ref pdfCmdPath);
                                if (!pdfExist)
                                {
                                    SCLog.Error("PDFCMD 설치되어 있지 않음");
                                    return false;
                                }

                                // Input and output are the same quoted path, so the file is
                                // rewritten in place. WaitForExit below keeps the next step from
                                // starting on a half-written file.
                                string TextPdfCmdOption = "--textmark=\"" + TextOptionJsonFile + "\" \"" + CurrentOutPath + "\" \"" + CurrentOutPath + "\"";

                                Process TextPdfcmdProcess = new Process();
                                TextPdfcmdProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                TextPdfcmdProcess.StartInfo.Arguments = TextPdfCmdOption;
                                TextPdfcmdProcess.StartInfo.FileName = pdfCmdPath;
                                TextPdfcmdProcess.StartInfo.CreateNoWindow = true;
                                TextPdfcmdProcess.Start();
                                TextPdfcmdProcess.WaitForExit();
                            }
                            else
                            {
                                if (File.Exists(m_FileListData.GetTempPath(null) + "\\TempTextImage.png"))
                                {
                                    File.Delete(m_FileListData.GetTempPath(null) + "\\TempTextImage.png");
                                }
                                var fntFamily = new FontFamily(filedata.Fontname);
                                // Font size is rescaled so that 9 maps to 50 pixels: Fontsize "9"
                                // gives 50 and "18" gives 100.
                                Font fnt = new Font(fntFamily, Convert.ToInt32(Convert.ToDouble(filedata.Fontsize) / 9.0 * 50.0), FontStyle.Regular, GraphicsUnit.Pixel);

                                Image tempimg = new Bitmap(1, 1);
                                Graphics g = Graphics.FromImage(tempimg);

                                var size = g.MeasureString(filedata.Text.Replace(",", ""), fnt);
                                tempimg.Dispose();
                                g.Dispose();

                                tempimg = new Bitmap((int)size.Width, (int)size.Height);
                                g = Graphics.FromImage(tempimg);
                                g.Clear(Color.Transparent);

                                var b = new SolidBrush(Color.Black);
                                g.DrawString(filedata.Text.Replace(",", ""), fnt, b, 0, 0);
                                g.Save();
                                b.Dispose();
                                g.Dispose();

                                tempimg.Save(m_FileListData.GetTempPath(null) + "\\TempTextImage.png", System.Drawing.Imaging.ImageFormat.Png);
                                tempimg.Dispose();

                                // Zoom is a percent of a base of 18: Zoom "50" gives 18 * 0.5 = 9.
                                // X and Y are passed as doubles and Alpha as an int.
                                int OutValue = m_AxPapyrusPlugIn.addImageWatermarkToFile(CurrentOutPath,
                                                                                            m_FileListData.GetTempPath(null) + "\\TempTextImage.png",
                                                                                            1,
                                                                                            Convert.ToDouble(CurrentWatermarkList[WatermarkCnt].X),
                                                                                            Convert.ToDouble(CurrentWatermarkList[WatermarkCnt].Y),
                                                                                            Convert.ToInt32(18 * (Convert.ToDouble(CurrentWatermarkList[WatermarkCnt].Zoom) / 100.0)),
                                                                                            Convert.ToInt32(CurrentWatermarkList[WatermarkCnt].Alpha),
                                                                                            true,
                                                                                            "true");
                                // The PNG is removed after the call, so the plug-in has to have
                                // read it during the call.
                                if (File.Exists(m_FileListData.GetTempPath(null) + "\\TempTextImage.png"))
                                {
                                    File.Delete(m_FileListData.GetTempPath(null) + "\\TempTextImage.png");
                                }
                            }
                        }
                        catch (NullReferenceException nex)
                        {
                            SCLog.Error(nex.Message);
                            Result = false;
                        }
                        catch (IOException ioex)
                        {
                            SCLog.Error(ioex.Message);
                            Result = false;
                        }
                    }
                }

                //문서번호 진행율 개수대로 빼줌
                if (25 / CurrentWatermarkList.Count <= 0)
                {
                    // Each call that reaches this point takes this step, whichever branch ran and
                    // even after a failure; the numbers work as in the Type "1" step.
                    UpdateDownloadPercent(1);
                }
                else
                {
                    UpdateDownloadPercent(25 / CurrentWatermarkList.Count);
                }

            }

            return Result;
        }

        //pdfcmd에서 보안처리된 파일로 출력되므로 amend 과정에서 BadPassword Exception 발생함
        private bool ProcessWatermarking_PDFCMD(int WatermarkCnt)
        {
            // Used when iTextSharp cannot open the file: passes Pos "01" text straight to pdfcmd
            // as a --textmark option string, with no JSON file. It acts only on a non-Type-"1"
            // file with an existing work file and Pos "01"; in every other case it returns true
            // without doing anything.
            CommonFileData filedata = m_FileListData.GetCommonFile(CurrentWatermarkList[WatermarkCnt].CommonFileID);

            if (!"1".Equals(filedata.Type))
            {

                //워터마크 파일이 생성된 경우만 출력(열람용만)
                if (File.Exists(CurrentOutPath))
                {

                    //문서번호로 기준 위치가 (하단) 중앙일 경우(2024.10.31 기준)
                    if (CurrentWatermarkList[WatermarkCnt].Pos == "01")
                    {
                        try
                        {
                            string pdfCmdPath = "";
                            bool pdfExist = SolnorenUtil.PdfcmdCheck(ref pdfCmdPath);
                            // Unlike the other pdfcmd calls, a missing executable here also shows
                            // a modal message box before returning false.
                            if (!pdfExist)
                            {
                                MessageBox.Show("워터마크 처리를 위한 프로그램(PDFCMD.EXE)이 설치되어 있지 않습니다.\n\n관리자에게 문의 바랍니다.", "PDFCMD 오류");
                                return false;
                            }

                            // The color is split into its red, green and blue bytes for the option
                            // string.
                            var color = System.Drawing.ColorTranslator.FromHtml(filedata.Color);

                            // Comma-separated fields in fixed order: X, Y, opacity, the literal 7,
                            // quoted text, bold, italic, font size, underline, rotation, R, G, B,
                            // quoted font name, then 1 and 1. Moving a field changes how pdfcmd
                            // reads every field after it.
                            var pdfcmdoptionstring = new StringBuilder();
                            pdfcmdoptionstring.Append("--output-type=pdf --textmark=");
                            pdfcmdoptionstring.Append(CurrentWatermarkList[WatermarkCnt].X);
                            pdfcmdoptionstring.Append(",");
                            pdfcmdoptionstring.Append(CurrentWatermarkList[WatermarkCnt].Y);
                            pdfcmdoptionstring.Append(",");
                            // Opacity is written as 100 minus Alpha: Alpha "30" gives 70.
                            pdfcmdoptionstring.Append(100 - Convert.ToInt32(CurrentWatermarkList[WatermarkCnt].Alpha));
                            pdfcmdoptionstring.Append(",");
                            pdfcmdoptionstring.Append(7); //position 위치 0~8로 구성된 듯한데 0~8은 class 예외발생함
                            pdfcmdoptionstring.Append(",\"");
                            // Commas are stripped so the text cannot add fields to the comma list.
                            pdfcmdoptionstring.Append(filedata.Text.Replace(",", ""));
                            pdfcmdoptionstring.Append("\",");
                            pdfcmdoptionstring.Append(0); //bold
                            pdfcmdoptionstring.Append(",");
                            pdfcmdoptionstring.Append(0); //italic
                            pdfcmdoptionstring.Append(",");
                            pdfcmdoptionstring.Append(filedata.Fontsize);
                            pdfcmdoptionstring.Append(",");
                            pdfcmdoptionstring.Append(0); //underline
                            pdfcmdoptionstring.Append(",");
                            pdfcmdoptionstring.Append(CurrentWatermarkList[WatermarkCnt].Rotate);
                            pdfcmdoptionstring.Append(",");
                            pdfcmdoptionstring.Append(color.R.ToString());
                            pdfcmdoptionstring.Append(",");
                            pdfcmdoptionstring.Append(color.G.ToString());
                            pdfcmdoptionstring.Append(",");
                            pdfcmdoptionstring.Append(color.B.ToString());
                            pdfcmdoptionstring.Append(",\"");
                            pdfcmdoptionstring.Append(filedata.Fontname);
                            pdfcmdoptionstring.Append("\",");
                            pdfcmdoptionstring.Append(1);
                            pdfcmdoptionstring.Append(",");
                            pdfcmdoptionstring.Append(1);
                            pdfcmdoptionstring.Append(" --pages-for-watermark=");
                            // The page range is StartPage-EndPage, and an EndPage of "-1" is left
                            // empty to leave the range open. Example: StartPage "1" with EndPage
                            // "-1" gives "1-", while EndPage "5" gives "1-5".
                            pdfcmdoptionstring.Append(CurrentWatermarkList[WatermarkCnt].StartPage);
                            pdfcmdoptionstring.Append("-");
                            pdfcmdoptionstring.Append("-1".Equals(CurrentWatermarkList[WatermarkCnt].EndPage) ? "" : CurrentWatermarkList[WatermarkCnt].EndPage);
                            pdfcmdoptionstring.Append(" \"");
                            // Source and destination are the same path, so pdfcmd rewrites the
                            // file in place.
                            pdfcmdoptionstring.Append(CurrentOutPath);                              //원본
                            pdfcmdoptionstring.Append("\"");
                            pdfcmdoptionstring.Append(" \"");
                            pdfcmdoptionstring.Append(CurrentOutPath);
                            pdfcmdoptionstring.Append("\"");

                            var pdfcmd = new Process();
                            pdfcmd.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            pdfcmd.StartInfo.Arguments = pdfcmdoptionstring.ToString();
                            pdfcmd.StartInfo.FileName = pdfCmdPath;
                            pdfcmd.StartInfo.CreateNoWindow = true;
                            // WaitForExit holds the caller's loop until this mark is written, so
                            // the next index sees the updated file.
                            pdfcmd.Start();
                            pdfcmd.WaitForExit();


                        }
                        catch (NullReferenceException nex)
                        {
                            SCLog.Error("서증 워터마크 삽입 오류 : {0}", nex.Message);
                            return false;
                        }
                        catch (IOException ioex)
                        {
                            SCLog.Error("서증 워터마크 삽입 오류 : {0}", ioex.Message);
                            return false;
                        }
                    }

                }
            }

            // Reached after a run and also when the Type, file or Pos checks skip the work.
            return true;
        }

    }
}
