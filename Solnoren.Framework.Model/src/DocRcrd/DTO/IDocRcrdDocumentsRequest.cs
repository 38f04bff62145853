namespace Solnoren.Framework.Model.DocRcrd.DTO
{
    /// <summary>
    /// All members are exposed as strings, including the Y/N flags and the list fields.
    /// </summary>
    public interface IDocRcrdDocumentsRequest
    {
        /// <summary> 서버 연결 법원 코드 </summary>
        string cortCd { get; }

        /// <summary> 사건 번호 수</summary>
        string csNo { get; }


        /// <summary> 사용자 ID </summary>
        string userId { get; }


        /// <summary> 열람 목적 코드 </summary>
        string purpose { get; }


        /// <summary> 열람 제한 여부 </summary>
        string readLmtYn { get; }


        /// <summary> 문서 열람 이력 정보 목록 </summary>
        string docList { get; }


        /// <summary> 중간사건 번호 목록 </summary>
        string csNmList { get; }


        /// <summary> 중간사건 분류 번호 코드 목록 </summary>
        string jdbnCdList { get; }


        /// <summary> 문서타입 </summary>
        string docType { get; }


        /// <summary> 약식명령 여부 </summary>
        string cgjYn { get; }

    }
}
