using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;

namespace Program.Tests.Support
{
    /// <summary>Runs stubs/Server in its own process on a free loopback port with a fresh data folder.</summary>
    public sealed class StubServer : IDisposable
    {
        public class Request
        {
            public string Method { get; set; }
            public string Path { get; set; }
            public Dictionary<string, string> Headers { get; set; }
            public string Body { get; set; }
        }

        private readonly Process process;
        private readonly string requestLog;

        public string Url { get; }
        public string DataDir { get; }

        public StubServer()
        {
            DataDir = TestDirs.NewTemp();
            // The log sits beside the data folder, not inside it, so a file placed with Put can
            // never overwrite it.
            requestLog = DataDir + ".requests";
            // Binding to port 0 makes the OS pick a free port. The listener is stopped at once so
            // the child process can bind the same number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            process = TestDirs.StartExe(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Server.exe"),
                port + " \"" + DataDir + "\" \"" + requestLog + "\"");
            // Polls up to 100 times at 100 ms, about ten seconds. The first connect that succeeds
            // returns from the constructor.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (TcpClient client = new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException) { Thread.Sleep(100); }
            }
            throw new InvalidOperationException("stand-in server did not start");
        }

        public void Put(string path, string content) => Put(path, System.Text.Encoding.UTF8.GetBytes(content));

        public void Put(string path, byte[] content)
        {
            // Leading slashes are trimmed because Path.Combine would treat "/x" as rooted and drop
            // DataDir.
            string file = Path.Combine(DataDir, path.TrimStart('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, content);
        }

        /// <summary>
        /// Each line of the log is one JSON request. The list is empty before anything is logged or
        /// after ClearRequests.
        /// </summary>
        public List<Request> Requests() => File.Exists(requestLog)
            ? File.ReadAllLines(requestLog).Select(JsonConvert.DeserializeObject<Request>).ToList()
            : new List<Request>();

        public void ClearRequests() => File.Delete(requestLog);

        public void Dispose()
        {
            // Kill throws InvalidOperationException once the process has exited. It is ignored so
            // Dispose still works after a crash or a second call.
            try { process.Kill(); } catch (InvalidOperationException) { }
        }
    }

    public static class TestDirs
    {
        public static string NewTemp()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ProgramTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Starts a .NET Framework program: directly on Windows, through mono elsewhere.</summary>
        public static Process StartExe(string exe, string arguments)
        {
            bool onWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;
            // Under mono the exe path is quoted as the first argument, so a folder with spaces
            // stays one argument.
            ProcessStartInfo info = new ProcessStartInfo(onWindows ? exe : "mono", onWindows ? arguments : "\"" + exe + "\" " + arguments)
            {
                UseShellExecute = false
            };
            return Process.Start(info);
        }
    }
}
