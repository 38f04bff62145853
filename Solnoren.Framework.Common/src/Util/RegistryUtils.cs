using Microsoft.Win32;
using System;

namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// Reads where the ePapyrus plug-in (PapyrusPlugIn COM class) is registered.
    /// </summary>
    public static class RegistryUtils
    {
        private const string PAPYRUS_CLSID_KEY = @"CLSID\{0F61E0A8-0B79-4849-ABBF-17411D129741}\InprocServer32";

        /// <summary>
        /// The registered DLL path of the plug-in, or null when it is not registered (always off
        /// Windows).
        /// </summary>
        public static string GetPapyrusPluginPath()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return null;
            using (RegistryKey key = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32).OpenSubKey(PAPYRUS_CLSID_KEY))
            {
                return key?.GetValue(null) as string;
            }
        }

        public static bool IsPapyrusPluginInstalled()
        {
            return GetPapyrusPluginPath() != null;
        }
    }
}
