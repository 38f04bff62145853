using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Program.Tests.Support;
using Solnoren.Framework.Common.Configuration;
using TorriNex.Component;

namespace Program.Tests.Biz
{
    internal static class BizSession
    {
        /// <summary>
        /// Signs in as a program does: the launch query through SCUtil.GetParamMap (user u1 of
        /// court 000100, program P1, token tk), then the server address of the settings.
        /// </summary>
        public static void Start(StubServer server)
        {
            SCUtil.GetParamMap("scUserId=u1&scCortCd=000100&scDeptCd=D01&scPgmId=P1&scToken=tk&scUrl=" + server.Url);
            new ServerUrlT { Url = server.Url, Port = "" }.SetServerUrl();
        }

        /// <summary>Writes the JSON reply {"data": data} for request path P (as P.json).</summary>
        public static void Reply(this StubServer server, string path, object data) =>
            server.Put(path + ".json", JsonConvert.SerializeObject(new { data }));

        /// <summary>
        /// Puts a stand-in xdg-open first on PATH, as the browser that opens the pages; it writes
        /// each URL it is given as a line of the returned file.
        /// </summary>
        public static string FakeBrowser()
        {
            string dir = TestDirs.NewTemp(), opened = Path.Combine(dir, "opened");
            File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\nprintf '%s\\n' \"$1\" >> '" + opened + "'\n");
            Process.Start("chmod", "+x \"" + Path.Combine(dir, "xdg-open") + "\"").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", dir + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            return opened;
        }
    }

    /// <summary>While alive, records the caption of each modal box opened on this thread and closes it with OK.</summary>
    internal sealed class ModalCloser : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        public readonly List<string> Texts = new List<string>();

        public ModalCloser()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    Texts.Add(form.Text);
                    form.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
        }

        public void Dispose() => timer.Dispose();
    }
}
