/*
 * Runs four lookups, each through a fresh SolnorenCaseRecordMainDac, and returns the text of each
 * reply's data.result node. The methods share one shape and differ only in the data-access method
 * they call and in their log wording. No request headers are added and nothing is caught, so parse
 * errors and missing-node errors go straight to the caller without an error log.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Solnoren.Dac;
using Solnoren.Framework.Common.Log;
using System;
using System.Collections;

namespace Solnoren.Biz
{
    public class SolnorenCaseRecordMainBiz
    {
        /// <summary>
        /// Returns "" for a null or empty reply. Otherwise it returns the ToString of data.result:
        /// bare text when that node is a JSON string, so {"data":{"result":"abc"}} gives abc, and
        /// indented JSON text when the node is an object or array.
        /// </summary>
        public string selectDocsXml(Hashtable param)
        {
            SCLog.Debug("--------------------------------------------------------------------------------");
            SCLog.Debug("사건기록목록 조회 시작 : {0}", JsonConvert.SerializeObject(param));
            string result = "";
            SolnorenCaseRecordMainDac dac = new SolnorenCaseRecordMainDac();
            String responseData = dac.selectDocsXml(param);
            if (!String.IsNullOrEmpty(responseData))
            {
                // A reply without data, or with data but no result, makes this chain throw
                // NullReferenceException.
                result = JObject.Parse(responseData)["data"]["result"].ToString();
            }
            SCLog.Debug("사건기록목록 조회 종료");

            return result;
        }

        /// <summary>
        /// Same steps as selectDocsXml but calls the dac's selectDocsXmlExternal; the log text is
        /// identical, so the logs do not tell the two apart.
        /// </summary>
        public string selectDocsXmlExternal(Hashtable param)
        {
            SCLog.Debug("--------------------------------------------------------------------------------");
            SCLog.Debug("사건기록목록 조회 시작 : {0}", JsonConvert.SerializeObject(param));
            string result = "";
            SolnorenCaseRecordMainDac dac = new SolnorenCaseRecordMainDac();
            String responseData = dac.selectDocsXmlExternal(param);
            if (!String.IsNullOrEmpty(responseData))
            {
                result = JObject.Parse(responseData)["data"]["result"].ToString();
            }
            SCLog.Debug("사건기록목록 조회 종료");

            return result;
        }

        public string selectMyCaseInfo(Hashtable param)
        {
            SCLog.Debug("--------------------------------------------------------------------------------");
            SCLog.Debug("나의 사건정보 조회 시작 : {0}", JsonConvert.SerializeObject(param));
            string result = "";
            SolnorenCaseRecordMainDac dac = new SolnorenCaseRecordMainDac();
            String responseData = dac.selectMyCaseInfo(param);
            if (!String.IsNullOrEmpty(responseData))
            {
                result = JObject.Parse(responseData)["data"]["result"].ToString();
            }
            SCLog.Debug("나의 사건정보 조회 종료");

            return result;
        }
        public string testSGVO(Hashtable param)
        {
            SCLog.Debug("--------------------------------------------------------------------------------");
            SCLog.Debug("테스트 조회 시작 : {0}", JsonConvert.SerializeObject(param));
            string result = "";
            SolnorenCaseRecordMainDac dac = new SolnorenCaseRecordMainDac();
            String responseData = dac.testSGVO(param);
            if (!String.IsNullOrEmpty(responseData))
            {
                result = JObject.Parse(responseData)["data"]["result"].ToString();
            }
            SCLog.Debug("테스트 조회 종료");

            return result;
        }
    }
}
