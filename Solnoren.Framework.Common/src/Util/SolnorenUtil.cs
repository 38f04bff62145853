using Solnoren.Framework.Common.Configuration;
using Solnoren.Framework.Common.Extensions;
using Solnoren.Framework.Common.Log;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using TorriNex.Component;

namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// Program settings, tokens and the launching of other programs and web pages.
    /// </summary>
    public static class SolnorenUtil
    {
        /// <summary>
        /// Session id sent, Base64-encoded, in the SID header of external downloads.
        /// </summary>
        public static string SID { get; set; } = string.Empty;

        /// <summary>
        /// The program's appSettings value, or defaultValue (null) when the key is missing.
        /// </summary>
        public static string GetConfigValue(string key, string defaultValue = null)
        {
            return ConfigurationManager.AppSettings[key] ?? defaultValue;
        }

        /// <summary>
        /// The stage whose configured REST server has the url's scheme, host and port; Product
        /// when none has.
        /// </summary>
        public static DevOpsMode GetDevMode(string url)
        {
            var serverUrls = ServerSettings.GetInstance()?.ServerUrls;
            string root = new Uri(url).GetLeftPart(UriPartial.Authority);
            foreach (DevOpsMode mode in new[] { DevOpsMode.Localhost, DevOpsMode.Development, DevOpsMode.Staging, DevOpsMode.Product })
            {
                string stageUrl = serverUrls?[mode]?.Restful?.Url;
                if (!string.IsNullOrWhiteSpace(stageUrl) && new Uri(stageUrl).GetLeftPart(UriPartial.Authority) == root)
                {
                    return mode;
                }
            }
            return DevOpsMode.Product;
        }

        /// <summary>
        /// The token configured for the stage of url, still escaped; null without server settings.
        /// </summary>
        public static string GetToken(string url)
        {
            if (ServerSettings.GetInstance() == null) return null;
            return ServerSettings.GetServer(GetDevMode(url))?.Restful?.Token;
        }

        /// <summary>
        /// The token of the signed-in session held in SCGlbl.
        /// </summary>
        public static string GetLocalToken()
        {
            return SCGlbl.GetSCToken();
        }

        public static string GetSmkiToken()
        {
            return SCUtil.GetSmkiToken();
        }

        /// <summary>
        /// Finds pdfcmd.exe: at the path of the "PdfcmdPath" setting, else in the ePapyrus folder.
        /// </summary>
        public static bool PdfcmdCheck(ref string pdfCmdPath)
        {
            foreach (string path in new[] { GetConfigValue("PdfcmdPath"), @"C:\PROGRA~2\ePapyrus\Papyrus-PlugIn-sc\pdfcmd.exe" })
            {
                if (!string.IsNullOrWhiteSpace(path) && File.Exists(path))
                {
                    pdfCmdPath = path;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the document viewer (SOLNOREN301) for the case in htProcInfo, or its web page when
        /// the viewer is not installed.
        /// </summary>
        public static void RunSolnoren301(Hashtable htProcInfo)
        {
            string parameters = StringUtils.ConvertToQueryStringBase(htProcInfo.Cast<DictionaryEntry>().ToDictionary(x => x.Key.ToString(), x => x.Value?.ToString()), true);
            FileInfo fileInfo = new FileInfo(@"C:\WORK\solnoren\SOLNORENApplication.exe");
            if (fileInfo.Exists)
            {
                Process.Start(new ProcessStartInfo { FileName = fileInfo.FullName, Arguments = parameters, UseShellExecute = true });
            }
            else
            {
                RunWebPopup(GetConfigValue("SolnorenServerUrl") + "/sgvi/ui/sgvi000/SGVI001M01.xml?" + parameters.TrimStart('&'));
            }
        }

        /// <summary>
        /// Opens the install page of the program named by appType.
        /// </summary>
        public static void RunInstallPopup(string appType, string parameters, bool isUpdate)
        {
            RunWebPopup(GetConfigValue("InstallPageUrl") + "?appType=" + appType + "&update=" + (isUpdate ? "Y" : "N") + parameters);
        }

        /// <summary>
        /// Opens url in the default web browser.
        /// </summary>
        public static void RunWebPopup(string url)
        {
            SCLog.Info("RunWebPopup : " + url);
            // Off Windows a URL is no program to start: xdg-open hands it to the desktop's browser.
            Process.Start(Environment.OSVersion.Platform == PlatformID.Win32NT ? new ProcessStartInfo { FileName = url, UseShellExecute = true } : new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false });
        }
    }
}
