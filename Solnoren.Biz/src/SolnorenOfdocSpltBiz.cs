/*
 * Splits a document and saves the split files' certification data through SolnorenOfdocSpltDac.
 * This class holds no RequestHeaders and has no constructor, so the caller's Hashtable goes to the
 * DAC with no reqHeader entry added. docSplit reads the leader and member arrays from the reply
 * into a DocSplitRslt, and saveDocSplit returns the gyulCd value. Both methods log failures and
 * rethrow them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Solnoren.Framework.Common.Log;
using Solnoren.Dac;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Solnoren.Framework.Model.VO;

namespace Solnoren.Biz
{
    public class SolnorenOfdocSpltBiz
    {
        public DocSplitRslt docSplit(Hashtable param)
        {
            DocSplitRslt docSplitRslt = new DocSplitRslt();
            
            // Both lists start empty, so a null or empty reply returns a result with two empty
            // lists instead of null members.
            docSplitRslt.leader = new List<DocSplitVO>();
            docSplitRslt.member = new List<DocSplitVO>();

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("문건 분리 저장 시작 : {0}", JsonConvert.SerializeObject(param));

                SolnorenOfdocSpltDac solnorenDac = new SolnorenOfdocSpltDac();
                string result = solnorenDac.docSplit(param);

                if (!String.IsNullOrEmpty(result))
                {
                    JObject resJson = JObject.Parse(result);

                    // Both arrays come from one parsed reply. If either key is missing, the
                    // indexer gives null and ToString throws, so no half-filled result is
                    // returned.
                    docSplitRslt.leader = JsonConvert.DeserializeObject<List<DocSplitVO>>(resJson["data"]["leader"].ToString());
                    docSplitRslt.member = JsonConvert.DeserializeObject<List<DocSplitVO>>(resJson["data"]["member"].ToString());
                }

                SCLog.Debug("문건 분리 저장 종료");
                return docSplitRslt;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("saveDocSplit() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("saveDocSplit 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("saveDocSplit() error : {0}", ex.Message);
                throw ex;
            }
        }

        public string saveDocSplit(Hashtable param)
        {
            // A null or empty reply leaves this empty string as the return value.
            string _result = "";

            try
            {
                SCLog.Debug("--------------------------------------------------------------------------------");
                SCLog.Debug("문건 분리 파일 인증정보 저장 시작 : {0}", JsonConvert.SerializeObject(param));

                SolnorenOfdocSpltDac solnorenDac = new SolnorenOfdocSpltDac();
                string result = solnorenDac.saveDocSplit(param);

                if (!String.IsNullOrEmpty(result))
                {
                    // gyulCd is read directly under data. A missing data or gyulCd key throws into
                    // the general catch.
                    _result = JObject.Parse(result)["data"]["gyulCd"].ToString();
                }

                SCLog.Debug("문건 분리 파일 인증정보 저장 종료");

                return _result;
            }
            catch (JsonReaderException ex)
            {
                SCLog.Error("saveDocSplit() error : {0}", ex.Message);
                throw ex;
            }
            catch (System.Net.WebException ex)
            {
                SCLog.Error("saveDocSplit 발생 : {0}", ex.Message);
                throw ex;
            }
            catch (Exception ex)
            {
                SCLog.Error("saveDocSplit() error : {0}", ex.Message);
                throw ex;
            }
        }
    }
}
