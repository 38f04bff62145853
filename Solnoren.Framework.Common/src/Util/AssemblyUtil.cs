/*
 * Reads the GUID attribute value from an assembly file on disk. It returns null instead of
 * throwing when the file is missing, when loading fails for any reason, or when the assembly has
 * no such attribute.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.IO;

namespace Solnoren.Framework.Common.Util
{
    public static class AssemblyUtil
    {
        public static string GetGuid(string assemblyPath)
        {
            FileInfo assemblyInfo = new System.IO.FileInfo(assemblyPath);
            if (!assemblyInfo.Exists) return null;
            System.Reflection.Assembly oAssembly;
            try
            {
                oAssembly = System.Reflection.Assembly.LoadFile(assemblyInfo.FullName);
            }
            catch (System.ArgumentNullException)
            {
                return null;
            }
            catch (System.ArgumentException)
            {
                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
            // Passing true includes inherited attributes. When several match, only the first one's
            // value is returned.
            object[] guidAttributes = oAssembly.GetCustomAttributes(typeof(System.Runtime.InteropServices.GuidAttribute), true);
            if (guidAttributes.Length == 0) return null;
            return ((System.Runtime.InteropServices.GuidAttribute)guidAttributes[0]).Value;
        }

    }
}
