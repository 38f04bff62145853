using System.Collections.Generic;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Request and selection payload for one record document or file. girokGbn holds a single type
    /// code while lstGirokGbn can hold several; the class does not keep the two consistent.
    /// </summary>
    public class GirokOrderVO
    {
        /// <summary>
        /// 기록타입 (32: 500MB 이하, 33: 500MB 초과)
        /// </summary>
		public string girokGbn { get; set; }

        /// <summary>
        /// 기록타입 (32: 500MB 이하, 33: 500MB 초과)
        /// </summary>
        public List<string> lstGirokGbn { get; set; }

        /// <summary>
		/// 기록명
		/// </summary>
		public string girokNm { get; set; }

        /// <summary>
        /// 기록명 (기록명에서 사건번호 75자 이상 제거)
        /// </summary>
        public string reducedGirokNm { get; set; }

        /// <summary>
        /// 기록문서ID
        /// </summary>
        public string ecdocId { get; set; }

        /// <summary>
        /// 기록상세번호
        /// </summary>
        public string ecdocDtlSeq { get; set; }

        /// <summary>
        /// 기록파일번호
        /// </summary>
        public string ecdocFileSeq { get; set; }

        /// <summary>
        /// 원본기록상세순번 - 수정본에 상세순번
        /// </summary>
        public string orglEcdocDtlSeq { get; set; }

        /// <summary>
        /// 기안문번호(주문작성부문)
        /// </summary>
        public string clpId { get; set; }

        /// <summary>
        /// 기록파일정보
        /// </summary>
        public IList<EDocFileVO> eDocFileList { get; set; }

        /// <summary>
        /// 열람중 구분 (1 : 열람중)
        /// </summary>
        public int dwldCurst { get; set; }

        /// <summary>
        /// 다운로드 사유 (1 : 사건관리 체크리스트, 2 : 무선전송, 3 : 기타)
        /// </summary>
        public string dwldImpsRsn { get; set; }

        /// <summary>
        /// 다운로드 시작일자
        /// </summary>
        public string dwldCurstStart { get; set; }
        /// <summary>
        /// 다운로드 종료일자
        /// </summary>
        public string dwldCurstEnd { get; set; }

        /// <summary>
        /// 기록파일 등록번호
        /// </summary>
        public string dgtzRegNo { get; set; }

        /// <summary>
        /// 기록파일 등록방법
        /// </summary>
        public string ecdocRegMthdCd { get; set; }
        /// <summary>
        /// 열람범위구분코드
        /// </summary>
        public string rdngLimtScopDvsCd { get; set; }

        /// <summary>
        /// 기록문서처리상태코드 - 90 : 신청 중 
        /// </summary>
		public string ecdocPrcsStatCd { get; set; }

        /// <summary>
        /// 법원코드
        /// </summary>
        public string cortCd { get; set; }

        /// <summary>
        /// 사건번호
        /// </summary>
        public string csNo { get; set; }

        /// <summary>
        /// 문서분류코드
        /// </summary>
        public string docClCd { get; set; }

        /// <summary>
        /// 기록문서탭구분
        /// </summary>
        public string tabDvs { get; set; }

        /// <summary>
        /// 기안문유형코드
        /// 검토하고자 사건관리-?(항목) 결재둔이  대기상태이던지 기타 문서들일 경우 기안문유형코드(ApprTypcd)를 가져온다.
        /// </summary>
        public string apprTypcd { get; set; }

        /// <summary>
        /// 데이터기안구분
        /// </summary>
        public string dataApprGbn { get; set; }

        /// <summary>
        /// 증거-송달보고사무
        /// </summary>
        public string bltndcYn { get; set; }
        /// <summary>
        /// These two flags sit beside bltndcYn and, like it, are plain strings; they are not
        /// derived from it or checked against it.
        /// </summary>
        public string bltndcDataYn { get; set; }
        public string bltndcFileYn { get; set; }

        /// <summary>
        /// 범죄인지정보
        /// </summary>
        public bool bExistJidDoc { get; set; }

    }
}
