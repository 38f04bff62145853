/*
 * Tests the TorriNex HTTP layer and the launch query. Session values travel through GetPcPgmArgv
 * and come back through GetParamMap. Posts carry the SC headers set by TorriNexSession.Start, and
 * a call with a missing header is refused before anything is sent. Error replies become exception
 * or callback text, and files download and upload. Most tests use StubServer's canned replies;
 * ServeOnce answers a single request on a fresh HttpListener when a status code or
 * Content-Disposition header must be set by hand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Program.Tests.Support;
using TorriNex.Component;
using TorriNex.Http;
using Xunit;

namespace Program.Tests.TorriNex
{
    /// <summary>
    /// Shares the non-parallel "TorriNex" collection, since these tests rewrite the same session
    /// statics as SCCacheTests.
    /// </summary>
    [Collection("TorriNex")]
    public class SCHttpTests
    {
        // The session goes from program to program as a launch query.
        [Fact]
        public void LaunchQueryCarriesTheSessionToTheNextProgram()
        {
            // The URL holds a space and the token holds + and =, so the query must encode and
            // decode them without loss.
            SCGlbl.SetSCStgKey("0123456789abcdef");
            SCGlbl.SetProfile("real");
            SCGlbl.SetUrl("http://127.0.0.1:1/a b");
            SCGlbl.SetSCToken("t+k=");
            SCGlbl.SetSCPgmId("P1");
            SCUser.SetUserId("u1");
            SCUser.SetDeptCd("D01");
            SCUser.SetMenuId("M1");
            SCUser.SetTestUserCtnUserId("");
            SCCort.SetCortCd("000100");
            // csNo is an extra parameter that should come back apart from the session values.
            string query = SCUtil.GetPcPgmArgv(new Dictionary<string, string> { { "csNo", "2024가단1" } });

            // Clears or overwrites the session values, so the asserts below prove GetParamMap
            // restored them from the query.
            SCGlbl.SetUrl(""); SCGlbl.SetSCToken(""); SCGlbl.SetSCPgmId(""); SCGlbl.SetSCUserId("");
            SCUser.SetDeptCd("X"); SCCort.SetCortCd("X");
            Dictionary<string, string> rest = SCUtil.GetParamMap(query);

            // Only the extra parameter is returned; the session values go back into the statics
            // instead.
            Assert.Equal(new[] { "csNo=2024가단1" }, rest.Select(x => x.Key + "=" + x.Value));
            Assert.Equal(("http://127.0.0.1:1/a b", "t+k=", "P1", "u1", "D01", "000100", "0123456789abcdef"),
                (SCGlbl.GetUrl(), SCGlbl.GetSCToken(), SCGlbl.GetSCPgmId(), SCGlbl.GetSCUserId(), SCUser.GetDeptCd(), SCCort.GetCortCd(), SCGlbl.GetSCStgKey()));
            // A round trip through Encode and Decode with a space, +, & and = must return the same
            // text.
            Assert.Equal("사건 a+b&c=d", SCUtil.Decode(SCUtil.Encode("사건 a+b&c=d")));
        }

        // Calls to the SC server carry the SC headers and a JSON body.
        [Fact]
        public async Task PostsJsonWithTheScHeaders()
        {
            using (var server = new StubServer())
            {
                TorriNexSession.Start(server);
                server.Reply("/dev/api/echo.on", new { answer = "42" });
                string url = server.Url + "/dev/api/echo.on";

                // The synchronous call returns the reply text, which holds the canned data.
                Assert.Contains("\"answer\":\"42\"", SCHttp.HttpWebRequest(url, "{\"q\":\"가\"}"));
                string asyncReply = null;
                // The async form reports through a callback; the test joins success flag and text,
                // so success reads "True…".
                await SCHttp.HttpWebRequestAsync(url, "{\"q\":2}", (ok, text) => asyncReply = ok + text);

                Assert.StartsWith("True", asyncReply);
                var requests = server.Requests();
                // Both calls went as POST with their bodies unchanged, Korean text included.
                Assert.Equal(new[] { "POST {\"q\":\"가\"}", "POST {\"q\":2}" }, requests.Select(r => r.Method + " " + r.Body));
                // Header values come from Start: user u1, program P1, token tk.
                Assert.All(requests, r => Assert.Equal(("u1", "P1", "tk"), (r.Headers["SC-Userid"], r.Headers["SC-Pgmid"], r.Headers["SC-Token"])));
            }
        }

        [Fact]
        public async Task RefusesCallsWithoutAllScHeaders()
        {
            using (var server = new StubServer())
            {
                TorriNexSession.Start(server);
                // An empty token is enough to refuse the call.
                SCGlbl.SetSCToken("");
                string url = server.Url + "/dev/api/echo.on";

                // With true as the third argument the refusal surfaces as an Exception with this
                // message.
                Assert.Equal("Request Headers 정보가 없습니다.", Assert.Throws<Exception>(() => SCHttp.HttpWebRequest(url, "{}", true)).Message);
                string asyncReply = null;
                await SCHttp.HttpWebRequestAsync(url, "{}", (ok, text) => asyncReply = ok + text);
                Assert.Equal("FalseRequest Headers 정보가 없습니다.", asyncReply);
                // Neither refused call reached the server.
                Assert.Empty(server.Requests());
            }
        }

        [Fact]
        public async Task ErrorReplyBecomesTheErrorText()
        {
            using (var server = new StubServer())
            {
                TorriNexSession.Start(server);
                // One error shape puts the message under errors.errorMessage.
                string url = ServeOnce(500, null, "{\"status\":500,\"errors\":{\"errorCode\":\"E01\",\"errorMessage\":\"권한 없음\"}}");
                Assert.Contains("ErrorMessage : 권한 없음", Assert.Throws<Exception>(() => SCHttp.HttpWebRequest(url, "{}", true)).Message);

                // The other shape has a top-level message; both become "ErrorMessage : …" text.
                url = ServeOnce(500, null, "{\"status\":500,\"message\":\"fail\",\"statusFlag\":\"F\"}");
                string asyncReply = null;
                await SCHttp.HttpWebRequestAsync(url, "{}", (ok, text) => asyncReply = ok + text);
                Assert.StartsWith("False", asyncReply);
                Assert.Contains("ErrorMessage : fail", asyncReply);
            }
        }

        // Downloads are named from Content-Disposition; uploads go as multipart.
        [Fact]
        public async Task DownloadsAndUploadsFiles()
        {
            using (var server = new StubServer())
            {
                TorriNexSession.Start(server);
                byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4 test");
                server.Put("/dev/files/report.pdf", pdf);
                string dir = TestDirs.NewTemp();

                // The file is saved as report.pdf with the exact bytes served.
                Assert.True(SCHttp.DownloadFile(server.Url + "/dev/files/report.pdf", dir, "{\"id\":1}", true));
                Assert.Equal(pdf, File.ReadAllBytes(Path.Combine(dir, "report.pdf")));

                string saved = null; int progress = 0;
                // The last progress count equals the full 13 bytes of the file, and the completion
                // callback gives the saved path.
                await SCHttp.DownloadFileAsync(server.Url + "/dev/files/report.pdf", TestDirs.NewTemp(), "{}", (ok, path, read, total) => progress = read, (ok, path, json) => saved = ok + ":" + Path.GetFileName(path));
                Assert.Equal(("True:report.pdf", pdf.Length), (saved, progress));

                // Put instead of Reply, so the body is exactly this text and the callback must
                // return it verbatim.
                server.Put("/dev/upload.on.json", "{\"status\":200}");
                string uploaded = null;
                // One file a.txt and one form field csNo go in a single multipart request.
                await SCHttp.UploadMultipleFilesAsync(server.Url + "/dev/upload.on", new Dictionary<string, byte[]> { { "a.txt", Encoding.ASCII.GetBytes("hello") } }, new Dictionary<string, string> { { "csNo", "7" } }, (ok, body) => uploaded = ok + body);
                Assert.Equal("True{\"status\":200}", uploaded);
                var upload = server.Requests().Last();
                // The upload also carries the session token header.
                Assert.Equal("tk", upload.Headers["SC-Token"]);
                Assert.Contains("filename=a.txt", upload.Body);
                Assert.Contains("hello", upload.Body);
                Assert.Contains("name=csNo", upload.Body);
            }
        }

        [Fact]
        public void DownloadNameKeepsEveryLetterOfAnUnquotedName()
        {
            using (var server = new StubServer())
            using (DialogWatch.None())
            {
                TorriNexSession.Start(server);
                string dir = TestDirs.NewTemp();
                // An unquoted filename after "filename=" is kept whole.
                Assert.True(SCHttp.DownloadFile(ServeOnce(200, "attachment; filename=plain.txt", "abc"), dir, "{}", true));
                Assert.Equal(new[] { "plain.txt" }, Directory.GetFiles(dir).Select(Path.GetFileName));
                // Without a filename the file gets a new GUID name, not a piece of the header.
                string other = TestDirs.NewTemp();
                Assert.True(SCHttp.DownloadFile(ServeOnce(200, "attachment", "abc"), other, "{}", true));
                Assert.True(Guid.TryParse(Path.GetFileName(Directory.GetFiles(other).Single()), out _));
            }
        }

        /// <summary>Answers one request with the given status, Content-Disposition and body (for replies the stand-in server does not give), after <paramref name="answering"/> returns.</summary>
        internal static string ServeOnce(int status, string disposition, string body, Action answering = null)
        {
            // Port 0 lets the OS choose a free port; the probe is stopped so HttpListener can bind
            // the same port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            // The prefix ends with "/", as HttpListener requires.
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // Only one BeginGetContext is issued, so exactly one request is answered before the
            // listener closes.
            listener.BeginGetContext(ar =>
            {
                HttpListenerResponse response = listener.EndGetContext(ar).Response;
                // answering runs before the status is written, while the client still waits for
                // its reply.
                answering?.Invoke();
                response.StatusCode = status;
                if (disposition != null) response.AddHeader("Content-Disposition", disposition);
                // The body is UTF-8 with its length set before writing.
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
                listener.Close();
            }, null);
            // The returned URL adds a path under the registered prefix, so the listener receives
            // it.
            return url + "x.on";
        }
    }
}
