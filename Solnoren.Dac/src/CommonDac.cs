using Newtonsoft.Json;
using TorriNex.Component;
using Solnoren.Framework.Common;
using Solnoren.Framework.Common.Base;
using Solnoren.Framework.Common.Util;
using Solnoren.Framework.Model.DocRcrd.DTO;
using Solnoren.Framework.Model.VO;
using Solnoren.Framework.Model.VO.DocRcrd;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Solnoren.Dac
{
    public class CommonDac
    {
        public static string GetLocalIPAddress()
        {
            // Resolves the machine's own host name; where it does not resolve there is no address
            // to give, as for a host without an IPv4 address.
            IPHostEntry host;
            try { host = Dns.GetHostEntry(Dns.GetHostName()); } catch (SocketException) { return null; }
            var localIP = default(string);
            foreach (var ip in host.AddressList)
            {
                // Only IPv4 addresses count; the first one in resolver order wins, and null is
                // returned if the host has none.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    localIP = ip.ToString();
                    break;
                }
            }

            return localIP;
        }
    }

    #region === 법원전송 Dac class ===
    [ControllerAttribute("solnorenDownloader")]
    public class SolnorenCourtDownloaderDac : DacBase
    {
        /// <summary>
        /// 법원관련 정보 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectCourtInfo(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN(ControllerName + "/selectCourtInfo.on", param);
        }

        /// <summary>
        /// 조회된 사건 중 본인이 접수한 사건들만 리턴
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectGiilList(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN(ControllerName + "/selectGiilList.on", param);
        }

        /// <summary>
        /// SCOURT에서 download시 해당 Transaction의 RemoteIP가 허용된 IP인지 체크
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string checkIP(Hashtable param)
        {
            // Unlike the other methods here, this posts raw JSON to the server URL built from
            // SCGlbl instead of going through PostSOLNOREN.
            string callUri = SCGlbl.GetServerUrl() + "/" + ControllerName + "/check.on";
            string jsonString = JsonConvert.SerializeObject(param);
            return SolnorenHttp.Post(callUri, jsonString);
        }

        /// <summary>
        /// 대상서면 리스트 조회(이미다운로드 된것)
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectBD(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN(ControllerName + "/selectBD.on", param);
        }

        /// <summary>
        /// solnoren-app서버 연동을 위한 토큰을 조회합니다.
        /// </summary>
        /// <param name="requestIpAddress">
        /// 원격 요청 IP Address (Solnoren-App에서 실행될 경우, null 입니다.) </param>
        /// <returns></returns>
        public async Task<string> GetTokenAsync(string requestIpAddress = null)
        {
            object param;
            // A caller IP is sent as sysLocalIP only when one is given. A null IP sends the key
            // alone, which per the parameter doc is the case when running inside Solnoren-App.
            if (requestIpAddress != null)
                param = new
                {
                    nbgd = "<TOKEN_REQUEST_KEY>",
                    sysLocalIP = requestIpAddress
                };
            else
                param = new
                {
                    nbgd = "<TOKEN_REQUEST_KEY>"
                };
            // The "@token" path selects the token value from the response; the relative "check.on"
            // is resolved against this class's controller name.
            return await PostAsync<string>("check.on", param, "@token");
        }
    }
    #endregion
    #region === 송달관리시스템 Dac class ===
    public class SolnorenCaseRecordMainDac
    {
        /// <summary>
        /// These endpoints carry fixed controller paths because this class has no
        /// ControllerAttribute or DacBase.
        /// </summary>
        public string selectDocsXml(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenDownloader/selectDocsXml.on", param);
        }

        public string selectDocsXmlExternal(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/sgvomain/selectDocsXml.on", param);
        }

        public string selectMyCaseInfo(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/sgvomain/selectMyCsInf.on", param);
        }

        public string testSGVO(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/sgvomain/testSGVO.on", param);
        }
    }
    #endregion


    [ControllerAttribute("sgvomain")]
    public class SolnorenDownloaderDac : DacBase
    {
        public async Task<string> GetFileListXmlAsync(string xmlFileListUrl)
        {
            var requester = new WebRequester(false, false) { ToLogResponseText = false };
            return await requester.RequestTextAsync(xmlFileListUrl);
        }
    }

    /// <summary>
    /// 문서기록보기팝업
    /// </summary>
    [ControllerAttribute("SolnorenDocRcrdVwr")]
    public class SolnorenDocRcrdVwrDac : DacBase
    {

        /// <summary>
        /// 문서기록보기팝업 - 조회
        /// </summary>
        /// <param name="docRcrdDocumentsRequest"></param>
        /// <returns></returns>
        public async Task<DocRcrdDocumentsVO> SelectDocumentsAsync(IDocRcrdDocumentsRequest docRcrdDocumentsRequest)
        {
            string url = "selectDocuments.on";
            var param = new
            {
                cortCd = docRcrdDocumentsRequest.cortCd,
                csNo = docRcrdDocumentsRequest.csNo,
                userId = docRcrdDocumentsRequest.userId,
                purpose = docRcrdDocumentsRequest.purpose,
                readLmtYn = docRcrdDocumentsRequest.readLmtYn,
                docList = docRcrdDocumentsRequest.docList,
                csNmList = docRcrdDocumentsRequest.csNmList,
                jdbnCdList = docRcrdDocumentsRequest.jdbnCdList,
                cgjYn = docRcrdDocumentsRequest.cgjYn,
                docType = docRcrdDocumentsRequest.docType
            };
            // Only the listed request fields are sent; "documentsResult" picks the part of the
            // response that is mapped to DocRcrdDocumentsVO.
            return await PostAsync<DocRcrdDocumentsVO>(url, param, "documentsResult");
        }

        /// <summary>
        /// sc 환경변수 테이블의 값을 조회
        ///     마스터 키는 system_cd가 SC000 이며, env_stng_grp_cd와 env_stng_cd로 키가 정의 된다.
        /// </summary>
        /// <param name="systmCd">시스템코드(SC000- 종합시스템)</param>
        /// <param name="envStngGrpCd">환경설정그룹코드</param>
        /// <param name="envStngCd">환경설정코드</param>
        /// <returns>sc환경변수 테이블의 값</returns>
        public async Task<string> SelectSCEnvValue(string systmCd, string envStngGrpCd, string envStngCd)
        {
            var param = new
            {
                systmCd = systmCd,
                envStngGrpCd = envStngGrpCd,
                envStngCd = envStngCd
            };
            // All three codes together form the lookup key; the value is read from the
            // "data/scenvvalue" path of the response.
            return await PostAsync<string>("selectSCEnvValue.on", param, "data/scenvvalue");
        }
    }

    #region === 문서상태변경 Dac class ===
    /// <summary>
    /// 문서상태변경 Dac
    /// </summary>
    public class SolnorenDocStatMdfcnDac
    {
        public string selectDocStatChgHst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenDocStatMdfcn/selectDocStatChgHst.on", param);
        }
        public string changeDocStatRlsYn(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenDocStatMdfcn/changeDocStatRlsYn.on", param);
        }
        public string selectDoeaonAtrzStat(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenAtrzAct/selectDoeaonAtrzStat.on", param);
        }
    }
    #endregion

    #region === 개인정보마스킹 Dac class ===
    /// <summary>
    /// 개인정보마스킹 Dac
    /// </summary>
    public class SolnorenOfdocSpltDac
    {
        public string docSplit(Hashtable param)
        {
            // Masking calls go to the server configured under "SMKServerUrl", not the default SOLNOREN
            // server.
            return SolnorenHttp.PostExtraSOLNOREN("SMKServerUrl", "/smk000/docSplit.on", param);
        }
        public string saveDocSplit(Hashtable param)
        {
            return SolnorenHttp.PostExtraSOLNOREN("SMKServerUrl", "/smk000/saveDocSplit.on", param);
        }
    }
    #endregion

    #region === 문서내용변경 Dac class ===
    /// <summary>
    /// 문서내용변경 Dac
    /// </summary>
    public class SolnorenStmtCttChgDac
    {
        public string updateStmtStatCd(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenStmtCttChg/updateStmtStatCd.on", param);
        }
    }
    #endregion

    #region === 결재문서생성 Dac class ===
    /// <summary>
    /// 결재문서생성 Dac
    /// </summary>
    public class SolnorenEcazDocDscdPrcsDac
    {
        public string selectAtrzSrno(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenEcazDocDscdPrcs/selectAtrzSrno.on", param);
        }
        public string saveAtrzDocDscd(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenEcazDocDscdPrcs/saveAtrzDocDscd.on", param);
        }
    }
    #endregion

    #region === 기본/hy문서결재 Dac Class ===
    public class SolnorenAtrzActDac
    {
        public string selectAtrzStat(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenAtrzAct/selectAtrzStat.on", param);
        }
        public string saveAtrzInfWrt(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenAtrzAct/saveAtrzInfWrt.on", param);
        }
        public string selectDoeaonAtrzStat(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenAtrzAct/selectDoeaonAtrzStat.on", param);
        }
    }
    #endregion 기본/hy문서결재

    #region === 국내송달내역조회 Dac Class ===
    /// <summary>
    /// 국내송달내역조회
    /// </summary>
    public class SolnorenDlvrStmtInfInqDac
    {
        public string selectDlvrDtl(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenDlvrStmtInfInq/selectDlvrDtl.on", param);
        }
    }
    #endregion

    #region === 전자기록보전(보존) 상태 관리 Dac Class ===
    /// <summary>
    /// 전자기록보전(보존) 상태 관리
    /// </summary>
    public class SolnorenDcmevdLbrrCurstDac
    {
        public string selectDcmevdLbrrLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenDcmevdMng/selectDcmevdLbrrLst.on", param);
        }
        public string changeDcmevdStat(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenDcmevdMng/changeDcmevdStat.on", param);
        }
    }
    #endregion

    #region === 등본(폐기/보존기간도래) 열람 임계치 관리 Dac Class ===
    /// <summary>
    /// 등본(폐기/보존기간도래) 열람 임계치 관리
    /// </summary>
    public class SolnorenByBtprtLbrrThrstDac
    {
        public string selectByBtprtLbrrThrstLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenBtprtLbrrThrst/selectByBtprtLbrrThrstLst.on", param);
        }
    }
    #endregion

    #region === 전자결재대기사유관리 Dac Class ===
    /// <summary>
    /// 전자결재대기사유관리
    /// </summary>
    public class SolnorenDoeaonAtrzPndgRsnDac
    {
        public string selectDoeaonAtrzPndgRsn(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenDoeaonAtrzPndgRsn/selectDoeaonAtrzPndgRsn.on", param);
        }
    }
    #endregion

    #region === 양식(디자인)리스트설정 Dac class ===
    /// <summary>
    /// 양식(디자인)리스트설정 Dac
    /// </summary>
    public class SolnorenDsgnLstStngDac
    {
        public string saveDsgnLstCd(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenDsgnLstStng/saveDsgnLstCd.on", param);
        }
    }
    #endregion

    #region === 전자결재서명정보 Dac Class ===
    /// <summary>
    /// 전자결재서명정보 Dac
    /// </summary>
    public class SolnorenElctnSgntInfDac
    {
        public string selectElctnSgntInf(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenElctnSgnt/selectElctnSgntInf.on", param);
        }
    }
    #endregion

    #region === 전자결재서명인의경미한동작 Dac Class ===
    /// <summary>
    /// 전자결재서명인의경미한동작 Dac
    /// </summary>
    public class SolnorenAtrzSgntInfIdntyDac
    {
        public string selectElctnSgntOponInf(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenAtrzSgntInfIdnty/selectElctnSgntOponInf.on", param);
        }
        public string selectDoeaonAtrzSgntOpon(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenAtrzSgntInfIdnty/selectDoeaonAtrzSgntOpon.on", param);
        }
    }
    #endregion

    #region === 첨부목록 Dac Class ===
    /// <summary>
    /// 첨부목록 Dac
    /// </summary>
    public class SolnorenInvrcdLstDac
    {
        public string selectInvrcdLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenInvrcdLst/selectInvrcdLst.on", param);
        }
        public string updateInvrcdDxBydyMemo(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenInvrcdLst/updateInvrcdDxBydyMemo.on", param);
        }
    }
    #endregion

    #region === 원본문서목록 Dac Class ===
    /// <summary>
    /// 원본문서목록 Dac
    /// </summary>
    public class SolnorenOrgdocLstDac
    {
        public string selectOrglDocLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenOrgdocLst/selectOrglDocLst.on", param);
        }
    }
    #endregion

    #region === 문서기록종이기록장애발생상세변경건수 Dac Class ===
    /// <summary>
    /// 문서기록종이기록장애발생상세변경건수 Dac
    /// </summary>
    public class SolnorenPaprRcrdDgtzDtlProgCurstDac
    {
        public string selectDgtzProgStat(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenPaprRcrdDgtzProgStat/selectDgtzProgStat.on", param);
        }
    }
    #endregion

    /// <summary>
    /// PDF 문서 Viewer Dac
    /// </summary>
    [ControllerAttribute("solnorenPdfDocViewer")]
    public class SolnorenPdfDocViewerDac : DacBase
    {
        /// <summary>
        /// 북마크 관리
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string manageBookmrk(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenPdfDocViewer/manageBookmrk.on", param);
        }

        /// <summary>
        /// 주석 관리
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string manageAnntCtt(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenPdfDocViewer/manageAnntCtt.on", param);
        }

        /// <summary>
        /// 문서변환 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectDocCmprs(string param)
        {
            string result = "";
            string taskCd = "";
            // The check is "> 0", not ">= 0", so a string that begins with "taskCd=" yields no
            // task code and takes the default branch.
            var taskIdx = param.IndexOf("taskCd=");
            if (taskIdx > 0)
            {
                // Takes the two characters after "taskCd="; throws if fewer than two follow.
                // Example: "a=1&taskCd=HGX" gives "HG".
                taskCd = param.Substring(taskIdx).Replace("taskCd=", "").Substring(0, 2);
            }

            // This is a substring test on the joined list, not a match on whole codes, so a
            // straddling pair such as "G," selects DocCmprsUrlJsd. No task code selects DocCmprsUrl.
            if (!string.IsNullOrEmpty(taskCd) && "HG,HY,SB,GB,GS,YJ".Contains(taskCd))
            {
                result = SolnorenHttp.GetExtraSOLNOREN("DocCmprsUrlJsd", param);
            }
            else
            {
                result = SolnorenHttp.GetExtraSOLNOREN("DocCmprsUrl", param);
            }

            return result;
        }

        /// <summary>
        /// 사건절차내용 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectCsPrpclCtt(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenPdfDocViewer/selectCsPrpclCtt.on", param);
        }

        /// <summary>
        /// 문서 인쇄/저장내용 등록
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string insertAnnoGrp(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenPdfDocViewer/insertAnnoGrp.on", param);
        }

        /// <summary>
        /// 문서 인쇄/저장내용 목록 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectAnnoGrp(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenPdfDocViewer/selectAnnoGrp.on", param);
        }

        /// <summary>
        /// 문서 인쇄/저장내용 수정
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string updateAnnoGrp(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenPdfDocViewer/updateAnnoGrp.on", param);
        }

        /// <summary>
        /// 문서 인쇄/저장내용 삭제
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string deleteAnnoGrp(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenPdfDocViewer/deleteAnnoGrp.on", param);
        }

        /// <summary>
        /// 전자문서 메모 수정
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string updateEcdocMemo(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenPdfDocViewer/updateEcdocMemo.on", param);
        }
    }

    /// <summary>
    /// 6대사건 유형 확인서 Dac
    /// </summary>
    [ControllerAttribute("SolnorenTodayCsInq")]
    public class SolnorenTodayCsInqDac : DacBase
    {
        /// <summary>
        /// 법원직원 로그인 권한 확인
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="userPw"></param>
        /// <returns></returns>
        public async Task<bool> CheckStaffLgnAsync(string userId, string userPw)
        {
            // pgmID is a fixed program identifier sent with each login check; each method in this
            // class sends its own.
            var param = new
            {
                userId = userId,
                userPw = userPw,
                pgmID = "{3BDD54DF-94A2-4D63-B616-A5E64E6C9F1D}"
            };

            // Returns true only when the message is exactly "success"; any other text, or a
            // missing value, gives false.
            return (await PostAsync<string>("checkStaffLgn.on", param, "data/result/message") == "success");
        }

        /// <summary>
        /// 소송당사자 로그인 권한 확인
        /// </summary>
        /// <param name="cortCd"></param>
        /// <param name="csNo"></param>
        /// <param name="btprtIdxNm"></param>
        /// <returns></returns>
        public async Task<string> CheckBtprtLgnAsync(string cortCd, string csNo, string btprtIdxNm)
        {
            var param = new
            {
                cortCd = cortCd,
                csNo = csNo,
                btprtIdxNm = btprtIdxNm,
                pgmID = "{2E71B9A7-7AF6-4A62-BA85-44CB9B27043F}"
            };

            // Returns the raw "result" value, leaving its meaning to the caller instead of
            // reducing it to a bool.
            return await PostAsync<string>("checkBtprtLgn.on", param, "result");
        }

        /// <summary>
        /// 오늘 처리할 사건조회(직원용)
        /// </summary>
        /// <param name="cortCd"></param>
        /// <param name="userId"></param>
        /// <param name="dxdyYmd"></param>
        /// <param name="userType"></param>
        /// <returns></returns>
        public async Task<IList<TodayCsVO>> SelectStaffCsLstAsync(string cortCd, string userId, string dxdyYmd, string userType)
        {
            var param = new
            {
                cortCd = cortCd,
                userId = userId,
                lgoTgtYn = "N",
                dxdyYmd = dxdyYmd,
                userType = userType
            };

            return await PostAsync<IList<TodayCsVO>>("selectStaffCsLst.on", param, "data/result");
        }

        /// <summary>
        /// 오늘 처리할 사건조회(소송관계인)
        /// </summary>
        /// <param name="cortCd"></param>
        /// <param name="csNo"></param>
        /// <param name="dxdyYmd"></param>
        /// <returns></returns>
        public async Task<IList<TodayCsVO>> SelectBtprtCsLstAsync(string cortCd, string csNo, string dxdyYmd = null)
        {
            // A null date defaults to the local machine's today in yyyyMMdd form, e.g. "20240105";
            // an empty string is passed through unchanged.
            if (dxdyYmd == null)
                dxdyYmd = DateTime.Now.ToString("yyyyMMdd");

            var param = new
            {
                cortCd = cortCd,
                csNo = csNo,
                dxdyYmd = dxdyYmd,
                pgmID = "{5A250D4D-8CE0-45CF-A851-190F2681005C}"
            };

            return await PostAsync<IList<TodayCsVO>>("selectBtprtCsLst.on", param, "data/result");
        }

        /// <summary>
        /// 직원 사건조회시 법원리스트(전체법원 포함)
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public async Task<List<CourtVO>> SelectCourtListAsync(string userId)
        {
            var param = new
            {
                userId = userId,
                pgmID = "{0378970D-69F6-4ED6-A83F-4C45E1B2A1EB}"
            };

            // Per the summary, the returned list also carries an entry covering all courts, so
            // callers should not treat every entry as a single court.
            return await PostAsync<List<CourtVO>>("selectCortLst.on", param, "data/result");
        }

        /// <summary>
        /// 서비스다운로드 토큰 조회
        /// </summary>
        /// <returns></returns>
        public async Task<string> GetServiceTokenAsync()
        {
            var param = new
            {
                nbgd = "<SERVICE_TOKEN_KEY>"
            };

            // Uses the service token endpoint; it differs from GetTokenAsync in both the endpoint
            // and the request key.
            return await PostAsync<string>("selectServiceToken.on", param, "@token");
        }

        /// <summary>
        /// 당/대리인정보조회
        /// </summary>
        /// <param name="cortCd"></param>
        /// <param name="csNo"></param>
        /// <returns></returns>
        public async Task<TodayDeariInfo> SelectJdcpcBtprtAgntInfAsync(string cortCd, string csNo)
        {
            var param = new
            {
                cortCd = cortCd,
                csNo = csNo
            };

            return await PostAsync<TodayDeariInfo>("selectJdcpcBtprtAgntInf.on", param, "data/result");
        }
    }

    /// <summary>
    /// Viewer공통
    /// </summary>
    [ControllerAttribute("solnorenViewerCommon")]
    public class SolnorenViewerCommonDac : DacBase
    {
        /// <summary>
        /// 시스템환경변수값 조회 - 인쇄횟수조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectPropertiesVal(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerCommon/selectPropertiesVal.on", param);
        }

        /// <summary>
        /// 문서제출 대기상태 조작
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string updateOfdocKofilePndgProg(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerCommon/updateOfdocKofilePndgProg.on", param);
        }

        /// <summary>
        /// 전자결재문서 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectAtrzDoc(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerCommon/selectAtrzDoc.on", param);
        }

        /// <summary>
        /// 인증정보 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string getSignInfo(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerCommon/getSignInfo.on", param);
        }

        /// <summary>
        /// 전자문서이력 기록
        /// </summary>
        /// <param name="docHst"></param>
        /// <returns></returns>
        public async Task<int> InsertEcdocHst(DocHstVo docHst)
        {
            //Validation
            if (string.IsNullOrWhiteSpace(docHst.cortCd))
                throw new ArgumentException("docHst.cortCd is required");

            if (string.IsNullOrWhiteSpace(docHst.ecdocId))
                throw new ArgumentException("docHst.ecdocId is required");

            if (string.IsNullOrWhiteSpace(docHst.ecdocCrtHstDvsCd))
                throw new ArgumentException("docHst.ecdocCrtHstDvsCd is required");

            if (string.IsNullOrWhiteSpace(docHst.jobUserId))
                throw new ArgumentException("docHst.jobUserId is required");

            //Defaults
            if (string.IsNullOrWhiteSpace(docHst.frstInptUserId))
                docHst.frstInptUserId = docHst.jobUserId;

            if (string.IsNullOrWhiteSpace(docHst.lastChgUserId))
                docHst.lastChgUserId = docHst.jobUserId;

            // Blank program ids default to SCGlbl's program id. Values the caller supplies are
            // kept, and the passed object is modified in place.
            if (string.IsNullOrWhiteSpace(docHst.frstInptPgmId))
                docHst.frstInptPgmId = SCGlbl.GetSCPgmId();

            if (string.IsNullOrWhiteSpace(docHst.lastChgPgmId))
                docHst.lastChgPgmId = SCGlbl.GetSCPgmId();

            return await PostAsync<int>("insertEcdocHst.on", docHst, "data/insCnt");
        }
    }

    #region === 재판사무시스템 알림 Dac class ===
    /// <summary>
    /// 재판사무시스템 알림 Dac
    /// </summary>
    public class SolnorenAlrmUserDac
    {
        public string selectAlrmUser(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenAlrmUser/selectAlrmUser.on", param);
        }
        public string selectLDAPID(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenAlrmUser/selectLDAPID.on", param);
        }
    }
    #endregion

    #region === 이전내용입력 Dac class ===
    /// <summary>
    /// 이전내용입력 Dac
    /// </summary>
    public class SolnorenWrtInfInptDac
    {
        public string updatePrvIntntInpt(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenWrtInfInpt/updatePrvIntntInpt.on", param);
        }
    }
    #endregion
}
