namespace Solnoren.Framework.Model.DocRcrd.DTO
{
	/// <summary>
	/// Read-only request values. rdngAplyYmd uses the yyyy.MM.dd format.
	/// </summary>
	public interface IPrpinqBltndcLstRequest
	{
		/// <summary> 서버 연결 법원 코드 </summary>
		string cortCd { get; }

		/// <summary> 사건 번호 수</summary>
		string csNo { get; }

		/// <summary> 사용자 ID </summary>
		string userId { get; }

		/// <summary>
		/// yyyy.MM.dd. 날짜 구분 문구 시 비고(날짜조건은 2022.01.01 이상부터 조회 가능합니다.)
		/// Ex. 2022.08.29
		/// </summary>
		string rdngAplyYmd { get; }
	}
}
