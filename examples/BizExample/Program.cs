// Example: a program's session and one business call against the stand-in server (stubs/Server).
// The session is set as the suite's programs set it: the launch query through TorriNex's
// SCUtil.GetParamMap, then the server address from the settings; then the case-record manager's
// call SolnorenCaseRecordMainBiz.selectMyCaseInfo prints the case the server answers.
// Usage: BizExample.exe [server url, default http://127.0.0.1:8090]
using System;
using System.Collections;
using System.Text;
using Solnoren.Biz;
using Solnoren.Framework.Common.Configuration;
using TorriNex.Component;

namespace BizExample
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://127.0.0.1:8090";
            Console.OutputEncoding = new UTF8Encoding(false);

            SCUtil.GetParamMap("scUserId=user01&scCortCd=000100&scDeptCd=D01&scPgmId=SolnorenCaseRcrdMgmnt&scToken=token01&scUrl=" + url);
            new ServerUrlT { Url = url, Port = "" }.SetServerUrl();

            var param = new Hashtable { { "cortCd", SCCort.GetCortCd() }, { "csNo", "2024가합1234" }, { "userId", SCGlbl.GetSCUserId() } };
            Console.WriteLine(new SolnorenCaseRecordMainBiz().selectMyCaseInfo(param));
        }
    }
}
