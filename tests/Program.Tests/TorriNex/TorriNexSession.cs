using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Program.Tests.Support;
using TorriNex.Component;
using Xunit;

namespace Program.Tests.TorriNex
{
    /// <summary>TorriNex keeps its session in statics, so its tests run one at a time.</summary>
    [CollectionDefinition("TorriNex", DisableParallelization = true)]
    public class TorriNexCollection { }

    internal static class TorriNexSession
    {
        /// <summary>Signs in against the stand-in server: server URL {Url}/dev/, user u1 of D01, program P1.</summary>
        public static void Start(StubServer server)
        {
            SCGlbl.SetUrl(server.Url);
            SCGlbl.SetServerUrl(null, "/dev", true);
            SCGlbl.SetSCUserId("u1");
            SCGlbl.SetSCPgmId("P1");
            SCGlbl.SetSCToken("tk");
            SCUser.SetUserId("u1");
            SCUser.SetDeptCd("D01");
            SCUser.SetMenuId("M1");
            SCCort.SetCortCd("000100");
        }

        /// <summary>Writes a TransferData reply with the given data for request path P (as P.json).</summary>
        public static void Reply(this StubServer server, string path, object data) =>
            server.Put(path + ".json", JsonConvert.SerializeObject(new { status = 200, message = "success", data }, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
    }

    /// <summary>
    /// While alive, answers every modal dialog the code opens on this thread: records its texts,
    /// lets the test act on it, then closes it with the given result.
    /// </summary>
    internal sealed class DialogWatch : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };
        public readonly List<string> Texts = new List<string>();

        private bool unexpected;

        /// <summary>A watch for code that should open no dialog: leaving it fails with the dialogs' texts.</summary>
        public static DialogWatch None() => new DialogWatch { unexpected = true };

        public DialogWatch(DialogResult answer = DialogResult.OK, Action<Form> act = null)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    Texts.Add(string.Join("\n", All(form).Where(c => c is Label || c is TextBoxBase).Select(c => c.Text).Where(t => t != "")));
                    if (act != null) act(form); else form.DialogResult = answer;
                }
            };
            timer.Start();
        }

        public static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        public void Dispose()
        {
            timer.Dispose();
            if (unexpected && Texts.Count > 0) throw new Xunit.Sdk.XunitException("unexpected dialog: " + string.Join(" | ", Texts));
        }
    }
}
