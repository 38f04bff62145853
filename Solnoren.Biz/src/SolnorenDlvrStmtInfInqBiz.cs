/*
 * Fetches delivery detail rows through SolnorenDlvrStmtInfInqDac and returns them as a sorted
 * List<SdVO>. The caller's table gets the stored request headers under "reqHeader" after it is
 * logged. The reply's data.selectDlvrDtl node is deserialized, ordered and copied into a new list.
 * Failures are logged and rethrown.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Solnoren.Dac;
using Solnoren.Framework.Common.Log;
using Solnoren.Framework.Common.Util;
using Solnoren.Framework.Model.VO;
using TorriNex.Http;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Solnoren.Biz
{
    public class SolnorenDlvrStmtInfInqBiz
    {
        private RequestHeaders reqHeaders;

        public SolnorenDlvrStmtInfInqBiz(RequestHeaders requestHeaders)
        {
            this.reqHeaders = requestHeaders;
        }

        // 송달 상세 조회
        public List<SdVO> selectDlvrDtl(Hashtable param)
        {
            // Starts empty, so a null or empty reply returns an empty list rather than null.
            List<SdVO> dlvrList = new List<SdVO>();

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("송달/진술정보 정보 다운로드 시작 : {0}", JsonConvert.SerializeObject(param));
                param["reqHeader"] = this.reqHeaders;

                SolnorenDlvrStmtInfInqDac solnorenDlvrStmtInfInqDac = new SolnorenDlvrStmtInfInqDac();
                string strResult = solnorenDlvrStmtInfInqDac.selectDlvrDtl(param);

                SCLog.Debug("송달/진술정보 정보 다운로드 종료");
                SCLog.Debug("송달/진술정보 정보 리스트 가공 시작");

                // The rows are sorted first by dlvrplDvsCd with its default comparer, then by the
                // int that StringUtils.ToInt returns for dlvrplRltnrSeq, so the second key
                // compares as integers, not as strings. LINQ's OrderBy is stable, so rows that are
                // equal on both keys keep the order of the reply.
                if (!String.IsNullOrEmpty(strResult))
                {
                    // C#으로 변환된 sdVOList 리스트 
                    dlvrList = JsonConvert.DeserializeObject<List<SdVO>>(JObject.Parse(strResult)["data"]["selectDlvrDtl"].ToString()).OrderBy(sdvo1 => sdvo1.dlvrplDvsCd).ThenBy(sdvo2 => StringUtils.ToInt(sdvo2.dlvrplRltnrSeq)).ToList();
                }
                SCLog.Debug("송달/진술정보 정보 리스트 가공 완료");

                return dlvrList;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("selectDlvrDtl() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("WebException 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("selectDlvrDtl() error : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
