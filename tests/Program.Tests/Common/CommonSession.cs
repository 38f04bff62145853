using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;
using Program.Tests.Support;
using Solnoren.Framework.Common.Configuration;
using Solnoren.Framework.Common.Util;
using TorriNex.Component;

namespace Program.Tests.Common
{
    internal static class CommonSession
    {
        /// <summary>
        /// Signs in against the stand-in server (server URL {Url}/dev, user u1, program P1, token tk),
        /// points the configured Development stage (the current one, see App.config) at it and
        /// answers the SMKI token request.
        /// </summary>
        public static void Start(StubServer server)
        {
            SCGlbl.SetUrl(server.Url);
            SCGlbl.SetServerUrl(null, "/dev", false);
            SCGlbl.SetSCUserId("u1");
            SCGlbl.SetSCPgmId("P1");
            SCGlbl.SetSCToken("tk");
            ServerSettings.GetServer(DevOpsMode.Development).Restful.Url = server.Url;
            server.Put("/smki/smkifile/selectToken.on.json", "{\"status\":200,\"data\":{\"token\":\"smk\"}}");
        }

        /// <summary>
        /// Sets (null: removes) an appSettings value of the test run in memory. Mono parses the
        /// configuration once and keeps it in ClientConfigurationSystem.cfg, handing out a fresh
        /// collection on each read; .NET Framework hands out one read-only collection.
        /// </summary>
        public static void SetAppSetting(string key, string value)
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            object system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            if (system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(system) is Configuration cfg)
            {
                cfg.AppSettings.Settings.Remove(key);
                if (value != null) cfg.AppSettings.Settings.Add(key, value);
                return;
            }
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(settings, false);
            if (value != null) settings[key] = value; else settings.Remove(key);
        }
    }
}
