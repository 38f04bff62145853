using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using EltaVia.Quaneto.Rdr.Log;
using Solnoren.Framework.Common.Util.Update;
using TorriNex.Component;

namespace SolnorenCaseRcrdMgmnt
{
    /// <summary>
    /// Entry point of the case-record manager. The launch query (first argument, as plain or
    /// percent-encoded key=value&amp;… text) sets the session; an update waiting on the update
    /// server is installed by the updater first.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string query = args.Length > 0 ? Uri.UnescapeDataString(args[0]) : string.Empty;
            SCLog.Debug("전달 받은 파라미터 {0}", query);

            // scUserId, scToken, scPgmId, scUrl, ... go to the session; the server URL is scUrl.
            Dictionary<string, string> paramMap = SCUtil.GetParamMap(query);
            SCGlbl.SetServerUrl(null, string.Empty);

            AutoUpdate autoUpdate = new AutoUpdate("SolnorenExternalCaseRecord");
            bool updateRequired = autoUpdate.GetRemoteVersionFile() && autoUpdate.CheckVersionFile();
            autoUpdate.DeleteRemoteFile();
            if (updateRequired)
            {
                // The updater restarts this program with the query after the update.
                string updateQuery = paramMap.ContainsKey("type") ? query : "type=SolnorenExternalCaseRecord&" + query;
                Process.Start(Path.Combine(Application.StartupPath, "SolnorenExternalUpdater.exe"),
                    "\"" + Application.ExecutablePath + "\" \"" + Uri.EscapeDataString(updateQuery) + "\"");
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new SolnorenCsRcrdMngP01());
        }
    }
}
