/*
 * Four lookups, each creating a new SolnorenCourtDownloaderDac per call and passing the caller's
 * table to it unchanged. The class holds no request headers, adds no "reqHeader" key and has no
 * try/catch, so exceptions from the data-access call reach the caller without an error log.
 */
using Newtonsoft.Json;
using Solnoren.Dac;
using Solnoren.Framework.Common.Log;
using System.Collections;

namespace Solnoren.Biz
{
    /// <summary>
    /// Business wrapper over SolnorenCourtDownloaderDac: each method logs start and end and returns
    /// the data-access reply string as is, with no JSON parsing.
    /// </summary>
    public class SolnorenCourtDownloaderBiz
    {
        /// <summary>
        /// The full parameter table is serialized for the log before the call, so a table whose
        /// values cannot be serialized fails here, before any lookup runs.
        /// </summary>
        public string selectCourtInfo(Hashtable param)
        {
            SCLog.Debug("--------------------------------------------------------------------------------");
            SCLog.Debug("법정정보 조회 시작 : {0}", JsonConvert.SerializeObject(param));

            SolnorenCourtDownloaderDac solnorenCourtDownloaderDac = new SolnorenCourtDownloaderDac();
            string strResult = solnorenCourtDownloaderDac.selectCourtInfo(param);

            SCLog.Debug("법정정보 조회 종료");

            // A null or empty reply is returned unchanged, so callers must handle it themselves.
            return strResult;
        }

        public string selectGiilList(Hashtable param)
        {
            SCLog.Debug("--------------------------------------------------------------------------------");
            SCLog.Debug("기일 간 사건목록 조회 시작 : {0}", JsonConvert.SerializeObject(param));

            SolnorenCourtDownloaderDac solnorenCourtDownloaderDac = new SolnorenCourtDownloaderDac();
            string strResult = solnorenCourtDownloaderDac.selectGiilList(param);

            SCLog.Debug("기일 간 사건목록 조회 종료");

            return strResult;
        }

        /// <summary>
        /// Here and in selectBD, only start and end markers are logged; the parameter table is not
        /// written to the log.
        /// </summary>
        public string checkIP(Hashtable param)
        {
            SCLog.Debug("--------------------------------------------------------------------------------");
            SCLog.Debug("IP 등록 여부 체크 시작");

            SolnorenCourtDownloaderDac solnorenCourtDownloaderDac = new SolnorenCourtDownloaderDac();
            string strResult = solnorenCourtDownloaderDac.checkIP(param);

            SCLog.Debug("IP 등록 여부 체크 종료");

            return strResult;
        }

        public string selectBD(Hashtable param)
        {
            SCLog.Debug("--------------------------------------------------------------------------------");
            SCLog.Debug("BD 가져오기 시작");

            SolnorenCourtDownloaderDac solnorenCourtDownloaderDac = new SolnorenCourtDownloaderDac();
            string strResult = solnorenCourtDownloaderDac.selectBD(param);

            SCLog.Debug("BD 가져오기 종료");

            return strResult;
        }
    }
}
