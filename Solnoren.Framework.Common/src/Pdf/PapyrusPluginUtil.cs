using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Common.Util;
using System;
using System.IO;

namespace Solnoren.Framework.Common.Pdf
{
    /// <summary>
    /// Papyrus PlugIn 레지스트리 관리
    /// </summary>
    public class PapyrusPluginUtil
    {
        /// <summary>
        /// PlugIn 레지스트리 등록 경로의 문제가 발생해도 평균적인(?) 판단 절차를 통해 해결 시도을 통해 
        /// 추가적인 문의 및 축약을 도모함.
        /// </summary>
        /// <returns>
        /// 초기상태(파일 없음): -99
        /// 성공:0 (ActiveX 컨트롤이 이미 올바른 경로로 등록된 경우)
        /// 성공:1 (정상 export)
        /// 실패:-1 (export 후 현재 등록 상태 가 ActiveX 컨트롤이 정상등록되지 않은상태)
        /// </returns>
        public static int RepairRegistry()
        {
            int result = -99;
            // On 64-bit Windows the plug-in sits in the 32-bit Program Files folder.
            FileInfo plugin = new FileInfo(@"C:\Program Files" + (Environment.Is64BitOperatingSystem ? " (x86)" : string.Empty) + @"\ePapyrus\Papyrus-PlugIn-sc\nppapyrus.dll");

            if (!plugin.Exists)
            {
                // -99 means the plug-in file is not installed, so registration is not attempted.
                return result;
            }
            result = 0;

            string registryPath = RegistryUtils.GetPapyrusPluginPath();

            FileInfo reg = registryPath != null ? new FileInfo(registryPath) : null;

            // Paths are compared case-insensitively; a missing or different registered path
            // triggers re-registration.
            if (reg == null || reg.FullName.ToLower() != plugin.FullName.ToLower())
            {
                string rootExe = @"C:\Windows\System32\regsvr32.exe";
                if (reg != null)
                {
                    // An older registration is removed first so the new path replaces it; both
                    // calls run silently and wait.
                    ProcessUtils.StartProcess(rootExe, $@"/u /s ""{plugin.FullName}""", true);
                }
                ProcessUtils.StartProcess(rootExe, $@"/s ""{plugin.FullName}""", true);

                // Success is judged by the registry afterwards, not by regsvr32's exit code.
                bool isRegist = RegistryUtils.IsPapyrusPluginInstalled();
                
                if (isRegist) 
                {
                    SCLog.Info(@"●●●●●●● Papyrus plugin is installed successfully ●●●●●●●");
                    result = 1;
                }
                else
                {
                    result = -1;
                }
            }
            return result;
        }
        /// <summary>
        /// ActiveX 컨트롤을 등록 해제한다.
        /// </summary>
        public static void UnRegistry()
        {
            FileInfo plugin = new FileInfo(@"C:\Program Files" + (Environment.Is64BitOperatingSystem ? " (x86)" : string.Empty) + @"\ePapyrus\Papyrus-PlugIn-sc\nppapyrus.dll");

            if (plugin.Exists)
            {
                string registryPath = RegistryUtils.GetPapyrusPluginPath();

                FileInfo reg = registryPath != null ? new FileInfo(registryPath) : null;

                string rootExe = @"C:\Windows\System32\regsvr32.exe";

                // Unregistering runs only when the file exists and a registration is found;
                // otherwise nothing happens.
                if (reg != null)
                {
                    ProcessUtils.StartProcess(rootExe, $@"/u /s ""{plugin.FullName}""", true);
                }
            }
        }
    }
}
