using System;
using System.Diagnostics;
using System.Reflection;
using log4net;
using log4net.Config;
using System.Windows.Forms;

namespace Solnoren.Framework.Common.Log
{
    public static class SCLog
    {
        /// <summary>
        /// Skips WrapMessage and the public log method, so frame 0 is the method that called SCLog.
        /// </summary>
        private const int SKIP_FRAMES = 2;
        private static readonly ILog log;

        static SCLog()
        {
            log = LogManager.GetLogger("SolnorenFrameworkCommon");

            // The configuration is read from Dat next to the executable. If that file is missing,
            // log4net stays unconfigured and writes nothing.
            XmlConfigurator.Configure(new System.IO.FileInfo(Application.StartupPath + @"\Dat\ConfigSolnorenFrameworkCommon.log4net"));
        }

        /// <summary>
        /// Prefixes the message with [Class.Method] of the caller.
        /// </summary>
        private static string WrapMessage(string message)
        {
            StackTrace stackTrace = new StackTrace(SKIP_FRAMES, true);
            MethodBase methodBase = stackTrace.GetFrame(0)?.GetMethod();

            return string.Format("[{0}.{1}] {2}",
                methodBase?.DeclaringType?.Name,
                methodBase?.Name,
                message);
        }

        /// <summary>
        /// A message without arguments is logged as it stands, so braces in it (JSON) are kept.
        /// </summary>
        public static void Debug(string message, params object[] args)
        {
            if (log.IsDebugEnabled)
            {
                if (args.Length == 0) log.Debug(WrapMessage(message));
                else log.DebugFormat(WrapMessage(message), args);
            }
        }

        public static void Info(string message, params object[] args)
        {
            if (log.IsInfoEnabled)
            {
                if (args.Length == 0) log.Info(WrapMessage(message));
                else log.InfoFormat(WrapMessage(message), args);
            }
        }

        public static void Error(string message, params object[] args)
        {
            if (args.Length == 0) log.Error(WrapMessage(message));
            else log.ErrorFormat(WrapMessage(message), args);
        }

        public static void Error(Exception exception)
        {
            log.Error(WrapMessage(exception?.Message), exception);
        }

        public static void Error(Exception exception, string message)
        {
            log.Error(WrapMessage(message ?? exception?.Message), exception);
        }
    }
}
