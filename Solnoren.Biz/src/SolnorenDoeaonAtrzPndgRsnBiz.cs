/*
 * Fetches the rows under data.selectDoeaonAtrzPndgRsn through SolnorenDoeaonAtrzPndgRsnDac and
 * returns them as a List<ApprUigynHistVO>. The caller's table is logged, then given the stored
 * request headers under "reqHeader" before the call. Any failure is logged and rethrown.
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
    public class SolnorenDoeaonAtrzPndgRsnBiz
    {
        private RequestHeaders reqHeaders;

        public SolnorenDoeaonAtrzPndgRsnBiz(RequestHeaders requestHeaders)
        {
            this.reqHeaders = requestHeaders;
        }

        // 채부결재보류사유 조회
        public List<ApprUigynHistVO> selectDoeaonAtrzPndgRsn(Hashtable param)
        {
            // Returned unchanged, as an empty list, when the reply is empty or the node has no
            // values.
            List<ApprUigynHistVO> resultList = new List<ApprUigynHistVO>();

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("증인등목록 채부결재 보류사유 정보 생성");

                SCLog.Debug("증인등목록 채부결재 보류사유 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                // Added after logging, so the headers stay out of the log entry.
                param["reqHeader"] = this.reqHeaders;

                SolnorenDoeaonAtrzPndgRsnDac solnorenDoeaonAtrzPndgRsnDac = new SolnorenDoeaonAtrzPndgRsnDac();
                string strResult = solnorenDoeaonAtrzPndgRsnDac.selectDoeaonAtrzPndgRsn(param);

                SCLog.Debug("증인등목록 채부결재 보류사유 정보 다운로드 종료");
                SCLog.Debug("증인등목록 채부결재 보류사유 정보  리스트 생성 시작");

                if (!String.IsNullOrEmpty(strResult))
                {
                    var resultJObject = JObject.Parse(strResult);
                    // HasValues is false for an empty array or for a plain value such as null, so
                    // those replies skip deserialization and give an empty list. A missing data or
                    // selectDoeaonAtrzPndgRsn node makes this line throw NullReferenceException
                    // instead.
                    if (resultJObject["data"]["selectDoeaonAtrzPndgRsn"].HasValues)
                    {
                        resultList = JsonConvert.DeserializeObject<List<ApprUigynHistVO>>(resultJObject["data"]["selectDoeaonAtrzPndgRsn"].ToString());
                    }
                }
                SCLog.Debug("증인등목록 채부결재 보류사유 정보  리스트 생성 종료");

                return resultList;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectDoeaonAtrzPndgRsn() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectDoeaonAtrzPndgRsn() error : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
