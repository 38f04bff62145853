/*
 * Runs a self-update for one of several desktop applications from a WinForms window. The first
 * constructor maps the application type to display texts, offers to close a running
 * record-management process, and asks AutoUpdate for the list of changed files. When the form is
 * shown, its Shown handler sizes each listed file with HTTP HEAD requests, unregisters a plug-in
 * DLL, downloads every file into a temp folder, and copies each successful download into an
 * install folder chosen by its section; it then has AutoUpdate replace the local version file and
 * prints the release note. All of this runs on the UI thread, kept repainting by
 * Application.DoEvents calls, and updateFiles, updateFileList and faildFileList pass the same
 * Hashtable entries from step to step, so the steps must run in that order. The confirm button,
 * enabled when the Shown handler ends, relaunches an application and exits.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using Microsoft.Win32;
using Quaneto.Cm.Log;
using Quaneto.Cm.Util;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.EnterpriseServices.Internal;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SolnorenAutoUpdater
{
    public partial class FrmSolnorenUpdater : XtraForm
    {
        /// <summary>
        /// Stdcall delegate for a native export that takes no arguments and returns a 32-bit
        /// unsigned result; together with the three Kernel32 imports below, it lets a DLL be loaded
        /// and one of its exports called directly.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate uint DllRegUnRegAPI();

        /// <summary>
        /// The library name is marshalled as an ANSI string (LPStr); per the Win32 contract the
        /// returned handle is zero when the load fails.
        /// </summary>
        [DllImport("Kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)] string strLibraryName);

        [DllImport("Kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr FreeLibrary(IntPtr hModule);

        /// <summary>
        /// The export name is also marshalled as ANSI, since GetProcAddress only takes ANSI names.
        /// </summary>
        [DllImport("Kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr GetProcAddress(IntPtr hModule, [MarshalAs(UnmanagedType.LPStr)] string lpProcName);

        /// <summary>
        /// Normalized type key set by the first constructor's switch; it stays null for any type
        /// not listed there, and StartSolnorenApplication switches on it again to pick the
        /// executable.
        /// </summary>
        public string applicationType = null;
        /// <summary>
        /// Command-line text passed on when SOLNORENApplication.exe is relaunched for the NEBU and
        /// BUBJ types; null or empty means an empty argument string.
        /// </summary>
        public string parameter = null;

        // 다운로드 받을 파일 목록
        private ArrayList updateFileList = new ArrayList();

        // 다운로드 받을 파일 정보(원격지 주소, 다운로드받을 폴더, 설치할 경로, 파일크기, 신태(new,update))
        public string applicationName;
        /// <summary>
        /// Hashtables from AutoUpdate.CompareVersionFile, read by the Shown handler through the
        /// keys URL, SECTION, ENTRY, OLDVALUE and NEWVALUE; while it is null, the Shown handler
        /// treats the run as having nothing to update.
        /// </summary>
        private ArrayList updateFiles;

        /// <summary>
        /// Sum of the HEAD-reported sizes in bytes; a file whose HEAD request fails adds 0.
        /// </summary>
        private long totalUpdateFileSize = 0; // 업데이트 할 전체 파일 크기
        private long totalRecievedFileSize = 0; // 현재 다운 로드 받은 전체 파일 크기
        /// <summary>
        /// Bytes received from files whose streams have already ended; DownloadFile adds the
        /// current file's count to it to get totalRecievedFileSize.
        /// </summary>
        private long previousTotalRecievedFileSize = 0; // 이전 다운로드 받은 전체 파일 크기
        /// <summary>
        /// Holds the same Hashtable references as updateFileList, so InstallFiles can skip failed
        /// entries with Contains, which compares Hashtables by reference.
        /// </summary>
        private ArrayList faildFileList = new ArrayList(); // 다운로드 실패한 파일 리스트

        /// <summary>
        /// Staging root; each download lands at SECTION\ENTRY beneath it, and DownloadFile removes
        /// the whole folder before it starts.
        /// </summary>
        private String localDownloadPath = Application.StartupPath + "\\Temp\\update\\";

        /// <summary>
        /// Original command line: btnStart_Click treats args[1] as the program to restart and
        /// args[2] onward as its arguments.
        /// </summary>
        public string[] args;

        // 업데이트 실행
        private AutoUpdate autoUpdate = null;

        /// <summary>
        /// Maps the type to a display name and, for the two external types, swaps the product word
        /// in the header, footer and window title and replaces the side image. It then offers to
        /// close a running process and fetches and compares the version file. Any exception is
        /// shown in a message box and leaves updateFiles null if CompareVersionFile had not yet
        /// returned.
        /// </summary>
        public FrmSolnorenUpdater(string applicationType, string parameter, string[] args)
        {
            // Must run first, because the switch below edits texts and the image of controls that
            // InitializeComponent creates.
            InitializeComponent();

            switch (applicationType)
            {
                case "NEBU":
                    this.applicationType = "NEBU";
                    applicationName = "내부용";
                    break;

                case "DOKLIB":
                    this.applicationType = "DOKLIB";
                    applicationName = "독립형";
                    break;
                case "ODOKLIB":
                    this.applicationType = "ODOKLIB";
                    applicationName = "외부 독립형";
                    break;

                case "BUBJ":
                    this.applicationType = "BUBJ";
                    applicationName = "법정용";
                    break;

                case "SolnorenCourtDownloader":
                    this.applicationType = "SolnorenCourtDownloader";
                    applicationName = "법정용기록자동다운로더";
                    break;

                case "SolnorenDownloader":
                    this.applicationType = "SolnorenDownloader";
                    applicationName = "내부기록다운로더";
                    break;

                case "SolnorenCaseRecord":
                    this.applicationType = "SolnorenCaseRecord";
                    applicationName = "내부사건기록관리";
                    break;

                case "SolnorenExternalDownloader":
                    this.applicationType = "SolnorenExternalDownloader";
                    applicationName = "외부기록다운로더";

                    // Replace changes the text only where the designer string still holds the
                    // exact word being replaced.
                    label1.Text = label1.Text.Replace("전자기록뷰어", "외부기록다운로더");
                    label3.Text = label3.Text.Replace("기록뷰어", "외부기록다운로더");
                    this.Text = this.Text.Replace("전자기록뷰어", "외부기록다운로더");
                    pictureBox1.Image = SolnorenExternalUpdater.Properties.Resources.SolnorenExternalDownloader;
                    break;

                case "SolnorenExternalCaseRecord":
                    this.applicationType = "SolnorenExternalCaseRecord";
                    applicationName = "외부사건기록관리";

                    label1.Text = label1.Text.Replace("전자기록뷰어", "외부사건기록관리");
                    label3.Text = label3.Text.Replace("기록뷰어", "외부사건기록관리");
                    this.Text = this.Text.Replace("전자기록뷰어", "외부사건기록관리");
                    pictureBox1.Image = SolnorenExternalUpdater.Properties.Resources.SolnorenExternalCaseRcrdMgmnt;
                    break;
            }

            this.args = args;
            this.parameter = parameter;

            try
            {
                // 0 means no process with the fixed name was found; see GetProcess.
                int processId = GetProcess();
                if (processId > 0)
                {
                    DialogResult dr = MessageBox.Show("현재 실행중인 사건기록관리 프로그램이 있습니다.\r" + "\r" +
                        "\"확인\" 실행중인 프로그램을 종료 후 업데이트 진행합니다.\r" +
                        "\"취소\" 업데이트를 하지 않고 종료합니다", "기록뷰어 업데이트 체크", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);

                    if (DialogResult.OK == dr)
                    {
                        Process process = Process.GetProcessById(processId);

                        // CloseMainWindow only asks the process to close through its main window;
                        // after 100 ms without an exit it is killed.
                        process.CloseMainWindow();


                        if (!process.WaitForExit(100))
                        {
                            process.Kill();
                        }
                    }
                    else
                    {
                        // Cancel ends the whole program here, so the wait form and the version
                        // check never start.
                        Dispose();
                        Environment.Exit(0);
                    }
                }
                // The wait form stays up through the version check and is closed by the Shown
                // handler.
                splashScreenManager1.ShowWaitForm();
                // 업데이트 파일 경로로 가서 version.xml을 다운로드
                autoUpdate = new AutoUpdate(this.applicationType, args);
                // The remote version file must be fetched before CompareVersionFile can produce
                // the list of differing entries.
                autoUpdate.GetRemoteVersionFile();

                updateFiles = autoUpdate.CompareVersionFile();

                lblTitle.Text = updateFiles.Count + "개의 업데이트가 진행됩니다.";
                tbUpdateLog.AppendText(updateFiles.Count + "개의 업데이트가 진행됩니다..." + Environment.NewLine);
            }
            catch (Exception ex)
            {
                // The message includes the stack trace and the exception source; the form still
                // opens afterwards.
                MessageBox.Show("error : " + ex.Message + " : " + ex.StackTrace + " : " + ex.Source);
            }
        }

        /// <summary>
        /// 기록관리프로그램 프로세스 id 추출
        /// </summary>
        /// <returns></returns>
        private int GetProcess()
        {
            // Indexing [0] throws IndexOutOfRangeException when no process has the name, which the
            // general catch logs before 0 is returned. The lookup uses this one fixed name
            // whatever applicationType is, and with several matches only the first in the returned
            // array is used.
            int processId = 0; // 기록관리프로그램 프로세스 id
            try
            {
                processId = Process.GetProcessesByName("SolnorenExternalCaseRcrdMgmnt")[0].Id;
            }
            catch (InvalidOperationException ioe)
            {
                SCLog.Error("프로세스 가져오기 exception : {0}", ioe.Message);
            }
            catch (Exception e)
            {
                SCLog.Error("프로세스 가져오기 exception : {0}", e.Message);
            }
            return processId;
        }

        /// <summary>
        /// 업데이트 실행
        /// </summary>
        public FrmSolnorenUpdater(ArrayList updateFiles)
        {
            // Takes a ready-made file list; unlike the first constructor it checks no running
            // process, creates no AutoUpdate and stores no args.
            this.updateFiles = updateFiles;
            InitializeComponent();


            lblTitle.Text = updateFiles.Count + "개의 업데이트가 진행됩니다.";
            tbUpdateLog.AppendText(updateFiles.Count + "개의 업데이트가 진행됩니다..." + Environment.NewLine);
        }

        /// <summary>
        /// Drives the whole update on the UI thread in a fixed order: close the wait form, size
        /// every file, unregister the plug-in, download, install, replace the version file and
        /// print the release note, then enable the confirm button. The DoEvents calls between steps
        /// let labels and progress bars repaint, since nothing here runs on a background thread.
        /// </summary>
        private void SolnorenExternalUpdater_Shown(object sender, EventArgs e)
        {
            // 로딩폼을 닫는다.
            splashScreenManager1.CloseWaitForm();
            Application.DoEvents();

            // Null means the constructor failed before building a list; the user can still press
            // the button to relaunch.
            if (updateFiles == null)
            {
                btnStart.Enabled = true;
                return;
            }

            int row = 0;

            tbUpdateLog.AppendText("업데이트 할 전체 파일 크기 체크 중..." + Environment.NewLine);

            // While sizing, pbcSub counts files, one step per file; DownloadFile later reuses it
            // as a 0–100 percent bar for each file.
            pbcSub.Properties.Step = 1;//1씩 증가
            pbcSub.Properties.PercentView = true;//백분율로 표시
            pbcSub.Properties.Maximum = updateFiles.Count;
            pbcSub.Properties.Minimum = 0;

            // 업데이트 대상 파일 정보 체크
            foreach (Hashtable ht in updateFiles)
            {
                row++;
                lblSubTitle.Text = "단위 파일 크기 체크중(" + row + "/" + updateFiles.Count + ")...";

                // A failed HEAD returns 0, so the file is still listed and downloaded but adds
                // nothing to the size total.
                long updateFileSize = GetUpdateFileSize((string)ht["URL"]);
                
                totalUpdateFileSize = totalUpdateFileSize + updateFileSize;

                Hashtable updateFileInfo = new Hashtable();
                // Only the URL is normalized to forward slashes; SECTION and ENTRY keep their form
                // because they are joined into local Windows paths.
                updateFileInfo.Add("URL", ((string)ht["URL"]).Replace("\\", "/"));// 원격지 임시위치
                updateFileInfo.Add("SECTION", (string)ht["SECTION"]);
                updateFileInfo.Add("ENTRY", (string)ht["ENTRY"]);
                // Stored as a boxed long; DownloadFile unboxes it with a (long) cast, so the type
                // must stay long.
                updateFileInfo.Add("SIZE", updateFileSize);
                updateFileInfo.Add("OLDVALUE", (string)ht["OLDVALUE"]);// 설치될 폴더
                updateFileInfo.Add("NEWVALUE", (string)ht["NEWVALUE"]);// 설치시...
                updateFileList.Add(updateFileInfo);

                pbcSub.PerformStep();//ProgressBarControl1增加一步 
                pbcSub.Update();//重绘ProgressBarControl1 
                Application.DoEvents();
            }

            lblSubTitle.Text = "단위 파일 크기 체크 완료...";
            tbUpdateLog.AppendText("전체 다운로드 받을 파일 크기 체크 완료..." + Environment.NewLine);

            // Kilobytes by integer division, with group separators: 2,621,440 bytes gives 2560,
            // shown as "2,560".
            lblTotalSize.Text = "(0 / " + string.Format("{0:0,0}", totalUpdateFileSize / 1024) + " KB)";

            // 업데이트 할 파일 정보가 있으면 다운로드 진행
            if (updateFileList.Count > 0)
            {
                // Unregistering runs before any download, so the plug-in DLL is no longer
                // registered when InstallFiles may overwrite and re-register it; DownloadFile's
                // result gates the install step.
                pbcSub.Position = 0;
                this.pbcSub.Update();

                //팝업 등록 해지 
                PapyrusUnRegistry();
                // 파일 다운로드 처리
                if (DownloadFile())
                {
                    // 다운로드 완료 후 파일 설치
                    InstallFiles();
                }
            }
            Application.DoEvents();

            // Runs whether or not any file failed; failed entries were already handed to
            // AutoUpdate.StoreLocalUpdateFailedEntry inside DownloadFile.
            autoUpdate.ReplaceVersionFile();

            // 업데이트 내역 출력
            tbUpdateLog.Text = "";

            // The progress log was just cleared; it now holds the failure count when there is one,
            // then the release note headed by the local version file path.
            if (faildFileList.Count > 0)
            {
                tbUpdateLog.AppendText(string.Format("업데이트 {0}건 실패. {1}{2} 를 확인하세요.{3}{4}",
                    faildFileList.Count, Environment.NewLine, "SOLNOREN_files_failed.ini", Environment.NewLine, Environment.NewLine));
            }

            tbUpdateLog.AppendText("================================================================" + Environment.NewLine);
            tbUpdateLog.AppendText(autoUpdate._localVersionFilePath + " 업데이트 내역" + Environment.NewLine);
            tbUpdateLog.AppendText("----------------------------------------------------------------" + Environment.NewLine + Environment.NewLine);
            tbUpdateLog.AppendText(autoUpdate.GetReleaseNote());

            // Enabled only here, so the relaunch cannot start while files are still being copied.
            btnStart.Enabled = true;
        }

        /// <summary>
        /// Runs regsvr32 /u /s on the plug-in DLL at its fixed path, waiting for it to finish, only
        /// when that file exists and the registry lookup returns a non-null path. The path read
        /// from the registry is only tested for null; the command always targets the fixed path.
        /// </summary>
        private void PapyrusUnRegistry()
        {
            FileInfo file = new FileInfo(@"C:\Program Files (x86)\ePapyrus\Papyrus-PlugIn-sc\nppapyrus.dll");
            if (file.Exists)
            {
                string papyrusPluginPath = GetPapyrusPluginPath();
                FileInfo sourcePath;
                if (papyrusPluginPath != null)
                {
                    sourcePath = new FileInfo(papyrusPluginPath);
                }
                else
                {
                    sourcePath = null;
                }

                System.String startFileName = @"C:\Windows\System32\regsvr32.exe"; //레지스트리 모듈 파일
                if (sourcePath != null)
                {
                    StartProcess(startFileName, "/u /s \"" + file.FullName + "\"", true);
                }
            }
        }

        private string GetPapyrusPluginPath()
        {
            // Opens the 64-bit registry view on a 64-bit OS and then the explicit WOW6432Node path
            // under it, which is the 32-bit class registration. It returns the key's default
            // value, or null when the key is missing or the value is not a string.
            using (var hklm = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32))
            using (var key = hklm.OpenSubKey(@"SOFTWARE\WOW6432Node\Classes\CLSID\{0F61E0A8-0B79-4849-ABBF-17411D129741}\InProcServer32", RegistryKeyPermissionCheck.ReadWriteSubTree))
            {
                if (key != null)
                    return key.GetValue(string.Empty) as string;
            }
            return null;
        }

        /// <summary>
        /// Starts a program and optionally blocks until it exits. Every exception is logged instead
        /// of thrown; the returned Process is null when the start failed, or the started process
        /// when only the wait failed.
        /// </summary>
        private Process StartProcess(string filePath, string commandLineArguments = null, bool waitForExit = false)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(filePath, commandLineArguments);
            Process process = null;

            try
            {
                process = System.Diagnostics.Process.Start(startInfo);
                if (waitForExit)
                    process.WaitForExit();
            }
            catch (ObjectDisposedException ee)
            {
                SCLog.Error("프로세스 개체가 이미 삭제되었습니다. {0}", ee);
            }
            catch (InvalidOperationException ee)
            {
                SCLog.Error("매개 변수의 System.Diagnostics.ProcessStartInfo.FileName 속성에 파일 이름이 지정되지 않았습니다. {0}", ee);
            }
            catch (ArgumentNullException ee)
            {
                SCLog.Error("startInfo 매개 변수가 null인 경우 {0}", ee);
            }
            catch (FileNotFoundException ee)
            {
                SCLog.Error("startInfo 매개 변수의 System.Diagnostics.ProcessStartInfo.FileName 속성에 지정된 파일을 찾을 수 없습니다. {0}", ee);
            }
            catch (Win32Exception ee)
            {
                SCLog.Error("연결된 파일을 열 때 오류가 발생합니다. 또는 인수의 길이와 프로세스에 대한 전체 경로 길이를 합하면 2080을 초과합니다. {0}", ee);
            }
            catch (Exception e)
            {
                SCLog.Error("{0}", e);
            }

            return process;
        }

        /// <summary>
        /// 툴바 사용정보를 서버에 전송
        /// </summary>
        private void WriteToolbarUsageToServer()
        {
            // Builds one comma-separated line from every entry value in ecv_toolbar.ini, section
            // by section, and ends it with a yyyyMMddHHmmss timestamp, so values 3 and 5 give
            // "3,5," followed by 14 digits. It posts this as toolbarLog to the servlet on the host
            // and port read from Dat\SOLNOREN.ini.
            StringBuilder toolbarLog = new StringBuilder();
            string toolbarPath = Application.StartupPath + "\\Dat\\ecv_toolbar.ini";

            try
            {
                if (FileUtils.IsExistFile(toolbarPath))
                {
                    string[] sectionNames = SCIni.GetSectionNames(toolbarPath);
                    if (sectionNames != null)
                    {
                        foreach (string section in sectionNames)
                        {
                            string[] entryNames = SCIni.GetEntryNames(section, toolbarPath);
                            if (entryNames != null)
                            {
                                foreach (string entry in entryNames)
                                {
                                    toolbarLog.Append(SCIni.GetEntryValue(section, entry, toolbarPath)).Append(",");
                                    // Each counter is reset to 0 as it is read, before the upload
                                    // is tried, so a failed upload does not restore the old
                                    // values.
                                    SCIni.SetEntryValue(section, entry, "0", toolbarPath);
                                }
                            }
                        }
                        toolbarLog.Append(DateTime.Now.ToString("yyyyMMddHHmmss"));

                        using (WebClient wc = new WebClient())
                        {
                            // A null proxy sends the request directly, without the system proxy
                            // settings.
                            wc.Proxy = null;

                            NameValueCollection nvc = new NameValueCollection
                            {
                                { "cmd_class", "ecv000.ECVToolbarUsageCmd" },
                                { "toolbarLog", toolbarLog.ToString() }
                            };

                            wc.UploadValues("http://" + SCIni.GetEntryValue("Server", "server_ip", "Dat\\SOLNOREN.ini") + ":" + SCIni.GetEntryValue("Server", "server_port", "Dat\\SOLNOREN.ini") + "/ecv/servlet/ECVChannelSvl", nvc);
                        }
                    }
                }
            }
            catch (WebException e)
            {
                // Web and other failures are only logged at debug level; nothing is retried.
                SCLog.Debug("{0}", e.Message);
            }
            catch (Exception e)
            {

                SCLog.Debug("{0}", e.Message);
            }
        }

        /// <summary>
        /// SGV어플리케이션을 시작
        /// </summary>
        private void StartSolnorenApplication()
        {
            // NEBU and BUBJ both start SOLNORENApplication.exe with parameter, or with empty
            // arguments when it is null or empty; DOKLIB and ODOKLIB start their own executables
            // without arguments. For any other type processInfo stays null, Process.Start throws,
            // and the catch shows the reinstall message instead of exiting.
            try
            {
                SCLog.Debug("this.applicationType={0}", this.applicationType);
                SCLog.Debug("this.applicationName={0}", this.applicationName);
                SCLog.Debug("this.parameter={0}", this.parameter);

                ProcessStartInfo processInfo = null;

                switch (this.applicationType)
                {
                    case "NEBU":
                        // 내부용
                        if (!String.IsNullOrEmpty(this.parameter))
                        {
                            processInfo = new ProcessStartInfo(Application.StartupPath + "\\SOLNORENApplication.exe", this.parameter);
                        }
                        else
                        {
                            processInfo = new ProcessStartInfo(Application.StartupPath + "\\SOLNORENApplication.exe", "");
                        }
                        break;
                    case "BUBJ":
                        // 법정용
                        if (!String.IsNullOrEmpty(this.parameter))
                        {
                            processInfo = new ProcessStartInfo(Application.StartupPath + "\\SOLNORENApplication.exe", this.parameter);
                        }
                        else
                        {
                            processInfo = new ProcessStartInfo(Application.StartupPath + "\\SOLNORENApplication.exe", "");
                        }
                        break;
                    case "DOKLIB":
                        //독립형
                        processInfo = new ProcessStartInfo(Application.StartupPath + "\\IDECVApplication.exe", "");
                        break;
                    case "ODOKLIB":
                        //외부독립형
                        processInfo = new ProcessStartInfo(Application.StartupPath + "\\ODECVApplication.exe", "");
                        break;
                    default:
                        break;
                }
                Process.Start(processInfo);

                // On a successful start the form is disposed and the updater's own process ends at
                // once.
                Dispose();
                Environment.Exit(0);
            }
            catch (NotImplementedException ne)
            {
                // Both catches show the same reinstall message and log the exception text.
                MessageBox.Show("기록뷰어 어플리케이션 파일이 없습니다. Setup 파일로 재설치를 진행하십시오.", "어플리케이션 재설치 요망", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SCLog.Error("어플리케이션 시작 error :  {0}", ne.Message);
            }
            catch (Exception e)
            {
                MessageBox.Show("기록뷰어 어플리케이션 파일이 없습니다. Setup 파일로 재설치를 진행하십시오.", "어플리케이션 재설치 요망", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                SCLog.Error("어플리케이션 시작 error :  {0}", e.Message);
            }

        }

        /// <summary>
        /// 원격지 업데이트 대상 파일의 크기 추출
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private long GetUpdateFileSize(string url)
        {
            // Sends an HTTP HEAD with a 10-second timeout and no proxy; only a 200 response sets
            // the size. HttpWebResponse reports -1 when the server sends no Content-Length, and
            // that -1 is returned unchanged. Exception types other than the three caught propagate
            // to the caller.
            long updateFileSize = 0;

            try
            {
                WebRequest req = WebRequest.Create(url);
                req.Timeout = 10000;
                req.Proxy = null;
                req.Method = "HEAD";

                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                {
                    if (resp.StatusCode == HttpStatusCode.OK)
                    {
                        updateFileSize = resp.ContentLength;
                    }
                }
            }
            catch (UriFormatException ufe)
            {
                SCLog.Error("UriFormatException : {0}, {1}", url, ufe.Message);
                return updateFileSize;
            }
            catch (NotSupportedException nse)
            {
                SCLog.Error("NotSupportedException : {0}, {1}", url, nse.Message);
                return updateFileSize;
            }
            catch (WebException we)
            {
                SCLog.Error("WebException : {0}, {1}", url, we.Message);
                return updateFileSize;
            }
            return updateFileSize;
        }

        /// <summary>
        /// 업데이트 파일 다운로드
        /// </summary>
        /// <returns></returns>
        private bool DownloadFile()
        {
            // Streams each entry of updateFileList to localDownloadPath\SECTION\ENTRY in 1 KB
            // reads, driving pbcSub as the current file's percent and pbcTotal as 100 points per
            // file. A failing file goes into faildFileList and the loop moves on; the failed
            // entries are then handed to AutoUpdate. The method returns true in every case.
            FileUtils.RemoveDirectory(localDownloadPath);

            int row = 0;
            pbcTotal.Properties.Step = 1;//1씩 증가
            pbcTotal.Properties.PercentView = true;//백분율로 표시
            // Each file owns 100 points of pbcTotal: with 3 files the maximum is 300, and two
            // finished files put the bar at 200.
            pbcTotal.Properties.Maximum = 100 * updateFileList.Count;
            pbcTotal.Properties.Minimum = 0;

            tbUpdateLog.AppendText("업데이트 파일을 다운로드 중입니다..." + Environment.NewLine);

            // 다운로드 받을 파일 정보가 대이블에서 파일을 읽어 다운로드 받을 폴더에 기록
            foreach (Hashtable ht in updateFileList)
            {
                try
                {
                    row++;
                    lblTitle.Text = row + " / " + updateFiles.Count + " 업데이트가 진행중입니다...";
                    lblSubTitle.Text = FileUtils.GetFileNameFromUrl((string)ht["URL"]) + " 다운로드 중입니다...";
                    tbUpdateLog.AppendText(FileUtils.GetFileNameFromUrl((string)ht["URL"]) + " 다운로드 중입니다..." + Environment.NewLine);

                    Application.DoEvents();

                    pbcSub.Properties.Step = 1;//1씩 증가
                    pbcSub.Properties.PercentView = true;//백분율로 표시
                    pbcSub.Properties.Maximum = 100;
                    pbcSub.Properties.Minimum = 0;

                    // ENTRY may hold subfolders; InstallFiles rebuilds this same path from SECTION
                    // and ENTRY, so both must keep this layout.
                    string downloadPath = localDownloadPath + (string)ht["SECTION"] + "\\" + (string)ht["ENTRY"];

                    FileUtils.CreateDirectory(downloadPath);

                    using (WebClient client = new WebClient())
                    {
                        client.Proxy = null;
                        using (Stream stream = client.OpenRead(new Uri((string)ht["URL"])))
                        {
                            using (Stream targetStream = new FileStream(downloadPath, FileMode.Create, FileAccess.Write, FileShare.None))
                            {
                                int bytesRead = 0;
                                byte[] buffer = new byte[1024];
                                int beforePer = 0;// 이전 진행률을 보관 

                                long downlaodedSize = 0;
                                long fileSize = (long)ht["SIZE"];
                                while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                                {
                                    downlaodedSize += bytesRead;
                                    targetStream.Write(buffer, 0, bytesRead);

                                    // Integer percent of the HEAD size: for a 10,000-byte file the
                                    // first 1,024-byte read gives 1024*100/10000 = 10. With a size
                                    // of 0 or -1 the percent stays 0 for the whole stream.
                                    int per = fileSize > 0 ? (int)((downlaodedSize * 100L) / fileSize) : 0;
                                    // Bars and the KB label move only when the whole percent
                                    // rises, and pbcTotal receives only the rise since its last
                                    // update, which limits repaints to about one per percent.
                                    if (per > beforePer)
                                    {
                                        pbcTotal.Position = pbcTotal.Position + (per - beforePer);
                                        pbcTotal.Update();

                                        pbcSub.Position = per;
                                        pbcSub.Update();

                                        beforePer = per;
                                        totalRecievedFileSize = previousTotalRecievedFileSize + downlaodedSize;
                                        lblTotalSize.Text = "(" + string.Format("{0:0,0}", totalRecievedFileSize / 1024) + " / " + string.Format("{0:0,0}", totalUpdateFileSize / 1024) + " KB)";
                                        Application.DoEvents();
                                    }
                                }

                                // Tops pbcTotal up to this file's full 100 points when the percent
                                // never reached 100, for example when the size was unknown or
                                // fewer bytes arrived than HEAD reported.
                                if (beforePer < 100)
                                {
                                    pbcTotal.Position = pbcTotal.Position + (100 - beforePer);
                                    pbcTotal.Update();
                                }
                                totalRecievedFileSize = previousTotalRecievedFileSize + downlaodedSize;
                                lblTotalSize.Text = "(" + string.Format("{0:0,0}", totalRecievedFileSize / 1024) + " / " + string.Format("{0:0,0}", totalUpdateFileSize / 1024) + " KB)";
                                // Only a finished stream advances this running total; a file that
                                // throws mid-stream leaves it where it was.
                                previousTotalRecievedFileSize = totalRecievedFileSize;
                            }
                        }
                    }
                }
                catch (WebException webEx)
                {
                    faildFileList.Add(ht);

                    // Both branches have already added the entry to faildFileList; the message
                    // text or the HResult only chooses between the missing-file and unknown-error
                    // log lines.
                    if (webEx.Message.Contains("404") || webEx.HResult == -2146233079) //WebException: 원격 서버에서 오류가 발생했습니다. (404) 파일을 찾을 수 없습니다.
                    {
                        SCLog.Error((string)ht["URL"] + " 업데이트 중 오류(원격지에 파일이 없습니다.) : {0}", webEx.Message);
                    }
                    else
                    {
                        SCLog.Error((string)ht["URL"] + " 업데이트 중 알수없는 오류 : {0}", webEx.Message);
                    }
                }
                catch (Exception ex)
                {
                    SCLog.Error((string)ht["URL"] + " 업데이트 중 알수없는 오류 : {0}", ex.Message);
                    faildFileList.Add(ht);
                }
            }

            // Failed entries are persisted through AutoUpdate here, before InstallFiles skips
            // them.
            if (faildFileList.Count > 0)
            {
                lblTitle.Text = string.Format("({0}/{1}) + 개의 업데이트가 완료되었습니다.", updateFiles.Count - faildFileList.Count, updateFiles.Count);
                autoUpdate.StoreLocalUpdateFailedEntry(faildFileList);
            }
            else
            {
                lblTitle.Text = updateFiles.Count + "개의 업데이트가 완료되었습니다.";
            }

            lblSubTitle.Text = "업데이트 완료";

            return true;
        }

        /// <summary>
        /// 다운로드 완료 후 파일들을 인스톨 
        /// </summary>
        private void InstallFiles()
        {
            // Copies each downloaded entry, except those in faildFileList, to a destination chosen
            // by the upper-cased SECTION. BIN goes to the startup folder, LIB to Lib with a GAC
            // install, IMG to Lib\Images, DAT to Dat, PDF to Pdf, and any other section to a
            // folder named by SECTION, also with a GAC install. Paths use SECTION as written, so
            // only the comparison ignores case.
            string installPath = Application.StartupPath;

            tbUpdateLog.AppendText(">> 다운로드 받은 파일의 인스톨을 진행합니다..." + Environment.NewLine);
            // 다운로드 받을 파일 정보가 대이블에서 파일을 읽어 다운로드 받을 폴더에 기록
            foreach (Hashtable ht in updateFileList)
            {
                if (faildFileList.Contains(ht))
                    continue;

                switch (((string)ht["SECTION"]).ToUpper())
                {
                    case "BIN":
                        // A BIN entry whose name contains UPDATE in any case, such as
                        // MyUpdater.exe, gets needRenameFile, so the existing file is moved to
                        // .old before the copy.
                        if (((string)ht["ENTRY"]).ToUpper().IndexOf("UPDATE") > -1)
                        {
                            InstallFiles(localDownloadPath + (string)ht["SECTION"] + "\\" + (string)ht["ENTRY"], installPath + "\\" + (string)ht["ENTRY"], true);
                        }
                        else
                        {
                            InstallFiles(localDownloadPath + (string)ht["SECTION"] + "\\" + (string)ht["ENTRY"], installPath + "\\" + (string)ht["ENTRY"]);
                        }
                        break;
                    case "LIB":
                        InstallFiles(localDownloadPath + (string)ht["SECTION"] + "\\" + (string)ht["ENTRY"], installPath + "\\Lib\\" + (string)ht["ENTRY"], false, true, false);
                        break;
                    case "IMG":
                        InstallFiles(localDownloadPath + (string)ht["SECTION"] + "\\" + (string)ht["ENTRY"], installPath + "\\Lib\\Images\\" + (string)ht["ENTRY"]);
                        break;
                    case "DAT":
                        InstallFiles(localDownloadPath + (string)ht["SECTION"] + "\\" + (string)ht["ENTRY"], installPath + "\\Dat\\" + (string)ht["ENTRY"]);
                        break;
                    case "PDF":
                        // This nppapyrus.dll match is case-sensitive, unlike the section test; a
                        // match passes needRegSvr.
                        if (((string)ht["ENTRY"]).IndexOf("nppapyrus.dll") > -1)
                        {
                            /* 
                             * 팝업이 있던 것일 경우라서 dat도 업데이트 해줘서 cmd를 등록날려줌
                             *  ex) C:\Program Files (x86)\ePapyrus\pdfcmd\cab        file path ex)dat\File2Html\sample.cab
                             *      C:\Program Files (x86)\ePapyrus\pdfcmd\png            dat\File2Html\sample\image\d860b43eaf9e49f7a300cbedbd789aaf.png
                             * 외 다수 무수히 ,,,,
                             * */
                            InstallFiles(localDownloadPath + (string)ht["SECTION"] + "\\" + (string)ht["ENTRY"], installPath + "\\Pdf\\" + (string)ht["ENTRY"], false, false, true);
                            break;
                        }
                        else
                        {
                            InstallFiles(localDownloadPath + (string)ht["SECTION"] + "\\" + (string)ht["ENTRY"], installPath + "\\Pdf\\" + (string)ht["ENTRY"]);
                            break;
                        }
                    default:
                        InstallFiles(localDownloadPath + (string)ht["SECTION"] + "\\" + (string)ht["ENTRY"], installPath + "\\" + (string)ht["SECTION"] + "\\" + (string)ht["ENTRY"], false, true);
                        break;
                }
            }
        }

        /// <summary>
        /// 실제 파일 설치
        /// </summary>
        /// <param name="sourceFile"></param>
        /// <param name="targetFile"></param>
        /// <param name="needGACInstall"></param>
        private void InstallFiles(string sourceFile, string targetFile, bool needRenameFile = false, bool needGACInstall = false, bool needRegSvr = false)
        {
            // Copies one staged file to targetFile and deletes the staged copy. Paths containing
            // Papyrus-PlugIn-sc or pdfcmd are redirected under the fixed Program Files (x86)
            // folder and return early, skipping the rename and GAC steps. Any exception is logged
            // and the staged file is deleted, but the entry is not added to faildFileList.
            // destFileName appends ".old", so Lib\A.dll becomes Lib\A.dll.old.
            string destFileName = Path.Combine(Path.GetDirectoryName(targetFile), Path.GetFileName(targetFile) + ".old");
            try
            {
                tbUpdateLog.AppendText(">> 설치중 : " + Path.GetFileName(targetFile) + Environment.NewLine);  
                SCLog.Info(">> 파일 설치중 : {0}", Path.GetFileName(targetFile));

                if (sourceFile.Contains("Papyrus-PlugIn-sc"))
                {
                    // The part of sourceFile from the marker onward is appended to the fixed
                    // folder, so a staged ...\PDF\Papyrus-PlugIn-sc\nppapyrus.dll goes to
                    // Papyrus-PlugIn-sc\nppapyrus.dll inside it. File.Copy does not create
                    // folders, so that folder must already exist or the catch runs.
                    int index = sourceFile.IndexOf("Papyrus-PlugIn-sc");                    
                    var Foldername = sourceFile.Substring(index);
                    var papyrusPath = Path.Combine(@"C:\Program Files (x86)\ePapyrus", Foldername);

                    File.Copy(sourceFile, papyrusPath, true);
                    File.Delete(sourceFile);
                    //팝업 등록 
                    if (Path.GetFileName(papyrusPath) == "nppapyrus.dll")
                    {
                        // Registration follows the copy, so regsvr32 loads the new file;
                        // PapyrusUnRegistry unregistered the old one before the downloads began.
                        this.RegisterServerInstall(papyrusPath);
                    }
                    return;
                }


                if (sourceFile.Contains("pdfcmd"))
                {
                    int index = sourceFile.IndexOf("pdfcmd");
                    // This tests the staging part of the path before the marker, not the
                    // destination; when it does not exist, the file falls through to the normal
                    // install below.
                    if (Directory.Exists(sourceFile.Substring(0, index)))
                    {
                        var Foldername = sourceFile.Substring(index);
                        var papyrusPath = Path.Combine(@"C:\Program Files (x86)\ePapyrus", Foldername);
                        File.Copy(sourceFile, papyrusPath, true);
                        File.Delete(sourceFile);
                        return;
                    }

                }

                FileUtils.CreateDirectory(targetFile);

                // The existing target is moved aside to .old, replacing any earlier .old file, so
                // the copy below writes a new file instead of overwriting the existing one.
                if (needRenameFile && File.Exists(targetFile))
                {
                    FileUtils.RemoveFile(destFileName);
                    File.Move(targetFile, destFileName);
                    SCLog.Info(">>>> 파일 rename 완료 {0} => {1}", targetFile, destFileName);
                }

                // Overwrite is allowed, and the staged file is removed right after, so the staging
                // folder empties as installs succeed.
                File.Copy(sourceFile, targetFile, true);
                File.Delete(sourceFile);

                if (needGACInstall)
                {
                    GACInstall(targetFile);
                    SCLog.Info(">>> GAC 설치중 : {0}", Path.GetFileName(targetFile));
                }

                if (needRegSvr)
                {
                    SCLog.Info(">>> GAC 설치중 : {0}", Path.GetFileName(targetFile));
                }
            }
            catch (Exception e)
            {
                if (File.Exists(sourceFile))
                    File.Delete(sourceFile);
                SCLog.Error("Exception : {0}", e.Message);
            }

        }

        /// <summary>
        /// Runs regsvr32 /s on the file with no window and redirected output, waits for it, and
        /// returns true once the process has ended. The exit code is not read, so true means
        /// regsvr32 ran; false comes only when starting or waiting throws.
        /// </summary>
        private bool RegisterServerInstall(string filePath)
        {
            bool result = false;
            try
            {
                Process proc = new Process()
                {
                    StartInfo =
                    {
                        FileName = "regsvr32.exe",
                        Arguments = "/s \"" + filePath + "\"",
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true
                    }
                };
                proc.Start();
                proc.WaitForExit();
                proc.Close();

                SCLog.Info(">>> 파일 DLL 등록 성공 {0}", filePath);
                result = true;
            }
            catch (NotImplementedException e)
            {
                SCLog.Error("RegSvr32 등록 실패 했습니다. fileName : {0}, Message : {1}", filePath, e.Message);
            }
            catch (Exception e)
            {
                SCLog.Error("RegSvr32 등록 실패 했습니다. fileName : {0}, Message : {1}", filePath, e.Message);
            }
            return result;
        }

        /// <summary>
        /// DLL이 삭제할 수 있는 상태인지 아닌지 판단
        /// </summary>
        /// <param name="targetFile"></param>
        /// <returns></returns>
        private bool IsUseDLL(string targetFile)
        {
            // Tries to open the file for exclusive read-write access. Any failure, including a
            // missing file or a bad path, counts as in use and returns true; only a successful
            // open returns false.
            try
            {
                using (FileStream stream = File.Open(targetFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    stream.Close();
                }
            }
            catch (IOException)//오류 조건: 파일을 찾을 수 없는 경우 경로에 잘못된 문자가 포함되는 경우 등
            {
                return true;
            }
            catch (Exception)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// GACInstall
        /// </summary>
        /// <param name="filePath">GAC 영역에 설치 할 파일</param>
        private void GACInstall(string filePath)
        {
            try
            {
                // Publish.GacInstall from System.EnterpriseServices.Internal does the install;
                // failures that surface as exceptions are only logged, and the caller carries on.
                Publish publish = new Publish();
                publish.GacInstall(filePath);
            }
            catch (SecurityException e)
            {
                SCLog.Error("GACInstall을 실패 했습니다. fileName : {0}, Message : {1}", filePath, e.Message);
            }
            catch (Exception e)
            {
                SCLog.Error("GACInstall을 실패 했습니다. fileName : {0}, Message : {1}", filePath, e.Message);
            }
        }

        /// <summary>
        /// 확인 버튼 클릭 
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            //본 프로그램이 업데이트 되었을 경우에는 SCApplication을 직접 실행
            if (Path.GetFileName(args[1]) == "SOLNORENApplication.exe")
            {
                // When args[1] names SOLNORENApplication.exe, the program is chosen by
                // applicationType instead of by args; args must hold at least two elements or the
                // index throws.
                StartSolnorenApplication();
            }
            else
            {
                // 원래 실행되던 프로그램을 실행함
                string arg = "";
                // Rejoins args[2] onward with single spaces: {"x", "C:\App\Viewer.exe", "/a", "b"}
                // gives "/a b". Elements that contain spaces are not quoted again.
                for (int i = 2; i < args.Length; i++)
                {
                    arg += args[i];

                    if (i < args.Length - 1)
                        arg += " ";
                }

                // Restarts the program named in args[1] with those arguments, then disposes the
                // form and ends the updater.
                ProcessStartInfo processInfo = new ProcessStartInfo(args[1], arg);
                Process.Start(processInfo);

                Dispose();
                Environment.Exit(0);
            }
        }
    }
}
