using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace Program.Tests.Support
{
    /// <summary>Finds and clicks the X windows of a program running under Xvfb (xdotool), as a user would.</summary>
    public static class Screen
    {
        private static string Xdotool(string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo("xdotool", arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(info))
            {
                // Standard output is read to the end before waiting, so a full pipe cannot block
                // the child from exiting.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>The visible window (form or control) with exactly this title, or null.</summary>
        public static string FindWindow(string name)
        {
            // An empty name pattern matches every visible window. Each title is then compared
            // exactly, without xdotool's trailing newline.
            return Xdotool("search --onlyvisible --name \"\"")
                .Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .FirstOrDefault(id => Xdotool("getwindowname " + id).TrimEnd('\n') == name);
        }

        public static string WaitForWindow(string name, int seconds = 30)
        {
            // Polls every 300 ms and returns null once the time runs out.
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(300))
            {
                string id = FindWindow(name);
                if (id != null) return id;
            }
            return null;
        }

        /// <summary>
        /// Clicks 5, 5 from the window's top-left corner.
        /// </summary>
        public static void Click(string windowId) => Xdotool("mousemove --window " + windowId + " 5 5 click 1");

        public static bool WaitUntil(Func<bool> condition, int seconds = 30)
        {
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(200))
                if (condition()) return true;
            // One last check after the deadline counts a condition that became true during the
            // final sleep.
            return condition();
        }
    }
}
