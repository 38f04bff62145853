/*
 * Sends the program's log messages through one log4net logger named CaseRecordManagement and tags
 * each message with the class and method that called in. The static constructor loads the log4net
 * settings from a file in the Dat folder under the application's startup path, and this happens
 * before any logging method runs. Debug, Info and Warn check the level before walking the stack,
 * while Error, Fatal and PublishException always build the tag.
 */
using log4net;
using log4net.Config;
using EltaVia.Quaneto.Rdr.Data;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace EltaVia.Quaneto.Rdr.Log
{
    public static class SCLog
    {
        private const int SKIP_FRAMES = 2;
        private static readonly ILog log;

        static SCLog()
        {
            log = LogManager.GetLogger("CaseRecordManagement");

            XmlConfigurator.Configure(new System.IO.FileInfo(Application.StartupPath + "\\Dat\\ConfigCaseRecordManagement.log4net"));
           
        }

        /// <summary>
        /// Skipping two frames passes over this method and the public SCLog method that called it,
        /// so frame 0 is the original caller. For example, a call from
        /// SDVCompressManager.CompressSDV produces the prefix [SDVCompressManager.CompressSDV].
        /// </summary>
        private static string WrapMessage(string message)
        {
            StackTrace st = new StackTrace(SKIP_FRAMES, true);
            StackFrame sf = st.GetFrame(0);

            System.Reflection.MethodBase mb = sf.GetMethod();

            return string.Format("[{0}.{1}] {2}", mb.DeclaringType.Name, mb.Name, message);
        }

        public static void Debug(string message, params object[] args)
        {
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

        /// <summary>
        /// Activator needs T to have a constructor that takes one string. The formatted message and
        /// the current stack trace are logged, and the exception is returned rather than thrown.
        /// </summary>
        public static Exception PublishException<T>(string message, params object[] args)
            where T : Exception, new()
        {
            Exception exception = (Exception)Activator.CreateInstance(typeof(T),
                new object[] { string.Format(message, args) });

            log.ErrorFormat(WrapMessage(string.Format("{0} ({1})", exception.Message,
                new StackTrace().ToString().Trim())));

            return exception;
        }
    }
}
