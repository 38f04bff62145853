/*
 * Fetches the original-document list through SolnorenOrgdocLstDac and turns its JSON reply into
 * OrigEDocVO objects. Before the call, the stored request headers are put into the caller's
 * Hashtable under "reqHeader", so the caller's table is changed. A null or empty reply gives an
 * empty list. Otherwise the array at data.selectOrglDocLst is deserialized. Each exception is
 * logged and rethrown.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Solnoren.Dac;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Model.VO;
using TorriNex.Http;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Solnoren.Biz
{
    //원본문서리스트
    public class SolnorenOrgdocLstBiz
    {
        /// <summary>
        /// Set once in the constructor and attached to every query made through this instance.
        /// </summary>
        private RequestHeaders reqHeaders;

        public SolnorenOrgdocLstBiz(RequestHeaders requestHeaders)
        {
            reqHeaders = requestHeaders;
        }

        /// <summary>
        /// 원본문서리스트
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<OrigEDocVO> selectOrglDocLst(Hashtable param)
        {
            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                // This log text names a different operation, so logs for this query appear under
                // that text.
                SCLog.Debug("조서기일별메모수정 시작 : {0}", JsonConvert.SerializeObject(param));

                // Overwrites any "reqHeader" entry the caller already put in the table.
                param["reqHeader"] = reqHeaders;
                SolnorenOrgdocLstDac solnorenDac = new SolnorenOrgdocLstDac();

                string result = solnorenDac.selectOrglDocLst(param);

                // Starts as an empty list, so a null or empty reply returns an empty list rather
                // than null.
                IList<OrigEDocVO> resultLst = new List<OrigEDocVO>();

                if (!String.IsNullOrEmpty(result))
                {                    
                    // Throws if data.selectOrglDocLst is absent.
                    resultLst = JsonConvert.DeserializeObject<List<OrigEDocVO>>(JObject.Parse(result)["data"]["selectOrglDocLst"].ToString());
                }

                SCLog.Debug("조서기일별메모수정 종료");

                return resultLst;
            }
            catch (JsonReaderException ex)
            {
                // Raised by JObject.Parse when the reply is not valid JSON.
                SCLog.Error("selectOrglDocLst() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                // Catches the remaining failures, such as a reply that has no data object.
                SCLog.Error("selectOrglDocLst() error : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
