/*
 * Runs the framework's HTTP helpers against a local StubServer and checks both what each helper
 * returns and what the server recorded. Each test starts a session with CommonSession.Start,
 * registers canned replies with server.Put, makes its calls, and then reads server.Requests() for
 * method, path, body and headers in the order the requests were sent. JSON replies are registered
 * under a path ending in .json, and the recorded request paths lack that suffix, while file
 * replies such as /files/a.pdf keep their full name. The session values (URL, user u1, program P1,
 * token tk) and appSettings changes are process-wide, so every test depends on Start running
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Program.Tests.Support;
using Solnoren.Framework.Common.Base;
using Solnoren.Framework.Common.Util;
using Solnoren.Framework.Model;
using Xunit;

namespace Program.Tests.Common
{
    /// <summary>
    /// A DacBase with no members: its Controller value "case" puts its actions under /dev/case/, as
    /// the request paths asserted below show.
    /// </summary>
    [Controller("case")]
    public class CaseDac : DacBase { }

    /// <summary>
    /// Every test here changes process-wide session and configuration state, so the class joins a
    /// named xUnit collection, and tests in one collection never run in parallel.
    /// </summary>
    [Collection("TorriNex")]
    public class HttpTests
    {
        /// <summary>
        /// Header names are compared ordinally and without case, so a check doesn't depend on how
        /// the client cased a header, and the first matching header wins.
        /// </summary>
        static string Header(StubServer.Request r, string name) => r.Headers.FirstOrDefault(x => string.Equals(x.Key, name, StringComparison.OrdinalIgnoreCase)).Value;

        /// <summary>
        /// Byte i is (byte)i, so the content repeats every 256 bytes (Bytes(300)[257] is 1). The
        /// content is the same on every call, so a downloaded file can be compared byte for byte,
        /// and the lengths used here (3, 9, 5000, 6000) tell files apart.
        /// </summary>
        static byte[] Bytes(int n) => Enumerable.Range(0, n).Select(i => (byte)i).ToArray();

        // A REST action through DacBase, one value taken from the reply.
        [Fact]
        public async Task DacPostsToItsControllerAndTakesOneValue()
        {
            // Each test owns its server and disposes it at the end, so no reply or recorded
            // request leaks into another test.
            using (var server = new StubServer())
            {
                CommonSession.Start(server);
                // data holds serverLog as a JSON string of its own, plus csNo "A1" and count 2.
                // The top-level status is 200.
                server.Put("/dev/case/list.json", "{\"status\":200,\"data\":{\"serverLog\":\"{\\\"sql\\\":1}\",\"csNo\":\"A1\",\"count\":2}}");
                // This reply has an errors object instead of data, and its errorMessage becomes
                // the message of the RestfulServiceException expected below.
                server.Put("/dev/case/bad.json", "{\"errors\":{\"errorMessage\":\"no case\"}}");
                server.Put("/dev/case/rows.json", "{\"data\":[{\"csNo\":\"A1\"}]}");
                server.Put("/dev/case/none.json", "{\"status\":200}");
                var dac = new CaseDac();

                // Three path forms: "data/csNo" walks into data, a bare "count" still finds 2
                // inside data, and "@status" reaches the top-level status 200. A leading slash in
                // "/list" hits the same action.
                Assert.Equal("A1", dac.Post<string>("list", new { UserId = "u1" }, "data/csNo"));
                Assert.Equal(2, await dac.PostAsync<int>("/list", new Hashtable(), "count"));
                Assert.Equal(200, dac.Post<int>("list", new Hashtable { { "userId", "u2" } }, "@status"));
                // Parameters may be null. The error reply surfaces as an exception, not as a
                // default value.
                Assert.Equal("no case", (await Assert.ThrowsAsync<RestfulServiceException>(() => dac.PostAsync<string>("bad", null, "x"))).Message);
                // A data that is an array is taken whole, and a path below a missing data gives default.
                Assert.Equal("A1", dac.Post<List<Dictionary<string, string>>>("rows", null, "data")[0]["csNo"]);
                Assert.Equal((null, 0), (dac.Post<string>("none", null, "csNo"), dac.Post<int>("rows", null, "data/count")));

                // Only the three calls to the list action are picked out, in the order they were
                // sent.
                var bodies = server.Requests().Where(r => r.Path == "/dev/case/list").Select(r => JObject.Parse(r.Body)).ToList();
                // The anonymous object's UserId arrives as userId. The empty Hashtable sends none,
                // so the missing token adds nothing before the "|". Every body also carries
                // requestServerLog true.
                Assert.Equal(new[] { "u1|True", "|True", "u2|True" }, bodies.Select(b => b["userId"] + "|" + b["requestServerLog"]));
                // jobUserId follows the userId that was posted (u2), not the session user u1.
                Assert.Equal("u2", (string)bodies[2]["jobUserId"]);
            }
        }

        // A Hashtable posted to the application server or a named one; raw replies.
        [Fact]
        public void PostsAHashtableAndGetsTheRawReply()
        {
            using (var server = new StubServer())
            {
                CommonSession.Start(server);
                // PostExtraSOLNOREN and GetExtraSOLNOREN take the name of this appSettings key,
                // not a URL, and resolve the named server through it.
                CommonSession.SetAppSetting("ExtraServerUrl", server.Url + "/extra");
                server.Put("/dev/doc/save.on.json", "{\"data\":{\"ok\":\"Y\"}}");
                server.Put("/extra/doc/find.json", "{\"data\":\"found\"}");
                var param = new Hashtable { { "userId", "u1" } };

                // The reply comes back as the raw string, not parsed. The action path is appended
                // to the session server URL, which ends in /dev.
                Assert.Equal("{\"data\":{\"ok\":\"Y\"}}", SolnorenHttp.PostSOLNOREN("doc/save.on", param));
                Assert.Equal("{\"data\":\"found\"}", SolnorenHttp.PostExtraSOLNOREN("ExtraServerUrl", "doc/find", new Hashtable()));
                // The GET form keeps the query string of the path it is given.
                Assert.Equal("{\"data\":\"found\"}", SolnorenHttp.GetExtraSOLNOREN("ExtraServerUrl", "/doc/find?q=1"));

                // The order here is the order of the three calls above, which also proves that
                // each call ends with its request already recorded.
                Assert.Equal(new[] { "POST /dev/doc/save.on", "POST /extra/doc/find", "GET /extra/doc/find?q=1" }, server.Requests().Select(r => r.Method + " " + r.Path));
                // jobUserId is copied from the userId entry of the Hashtable.
                Assert.Equal("u1", (string)JObject.Parse(server.Requests()[0].Body)["jobUserId"]);
                // On a missing path this GET helper throws WebException, whereas SolnorenHttp.Get
                // in the last test returns an empty string.
                Assert.Throws<WebException>(() => SolnorenHttp.GetExtraSOLNOREN("ExtraServerUrl", "/none"));
            }
        }

        // Text fetched with the SC headers, and a file downloaded with progress.
        [Fact]
        public async Task FetchesTextWithTheScHeadersAndDownloadsAFile()
        {
            using (var server = new StubServer())
            {
                CommonSession.Start(server);
                server.Put("/api/text.on.json", "{\"data\":{\"serverLog\":\"{log}\",\"v\":1}}");
                server.Put("/files/a.pdf", Bytes(5000));
                // TestDirs.NewTemp gives a fresh folder, so earlier runs leave no files here.
                string dir = TestDirs.NewTemp(), file = Path.Combine(dir, "a.pdf");

                // The reply text comes back whole, serverLog included.
                Assert.Equal("{\"data\":{\"serverLog\":\"{log}\",\"v\":1}}", await new WebRequester("tok", null, null).RequestTextAsync(server.Url + "/api/text.on?a=1"));
                var text = server.Requests().Last();
                // requestServerLog=True is added after the existing query with "&". SC-PgmId and
                // SC-UserId come from the session, and SC-Token is the "tok" passed to the
                // constructor.
                Assert.Equal(("/api/text.on?a=1&requestServerLog=True", "P1", "u1", "tok"), (text.Path, Header(text, "SC-PgmId"), Header(text, "SC-UserId"), Header(text, "SC-Token")));
                // A missing path gives null here, not an exception.
                Assert.Null(await new WebRequester().RequestTextAsync(server.Url + "/none?a=1"));
                server.Put("/api/plain.json", "{\"v\":1}");
                Assert.Equal("{\"v\":1}", await new WebRequester().RequestTextAsync(server.Url + "/api/plain"));
                // A URL without a query gets "?requestServerLog=True" instead.
                Assert.Equal("/api/plain?requestServerLog=True", server.Requests().Last().Path);

                long progress = 0;
                // The parameter object is posted wrapped in bizData (checked two lines below). The
                // progress callback keeps only the last count it was given.
                var result = await new WebFileDownloader().DownloadFileAsync(server.Url + "/files/a.pdf", new { docId = "D1" }, file, (done, total) => progress = done);
                // The final progress count equals the full file size, 5000 bytes.
                Assert.Equal((HttpStatusCode.OK, 5000L), (result.Status, progress));
                Assert.Equal(Bytes(5000), File.ReadAllBytes(file));
                Assert.Equal("{\"bizData\":{\"docId\":\"D1\"}}", server.Requests().Last().Body);

                // The static overload takes a path relative to UpdateServerUrl, so this key must
                // be set first.
                CommonSession.SetAppSetting("UpdateServerUrl", server.Url + "/update");
                server.Put("/update/SolnorenMain/Bin/b.dll", Bytes(3));
                File.WriteAllBytes(Path.Combine(dir, "b.dll"), Bytes(9));
                Assert.True(await WebFileDownloader.DownloadFileAsync("SolnorenMain/Bin/b.dll", Path.Combine(dir, "b.dll")));
                // The 9-byte file already in place is kept as b.dll.back, and the 3-byte download
                // takes its name. Concatenating both files checks the two results in one
                // assertion.
                Assert.Equal(Bytes(3).Concat(Bytes(9)), File.ReadAllBytes(Path.Combine(dir, "b.dll")).Concat(File.ReadAllBytes(Path.Combine(dir, "b.dll.back"))));
                // A file the server lacks: false, and the file in place is kept.
                Assert.False(await WebFileDownloader.DownloadFileAsync("SolnorenMain/Bin/none.dll", Path.Combine(dir, "b.dll")));
                // Still the 3 bytes from the previous download.
                Assert.Equal(Bytes(3), File.ReadAllBytes(Path.Combine(dir, "b.dll")));
            }
        }

        // WebFileDownload's forms; each blocking form returns after its completion callback.
        [Fact]
        public void WebFileDownloadWritesFilesAndCallsBack()
        {
            using (var server = new StubServer())
            {
                CommonSession.Start(server);
                server.Put("/files/a.pdf", Bytes(5000));
                string url = server.Url + "/files/a.pdf", dir = TestDirs.NewTemp();
                var client = new SOLNORENDownload();
                var done = new List<string>();
                long progress = 0;
                // The handler records whether the sender is the client passed in, whether the
                // download failed, and the target file name, which arrives in UserState.
                AsyncCompletedEventHandler completed = (s, e) => done.Add((s == client) + ":" + (e.Error == null) + ":" + Path.GetFileName((string)e.UserState));

                // In this form the fileNm entry of the Hashtable names the target file. Only this
                // call passes a progress callback.
                WebFileDownload.DownloadFileAsync(url, new Hashtable { { "fileNm", Path.Combine(dir, "1.pdf") } }, client, completed, (c, t) => progress = c);
                // Checked right after the call returns, so the callback has already run by then.
                Assert.Equal(new[] { "True:True:1.pdf" }, done);
                // The Otpt form takes the target path as an argument and posts the Hashtable as
                // the body, {"k":"v"}.
                WebFileDownload.DownloadFileOtptAsync(url, new Hashtable { { "k", "v" } }, Path.Combine(dir, "2.pdf"), client, completed);
                Assert.Equal(2, done.Count);
                WebFileDownload.DownloadFileExternalAsync(url, new Hashtable { { "fileNm", Path.Combine(dir, "3.pdf") } }, client, completed);
                Assert.Equal(3, done.Count);
                // The Sync forms take no callback, so 4.pdf and 5.pdf never appear in done.
                WebFileDownload.DownloadFileSync(url, new Hashtable { { "k", "v" } }, Path.Combine(dir, "4.pdf"));
                WebFileDownload.DownloadFileOtptSync(url, new Hashtable { { "k", "v" } }, Path.Combine(dir, "5.pdf"));
                // A missing file still calls back, with an error (6.pdf False).
                WebFileDownload.DownloadFileAsync(server.Url + "/none", new Hashtable { { "fileNm", Path.Combine(dir, "6.pdf") } }, client, completed);
                // A server that can't be reached: the error reaches the callback, and the caller is released.
                WebFileDownload.DownloadFileAsync("http://127.0.0.1:1/none", new Hashtable { { "fileNm", Path.Combine(dir, "7.pdf") } }, client, completed);

                // Only the three asynchronous successes and the two failures appear, in call
                // order.
                Assert.Equal(new[] { "True:True:1.pdf", "True:True:2.pdf", "True:True:3.pdf", "True:False:6.pdf", "True:False:7.pdf" }, done);
                // The 5000 bytes come from the one call that passed a progress callback, 1.pdf.
                Assert.Equal(5000, progress);
                // Only the files that downloaded are compared. The failed 6.pdf and 7.pdf are not
                // read.
                Assert.All(new[] { 1, 2, 3, 4, 5 }, i => Assert.Equal(Bytes(5000), File.ReadAllBytes(Path.Combine(dir, i + ".pdf"))));
                // Only successful downloads from the server are kept: the /none request doesn't
                // start with /files, and the unreachable host records nothing. Index 0 to 4 match
                // 1.pdf to 5.pdf.
                var requests = server.Requests().Where(r => r.Path.StartsWith("/files")).ToList();
                // The first form posts the token "smk", which Start registered as the reply to the
                // token request.
                Assert.Equal("smk", (string)JObject.Parse(requests[0].Body)["smkiToken"]);
                Assert.Equal(("{\"k\":\"v\"}", "tk"), (requests[1].Body, Header(requests[1], "SC-Token")));
                // The External form leaves SC-Token empty and sends the session token as
                // SC-TraceId.
                Assert.Equal(("", "tk"), (Header(requests[2], "SC-Token"), Header(requests[2], "SC-TraceId")));
                // DownloadFileOtptSync sends the configured token t%2Bk percent-decoded, as t+k,
                // not the session token.
                Assert.Equal("t+k", Header(requests[4], "SC-Token"));
                // A file that can't be written reaches the caller.
                Assert.ThrowsAny<IOException>(() => WebFileDownload.DownloadFileSync(url, new Hashtable(), Path.Combine(dir, "none", "4.pdf")));
            }
        }

        // WebFileDownloadExternal, WebFileDownloadIns and the SOLNORENDownload client.
        [Fact]
        public void ExternalAndInstanceDownloadsWriteFilesAndCallBack()
        {
            using (var server = new StubServer())
            {
                CommonSession.Start(server);
                server.Put("/files/a.pdf", Bytes(5000));
                server.Put("/api/p.json", "{\"v\":1}");
                string url = server.Url + "/files/a.pdf", dir = TestDirs.NewTemp();
                var client = new SOLNORENDownload(5000);
                var done = new List<string>();
                // Some asynchronous forms here may return before their callback runs, so the last
                // one is waited for through this event.
                var lastDone = new ManualResetEventSlim();
                // Unlike the earlier handler, this one records only whether the download failed
                // and the file name, then releases the waiter.
                AsyncCompletedEventHandler completed = (s, e) => { done.Add((e.Error == null) + ":" + Path.GetFileName((string)e.UserState)); lastDone.Set(); };

                WebFileDownloadExternal.DownloadFileAsync(url, new Hashtable { { "fileNm", Path.Combine(dir, "1.pdf") } }, client, completed);
                // The External sync form also accepts an anonymous object as parameters.
                WebFileDownloadExternal.DownloadFileSync(url, new { k = "v" }, Path.Combine(dir, "2.pdf"));
                var ins = WebFileDownloadIns.Instance;
                ins.DownloadFileOtptAsync(url, new Hashtable { { "k", "v" } }, Path.Combine(dir, "3.pdf"), client, completed);
                ins.DownloadFileExternalAsync(url, new Hashtable { { "fileNm", Path.Combine(dir, "4.pdf") } }, client, completed);
                Assert.True(ins.DownloadFileSync(url, new Hashtable { { "k", "v" } }, Path.Combine(dir, "5.pdf")));
                ins.DownloadFileOtptSync(url, new Hashtable { { "k", "v" } }, Path.Combine(dir, "6.pdf"));
                // Reset is needed because earlier callbacks have already set the event. Without
                // it, Wait could return before 7.pdf's callback.
                lastDone.Reset();
                ins.DownloadFileAsync(url, new Hashtable { { "fileNm", Path.Combine(dir, "7.pdf") } }, client, completed);
                Assert.True(lastDone.Wait(10000));
                // The instance's Sync form reports a missing file as false, not as an exception,
                // and no callback is involved.
                Assert.False(ins.DownloadFileSync(server.Url + "/none", new Hashtable(), Path.Combine(dir, "8.pdf")));
                // An unreachable host reaches the callback as an error (False:9.pdf).
                ins.DownloadFileOtptAsync("http://127.0.0.1:1/none", new Hashtable(), Path.Combine(dir, "9.pdf"), client, completed);

                Assert.Equal(new[] { "True:1.pdf", "True:3.pdf", "True:4.pdf", "True:7.pdf", "False:9.pdf" }, done);
                Assert.All(new[] { 1, 2, 3, 4, 5, 6, 7 }, i => Assert.Equal(Bytes(5000), File.ReadAllBytes(Path.Combine(dir, i + ".pdf"))));
                var requests = server.Requests().Where(r => r.Path.StartsWith("/files")).ToList();
                // The first External download posts its Hashtable wrapped in bizData. JSON escapes
                // each backslash of a Windows path, hence the Replace. SC-Token is empty and
                // SC-TraceId carries tk.
                Assert.Equal(("{\"bizData\":{\"fileNm\":\"" + Path.Combine(dir, "1.pdf").Replace("\\", "\\\\") + "\"}}", "", "tk"), (requests[0].Body, Header(requests[0], "SC-Token"), Header(requests[0], "SC-TraceId")));
                // Index 4 is the instance's DownloadFileSync (5.pdf), which posts the token reply
                // "smk".
                Assert.Equal("smk", (string)JObject.Parse(requests[4].Body)["smkiToken"]);
                // A target folder that doesn't exist reaches the caller as an IOException.
                Assert.ThrowsAny<IOException>(() => WebFileDownloadExternal.DownloadFileSync(url, new { k = "v" }, Path.Combine(dir, "none", "2.pdf")));

                bool allDone = false;
                client.DownloadFileAllCompleted += () => allDone = true;
                Assert.Equal("{\"v\":1}", client.UploadString(server.Url + "/api/p", "{}"));
                // onDownloadFileAllCompleted raises DownloadFileAllCompleted directly, so the
                // handler above runs without any download.
                client.onDownloadFileAllCompleted();
                Assert.Equal(("POST", true), (server.Requests().Last().Method, allDone));
            }
        }

        // The other HTTP helpers.
        [Fact]
        public void OtherHttpHelpersGetPostAndDownload()
        {
            using (var server = new StubServer())
            {
                CommonSession.Start(server);
                // A non-ASCII value checks that every helper decodes the reply text unchanged.
                server.Put("/api/g.json", "{\"v\":\"가\"}");
                server.Put("/files/a.pdf", Bytes(5000));
                string url = server.Url + "/api/g", dir = TestDirs.NewTemp();

                // Seven calls, compared in order. Get and callWebRequest turn a missing path into
                // "", and webRequest can POST a body.
                Assert.Equal(new[] { "{\"v\":\"가\"}", "", "{\"v\":\"가\"}", "{\"v\":\"가\"}", "{\"v\":\"가\"}", "{\"v\":\"가\"}", "" },
                    new[] { SolnorenHttp.Get(url), SolnorenHttp.Get(server.Url + "/none"), SolnorenHttp.webRequest(url), SolnorenHttp.webRequest(HttpMethod.Post, url, "{\"a\":1}"),
                        SolnorenHttp.callWebClient(url), SolnorenHttp.callWebRequest(url), SolnorenHttp.callWebRequest(server.Url + "/none") });
                // The second argument arrives in the authentication header (checked at requests 7
                // and 8).
                Assert.Equal("{\"v\":\"가\"}", SolnorenHttp.GetSmlr(url, "auth1"));
                Assert.Equal("{\"v\":\"가\"}", SolnorenHttp.PostSmlr(url, "auth2", "{\"b\":2}"));
                // PostSmlr throws on a missing path instead of returning "".
                Assert.Throws<WebException>(() => SolnorenHttp.PostSmlr(server.Url + "/none", "auth2", "{}"));
                Assert.Equal("{\"v\":\"가\"}", HttpUtils.GetUrlContents(url + "?x=a b&y=1"));
                Assert.Equal("{\"v\":\"가\"}", new WebDownload { Timeout = 5000 }.DownloadString(url));
                var client = new SOLNORENDownload();
                var done = new List<string>();
                // The same handler shape as before: sender is the client, no error, and the target
                // file name taken from UserState.
                AsyncCompletedEventHandler completed = (s, e) => done.Add((s == client) + ":" + (e.Error == null) + ":" + Path.GetFileName((string)e.UserState));
                SolnorenHttp.DownloadFileAsync(server.Url + "/files/a.pdf", new Hashtable { { "id", "1" } }, Path.Combine(dir, "1.pdf"), client, completed);
                File.WriteAllBytes(Path.Combine(dir, "2.pdf"), Bytes(6000));
                // No client and no callback. The existing 6000-byte file is replaced by the
                // 5000-byte download.
                SolnorenHttp.DownloadFileAsync(server.Url + "/files/a.pdf", new Hashtable { { "id", "2" } }, Path.Combine(dir, "2.pdf"), null, null);
                Assert.Equal(Bytes(5000), File.ReadAllBytes(Path.Combine(dir, "2.pdf")));
                // A missing file and a server that can't be reached: the caller gets the error.
                Assert.Throws<WebException>(() => SolnorenHttp.DownloadFileAsync(server.Url + "/none", new Hashtable(), Path.Combine(dir, "3.pdf"), client, completed));
                // Both failures also call back with an error before the exception reaches the
                // caller, as the done list shows.
                Assert.Throws<WebException>(() => SolnorenHttp.DownloadFileAsync("http://127.0.0.1:1/none", new Hashtable(), Path.Combine(dir, "4.pdf"), client, completed));
                Assert.Equal(new[] { "True:True:1.pdf", "True:False:3.pdf", "True:False:4.pdf" }, done);

                var requests = server.Requests();
                // Requests 0 to 6 come from the seven calls, 7 to 9 from the Smlr calls, 10 from
                // GetUrlContents (a POST) and 11 from DownloadString.
                Assert.Equal(new[] { "GET", "GET", "GET", "POST", "GET", "GET", "GET", "GET", "POST", "POST", "POST", "GET" }, requests.Take(12).Select(r => r.Method));
                Assert.Equal(("auth1", "auth2", "{\"b\":2}"), (Header(requests[7], "authentication"), Header(requests[8], "authentication"), requests[8].Body));
                // GetUrlContents sends the query as the POST body, and the space in "a b" arrives
                // as %2520.
                Assert.Equal("x=a%2520b&y=1", requests[10].Body);
                // SolnorenHttp.DownloadFileAsync posts its Hashtable wrapped in dma_downloadFile.
                Assert.Equal("{\"dma_downloadFile\":{\"id\":\"2\"}}", requests.Last(r => r.Path == "/files/a.pdf").Body);

                // A command to the channel servlet of the application server's host.
                server.Put("/ecv/servlet/ECVChannelSvl.json", "{\"meta\":{\"isErr\":false},\"data\":{\"k\":\"v\"}}");
                Assert.Equal("v", su.GetValue(su.CallCmd("C1", "a=1"), "k"));
                // The command request goes to the servlet path under the host of the session URL,
                // not under /dev, with the command name as cmd_class ahead of the given query.
                Assert.Equal("/ecv/servlet/ECVChannelSvl?cmd_class=C1&a=1", server.Requests().Last().Path);
            }
        }

        // Each blocking download waits for its own reply: another download ending meanwhile does not release it.
        [Fact]
        public void BlockingDownloadsWaitForTheirOwnReply()
        {
            using (var server = new StubServer())
            {
                CommonSession.Start(server);
                server.Put("/files/a.pdf", Bytes(10));
                string dir = TestDirs.NewTemp();
                var client = new SOLNORENDownload();
                AsyncCompletedEventHandler completed = (s, e) => { };
                // One blocking download form from each of three helpers, run through the same
                // check.
                var downloads = new Action<string, string>[]
                {
                    (url, file) => SolnorenHttp.DownloadFileAsync(url, new Hashtable(), file, null, null),
                    (url, file) => WebFileDownload.DownloadFileAsync(url, new Hashtable { { "fileNm", file } }, client, completed),
                    (url, file) => WebFileDownloadIns.Instance.DownloadFileOtptAsync(url, new Hashtable(), file, client, completed),
                };
                foreach (var download in downloads)
                {
                    var received = new ManualResetEventSlim();
                    var release = new ManualResetEventSlim();
                    // ServeOnce returns a URL. When that URL's request arrives, it signals
                    // received and holds its "held" reply until release is set or 10 seconds pass.
                    string held = Program.Tests.TorriNex.SCHttpTests.ServeOnce(200, null, "held", () => { received.Set(); release.Wait(10000); });
                    // The held download runs on a worker thread, so this thread can start a second
                    // one.
                    var first = Task.Run(() => download(held, Path.Combine(dir, "held.pdf")));
                    Assert.True(received.Wait(10000));
                    // This download is answered at once and completes on the test thread while the
                    // first is still held.
                    download(server.Url + "/files/a.pdf", Path.Combine(dir, "a.pdf"));
                    // The first download must still be waiting 500 ms after the second has
                    // finished.
                    Assert.False(first.Wait(500));
                    release.Set();
                    Assert.True(first.Wait(10000));
                    // Once released, the first download finishes and writes the held reply into
                    // its own file.
                    Assert.Equal("held", File.ReadAllText(Path.Combine(dir, "held.pdf")));
                }
            }
        }
    }
}
