using Solnoren.Dac.ScAgent;
using Solnoren.Framework.Common;
using Solnoren.Framework.Common.Base;
using Solnoren.Framework.Common.Util;
using Solnoren.Framework.Model.ScAgent.DTO;
using Solnoren.Framework.Model.ScAgent.Enum;
using Solnoren.Framework.Model.VO;
using System;
using System.Collections;

namespace Solnoren.Dac
{
    /// <summary>
    /// 인터넷재판열람 처리 Dac 클래스
    /// </summary>
    [ControllerAttribute("solnorenViewerMain")]
    public class SolnorenViewerMainDac : DacBase
    {
        /// <summary>
        /// 재판기록 목록
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectCsRcrdLst(Hashtable param)
        {
            // Every method here forwards the caller's Hashtable unchanged to
            // "/solnorenViewerMain/<endpoint>.on" and returns the raw response string. Parsing the
            // response and checking its status is left to the caller. Keys in the Hashtable must
            // match the names the service expects, because nothing is renamed or validated on this
            // side.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectCsRcrdLst.on", param);
        }

        /// <summary>
        /// 비송 재판행위 목록
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectDoevetLst(Hashtable param)
        {
            // The endpoint path is passed as a literal and is not derived from the method name.
            // When renaming a method, check the path string separately so the two are not assumed
            // to move together.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectCsRcrdLst.on", param);
        }

        /// <summary>
        /// 다운로드 가능 여부 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectMltmdStrmYn(Hashtable param)
        {
            // This method and selectStrmYn below carry the same summary but post to different
            // endpoints. Callers pick one by method name, so keep both paths distinct when
            // editing.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectMltmdStrmYn.on", param);
        }


        /// <summary>
        /// 다운로드 가능 여부 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectStrmYn(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectStrmYn.on", param);
        }

