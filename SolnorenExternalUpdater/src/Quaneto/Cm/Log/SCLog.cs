/*
 * Writes log4net messages for the updater, each prefixed with the type and method that called into
 * this class, as in "[Program.Main] text". The static constructor fetches the logger and loads its
 * configuration from Dat\ConfigurationExternalUpdater.log4net under the startup folder before any
 * method here runs. Every public method passes its text through WrapMessage, which walks the stack
 * to find that caller.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Config;
using System.Windows.Forms;

namespace Quaneto.Cm.Log
{
    public static class SCLog
    {
        /// <summary>
        /// Frames skipped by WrapMessage: its own frame and the public SCLog method that called it,
        /// so frame 0 is the code outside this class.
        /// </summary>
        private const int SKIP_FRAMES = 2;
        private static readonly ILog log;

        static SCLog()
        {
            log = LogManager.GetLogger("ExternalUpdater");

            XmlConfigurator.Configure(new System.IO.FileInfo(Application.StartupPath + @"\Dat\ConfigurationExternalUpdater.log4net"));
        }

        private static string WrapMessage(string message)
        {
            StackTrace stackTrace = new StackTrace(SKIP_FRAMES, true);
            MethodBase methodBase = stackTrace.GetFrame(0).GetMethod();

            return string.Format("[{0}.{1}] {2}",
                methodBase.DeclaringType.Name,
                methodBase.Name,
                message);
        }

        public static void Debug(string message, params object[] args)
        {
            // The level check comes first so the stack walk only happens when the message will be
            // written; Error and Fatal walk the stack every time.
            if (log.IsDebugEnabled)
            {
                log.DebugFormat(WrapMessage(message), args);
            }
        }

        public static void Info(string message, params object[] args)
        {
            if (log.IsInfoEnabled)
            {
                log.InfoFormat(WrapMessage(message), args);
            }
        }

        public static void Warn(string message, params object[] args)
        {
            if (log.IsWarnEnabled)
            {
                log.WarnFormat(WrapMessage(message), args);
            }
        }

        public static void Error(string message, params object[] args)
        {
            log.ErrorFormat(WrapMessage(message), args);
        }

        public static void Fatal(string message, params object[] args)
        {
            log.FatalFormat(WrapMessage(message), args);
        }

        public static Exception PublishException<T>(string message, params object[] args)
                   where T : System.Exception,
                   new()
        {
            // T must also have a public constructor taking one string. The exception is logged
            // with the current stack and returned unthrown for the caller to throw.
            T ex = (T)Activator.CreateInstance(typeof(T), new object[] { string.Format(message, args) });

            log.ErrorFormat(WrapMessage(string.Format("{0} ({1})", ex.Message, new StackTrace().ToString().Trim())));
            return ex;
        }
    }
}
