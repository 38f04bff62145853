using Newtonsoft.Json;
using Solnoren.Framework.Model.Repository;
using System;
using System.Collections;
using System.IO;
using System.Linq;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// One file of an electronic record, with its download state. It builds the JSON download
    /// request in dwldUrl and derives the local cache path as ecdocId_ecdocDtlSeq_ecdocFileSeq plus
    /// an extension.
    /// </summary>
    public class EDocFileVO
    {
        /// <summary>
        /// Plain fields like this one are skipped by serializers that read only properties, so they
        /// keep their values at runtime only.
        /// </summary>
        public RepositoryProgress repositoryCbMokProgress;

        public bool IsFileDownloaded;

        /// <summary>
        /// 전자기록품질코드
        /// </summary>
        public string elcJgNm { get; set; }
        /// <summary>
        /// 문서파일유형명
        /// </summary>
        public string fileTypNm { get; set; }
        /// <summary>
        /// 전자기록확인불가사유
        /// </summary>
        public string eprImpossEcptSayu { get; set; }
        /// <summary>
        /// SGV보안문서 첨부파일 clip_id
        /// </summary>
        public string clpId { get; set; }
        /// <summary>
        /// 문서페이지수
        /// </summary>
        public string docPageCnt { get; set; }
        /// <summary>
        /// 원본파일EDMS문서ID
        /// </summary>
        public string orglFileEdmsDocId { get; set; }
        /// <summary>
        /// 첨부문서보류여부
        /// </summary>
        public string atchDocPndgYn { get; set; }

        /// <summary>
        /// Holds the name already stripped of invalid file name characters, so the name can go
        /// straight into a path.
        /// </summary>
        private string _fileNm;
        /// <summary>
        /// 문서파일명
        /// - 파일명에 사용할 수 없는 문자는 제거하여 저장함.
        /// </summary>
        public string fileNm
        {
            // Returns null until a non-null name has been set.
            get
            {
                return _fileNm;
            }

            set
            {
                // A null assignment is ignored and the earlier name is kept, so fileNm cannot be
                // cleared by setting it to null.
                if (value != null)
                {
                    //파일명에 사용할 수 없는 문자 제거
                    _fileNm = Path.GetInvalidFileNameChars().Aggregate(value, (current, c) => current.Replace(c.ToString(), string.Empty));
                }
            }
        }

        /// <summary>
        /// 전자기록오기재확인여부
        /// </summary>
        public string invrcdCrrctExstcYn { get; set; }
        /// <summary>
        /// 전자기록전자서명값
        /// </summary>
        public string elctnSgntVal { get; set; }
        /// <summary>
        /// 등록구분
        /// </summary>
        public string inscrtDvs { get; set; }
        /// <summary>
        /// 처분기록파일해쉬값
        /// </summary>
        public string ecdocFileHshVal { get; set; }
        /// <summary>
        /// 코드파일작정시
        /// </summary>
        public string kofileCrtrHm { get; set; }
        /// <summary>
        /// EDMS파일명
        /// </summary>
        public string edmsFileNm { get; set; }
        /// <summary>
        /// EDMS파일경로
        /// </summary>
        public string edmsFilePath { get; set; }
        /// <summary>
        /// 문서명
        /// </summary>
        public string docNm { get; set; }
        /// <summary>
        /// 열람제한범위구분코드
        /// </summary>
        public string rdngLimtScopDvsCd { get; set; }
        /// <summary>
        /// 공문서작성일자
        /// </summary>
        public string ofdocWrtDay { get; set; }
        /// <summary>
        /// 코드파일정렬순서
        /// </summary>
        public string kofileSortSeq { get; set; }
        /// <summary>
        /// 파일EDMS문서ID
        /// </summary>
        public string fileEdmsDocId { get; set; }
        /// <summary>
        /// 원본파일크기
        /// </summary>
        public string orglFileSz { get; set; }
        /// <summary>
        /// 코드파일차수
        /// </summary>
        public string kofileTurn { get; set; }
        /// <summary>
        /// 전자문서ID
        /// </summary>
        public string ecdocId { get; set; }
        /// <summary>
        /// NAS아이피
        /// </summary>
        public string nasIp { get; set; }
        /// <summary>
        /// 업무분류코드
        /// </summary>
        public string systmCd { get; set; }
        /// <summary>
        /// 재판사무업무과제
        /// </summary>
        public string comTaskTypCd { get; set; }
        /// <summary>
        /// 사본존재여부
        /// </summary>
        public string dplExstcYn { get; set; }
        /// <summary>
        /// 통합문서코드
        /// </summary>
        public string intgDocCd { get; set; }
        /// <summary>
        /// 문서분류코드
        /// </summary>
        public string docClCd { get; set; }
        /// <summary>
        /// 원본파일유형코드
        /// </summary>
        public string orglFileTypCd { get; set; }
        /// <summary>
        /// 파일유형코드
        /// </summary>
        public string fileTypCd { get; set; }
        /// <summary>
        /// 파일지원여부
        /// </summary>
        public string fileSprtYn { get; set; }
        /// <summary>
        /// 전자문서처리상태코드
        /// </summary>
        public string ecdocPrcsStatCd { get; set; }
        /// <summary>
        /// 문서구체명
        /// </summary>
        public string cnstrNm { get; set; }
        /// <summary>
        /// EDMS용도구분코드
        /// </summary>
        public string edmsUsePurpDvsCd { get; set; }
        /// <summary>
        /// 첨부문서보류사유
        /// </summary>
        public string atchDocPndgRsn { get; set; }
        /// <summary>
        /// 첨부문서보류사유보기
        /// </summary>
        public string atchDocPndgRsnViwr { get; set; }
        /// <summary>
        /// 전자문서파일순번
        /// </summary>
        public string ecdocFileSeq { get; set; }
        /// <summary>
        /// 코드파일작정일자
        /// </summary>
        public string kofileCrtrYmd { get; set; }
        /// <summary>
        /// 원본파일명
        /// </summary>
        public string orglFileNm { get; set; }
        /// <summary>
        /// 법원명
        /// </summary>
        public string cortNm { get; set; }
        /// <summary>
        /// 사본존재명
        /// </summary>
        public string dplExstcNm { get; set; }
        /// <summary>
        /// 전자문서상세순번
        /// </summary>
        public string ecdocDtlSeq { get; set; }
        /// <summary>
        /// 이전코드파일차수
        /// </summary>
        public string pveKofileTurn { get; set; }
        /// <summary>
        /// 사건번호
        /// </summary>
        public string csNo { get; set; }
        /// <summary>
        /// 사건명
        /// </summary>
        public string csNm { get; set; }
        /// <summary>
        /// 전자기록접근신청번호
        /// </summary>
        public string dgtzDocDmndNo { get; set; }
        /// <summary>
        /// EDMS파일확장자명
        /// </summary>
        public string edmsFileExtsnNm { get; set; }
        /// <summary>
        /// 공문서명
        /// </summary>
        public string ofdocNm { get; set; }
        /// <summary>
        /// 전자기록부적합여부
        /// </summary>
        public string elcJgYn { get; set; }
        /// <summary>
        /// 법원코드
        /// </summary>
        public string cortCd { get; set; }
        /// <summary>
        /// URL
        /// </summary>
        private string _dwldUrl = "";
        /// <summary>
        /// Ignores the stored _dwldUrl and builds fresh JSON on every read, so a value that was set
        /// is never returned. Changing any source field changes the next result.
        /// </summary>
        public string dwldUrl
        {
            get
            {
                #region dwldUrl Json 구조
                /*
                 {
                  "reqParam": {
                    "bltndcYn":"N", //편철여부
                    "jobKind": "CM",//사건구분
                    "cortCd": "99", //법원코드
                    "ecdocId":"REU201711000021", //전자문서ID
                    "ecdocDtlSeq":"2", //상세순번
                    "ecdocFileSeq":"1", //전자문건파일신번
                    "edmsUsePurpDvsCd":"3", //EDMS용도구분
                    "fileEdmsDocId":"DOC094C6E8C1B114051A30000C" //파일EDMS문서ID
                    "ecdocCrtHstDvsCd":"1", //처분작성이력구분1: 파트너, 2: CVP, 3: AppServer,
                    "extnlUserYn":"N", //외부자여부
                    "frstInptPgmId":"SolnorenViewerMain", //최초입력프로그램ID
                    "lastChgPgmId":"SolnorenViewerMain" //최종변경프로그램ID
                  }
                }
                 *  
                 * 편철을 다운로드 받을 수 있는 정보
                    "bltndcYn":"Y", //편철여부
                    "cortCd": "99", //법원코드
                    "csNo":"R2017DRB000002", //사건번호
                    "btprtDvsCd":"99",//당사자구분코드
                    "btprtSeq":"9",//당사자순번
                    "prpinqInstnCd":"BNB20170401",//제출주체코드
                    "orddcsSeq":"91",//처분순번
                    "aplyInqBltndcSeq":"익명 Guid",//열의신청접수순번
                 */
                #endregion
                Hashtable dwldUrlPVO = new Hashtable();
                // Only "Y" selects the bundle request; null, empty, "N" or any other value falls
                // through to the single-file request.
                if (!string.IsNullOrEmpty(bltndcYn) && bltndcYn == "Y")
                {
                    dwldUrlPVO["bltndcYn"] = "Y";
                    dwldUrlPVO["cortCd"] = cortCd;
                    dwldUrlPVO["csNo"] = csNo;
                    dwldUrlPVO["btprtDvsCd"] = btprtDvsCd;
                    dwldUrlPVO["btprtSeq"] = btprtSeq;
                    dwldUrlPVO["prpinqInstnCd"] = prpinqInstnCd;
                    dwldUrlPVO["orddcsSeq"] = orddcsSeq;
                    dwldUrlPVO["aplyInqBltndcSeq"] = aplyInqBltndcSeq;
                }
                else
                {   //<---- DsEcdoc에서 저장된 전자기록 정보 받아 Url에 입력
                    dwldUrlPVO["bltndcYn"] = "N";
                    // systmCd takes priority. An empty string is not null, so it still wins over
                    // comTaskTypCd.
                    dwldUrlPVO["jobKind"] = systmCd ?? comTaskTypCd;
                    dwldUrlPVO["cortCd"] = cortCd;
                    dwldUrlPVO["ecdocId"] = ecdocId;
                    dwldUrlPVO["ecdocDtlSeq"] = ecdocDtlSeq;
                    dwldUrlPVO["ecdocFileSeq"] = ecdocFileSeq;
                    dwldUrlPVO["edmsUsePurpDvsCd"] = edmsUsePurpDvsCd;
                    // Without a clpId, the file id falls back to the original file's id when
                    // fileEdmsDocId is empty. With a clpId it is always fileEdmsDocId, even when
                    // that is empty.
                    if(string.IsNullOrEmpty(clpId))
                    {
                        if(!string.IsNullOrEmpty(fileEdmsDocId))
                        {
                            dwldUrlPVO["fileEdmsDocId"] = fileEdmsDocId;
                        }
                        else
                        {
                            dwldUrlPVO["fileEdmsDocId"] = orglFileEdmsDocId;
                        }
                    }
                    else{
                        dwldUrlPVO["fileEdmsDocId"] = fileEdmsDocId;
                    }
                    // Fixed values for the viewer client. They are sent on the single-file request
                    // and never on the bundle request.
                    dwldUrlPVO["ecdocCrtHstDvsCd"] = "1";
                    dwldUrlPVO["extnlUserYn"] = "N";
                    dwldUrlPVO["frstInptPgmId"] = "SolnorenViewerMain";
                    dwldUrlPVO["lastChgPgmId"] = "SolnorenViewerMain";
                }



                // The server expects the parameters wrapped under reqParam, as shown in the region
                // above.
                Hashtable urlPVO = new Hashtable
                {
                    ["reqParam"] = dwldUrlPVO
                };

                // A null value in the table is written as JSON null rather than being left out.
                return Newtonsoft.Json.JsonConvert.SerializeObject(urlPVO);
            }

            set
            {
                _dwldUrl = value;
            }
        }

        /// <summary>
        /// 다운로드요청정보
        /// 사건접수에서 신규로 추가됨
        /// 21.12.30
        /// </summary>
        public PdfDocRequestVo dwldReq { get; set; }

        /// <summary>
        /// 원본문서상세순번
        /// </summary>
        public string orglEcdocDtlSeq { get; set; }
        /// <summary>
        /// 다운로드진행율
        /// 0: 대기
        /// -1: 다운로드오류
        /// 0~100 : 다운로드
        /// 101 : 다운로드완료
        /// </summary>
        public int dwldCurst { get; set; }
        /// <summary>
        /// 다운로드불가사유
        /// </summary>
        public string dwldImpsRsn { get; set; }
        /// <summary>
        /// 원본페이지수
        /// </summary>
        public string orglPageCnt { get; set; }
        /// <summary>
        /// 다운로드시작시간
        /// </summary>
        public string dwldCurstStart { get; set; }
        /// <summary>
        /// 다운로드종료시간
        /// </summary>
        public string dwldCurstEnd { get; set; }
        /// <summary>
        /// 전자기록등록자격확인고유번호
        /// </summary>
        public string ecdocRgstryCrtcpUnqNo { get; set; }
        /// <summary>
        /// 원본전자문서ID
        /// </summary>
        public string crtrcEcdocId { get; set; }
        /// <summary>
        /// 조회구분
        /// 10:법원
        /// 20:소송수행자
        /// </summary>
        public string dstrtChcDvs { get; set; }
        /// <summary>
        /// 편철여부
        /// </summary>
        public string bltndcYn { get; set; }
        /// <summary>
        /// 당사자순번
        /// </summary>
        public string btprtSeq { get; set; }
        /// <summary>
        /// 당사자구분코드
        /// </summary>
        public string btprtDvsCd { get; set; }
        /// <summary>
        /// 처분순번
        /// </summary>
        public string orddcsSeq { get; set; }
        /// <summary>
        /// 열의신청통지순번
        /// </summary>
        public string aplyInqBltndcSeq { get; set; }
        /// <summary>
        /// 제출주체코드
        /// </summary>
        public string prpinqInstnCd { get; set; }

        /// <summary>
        /// 첨부문서리스트탭구분
        /// </summary>
        public string tabDvs { get; set; }

        /// <summary>
        /// 첨부문서삭제여부
        /// </summary>
        public string atchDocDelYn { get; set; }
        /// <summary>
        /// 계산서신분증이존재여부
        /// </summary>
        public string invrcdObjcExstcYn { get; set; }
        /// <summary>
        /// mdaId                                
        /// </summary>
        public string mdaId { get; set; }

        /// <summary>
        /// 기록번호정정대상존재여부
        /// </summary>
        public string trnscrObjcExstcYn { get; set; }

        /// <summary>
        /// 기록번호정정존재여부
        /// </summary>
        public string trnscrCrrctExstcYn { get; set; }


        /// <summary>
        /// 다운로드기준로컬폴더(접두사가^80^)
        /// </summary>
        public string LocalDirectoryPath { get; set; }

        /// <summary>
        /// 열람제한설정법원코드
        /// </summary>
        public string dcmevdDsgnCortCd { get; set; }
        /// <summary>
        /// 열람제한설정사건번호
        /// </summary>
        public string dcmevdDsgnCsNo { get; set; }
        /// <summary>
        /// 열람제한설정 시 코드
        /// </summary>
        public string dcmevdDsgnYn { get; set; }

        /// <summary>
        /// 최종변경사용자ID
        /// </summary>
        public string lastChgUserId { get; set; }

        /// <summary>
        /// 수사기록원본상태코드
        /// </summary>
        public string didntFileStatCdOrg { get; set; }
        /// <summary>
        /// 수사기록현재상태코드
        /// </summary>
        public string didntFileStatCdCur { get; set; }
        /// <summary>
        /// didntclp_id
        /// </summary>
        public string didntclpId { get; set; }
        /// <summary>
        /// 문서에디엠에스ID
        /// </summary>
        public string didntFileEdmsDocId { get; set; }

        /// <summary>
        /// 로컬파일명 전자문서ID_상세순번_파일순번.(확장자)
        /// </summary>
        public string GetLocalFileName
        {
            // Example: ecdocId "A1", detail 2, file 1 and fileNm "x.hwp" give "A1_2_1.hwp". Null
            // parts become empty text, so "__" plus the extension is possible.
            get
            {
                return ecdocId + "_" + ecdocDtlSeq + "_" + ecdocFileSeq + GetFileExtension();
            }
        }

        /// <summary>
        /// 로컬디렉토리,로컬파일명
        /// </summary>
        /// <returns></returns>
        public string GetLocalFilePath()
        {
            // Throws when LocalDirectoryPath is null.
            return Path.Combine(LocalDirectoryPath, GetLocalFileName);
        }

        /// <summary>
        /// file확장자명 받기
        /// </summary>
        /// <returns></returns>
        public string GetFileExtension()
        {
            string fileExtensionString = null;
            //문서파일명에서 확장자 가져오기
            if (!string.IsNullOrWhiteSpace(fileNm))
            {
                // Tabs are replaced before GetExtension. For example, "a.p\tdf" gives ".p df"
                // rather than failing.
                fileExtensionString = Path.GetExtension(fileNm.Replace('\t', ' '));
            }
            //EDMS확장자명 받기
            if (string.IsNullOrEmpty(fileExtensionString) && !string.IsNullOrWhiteSpace(edmsFileExtsnNm))
            {
                // GetExtension returns empty for a value without a dot, such as "pdf", so a bare
                // extension here falls through to the next source.
                fileExtensionString = Path.GetExtension(edmsFileExtsnNm);
            }
            //원본파일명에서 확장자 받기
            if (string.IsNullOrEmpty(fileExtensionString) && !string.IsNullOrWhiteSpace(orglFileNm))
            {
                fileExtensionString = Path.GetExtension(orglFileNm);
            }
            //아무것도 가져오지 못했을때 //확장자.pdf 입력
            if (string.IsNullOrEmpty(fileExtensionString))
            {
                // The default when fileNm, edmsFileExtsnNm and orglFileNm all yield no extension,
                // for example when none of them contains a dot.
                fileExtensionString = ".pdf";
            }

            return fileExtensionString;
        }
    }
}
