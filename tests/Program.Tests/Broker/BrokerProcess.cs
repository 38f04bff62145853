using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json.Linq;
using TorriNex.Component;

namespace Program.Tests.Broker
{
    /// <summary>Runs stubs/ProcessBroker (broker and web shell stand-in) in its own process and keeps the lines it prints.</summary>
    public sealed class BrokerProcess : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();

        public BrokerProcess(string key)
        {
            // SCGear waits 3 s for the pipes to open on pool threads: keep the pool from starting short.
            ThreadPool.SetMinThreads(32, 32);
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProcessBroker.exe");
            bool onWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            process = new Process
            {
                StartInfo = new ProcessStartInfo(onWindows ? exe : "mono", (onWindows ? "" : "\"" + exe + "\" ") + key)
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    WorkingDirectory = Path.GetDirectoryName(exe)
                }
            };
            process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.Start();
            process.BeginOutputReadLine();
            WaitLine(l => l.StartsWith("listening "));
        }

        public string WaitLine(Func<string, bool> match, int skip = 0, int timeoutMs = 10000)
        {
            for (int waited = 0; waited < timeoutMs; waited += 50)
            {
                lock (lines)
                {
                    string line = lines.Where(match).Skip(skip).FirstOrDefault();
                    if (line != null) return line;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("stand-in broker printed no matching line:\n" + string.Join("\n", Lines()));
        }

        /// <summary>The message with trgtDvs <paramref name="trgtDvs"/> that the shell received (the n-th one, counting from 0).</summary>
        public JObject WaitMessage(string trgtDvs, int n = 0)
        {
            string line = WaitLine(l => l.StartsWith("message ") && (string)JObject.Parse(l.Substring(8))["trgtDvs"] == trgtDvs, n);
            return JObject.Parse(line.Substring(8));
        }

        public List<string> Lines()
        {
            lock (lines) return lines.ToList();
        }

        /// <summary>Closes SCGear before the broker goes, so that no close from a dying broker overlaps it.</summary>
        public void Dispose()
        {
            if (SCGear.IsConnect) SCGear.Close();
            try { process.Kill(); } catch (InvalidOperationException) { }
        }
    }
}
