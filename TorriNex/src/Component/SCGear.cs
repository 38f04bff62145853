/*
 * Keeps one shared static message client and tracks whether it is open, passing its events to a
 * text callback. Connect creates the client on first use, starts the connection and waits about
 * three seconds for the open event to set IsConnect. SendMessage only sends while that flag is
 * true and otherwise hands the text to a fallback. JSON addressed to this component updates the
 * key and web-connection flag in SCGlbl instead of reaching the callback. Close clears the
 * callback and flag but keeps the client, so a later Connect reuses it.
 */
using Dalveren.ProcessBrokerEx;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace TorriNex.Component
{
    public class SCGear
    {
        /// <summary>
        /// Shared by every static member; null until the first Connect, then reused.
        /// </summary>
        private static ProcessBrokerExClient PBExClient;
        /// <summary>
        /// Only the open event sets this to true; init, the error and close events, and Close() set
        /// it to false.
        /// </summary>
        public static bool IsConnect { get; private set; }
        private static Action<string> WGearMessage { get; set; }
        public static bool IsUseLogging { get; set; }
        /// <summary>
        /// Builds a fresh client, wires the four event handlers and resets IsConnect; it runs on
        /// the first Connect and again after Connect catches an exception. When IsUseLogging is
        /// already true, the log file name combines a per-day folder, the process name and id and a
        /// timestamp to the second, so each run writes its own file.
        /// </summary>
        private static void SCGearInit()
        {
            PBExClient = new ProcessBrokerExClient { Timeout = 10 };
            PBExClient.OnOpen += PBExClient_OnOpen;
            PBExClient.OnMessage += PBExClient_OnMessage;
            PBExClient.OnError += PBExClient_OnError;
            PBExClient.OnClose += PBExClient_OnClose;
            IsConnect = false;

            if (IsUseLogging && PBExClient != null)
            {
                Process p = Process.GetCurrentProcess();
                PBExClient.LogPath = @"C:\QuaneTo\ECFS\WGear\log\" + $"{DateTime.Now.ToString("yyyyMMdd")}\\[" 
                    + p.ProcessName + "]" + "_" + p.Id
                    + "_" + $"{DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss")}" + ".log";
            }
        }

        private static void PBExClient_OnClose(object sender, string e)
        {
            IsConnect = false;
            WGearMessage?.Invoke("Close : " + e);
        }

        private static void PBExClient_OnError(object sender, string e)
        {
            IsConnect = false;
            WGearMessage?.Invoke("Error : " + e);
        }

        private static void PBExClient_OnOpen(object sender, string e)
        {
            IsConnect = true;
            WGearMessage?.Invoke("Open : " + e);
        }

        private static void PBExClient_OnMessage(object sender, string e)
        {
            if (SCUtil.IsJson(e))
            {
                JObject obj = JObject.Parse(e);
                string trgtSystem = (string)obj["trgtSystm"];
                string trgtPgm = (string)obj["trgtPgm"];
                string trgtDvs = (string)obj["trgtDvs"];                
                // A message is handled here only when trgtDvs is present, the trgtSystm key equals
                // ObbeFen and trgtPgm equals SCGear; such a message with any other trgtDvs value
                // is dropped without reaching the callback.
                if (trgtDvs != null && "ObbeFen".Equals(trgtSystem) && "SCGear".Equals(trgtPgm))
                {
                    if ("scStgKey".Equals(trgtDvs))
                    {                        
                        // The first key wins: later scStgKey messages are ignored while a
                        // non-empty key is stored.
                        if (SCGlbl.GetSCStgKey() == null || "".Equals(SCGlbl.GetSCStgKey()))
                        {                           
                            SCGlbl.SetSCStgKey((obj["param"]?["scStgKey"]?.ToString()).Trim());
                            SCGlbl.setSCConnectWeb(true);                                                       
                        }
                    }
                    else if ("checkScStgKey".Equals(trgtDvs))
                    {                        
                        if (SCGlbl.GetSCStgKey() != null)
                        {                           
                            string getScStgKey = obj["param"]?["scStgKey"]?.ToString();                            
                            // The web-connection flag is set only when the key matches exactly,
                            // case-sensitively; a mismatch leaves the flag as it was.
                            if (SCGlbl.GetSCStgKey().Equals(getScStgKey))
                            {
                                SCGlbl.setSCConnectWeb(true);                                                               
                            }
                        }
                    }
                }
                else
                {
                    WGearMessage?.Invoke(e);
                }                    
            }            
            else
            {
                WGearMessage?.Invoke(e);
            }
        }

        public static bool Connect(Action<string> wGearMsg = null)
        {
            Application.DoEvents();
            // Each call replaces the callback, so passing null turns off all event messages.
            WGearMessage = wGearMsg;
            if (PBExClient == null)
            {
                SCGearInit();
            }
            try
            {
                // Returns at once only if the open event already fired during the connect call;
                // otherwise control falls through to polling.
                if (PBExClient.ConnectAsync(false, "") && IsConnect)
                {
                    return true;
                }
            }
            catch(Exception ex)
            {
                WGearMessage?.Invoke(ex.Message);
                // Rebuilding here means the next Connect starts from a new client instance.
                SCGearInit();                
                return false;
            }
            Application.DoEvents();
            // Polls 60 times at 50 ms, about three seconds in total, before reporting failure.
            for (int i = 0; i < 60; i++)
            {
                if (IsConnect)
                {
                    return true;
                }
                Thread.Sleep(50);
            }

            return false;
        }

        public static bool SendMessage(string sendMsg, Action<string> fallbackFunc = null)
        {            
            if (PBExClient != null && IsConnect && !string.IsNullOrEmpty(sendMsg))
            {
                if (PBExClient.SendAsync(sendMsg))
                {
                    return true;
                }
            }            

            // The fallback gets the original text whenever it was not sent: not connected, null or
            // empty text, or SendAsync returning false.
            if(fallbackFunc != null)
            {
                fallbackFunc(sendMsg);
            }

            return false;
        }

        public static bool Close()
        {
            PBExClient.Close();
            WGearMessage = null;
            IsConnect = false;
            return true;
        }
    }
}
