/*
 * Lists case-record PDFs in a chosen download folder and updates the selected ones against the
 * server's latest document lists. GetList accepts files whose names have three
 * underscore-separated parts, extracts each file's embedded info to JSON with an external tool,
 * and marks files without JSON as encrypted. btnUpdate_Click decrypts, checks ownership, fetches
 * the latest lists, flags documents as changed, deleted or added, backs up affected PDFs and calls
 * Download. A BackgroundWorker then polls the download manager while a UI-thread timer turns
 * document percentages into row progress. The shared m_IsBackgroundWorkerRunning flag blocks the
 * buttons and ends the worker's loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Linq;
using EltaVia.Quaneto.Rdr.Data;
using EltaVia;
using DevExpress.XtraEditors;
using System.Collections;
using TorriNex.Component;
using Solnoren.Framework.Common.Controls;
using Timer = System.Timers.Timer;
using EltaVia.Quaneto.Rdr.Log;
using Log = EltaVia.Quaneto.Rdr.Log;
using System.Diagnostics;
using TorriNex.Http;
using Solnoren.Framework.Model.VO;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Solnoren.Biz;
using iTextSharp.text;
using iTextSharp.text.exceptions;
using iTextSharp.text.pdf;
using System.Text;
using System.Timers;

namespace SolnorenCaseRcrdMgmnt
{
	public partial class SolnorenCsRcrdMngP01 : XtraForm
	{
		/// <summary>
		/// Every message box below takes its owner from GetForegroundWindow, so it opens over
		/// whichever window is in front; on Windows that window comes from this user32 import.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
		private static extern IntPtr User32GetForegroundWindow();

		// Off Windows there is no user32: message boxes are owned by the program's window.
		private static IntPtr GetForegroundWindow() => Environment.OSVersion.Platform == PlatformID.Win32NT ? User32GetForegroundWindow() : Application.OpenForms[0].Handle;

		/// <summary>
		/// Backing field for m_IsBackgroundWorkerRunning. It is true from just before
		/// RunWorkerAsync until the manager's finished event or CancelRecordDownload clears it.
		/// </summary>
		private bool IsBackgroundWorkerRunning;
		/// <summary>
		/// The buttons, Download, the DoWork loop and the timer all read this flag. While it is
		/// true, path-change, refresh and update clicks return at once and the worker keeps
		/// polling.
		/// </summary>
		public bool m_IsBackgroundWorkerRunning
		{
			get => IsBackgroundWorkerRunning;
			set => IsBackgroundWorkerRunning = value;
		}
		/// <summary>
		/// Runs DownloadBackgroundWorker_DoWork off the UI thread. Its completion handler resets
		/// the download state and marks unfinished rows as failed.
		/// </summary>
		private BackgroundWorker DownloadBackgroundWorker = new BackgroundWorker();
		/// <summary>
		/// Fires every 10 ms once a download starts. SynchronizingObject is set to the form, so
		/// Elapsed runs on the UI thread and may touch the grid directly.
		/// </summary>
		private Timer m_ProgressbarDrawTimer;
		private double elapsedTimePB = 0;
		private SolnorenDownloadManager m_RecordDownloadManager;
		/// <summary>
		/// Folder of per-PDF JSON files named FileName.json. The extraction tool in isMergedDoc2
		/// writes them and btnUpdate_Click reads them.
		/// </summary>
		private string infoPath = "";
		/// <summary>
		/// Folder that receives the unencrypted copies made by DecryptAndGetMergeInfo.
		/// </summary>
		private string decryptPath = "";
		/// <summary>
		/// Subfolder of the download path that holds timestamped copies of PDFs taken before they
		/// are updated; DeleteBackupFile prunes it on close.
		/// </summary>
		private string backupFolder = "DownloaderBackup";
		/// <summary>
		/// Set by the password-input dialog's event and read right after ShowDialog returns, to
		/// open an encrypted PDF.
		/// </summary>
		private string inputPassword = "";
		/// <summary>
		/// Handed to every FldList entry as PDFPassword; it is emptied when chkPassword is
		/// unchecked.
		/// </summary>
		private string setPassword = "";

		/// <summary>
		/// Terminal row statuses. The timer stops updating a row that has either one, and
		/// completion turns any other non-empty status into FAIL_STATUS.
		/// </summary>
		private const string COMPLETE_STATUS = "완료";
		private const string FAIL_STATUS = "실패";

		/// <summary>
		/// Snapshot of the grid's row list, taken on the first timer tick of a download. It is
		/// reset to null when the worker completes, so the next download takes a fresh snapshot.
		/// </summary>
		List<Solnoren.Framework.Model.VO.CaseRecordVO> recordList ;
		List<Solnoren.Framework.Model.VO.CaseRecordVO> addedList;

		/// <summary>
		/// Distinct triples of court code, case number and task type whose latest document lists
		/// GetLatesList requests.
		/// </summary>
		List<CaseVO> caseList = new List<CaseVO>() { };

		/// <summary>
		/// Wires what later steps rely on: the download manager built around the hidden ActiveX
		/// control, the initial download folder, the worker handlers, the timer and the manager's
		/// finished event.
		/// </summary>
		public SolnorenCsRcrdMngP01()
		{
			InitializeComponent();
			TopMost = false;
			// 변수 초기화
			m_RecordDownloadManager = new SolnorenDownloadManager(axPapyrusPlugIn1,"e");

			// 다운로드 폴더 
            Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SoftWare").CreateSubKey("Quaneto").CreateSubKey("SCPdfTransfer");
            // A missing registry value gives the empty default, which skips the drive check and
            // falls through to the default path below.
            string savePath = regKey.GetValue("DownloadPath", "").ToString();
			txtPath.Text = "";
            if (savePath != "")
            {
                try
                {
					// The stored path is kept only if its drive root exists and reports ready, so
					// an unavailable drive falls back to the default. Errors are only logged and
					// leave txtPath empty, which triggers the same fallback.
					DriveInfo testDrv = new DriveInfo(Directory.GetDirectoryRoot(savePath));
                    if (testDrv.IsReady)
                    {
						txtPath.Text = savePath;
					}
				}
                catch (DriveNotFoundException ex)
                {
                    SCLog.Error("드라이버 정보 가져오기 오류 : {0}", new object[] { ex.Message });
                }
                catch (Exception ex)
                {
                    SCLog.Error("드라이버 정보 가져오기 오류 : {0}", new object[] { ex.Message });
                }
            }
			if (txtPath.Text == "")
			{
				// The default is a fixed subfolder of the Personal folder. DoNotVerify returns the
				// path without checking that it exists, and the value is written back so later
				// runs read it from the registry.
				txtPath.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal, Environment.SpecialFolderOption.DoNotVerify), "다운로드");
				regKey.SetValue("DownloadPath", txtPath.Text);
			}
			regKey.Close();

            // 백그라운드 스레드 초기화
            DownloadBackgroundWorker.DoWork += DownloadBackgroundWorker_DoWork;
			DownloadBackgroundWorker.RunWorkerCompleted += DownloadBackgroundWorker_RunWorkerCompleted;

			// 타이머 초기화
			m_ProgressbarDrawTimer = new Timer(10);
			m_ProgressbarDrawTimer.SynchronizingObject = this;
			m_ProgressbarDrawTimer.Elapsed += m_ProgressbarDrawTimer_Elapsed;

			// 이벤트 핸들러 초기화
			m_RecordDownloadManager.RecordDownloadedFinishedEvent += m_RecordDownloadManager_RecordDownloadedFinishedEvent;
		}

		/// <summary>
		/// OutputResultPath is set before the two temp folders are read. Both folders must be known
		/// before GetList runs, because it deletes them and then refills infoPath.
		/// </summary>
		private void SolnorenCsRcrdMngP01_Load(object sender, EventArgs e)
		{
			m_RecordDownloadManager.m_FileListData.OutputResultPath = txtPath.Text;
			infoPath = m_RecordDownloadManager.m_FileListData.GetTempPath_MergeInfo();
			decryptPath = m_RecordDownloadManager.m_FileListData.GetTempPath_Decrypted();
			GetList();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Closed as the window's X closes it: Mono's Application.Exit raises no FormClosed.
			Close();
		}

		private void SolnorenCsRcrdMngP01_FormClosing(object sender, FormClosingEventArgs e)
		{
            // Application.Exit closes this form again (Mono does not stop that recursion).
            if (e.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
        }

		/// <summary>
		/// Cleanup on close: the base temp folder, a tempfile.txt beside the executable, the JSON
		/// folder, and backups older than 21 days. Only IOException is caught; it is logged and
		/// skips the remaining steps.
		/// </summary>
		private void SolnorenCsRcrdMngP01_FormClosed(object sender, FormClosedEventArgs e)
		{
            removeTempPath();
		
			try
			{
				if (File.Exists(Application.StartupPath + "\\tempfile.txt"))
				{
					File.Delete(Application.StartupPath + "\\tempfile.txt");
				}
				if (Directory.Exists(infoPath))
				{
					Directory.Delete(infoPath, true);
				}
				DeleteBackupFile();
			}
			catch (IOException ex)
			{
				SCLog.Error(ex.Message);
			}
		}

        /// <summary>
        /// Backup names end in _yyyyMMddHHmmss (see btnUpdate_Click), so the last underscore part
        /// is the 14-character stamp that StringToDateTime parses. Files stamped more than 21 days
        /// before now are deleted.
        /// </summary>
        private void DeleteBackupFile()
        {
			string backupPath = txtPath.Text + "\\" + backupFolder;
			if (Directory.Exists(backupPath))
			{
				string[] files = Directory.GetFiles(backupPath);
				foreach (string filePath in files)
				{
					string[] arrStr = Path.GetFileNameWithoutExtension(filePath).Split('_');
					string dateStr = arrStr[arrStr.Length - 1];
					DateTime fileDate = Convert.ToDateTime(StringToDateTime(dateStr));
					if (fileDate < DateTime.Now.AddDays(-21))
					{
						File.Delete(filePath);
					}
				}
			}
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			
		}

		/// <summary>
		/// Rebuilds the grid from the download folder. Both temp folders are deleted first so that
		/// only JSON extracted in this pass remains; isMergedDoc2 then recreates infoPath and
		/// extracts one JSON per PDF. A PDF is listed when extraction succeeds or when it needs a
		/// password. Rows without JSON are marked IsEncrypted, and btnUpdate_Click decrypts them
		/// before use.
		/// </summary>
		private void GetList()
		{
			string downloadPath = txtPath.Text;
			if (Directory.Exists(infoPath))
				Directory.Delete(infoPath, true);
			if (Directory.Exists(decryptPath))
				Directory.Delete(decryptPath, true);
			if (!string.IsNullOrWhiteSpace(downloadPath) && Directory.Exists(downloadPath))
			{
				// Centres the loading panel on the form, using the same formula as the SizeChanged
				// handler.
				progressPanel1.Location = new System.Drawing.Point(this.Width / 2 - progressPanel1.Width / 2, this.Height / 2 - progressPanel1.Height / 2);
				progressPanel1.Show();
				List<CaseRecordVO> list = Directory.GetFiles(downloadPath, "*.pdf")
                    .Where(x => isMergedDoc2(x, false))
                    .Select(x => Path.GetFileNameWithoutExtension(x).Split('_'))
					.Select(x =>
					{
						// Parts come from the name without its extension. For A_B_C.pdf they are
						// A, B and C, and FileName rejoins them to A_B_C, which is the key for
						// both the JSON file and the PDF path later on.
						CaseRecordVO row = new CaseRecordVO();
						row.CourtName = x[0];
						row.CaseNumber = x[1];
						row.CaseName = x[2];
						row.FileNumber = "0";
						row.FileName = x[0] + "_" + x[1] + "_" + x[2];
						return row;
					}).ToList();

				// 암호확인
				foreach(var item in list)
				{
					string infoFileName = item.FileName + ".json";
					// A password-protected PDF passes isMergedDoc2 without producing JSON, so
					// missing JSON here marks the row as encrypted.
					if(!File.Exists(infoPath+"\\"+infoFileName))
					{
						item.IsEncrypted = true;
					}
				}

				gdMain.DataSource = list;
				progressPanel1.Hide();
				if (list.Count == 0)
				{
					MessageBox.Show(new WindowWrapper(GetForegroundWindow()), "설정하신 경로에 PDF 문서가 없습니다.", "목록 정보", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			else
			{
				MessageBox.Show(new WindowWrapper(GetForegroundWindow()), "설정하신 다운로드 경로가 없습니다. 다시 설정해주세요.", "목록 정보", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Accepts a name whose full file name, extension included, splits into exactly three
		/// underscore parts. isMergedDoc2 applies the same test and more.
		/// </summary>
		private bool isMergedDoc(string filePath)
		{
			string[] arrStr = Path.GetFileName(filePath).Split('_');
			if (arrStr.Length == 3)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Decides whether a PDF is listed. The name with extension must split into exactly three
		/// non-blank parts: A_B_C.pdf passes, while A_B.pdf and A_B_C_D.pdf fail. The tool found by
		/// PdfcmdCheck then extracts docInfo to infoPath\name.json, and if that file appears the
		/// result is true. Otherwise an original file is still accepted when it is
		/// password-protected, but a decrypted copy (isFromDecrypt) is accepted only with JSON.
		/// </summary>
		private bool isMergedDoc2(string filePath, bool isFromDecrypt = false)
		{
			string fileName = Path.GetFileName(filePath);
			string[] arrStr = fileName.Split('_');
			if (arrStr.Length != 3)
			{
				return false;
			}
			if (string.IsNullOrWhiteSpace(arrStr[0]) || string.IsNullOrWhiteSpace(arrStr[1]) || string.IsNullOrWhiteSpace(arrStr[2]))
			{
				return false;
			}

			string PdfExtractPath = "";
			// PdfcmdCheck fills PdfExtractPath through ref, and it runs once for each file
			// checked.
			Solnoren.Framework.Common.Util.SolnorenUtil.PdfcmdCheck(ref PdfExtractPath);

			bool result = false;
			string pathOfPdfFile = Path.GetDirectoryName(filePath);
			string fileNameExtensionExcluded = Path.GetFileNameWithoutExtension(fileName);
			
			if (!Directory.Exists(infoPath))
			{
				Directory.CreateDirectory(infoPath);
			}
			
			try
			{
				string jsonPath = infoPath + "\\" + fileNameExtensionExcluded + ".json";
				// Both paths are quoted so that spaces survive; the tool's working directory is
				// the PDF's own folder.
				string arg = "--extract-object-data=docInfo \"" + filePath + "\" \"" + jsonPath + "\"";
				Process process = new Process()
				{
					StartInfo =
					{
						WindowStyle = ProcessWindowStyle.Hidden,
						Arguments = arg,
						FileName = PdfExtractPath,
						WorkingDirectory = pathOfPdfFile,
						CreateNoWindow = true
					}
				};
				process.Start();
				// Waiting for the tool to exit lets the JSON check below see the tool's final
				// output.
				process.WaitForExit();
				// Only the JSON file's existence counts; the tool's exit code is never read.
				if (File.Exists(jsonPath))
				{
					result = true;
				}
				else
				{
					if (!isFromDecrypt)
					{
						result = IsPasswordProtected(filePath);
					}
				}
			}
			catch(Win32Exception ex)
			{
				// A Win32Exception, such as a failure to start the tool, is logged and gives
				// false; other exceptions propagate to the caller.
				SCLog.Error("목록 생성 - Merge 정보 추출 오류"+"\n\n"+ex.Message);
				result = false;
			}


			return result;
		}

		/// <summary>
		/// Opens the PDF without a password. Success gives false, iTextSharp's BadPasswordException
		/// gives true, an IOException gives false, and any other exception propagates.
		/// </summary>
		public static bool IsPasswordProtected(string filePath)
		{
			try
			{
				PdfReader reader = new PdfReader(filePath);
				return false;
			}
			catch (iTextSharp.text.pdf.BadPasswordException)
			{
				return true;
			}
			catch(IOException)    // the served iTextSharp throws a plain IOException for a file that is no PDF
			{
				return false;
			}
		}

		/// <summary>
		/// Returns 1 when an unencrypted copy was written to decryptPath and its JSON extracted, -1
		/// when the dialog was cancelled, and 0 otherwise. The copy keeps the source file name, so
		/// its JSON lands at the same infoPath\name.json that btnUpdate_Click reads next.
		/// </summary>
		private int DecryptAndGetMergeInfo(string sourcePath)
		{
						int result = 0; // 0:실패 ,1:임시폴더 경로 정보반환, -1:캔슬
			if (File.Exists(sourcePath))
			{
				if (!Directory.Exists(decryptPath))
				{
					Directory.CreateDirectory(decryptPath);
				}
				string sourceFileName = Path.GetFileName(sourcePath);
				string copiedPath = Path.Combine(decryptPath, sourceFileName);
				const int maxInputCount = 5;

				// Allows up to maxInputCount tries. Only a BadPasswordException sets isWrongPw and
				// loops again; success, failed extraction or any other error breaks out. Five
				// wrong entries leave the result at 0.
				for (int i = 1; i <= maxInputCount; i++)
				{
					bool isWrongPw = false;
					SolnorenInputPassword inputPasswordDialog = new SolnorenInputPassword("다음 문서의 비밀번호를 입력해주세요.\n"+ sourceFileName, false);
					inputPasswordDialog.InputPasswordEvent += InputPasswordEvent;
					// Cancel returns -1 at once; otherwise inputPassword holds whatever
					// InputPasswordEvent stored.
					if (inputPasswordDialog.ShowDialog()== DialogResult.Cancel)
					{
						return -1;
                    }

					try
					{
						// The typed password is encoded as ASCII bytes, and Encoding.ASCII turns
						// each non-ASCII character into '?'.
						using (PdfReader reader = new PdfReader(sourcePath, Encoding.ASCII.GetBytes(inputPassword)))
						{
							using (MemoryStream outputStream = new MemoryStream())
							{
								// Passing the opened reader through a PdfStamper with no
								// encryption settings writes an unencrypted PDF into memory.
								// Closing the stamper finishes the document before its bytes are
								// saved.
								var stamper = new PdfStamper(reader, outputStream);
								stamper.Close();
								reader.Close();
								File.WriteAllBytes(copiedPath, outputStream.ToArray());
							}
						}
						// isFromDecrypt set to true stops isMergedDoc2 from falling back to the
						// password check on the copy, so only JSON extraction counts.
						if (File.Exists(copiedPath) && isMergedDoc2(copiedPath, true))
						{
							result = 1;
						}
					}
					catch (iTextSharp.text.pdf.BadPasswordException)
					{
						isWrongPw = true;
						// The message shows the tries used so far, for example 2/5; on the fifth
						// try a final message reports that this document is skipped.
						if (i != maxInputCount)
						{
							MessageBox.Show(new WindowWrapper(GetForegroundWindow()), $"잘못된 비밀번호입니다. 다시 입력해주세요.\n입력횟수: {i}/{maxInputCount}", "비밀번호 입력 오류 ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						else
						{
							MessageBox.Show(new WindowWrapper(GetForegroundWindow()), $"비밀번호 최대 입력횟수 {maxInputCount}회에 도달하여 해당 문서는 업데이트를 건너뜀니다.", "비밀번호 최대입력횟수 도달", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
					catch(Exception ex)
					{
						// Any other error is shown and logged. Since isWrongPw stays false, the
						// loop ends with the result still 0.
						string errMsg = "비밀번호 확인 중에 오류가 났습니다.";
						MessageBox.Show(new WindowWrapper(GetForegroundWindow()), errMsg, "비밀번호 확인 오류", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						SCLog.Error(errMsg + "\n\n" + ex.Message, new object[]{});
					}
					
					if (!isWrongPw)
					{
						break;
					}
				}
			}
			
			return result;
		}

		/// <summary>
		/// Ignored while a download runs. A different folder is stored in the registry and the list
		/// is rebuilt; choosing the same folder changes nothing.
		/// </summary>
		private void btnPath_Click(object sender, EventArgs e)
		{
			if (m_IsBackgroundWorkerRunning)
			{
				return;
			}
			SCLog.Info("다운로드 폴더 경로 설정");
			FolderBrowserDialog folderDlg = new FolderBrowserDialog();
			folderDlg.RootFolder = Environment.SpecialFolder.Desktop;

			if (folderDlg.ShowDialog() == DialogResult.OK)
			{
				if (!txtPath.Text.Equals(folderDlg.SelectedPath))
				{
					txtPath.Text = folderDlg.SelectedPath;

                    Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SoftWare").CreateSubKey("Quaneto").CreateSubKey("SCPdfTransfer");
                    regKey.SetValue("DownloadPath", folderDlg.SelectedPath);
                    regKey.Close();

                    GetList();
				}
			}
		}
		/// <summary>
		/// Makes two passes over the selected rows. The first decrypts encrypted PDFs, reads each
		/// JSON, checks that the case belongs to the user and copies CourtCode, CaseNumber and
		/// TaskTypeCode into the row; a row failing any step is skipped with a message.
		/// GetLatesList then loads the server lists for the distinct cases. The second pass reads
		/// each JSON as MergeInfoVO, flags changed, deleted and added documents, backs up affected
		/// PDFs and fills MergeInfoList before Download.
		/// </summary>
		private void btnUpdate_Click(object sender, EventArgs e)
		{
			if (m_IsBackgroundWorkerRunning)
			{
				return;
			}

			var indexes = gvMain.GetSelectedRows();
			if (indexes.Length == 0)
			{
                MessageBox.Show(new WindowWrapper(GetForegroundWindow()), "선택한 사건이 없습니다. 업데이트할 사건을 선택해주세요.", "문서 업데이트", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
			}

			// Without the JSON folder nothing can be compared, so the whole update is refused.
			if (Directory.Exists(infoPath))
			{
				// MergeInfoList is rebuilt on every click, from the second pass below.
				m_RecordDownloadManager.MergeInfoList.Clear();

				List<CaseVO> selectedCaseList = new List<CaseVO>();
				string backupPath;

                foreach (int rowIndex in indexes)
				{
					var row = gvMain.GetRow(rowIndex) as CaseRecordVO;
					string recordDataFileName = row.FileName + ".json";
					string recordDataFilePath = infoPath + "\\" + recordDataFileName;
					int decryptResult = 0;
					// Decrypting writes the JSON this row needs; a result of 0 or -1 skips the row
					// with a message.
					if(row.IsEncrypted)
					{
						decryptResult = DecryptAndGetMergeInfo(txtPath.Text + "\\" + row.FileName + ".pdf");
						if (decryptResult == 0)
						{
							string errMsg = "'"+ row.FileName + ".pdf"+ "' 의 비밀번호가 맞지 않아 이 문서의 업데이트를 취소합니다.";

							MessageBox.Show(new WindowWrapper(GetForegroundWindow()), errMsg, "문서 업데이트", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            SCLog.Error(errMsg);
                            continue;
						}
						else if(decryptResult == -1)
						{
							string errMsg = "'" + row.FileName + ".pdf" + "' 의 비밀번호 입력을 취소하였습니다.";

							MessageBox.Show(new WindowWrapper(GetForegroundWindow()), errMsg, "문서 업데이트", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							SCLog.Error(errMsg);
							continue;
						}
					}

					if (File.Exists(recordDataFilePath))
					{
						string readText;
						using (StreamReader sr = new StreamReader(recordDataFilePath))
						{
							readText = sr.ReadToEnd();
						}
						var recordDataObject = JObject.Parse(readText);
						if (recordDataObject != null)
						{
							// Ownership is checked on the server using the court code and case
							// number from the JSON, not from the file name.
							if (!CheckMyCase(recordDataObject["CourtCode"].ToString(), recordDataObject["CaseNumber"].ToString()))
							{
								string errMsg = "'" + row.FileName + ".pdf" + "' 가 나의 사건이 아니므로 이 문서의 업데이트를 취소합니다.";

								MessageBox.Show(new WindowWrapper(GetForegroundWindow()), errMsg, "문서 업데이트", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                SCLog.Error(errMsg);
                                continue;
                            }
							CaseVO item = new CaseVO();
							item.CourtCode = recordDataObject["CourtCode"].ToString();
							item.CaseNumber = recordDataObject["CaseNumber"].ToString();
							item.TaskTypeCd = recordDataObject["TaskTypeCd"].ToString();
							selectedCaseList.Add(item);
							// These row values are what the second pass and
							// SetRecordFileDownloadProcess match against FldList entries.
							row.CourtCode = item.CourtCode;
							row.CaseNumber = item.CaseNumber;
							row.TaskTypeCode = item.TaskTypeCd;
						}
					}
					else
					{
						MessageBox.Show(new WindowWrapper(GetForegroundWindow()), "'" + row.FileName + ".pdf" + "' 의 문서병합 정보가 없습니다. 기록다운로더를 통해 다시 다운로드해주세요.", "문서 업데이트", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						SCLog.Error("Merge 정보 파일 '" + recordDataFileName + "' 없음");
					}
				}
				if(selectedCaseList.Count ==0)
				{
					MessageBox.Show(new WindowWrapper(GetForegroundWindow()), "업데이트할 사건목록 정보가 없습니다. 기록다운로더를 통해 다시 다운로드해주세요.", "문서 업데이트", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    SCLog.Error("사건목록정보 없음");
					return;
				}
				// 최신 문서 목록 가져오기
				var nonDupleCaseList = selectedCaseList.Select(x => new { x.CourtCode, x.CaseNumber, x.TaskTypeCd }).Distinct().ToList();
				// Anonymous types compare by value, so Distinct drops rows with the same court
				// code, case number and task type; two PDFs of one case make a single request.
				caseList.Clear();
				foreach (var item in nonDupleCaseList)
				{
					caseList.Add(new CaseVO()
					{
						CourtCode = item.CourtCode,
						CaseNumber = item.CaseNumber,
						TaskTypeCd = item.TaskTypeCd
					});
				}
				// Fills FldList with the latest lists. If it stays empty there is nothing on the
				// server to compare against.
				GetLatesList();
				if (m_RecordDownloadManager.FldList.Count() == 0)
				{
					string errMsg = "업데이트 할 문서가 없습니다. pdf 문서가 최신 상태 입니다.";
					MessageBox.Show(new WindowWrapper(GetForegroundWindow()), errMsg, "문서 업데이트", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    SCLog.Error("업데이트할 pdf 문서 검색 안됨");
                    return;
				}

				// 백업
				backupPath = txtPath.Text + "\\" + backupFolder;
				// Backup folder under the download path, created on demand.
				if (!Directory.Exists(backupPath))
				{
					Directory.CreateDirectory(backupPath);
				}

				foreach (int rowIndex in indexes)
				{
					// Rows skipped in the first pass still reach this loop. Matching below depends
					// on the values the first pass copied into the row.
					var row = gvMain.GetRow(rowIndex) as CaseRecordVO;
					string recordDataFileName = row.FileName + ".json";
					string infoFilePath = infoPath + "\\" + recordDataFileName;
					if (File.Exists(infoFilePath))
					{
						string readInfoText;
						// readmergeinfo
						using (StreamReader sr = new StreamReader(infoFilePath))
						{
							readInfoText = sr.ReadToEnd();
						}
						// The same JSON is now read as MergeInfoVO, which carries its DocList and
						// CreateDate.
						var mergeInfo = JsonConvert.DeserializeObject<MergeInfoVO>(readInfoText);
						if (mergeInfo != null)
						{
							var matchedData = m_RecordDownloadManager.FldList.Where(x => x.CaseInfo.cortCd.Equals(row.CourtCode) && x.CaseInfo.csNo.Equals(row.CaseNumber) && x.CaseInfo.comTaskTypCd.Equals(row.TaskTypeCode))
								.Select(x => x).FirstOrDefault();
							if (matchedData != null)
							{
								// 문서 파일이 신규 목록에 있는지
								if (mergeInfo.DocList.Count > 0)
								{
									List<CaseDocVO> removedDocList = new List<CaseDocVO>();

									// isUpdateRequired also marks a document IsDeleted when the
									// latest lists no longer hold it, and such a document counts
									// as needing an update. Deleted documents are removed after
									// the loop, because a list cannot change while foreach walks
									// it.
									foreach (var doc in mergeInfo.DocList)
									{
										// update Check
										doc.IsUpdateRequired = isUpdateRequired(row, doc, matchedData);
										if (doc.IsUpdateRequired)
										{
											row.IsUpdateRequired = true;
										}

										// mergeinfo의 docList에 최신목록에 없는 레코드 문서 지우기
										if (doc.IsDeleted)
										{
											removedDocList.Add(doc);
										}
									}

									// 사건기록파일에서 삭제된 문서 제거
									foreach (var removedItem in removedDocList)
									{
										mergeInfo.DocList.Remove(removedItem);
									}
								}

								// 신규 추가문서 체크
								if (!string.IsNullOrWhiteSpace(mergeInfo.CreateDate))
								{
									// AddList runs after that removal, so a server document
									// missing from the trimmed DocList counts as added.
									AddList(row, mergeInfo.CreateDate.ToString(), mergeInfo.DocList);
								}

								// 백업
								if (row.IsUpdateRequired)
								{
									// The backup takes the name FileName_yyyyMMddHHmmss.pdf;
									// DeleteBackupFile later parses that timestamp suffix.
									string sourceFilePath = txtPath.Text + "\\" + row.FileName + ".pdf";
									if (File.Exists(sourceFilePath))
									{
										string backupFilePath = backupPath + "\\" + row.FileName + "_"+ DateTime.Now.ToString("yyyyMMddHHmmss")+".pdf";
										File.Copy(sourceFilePath,backupFilePath);
									}
								}
								m_RecordDownloadManager.MergeInfoList.Add(mergeInfo);
							}
						}
					}
					else
					{
						MessageBox.Show(new WindowWrapper(GetForegroundWindow()), "'" + row.FileName + ".pdf" + "' 의 문서병합 정보가 없습니다. 기록다운로더를 통해 다시 다운로드해주세요.", "문서 업데이트", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						SCLog.Error("Merge 정보 파일 '" + recordDataFileName + "' 없음");
					}
				}
				// Checks every row in the grid, not only the selection; any row flagged
				// IsUpdateRequired lets Download start.
				if (((gdMain.DataSource as List<CaseRecordVO>).Where(x => x.IsUpdateRequired).Select(x => x).ToList()).Count == 0)
				{
					MessageBox.Show(new WindowWrapper(GetForegroundWindow()), "업데이트할 문서가 없습니다.", "업데이트", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    SCLog.Error("업데이트할 문서가 없습니다.");
                    return;
				}
				Download();
			}
			else
			{
				MessageBox.Show(new WindowWrapper(GetForegroundWindow()), "현재 문서병합 정보가 없습니다. 기록다운로더를 통해 다시 다운로드해주세요.", "문서 업데이트", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				SCLog.Error("Merge 정보 경로 '" + infoPath + "' 없음");
			}
		}

		/// <summary>
		/// Starts only when no download is running and the grid has rows. With chkPassword checked,
		/// the download begins from SetPasswordEvent, so closing that dialog without the event
		/// starts nothing. Unchecked, it begins at once with no output password. Both paths first
		/// set BeforeDownload, the only status SetRecordFileDownloadProcess accepts.
		/// </summary>
		private void Download()
		{
			if (!m_IsBackgroundWorkerRunning && gvMain.RowCount > 0)
			{
				if (chkPassword.Checked)
				{
					SolnorenSetPassword solnorenSetPassword = new SolnorenSetPassword (false);
					solnorenSetPassword.SetPasswordEvent += SetPasswordEvent;
					solnorenSetPassword.ShowDialog();
				}
				else
				{
					setPassword = string.Empty;
					m_RecordDownloadManager.RecordDownloadStatus = SolnorenDownloadManager.RECORDDOWNLOADSTATUS.BeforeDownload;
					SetRecordFileDownloadProcess();
				}
			}
		}

		private void SetPasswordEvent(string pw)
		{
			setPassword = pw;
			m_RecordDownloadManager.RecordDownloadStatus = SolnorenDownloadManager.RECORDDOWNLOADSTATUS.BeforeDownload;
			SetRecordFileDownloadProcess();
		}

		/// <summary>
		/// Raised by the input dialog; DecryptAndGetMergeInfo reads the field once ShowDialog
		/// returns.
		/// </summary>
		private void InputPasswordEvent(string pw)
		{
			inputPassword = pw;
		}

		/// <summary>
		/// Builds the manager's input and starts the worker. Returns false when the status is not
		/// BeforeDownload, no row is selected, no row or document needs updating, or the manager
		/// selected nothing; returns true once the worker and timer are running.
		/// </summary>
		private bool SetRecordFileDownloadProcess()
		{
			if (m_RecordDownloadManager.RecordDownloadStatus != SolnorenDownloadManager.RECORDDOWNLOADSTATUS.BeforeDownload)
			{
				SCLog.Error("다운로드를 시작할 수 있는 상태가 아닙니다.");
				return false;
			}
			if (gvMain.SelectedRowsCount > 0)
			{
				var data = (from row in gdMain.DataSource as List<CaseRecordVO>
                            where row.IsUpdateRequired
							select row).ToList();

				if (data.Count == 0)
				{
					MessageBox.Show(new WindowWrapper(GetForegroundWindow()), "업데이트할 문서가 없습니다.", "업데이트", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    SCLog.Error("업데이트할 문서가 없습니다.");
                    return false;
				}

				// Local list of merged file names passed to StartDownloadProcess; it is separate
				// from the recordList field that the timer uses.
				List<string> recordList = new List<string>();
				List<string> docInfoList = new List<string>();

				foreach (var row in data)
				{
					recordList.Add(row.FileName);

					var matchedData = m_RecordDownloadManager.FldList.Where(x => x.CaseInfo.cortCd.Equals(row.CourtCode)
					&& x.CaseInfo.csNo.Equals(row.CaseNumber) && x.CaseInfo.comTaskTypCd.Equals(row.TaskTypeCode))
							.Select(x => x).FirstOrDefault();

					if (matchedData != null)
					{
						var updatedRecord = matchedData.RecordDataList.Where(x => x.isUpdateRequired).Select(x => x);
						if (updatedRecord != null)
						{
							foreach (var record in updatedRecord)
							{
								// docCnt counts every document in the record, updated or not, so
								// it equals the document's position in DocList. With three
								// documents and only the third flagged, that entry carries 2.
								int docCnt = 0;

								foreach (var doc in record.DocList)
								{
									if (doc.isUpdateRequired)
									{
										// Each entry is caret-joined in this order: RecordID,
										// DocName, position, merged FileName, CourtCode,
										// CaseNumber, TaskTypeCode, DocSerial, PageRange and the
										// isAdded flag.
										docInfoList.Add(record.RecordID + "^" + doc.DocName + "^" + docCnt + "^" + row.FileName + "^" + row.CourtCode + "^" + row.CaseNumber +
										"^" + row.TaskTypeCode + "^" + doc.DocSerial + "^" + doc.PageRange + "^" + doc.isAdded);
									}

									docCnt++;
								}
							}
						}
					}
				}
				if (docInfoList.Count == 0)
				{
					MessageBox.Show(new WindowWrapper(GetForegroundWindow()), "업데이트할 문서가 없습니다.", "업데이트", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					SCLog.Error("업데이트할 문서가 없습니다.");
					return false;
				}

				m_RecordDownloadManager.StartDownloadProcess(recordList, docInfoList);

				// 선택 인덱스(화면 인덱스) 
				foreach (var row in data)
				{
					// Collects the positions in m_SelectedDataList whose mergedName equals the
					// row's FileName. For example, positions 0 and 3 give "0,3" once the trailing
					// comma is cut; the timer parses this to average the row's progress.
					row.SelectedListIndex = "";
					for (int i = 0; i < m_RecordDownloadManager.m_SelectedDataList.Count; i++)
					{
						var selectedDoc = m_RecordDownloadManager.m_SelectedDataList[i];
						if (row.FileName.Equals(selectedDoc.mergedName))
						{
							row.SelectedListIndex += i.ToString() + ",";
						}
					}
					if (!string.IsNullOrWhiteSpace(row.SelectedListIndex))
					{
						row.SelectedListIndex = row.SelectedListIndex.Substring(0, row.SelectedListIndex.Length - 1);
					}
				}

				if (!Directory.Exists(txtPath.Text))
				{
					Directory.CreateDirectory(txtPath.Text);
				}



				// Every case list writes into the current download folder and gets the chosen
				// output password, which is empty when none was set.
				foreach (var fListData in m_RecordDownloadManager.FldList)
				{
					fListData.OutputResultPath = txtPath.Text;
					fListData.PDFPassword = setPassword;
				}

				if (m_RecordDownloadManager.m_SelectedDataList.Count > 0)
				{
					// The flag is set before RunWorkerAsync so that DoWork's loop condition is
					// already true when the worker starts.
					m_IsBackgroundWorkerRunning = true;
					DownloadBackgroundWorker.RunWorkerAsync();
					m_ProgressbarDrawTimer.Start();
					SCLog.Info("문서 다운로드 스레드 시작");
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Polls the manager for as long as the flag stays true. The finished event or
		/// CancelRecordDownload clears the flag, which ends the loop and raises RunWorkerCompleted.
		/// </summary>
		private void DownloadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			while (m_IsBackgroundWorkerRunning)
			{
				m_RecordDownloadManager.UpdateProcess();

				if (!m_RecordDownloadManager.m_IsDownloadCompleted)
				{
					// 용량 체크
					DirectoryInfo downloadPath = new DirectoryInfo(txtPath.Text);
					DriveInfo driveInfo = new DriveInfo(downloadPath.Root.Name);
					long freeSpace = driveInfo.TotalFreeSpace;
					// Needed space is the manager's temp folder size plus 10,000,000 bytes. With
					// 5,000,000 bytes of temp files and 14,000,000 bytes free, 14,000,000 <=
					// 15,000,000, so the download is cancelled.
					long directorySize = GetDirectorySize(new DirectoryInfo(m_RecordDownloadManager.m_FileListData.GetTempPath()));
					if (freeSpace <= directorySize + (long)10000000 /* 10mb초과*/)
					{
						MessageBox.Show(new WindowWrapper(GetForegroundWindow()), "다운로드 받을 드라이브의 용량이 충분하지 않습니다.\n경로 변경 후 다시 시도하여 주시기 바랍니다.", "용량 부족", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						CancelRecordDownload();
					}
				}
			}
		}

		/// <summary>
		/// Runs on the UI thread after the loop ends. It resets the status so another download may
		/// start, stops the timer and nulls recordList so the next download takes a fresh snapshot.
		/// A row whose status is not complete, failed or empty was still in progress, so it is set
		/// to FAIL_STATUS with 0 percent; the temp folder is then removed.
		/// </summary>
		private void DownloadBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			SCLog.Info("PDF 문서 다운로드 스레드 종료");
			m_RecordDownloadManager.RecordDownloadStatus = SolnorenDownloadManager.RECORDDOWNLOADSTATUS.BeforeDownload;
			m_ProgressbarDrawTimer.Stop();
			recordList = null;
			gvMain.RefreshData();

			int fail_cnt = 0;
			foreach (CaseRecordVO work in gdMain.DataSource as List<CaseRecordVO>)
			{
				if (!COMPLETE_STATUS.Equals(work.ProgressStatus) && !FAIL_STATUS.Equals(work.ProgressStatus) && !string.IsNullOrWhiteSpace(work.ProgressStatus))
				{
					work.ProgressStatus = FAIL_STATUS;
					work.ProgressPercent = 0;

				}
				fail_cnt++;
			}

			removeTempPath();
		}

		/// <summary>
		/// Sums file lengths, descending into subfolders recursively; a missing folder gives 0.
		/// </summary>
		public long GetDirectorySize(DirectoryInfo directory)
		{
			long directorySize = 0;
			if (Directory.Exists(directory.FullName))
			{
				FileSystemInfo[] files = directory.GetFileSystemInfos();
				directorySize = 0;
				for (int i = 0; i < files.Length; i++)
				{
					if (files[i] is FileInfo)
					{
						if (files[i] is FileInfo)
						{
							directorySize += (files[i] as FileInfo).Length;
						}
					}
					else if (files[i] is DirectoryInfo)
						directorySize += GetDirectorySize(files[i] as DirectoryInfo);
				}
			}

			return directorySize;
		}
		#region ProgressBar Updating & Success Issue from Timer thread
		/// <summary>
		/// The first tick only stores the grid's row list. Each later tick updates a single row:
		/// the first one that needs an update, is not finished and has a SelectedListIndex. The
		/// loop then breaks, so rows advance one per tick.
		/// </summary>
		private void m_ProgressbarDrawTimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			if (m_IsBackgroundWorkerRunning)
			{
				if (recordList == null)
				{
					recordList = gdMain.DataSource as List<CaseRecordVO>;
				}
				else
				{
					for(int i = 0; i < recordList.Count; i++)
					{
						CaseRecordVO row = recordList[i];
						if (row.IsUpdateRequired && row.ProgressStatus != COMPLETE_STATUS && row.ProgressStatus != FAIL_STATUS)
						{
							if (!string.IsNullOrWhiteSpace(row.SelectedListIndex))
							{
								string[] selectedIndexList = row.SelectedListIndex.Split(new char[] { ',' });
								int count = selectedIndexList.Length;
								// Averages the download percentages of the documents selected for
								// this row.
								decimal sum = 0;
								// 각 문서별 다운로드 진행율 구하기
                                foreach (string index in selectedIndexList)
								{
									var selectedDoc = m_RecordDownloadManager.m_SelectedDataList[Convert.ToInt32(index)];
									string sDocName = selectedDoc.docName;
									foreach (var doc in selectedDoc.DocsData.DocList)
									{
										if (sDocName!=null && sDocName.Equals(doc.DocName))
										{
											sum += (decimal)doc.DownloadPercent;
											break;
										}
									}
								}

								// Computes sum / (100 × count) × 100 and rounds it: documents at
								// 100 and 50 give 150 / 200 × 100 = 75. Math.Round on a decimal
								// rounds halves to even, so a result of 0.5 shows as 0.
								row.ProgressPercent = Convert.ToInt32(Math.Round(sum/(Convert.ToDecimal(100*count))*100));
								// 종합 다운로드 진행율 구하기
								if (row.ProgressPercent < 100)
								{
									// Below 100 the row shows as in progress; at 100 it becomes
									// COMPLETE_STATUS and later ticks skip it.
									row.ProgressStatus = "진행중";
								}
								else
								{
									row.ProgressStatus = COMPLETE_STATUS;
								}
                                
								gvMain.RefreshData();
								elapsedTimePB += m_ProgressbarDrawTimer.Interval;

								break;
							}
						}
					}
				}
			}
		}
		#endregion

		#region 최신목록 

		/// <summary>
		/// Clears FldList, then asks the server for the document list of each entry in caseList. A
		/// non-blank XML answer goes to ParsingFileListXML, and btnUpdate_Click treats an FldList
		/// that is still empty as nothing to update.
		/// </summary>
		private void GetLatesList()
		{
			m_RecordDownloadManager.FldList.Clear();
			string userId = SCUser.GetUserId();

			foreach (var caseItem in caseList)
			{
				string cortCd = caseItem.CourtCode;
				string csNo = caseItem.CaseNumber;
				string taskTypCd = caseItem.TaskTypeCd;
				Hashtable ht = new Hashtable();
				ht["cortCd"] = cortCd;
				ht["csNo"] = csNo;
				ht["taskTypCd"] = taskTypCd;
				ht["userId"] = userId;
				// The ticket is Base64 of the ASCII bytes of the court code, case number and user
				// id, joined without separators.
				ht["ticket"] = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(cortCd + csNo + userId));
				ht["dwldTyp"] = "2"; //pdf
				ht["rdngLimtYn"] = "Y";
				ht["extnlUserYn"] = "N";
				ht["autoStartYn"] = "N"; // Flag
				ht["dcrpExYn"] = "N"; // 암호화
				ht["dcrpOnlyYn"] = "N"; //`암호만`
				ht["rcrdCoverOnlyYn"] = "N"; // Flag

				var xmlResult = new SolnorenCaseRecordMainBiz().selectDocsXmlExternal(ht);
				if (!string.IsNullOrWhiteSpace(xmlResult))
				{
					m_RecordDownloadManager.ParsingFileListXML(xmlResult);
				}
			}
		}

		/// <summary>
		/// Sends the same request as GetLatesList for one fixed case and discards the answer.
		/// </summary>
		private void TestGetLatesList()
		{
			string userId = SCUser.GetUserId();
			string cortCd = "000210";
			string csNo = "20220010000027";
			string taskTypCd = "CV";

			Hashtable ht = new Hashtable();
			ht["cortCd"] = cortCd;
			ht["csNo"] = csNo;
			ht["taskTypCd"] = taskTypCd;
			ht["userId"] = userId;
			ht["ticket"] = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(cortCd + csNo + userId));
			ht["dwldTyp"] = "2"; //pdf
			ht["rdngLimtYn"] = "Y";
			ht["extnlUserYn"] = "N";
			ht["autoStartYn"] = "N"; // Flag
			ht["dcrpExYn"] = "N"; // 암호화
			ht["dcrpOnlyYn"] = "N"; //`암호만`
			ht["rcrdCoverOnlyYn"] = "N"; // Flag

			var xmlResult = new SolnorenCaseRecordMainBiz().selectDocsXmlExternal(ht);
		}

		/// <summary>
		/// Reads a JSON file and passes its CourtCode and CaseNumber to the overload below.
		/// </summary>
		private bool CheckMyCase(string filePath)
		{
			bool result = false;
			string readText;
			using (StreamReader sr = new StreamReader(filePath))
			{
				readText = sr.ReadToEnd();
			}
			var jsonObject = JObject.Parse(readText);
			if(jsonObject != null)
{
				result = CheckMyCase(jsonObject["CourtCode"].ToString(), jsonObject["CaseNumber"].ToString());
			}
			return result;
		}

		/// <summary>
		/// True only when all inputs are non-blank and the server's answer parses to JSON whose
		/// csNo equals the given case number. An empty answer or a different csNo gives false.
		/// Unparsable JSON shows an error, calls Application.Exit and returns false; other
		/// exceptions propagate.
		/// </summary>
		private bool CheckMyCase(string cortCd,string csNo)
		{
			string userId = SCUser.GetUserId();
			if (string.IsNullOrWhiteSpace(cortCd) || string.IsNullOrWhiteSpace(csNo) || string.IsNullOrWhiteSpace(userId))
			{
				return false;
			}
			try
			{
				Hashtable hashTable = new Hashtable();
				hashTable["elpUserId"] = userId;
				hashTable["cortCd"] = cortCd;
				hashTable["csNo"] = csNo;

				var result = new SolnorenCaseRecordMainBiz().selectMyCaseInfo(hashTable);

				if (string.IsNullOrWhiteSpace(result))
				{
					return false;
				}
				var myCase = JObject.Parse(result);

				if (myCase == null || myCase["csNo"] == null || !myCase["csNo"].ToString().Equals(csNo))
				{
					return false;
				}

			}
			catch (JsonReaderException)
			{
				string errMsg = "나의 사건인지 체크하는 중에 오류가 났습니다.";
				MessageBox.Show(new WindowWrapper(GetForegroundWindow()), errMsg, "나의사건 체크", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				SCLog.Error(errMsg);
				Application.Exit();
				return false;
			}
			return true;
		}

		private RequestHeaders SetRequestHeaders()
		{
			return new RequestHeaders
			{
				SCDeptCd = "aaaa",
				SCPgmId = "SolnorenCsRcrdMngP01",
				SCToken = "",
				SCUserId = "aaa"
			};
		}

		// DATE 확인해서 업데이트 되어야하는지 체크
		private bool isUpdateRequired(CaseDocVO doc, List<CaseDocVO> latestList)
		{
			// Compares a local document with the entry in latestList that has the same RecordID
			// and DocName, preferring ModifyDate over CreateDate on both sides. A blank key, a
			// missing date or no match means an update is needed, as does a local date earlier
			// than the latest one. Equal dates mean no update.
			DateTime dtDocCreateDate = Convert.ToDateTime("0001-01-01");
			DateTime dtLatestCreateDate = Convert.ToDateTime("0001-01-01");
			if (string.IsNullOrWhiteSpace(doc.RecordID) || string.IsNullOrWhiteSpace(doc.DocName))
			{
				return true;
			}
			if (!string.IsNullOrWhiteSpace(doc.ModifyDate))
			{
				dtDocCreateDate = Convert.ToDateTime(doc.ModifyDate);
			}
			else if (!string.IsNullOrWhiteSpace(doc.CreateDate))
			{
				dtDocCreateDate = Convert.ToDateTime(doc.CreateDate);
			}
			else
			{
				return true;
			}

			var matchedDoc = latestList.Where(x => x.RecordID.Equals(doc.RecordID) && x.DocName.Equals(doc.DocName)).Select(x => x).FirstOrDefault();

			if (matchedDoc == null)
			{
				return true;
			}
			if (!string.IsNullOrWhiteSpace(matchedDoc.ModifyDate))
			{
				dtLatestCreateDate = Convert.ToDateTime(matchedDoc.ModifyDate);
			}
			else if (!string.IsNullOrWhiteSpace(matchedDoc.CreateDate))
			{
				dtLatestCreateDate = Convert.ToDateTime(matchedDoc.CreateDate);
			}
			else
			{
				return true;
			}

			if (dtDocCreateDate < dtLatestCreateDate)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Compares one merge-info document with the latest server lists. If there is no matching
		/// case list, record (by RecordID) or document (by DocName), or a key is blank, the
		/// document is marked IsDeleted and an update is required. Otherwise ModifyDate is
		/// preferred over CreateDate. A missing date, or a local date earlier than the server's,
		/// requires an update, and the server record and document are then flagged so
		/// SetRecordFileDownloadProcess picks them.
		/// </summary>
		private bool isUpdateRequired(CaseRecordVO row, CaseDocVO doc, FileListData matchedData)
		{


			if (matchedData == null)
			{
				doc.IsDeleted = true;
				return true;
			}
			var matchedRecord = matchedData.RecordDataList.Where(x => x.RecordID.Equals(doc.RecordID)).Select(x => x).FirstOrDefault();
			if (matchedRecord == null)
			{
				doc.IsDeleted = true;
				return true;
			}
			var matchedDoc = matchedRecord.DocList.Where(x => x.DocName.Equals(doc.DocName)).Select(x => x).FirstOrDefault();
			if (matchedDoc == null)
			{
				doc.IsDeleted = true;
				return true;
			}

			// 필수값 확인
			if (string.IsNullOrWhiteSpace(doc.RecordID) || string.IsNullOrWhiteSpace(doc.DocName))
			{
				doc.IsDeleted = true;
				return true;
			}

			bool isRequired = false;
			DateTime dtDocCreateDate = Convert.ToDateTime("0001-01-01");
			DateTime dtLatestCreateDate = Convert.ToDateTime("0001-01-01");
			DateTime dtLatestRecordCreateDate = Convert.ToDateTime("0001-01-01");
			if (!string.IsNullOrWhiteSpace(doc.ModifyDate))
			{
				// The local date goes through StringToDateTime, which also accepts the 14-digit
				// form; the server date uses Convert.ToDateTime.
				dtDocCreateDate = StringToDateTime(doc.ModifyDate);
			}
			else if (!string.IsNullOrWhiteSpace(doc.CreateDate))
			{
				dtDocCreateDate = StringToDateTime(doc.CreateDate);
			}
			else
			{
				// With no local date, dtDocCreateDate keeps its minimum starting value, so the
				// comparison below would also require an update.
				isRequired = true;
			}

			if (!string.IsNullOrWhiteSpace(matchedDoc.ModifyDate))
			{
				dtLatestCreateDate = Convert.ToDateTime(matchedDoc.ModifyDate);
			}
			else if (!string.IsNullOrWhiteSpace(matchedDoc.CreateDate))
			{
				dtLatestCreateDate = Convert.ToDateTime(matchedDoc.CreateDate);
			}
			else
			{
				isRequired = true;
			}

			if (dtDocCreateDate < dtLatestCreateDate)
			{
				isRequired = true;
			}

			if (isRequired)
			{
				matchedRecord.isUpdateRequired = true;
				matchedDoc.isUpdateRequired = true;
			}
			return isRequired;
		}

		/// <summary>
		/// Flags server documents as added when the merge info predates them. Documents already
		/// flagged are skipped. A document counts as added when its CreateDate is blank or later
		/// than the merge info's CreateDate, or when no document with the same DocName remains in
		/// infoDocList. The flags go on the row, record and document, and isAdded travels into the
		/// docInfoList entry.
		/// </summary>
		private void AddList(CaseRecordVO row, string updateDate, List<CaseDocVO> infoDocList)
		{
			if (string.IsNullOrWhiteSpace(updateDate))
			{
				return;
			}
			DateTime dtUpdateDate = Convert.ToDateTime(updateDate);
			var matchedData = m_RecordDownloadManager.FldList.Where(x => x.CaseInfo.cortCd.Equals(row.CourtCode) && x.CaseInfo.csNo.Equals(row.CaseNumber) && x.CaseInfo.comTaskTypCd.Equals(row.TaskTypeCode))
								.Select(x => x).FirstOrDefault();
			if (matchedData == null)
			{
				return;
			}
			foreach (var record in matchedData.RecordDataList)
			{
				foreach (var doc in record.DocList)
				{
					if (!doc.isUpdateRequired)
					{

						bool isRequired = false;
						// 신규추가 문서
						if (isUpdateRequiredByDateTime(dtUpdateDate, doc.CreateDate))
						{
							isRequired = true;
						}
						else
						{
							var list = infoDocList.Where(x => x.DocName.Equals(doc.DocName)).Select(x => x).ToList();
							if (list.Count == 0)
							{
								isRequired = true;
							}
						}
						if (isRequired)
						{
							row.IsUpdateRequired = true;
							record.isUpdateRequired = true;
							doc.isUpdateRequired = true;
							doc.isAdded = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// A blank creation date counts as new; otherwise only a strictly later date does, and
		/// equal times do not.
		/// </summary>
		private bool isUpdateRequiredByDateTime(DateTime dtUpdateDate, string docCreateDate)
		{
			if (string.IsNullOrWhiteSpace(docCreateDate))
			{
				return true;
			}
			DateTime dtDocCreateDate = Convert.ToDateTime(docCreateDate);
			if (dtUpdateDate < dtDocCreateDate)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A 14-character value is read as yyyyMMddHHmmss and rebuilt as yyyy-MM-dd HH:mm:ss before
		/// parsing; a value of any other length goes to Convert.ToDateTime as it stands.
		/// </summary>
		private DateTime StringToDateTime(string value)
		{
			if (value.Length == 14)
			{
				return Convert.ToDateTime(
													value.Substring(0, 4) + "-" +
													value.Substring(4, 2) + "-" +
													value.Substring(6, 2) + " " +
													value.Substring(8, 2) + ":" +
													value.Substring(10, 2) + ":" +
													value.Substring(12, 2)
											);
			}
			return Convert.ToDateTime(value);
		}

		#endregion

		/// <summary>
		/// Deletes the manager's base temp folder recursively. It is skipped when the manager or
		/// its file list data is null, and an IOException is only logged. It is called after each
		/// download and on close.
		/// </summary>
		private void removeTempPath()
		{
			if (m_RecordDownloadManager == null || m_RecordDownloadManager.m_FileListData == null)
			{
				return;
			}
			string tempFolderPath = m_RecordDownloadManager.m_FileListData.GetBaseTempPath();
			if (Directory.Exists(tempFolderPath))
			{
				try
				{
					Directory.Delete(tempFolderPath, true);
				}
				catch (IOException ex)
				{
					SCLog.Error(ex.Message);
				}
			}
		}
		/// <summary>
		/// Called from DoWork on the worker thread. Clearing the flag ends the polling loop. Grid
		/// changes go through Invoke onto the UI thread, resetting each row's progress and
		/// unselecting it, before the manager is told to cancel.
		/// </summary>
		private void CancelRecordDownload()
		{
			SCLog.Info("PDF 문서 다운로드 취소");
			m_IsBackgroundWorkerRunning = false;
			Invoke(new MethodInvoker(() =>
			{
				int index = 0;
				foreach (var work in gdMain.DataSource as List<CaseRecordVO>)
				{
					work.ProgressPercent = 0;
					work.ProgressStatus = "";
					gvMain.UnselectRow(index);
					index++;
				}
			}));
			m_RecordDownloadManager.CancelRecordDownload();
		}

		/// <summary>
		/// Raised by the manager when all downloads end; clearing the flag lets DoWork return so
		/// that RunWorkerCompleted runs.
		/// </summary>
		private void m_RecordDownloadManager_RecordDownloadedFinishedEvent()
		{
			m_IsBackgroundWorkerRunning = false;
		}

		private void btnTest_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Ignored while a download runs; otherwise it rebuilds the list from the current folder.
		/// </summary>
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			if (m_IsBackgroundWorkerRunning)
			{
				return;
			}
			GetList();
		}
  private void SolnorenCsRcrdMngP01_SizeChanged(object sender, EventArgs e)
  {
	// Keeps the loading panel centred, using the form's outer size.
	progressPanel1.Location = new System.Drawing.Point(this.Width / 2 - progressPanel1.Width / 2, this.Height / 2 - progressPanel1.Height / 2);
  }

  #region TEST 업데이트 전 merge정보
		/// <summary>
		/// Opens a fixed password-protected PDF and walks each page's annotation array without
		/// using what it reads; any exception is swallowed.
		/// </summary>
		private void TestGetMergeInfo()
		{
			string pdfPath = "C:\\Users\\tester\\Downloads\\Test3\\서울중앙지방법원_20220010000027_근로에관한소송두번째_암호설정.pdf";

			string password = "1234";
			try
			{
				using (PdfReader reader = new PdfReader(pdfPath, System.Text.Encoding.UTF8.GetBytes(password))) { 
					int num = reader.NumberOfPages;	

					for (int pageNumber = 1; pageNumber <= num; pageNumber++)
					{
						var array = reader.GetPageN(pageNumber).GetAsArray(PdfName.Annots);
						if (array != null)
						{
							for (int j = 0; j < array.Size; j++)
							{
								var annot = array.GetAsDict(j);
							}
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Writes an unencrypted copy of a fixed encrypted PDF by opening it with a password and
		/// passing it through a PdfStamper, the same steps DecryptAndGetMergeInfo uses.
		/// </summary>
		private void TestDecryptFile()
		{
			string path1 = "C:\\Users\\tester\\Downloads\\Test3\\";
			string filePath1 = Path.Combine(path1, "서울중앙지방법원_20220010000027_근로에관한소송두번째_2_암호적용.pdf");
			string filePath2 = Path.Combine(path1, "서울중앙지방법원_20220010000027_근로에관한소송두번째_2_암호해제.pdf");
			string password = "1234";

			try
			{
				PdfReader decryptedReader = new PdfReader(filePath1, new ASCIIEncoding().GetBytes(password));

				using (MemoryStream outputStream = new MemoryStream())
				{
					var stamper = new PdfStamper(decryptedReader, outputStream);
					stamper.Close();
					decryptedReader.Close();
					File.WriteAllBytes(filePath2, outputStream.ToArray());
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}
		/// <summary>
		/// Encrypts a fixed PDF into a new file with PdfEncryptor, using one password for both the
		/// user and owner arguments.
		/// </summary>
		private void TestEncryptFile()
		{
			string path1 = "C:\\Users\\tester\\Downloads\\Test3\\";
			string filePath1 = Path.Combine(path1, "서울중앙지방법원_20220010000027_근로에관한소송두번째_2.pdf");
			string filePath2 = Path.Combine(path1, "서울중앙지방법원_20220010000027_근로에관한소송두번째_2_암호적용.pdf");

			using (System.IO.Stream output = new System.IO.FileStream(filePath2, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
			{
				using (iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(filePath1))
				{
					iTextSharp.text.pdf.PdfEncryptor.Encrypt(reader, output, true, "1234", "1234", -1);
				}
			}
		}
		#endregion
	}
}
