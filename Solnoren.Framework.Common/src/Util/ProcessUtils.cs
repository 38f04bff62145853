using System.Diagnostics;

namespace Solnoren.Framework.Common.Util
{
    public static class ProcessUtils
    {
        /// <summary>
        /// Starts exe with args without a window; with wait, returns after it has ended.
        /// </summary>
        public static void StartProcess(string exe, string args, bool wait)
        {
            using (Process process = Process.Start(new ProcessStartInfo(exe, args) { UseShellExecute = false, CreateNoWindow = true }))
            {
                if (wait) process.WaitForExit();
            }
        }
    }
}