        /// <summary>
        /// 사용자 정보 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectUserInf(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectUserInf.on", param);
        }
        /// <summary>
        /// Typed async counterpart of selectUserInf. It passes a relative path without the
        /// "/solnorenViewerMain/" prefix, unlike the string-returning methods, and receives a UserInfoVO
        /// rather than a raw string.
        /// </summary>
        public async System.Threading.Tasks.Task<UserInfoVO> SelectUserInfAsync(string userId, string cortCd)
        {
            // The member names of this anonymous object become the request keys. Renaming the C#
            // parameters leaves the keys unchanged, but renaming userId or cortCd here changes
            // what the service receives.
            object param = new
            {
                userId = userId,
                cortCd = cortCd
            };

            // The third argument is "userInfo" here and "selectCsInf" in SelectCsInfAsync. It
            // differs per call, so copy it exactly when adding another typed wrapper.
            return await this.PostAsync<UserInfoVO>("selectUserInf.on", param, "userInfo");
        }

        /// <summary>
        /// 기록열람 권한 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectPrtcpoRcrdRvwAtho(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectPrtcpoRcrdRvwAtho.on", param);
        }

        /// <summary>
        /// 사건정보조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectCsInf(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectCsInf.on", param);
        }
        /// <summary>
        /// Typed counterpart of selectCsInf. The keys cortCd, csNo and userId are taken from the
        /// member names below, so their spelling must match the service.
        /// </summary>
        public async System.Threading.Tasks.Task<SagunInfoVO> SelectCsInfAsync(string cortCd, string csNo, string userId)
        {
            object param = new
            {
                cortCd = cortCd,
                csNo = csNo,
                userId = userId
            };

            // The awaited result is returned as SagunInfoVO. Any failure raised inside PostAsync
            // reaches the caller through this await.
            return await this.PostAsync<SagunInfoVO>("selectCsInf.on", param, "selectCsInf");
        }

        /// <summary>
        /// 디지털기록화 명령서정보조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectNoReqDgtzDmndOfdocLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectNoReqDgtzDmndOfdocLst.on", param);
        }

        /// <summary>
        /// 결재완료문서
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectAtrzCmptnDoc(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectAtrzCmptnDoc.on", param);
        }

        /// <summary>
        /// 핀번호마스터 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectPinNoMstNo(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectPinNoMstNo.on", param);
        }

        /// <summary>
        /// 공고목록조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectBltndcLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectBltndcLst.on", param);
        }

        /// <summary>
        /// 재판기록목록 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectBySystmCsDvsCd(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectBySystmCsDvsCd.on", param);
        }

        /// <summary>
        /// 재판기록 열람 가능여부 확인(인터넷재판열람)
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectByUserSystmCsDvsCd(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectByUserSystmCsDvsCd.on", param);
        }

        /// <summary>
        /// 긴급사건여부 확인
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectUrgngCsYn(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectUrgngCsYn.on", param);
        }

        /// <summary>
        /// 심판사건여부 확인
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectAdmtCsYn(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectAdmtCsYn.on", param);
        }

        /// <summary>
        /// 가사사무관여부 확인
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectFmlyCsYn(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectFmlyCsYn.on", param);
        }

        /// <summary>
        ///  결과 상세보기
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectBltndcCtt(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectBltndcCtt.on", param);
        }

        /// <summary>
        /// 열람대상 문서 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectRcrdDocLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectRcrdDocLst.on", param);
        }

        /// <summary>
        /// 긴급기록열람
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectUrgngRcrdDocLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectCsRcrdLst.on", param);
        }

        /// <summary>
        /// 재판부 정보 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectJdgeLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectJdgeLst.on", param);
        }

        /// <summary>
        /// 재판결과 정보 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectAnntLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectAnntLst.on", param);
        }

        /// <summary>
        /// 확정일자 정보 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectPrmnCnccLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectPrmnCnccLst.on", param);
        }

        /// <summary>
        /// 열람 가능한 문서 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectRdngPsblYn(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectRdngPsblYn.on", param);
        }

        /// <summary>
        /// 증명서발급이력 정보 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectCrtfcsIssuHst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectCrtfcsIssuHst.on", param);
        }

        /// <summary>
        /// AOJ보조인 목록 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectAojAsstnLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectAojAsstnLst.on", param);
        }

        /// <summary>
        /// OCR변환대상여부 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectOcrConvTrgtYn(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectOcrConvTrgtYn.on", param);
        }

        /// <summary>
        /// 결재요청
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string changeAtstrStat(Hashtable param)
        { 
            // Unlike the select calls, this posts a status change. Repeating it after a timeout is
            // not a plain re-read, so callers should not retry it blindly.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/changeAtstrStat.on", param);
        }

        /// <summary>
        /// OCR대상 문서건
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectAtrzDmndTrgt(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectAtrzDmndTrgt.on", param);
        }

        /// <summary>
        /// 조서 목록
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectCtrfrmRcrdLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectCtrfrmRcrdLst.on", param);
        }

        /// <summary>
        /// 검토보고서 열람권한 체크 
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectExmnCmsnrRdngAtho(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectExmnCmsnrRdngAtho.on", param);
        }

        /// <summary>
        /// 사건기본정보 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectCsDtlInf(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectCsInf.on", param);
        }

        /// <summary>
        /// 권한등록/갱신
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectUserAthoPstnLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectUserAthoPstnLst.on", param);
        }

        /// <summary>
        /// 문서열람여부 등록
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string saveOfdocRdngYn(Hashtable param)
        {
            // This records that a document was read, which is a write on the service. Calling it
            // once per view keeps the record to one entry per view.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/saveOfdocRdngYn.on", param);
        }

        /// <summary>
        /// 멀티미디어 조회이력 적재
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string saveMltmdInqLog(Hashtable param)
        {
            // This adds one multimedia view-log entry per call. Duplicate calls add duplicate
            // entries, because nothing here checks for a repeat.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/saveMltmdInqLog.on", param);
        }

        /// <summary>
        /// 문서gid 삭제
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string deleteOfdoc(Hashtable param)
        {
            // This deletes on the service side. The Hashtable is sent as given, so the caller must
            // put the identifying keys in it before calling.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/deleteOfdoc.on", param);
        }

        /// <summary>
        /// 첨부파일 삭제
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string deleteAtch(Hashtable param)
        {
            // Same pattern as deleteOfdoc, but for attachments. A missing or empty key is passed
            // through, and the service's reply decides the outcome.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/deleteAtch.on", param);
        }

        /// <summary>
        /// 재판번호 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectJdgeHmrceNo(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectJdgeHmrceNo.on", param);
        }

        /// <summary>
        /// 대용량 파일 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectVndcData(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectVndcData.on", param);
        }

        /// <summary>
        /// 문서 뷰어 출력가능여부 확인
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectAnthRcrdRdngAthoYn(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectAnthRcrdRdngAthoYn.on", param);
        }

        /// <summary>
        /// 현재기준 응답문서가 스캔버전인지 확인
        /// 단, 현재기준 보정문서 응답이고 기존문서(보정전)이 스캔인 경우 포함
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectAddSbmsnScanOfdocYn(Hashtable param)
        {
            // Per the summary, this also answers "scan" when the current document is a corrected
            // version whose pre-correction original was a scan. Callers should not treat a "Y"
            // here as meaning the newest file itself is a scan.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectAddSbmsnScanOfdocYn.on", param);
        }

        /// <summary>
        /// 조사 조회화면 반영완료값
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string saveCsRvwCmptn(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/saveCsRvwCmptn.on", param);
        }

        /// <summary>
        /// 송달불능지정
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string designateSpnStat(Hashtable param)
        {
            // This sets a state on the service rather than reading it. The returned string is the
            // service's reply and must be checked by the caller.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/designateSpnStat.on", param);
        }

        /// <summary>
        /// 첨부자료 리스트
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectAtchDocLst(Hashtable param)
        {
            // This method and selectDcmevdLst share a summary but hit different endpoints. Keep
            // them apart when editing.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectAtchDocLst.on", param);
        }

        /// <summary>
        /// 첨부자료 리스트
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectDcmevdLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectDcmevdLst.on", param);
        }

        /// <summary>
        /// 인접사건정보 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectBfNxtCsNo(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectBfNxtCsNo.on", param);
        }

        /// <summary>
        /// 불복항소 원심문서 전자접수여부 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectMjrtyOrglEcdocDlvrStat(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectMjrtyOrglEcdocDlvrStat.on", param);
        }

        /// <summary>
        /// 불복항소 원심문서 파일준비 정보 조회
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public string selectOrgdocFileInf(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectOrgdocFileInf.on", param);
        }

        /// <summary>
        /// 문서열람 한시적허용 여부 수정
        /// </summary>
        /// <param name="param"></param>
        public string changeDocRdngLimtRmv(Hashtable param)
        {
            // This changes whether reading is temporarily allowed. It is a write, even though
            // callers may treat the return like the select methods.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/changeDocRdngLimtRmv.on", param);
        }

        /// <summary>
        /// 암호키 생성 
        /// </summary>
        /// <param name="param"></param>
        public string generateEcypnKey(Hashtable param)
        {
            // Key generation happens on the service. This method only relays the request and hands
            // back the response string as received, without storing or transforming it.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/generateEcypnKey.on", param);
        }

        /// <summary>
        /// 파일다운로드 작업이력 저장
        /// </summary>
        /// <param name="param"></param>
        public string insertFileDwldJobHst(Hashtable param)
        {
            // This appends a download job history entry. Each call is a separate record, so
            // callers should invoke it once per download.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/insertFileDwldJobHst.on", param);
        }

        /// <summary>
        /// Text to PDF 변환 요청 건수 조회
        /// </summary>
        /// <param name="param"></param>
        public string selectTxtPdfConvImmDmndRslt(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectTxtPdfConvImmDmndRslt.on", param);
        }

        /// <summary>
        /// 소명자료제출 대상 사건당사자 목록 조회
        /// </summary>
        /// <param name="param"></param>
        public string selectDcrpLst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectDcrpLst.on", param);
        }

        /// <summary>
        /// 체권채무자 수 조회
        /// </summary>
        /// <param name="param"></param>
        public string selectRhblBnkpDcrpNum(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectRhblBnkpDcrpNum.on", param);
        }

        /// <summary>
        /// 소명자료제출 문서 등록
        /// </summary>
        /// <param name="param"></param>
        public string saveTlstInqOfdoc(Hashtable param)
        {
            // This registers a submitted document. It pairs with insertDcmevdSbmsnYn, which
            // records submitted or not-submitted status per main case number.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/saveTlstInqOfdoc.on", param);
        }

        /// <summary>
        /// 불복항소 전자/스캔변경 여부 조회
        /// </summary>
        /// <param name="param"></param>
        public string selectEcdocCnvtYn(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectEcdocCnvtYn.on", param);
        }

        /// <summary>
        /// 불복항소청 전자기록생산문서 일련번호 조회
        /// </summary>
        /// <param name="param"></param>
        public string selectEcazDocSrno(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectEcazDocSrno.on", param);
        }

        /// <summary>
        /// 원문서 보정문서 보정이력 조회
        /// </summary>
        /// <param name="param"></param>
        public string selectDocIdUnitInvrcdCrrctHst(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectDocIdUnitInvrcdCrrctHst.on", param);
        }

        /// <summary>
        /// 보정이력 조회화면 사건정보 조회
        /// </summary>
        /// <param name="param"></param>
        public string selectRelCsInf(Hashtable param)
        {
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectRelCsInf.on", param);
        }

        /// <summary>
        /// 최대 소명번호 조회 
        /// </summary>
        /// <param name="param"></param>
        public string selectMaxDcmevdNo(Hashtable param)
        {
            // This returns the current maximum number as the service sees it. A number derived
            // from it can collide if two clients read it before either saves.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/selectMaxDcmevdNo.on", param);
        }

        /// <summary>
        /// 소명자료제출 주사건번호에 따른 제출/미제출 등록 관리
        /// </summary>
        /// <param name="param"></param>
        public string insertDcmevdSbmsnYn(Hashtable param)
        {
            // This is a write that manages the submitted/not-submitted record per main case
            // number. The Hashtable must carry that case number.
            return SolnorenHttp.PostSOLNOREN("/solnorenViewerMain/insertDcmevdSbmsnYn.on", param);
        }
    }
}
