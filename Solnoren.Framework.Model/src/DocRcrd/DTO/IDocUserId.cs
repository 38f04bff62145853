namespace Solnoren.Framework.Model.DocRcrd.DTO
{
	/// <summary>
	/// Unlike the request interfaces, these members are settable.
	/// </summary>
	public interface IDocUserId
	{
		string cortCd { get; set; }
		string csNo { get; set; }
		string userId { get; set; }

		/// <summary>
		/// userId를 재정의 하여 이유는, 기록열람 등재신청 - 열람신청(speedg2bCase) / 기존 유저가 없으므로 임의의 아이디 발급
		/// + 열람신청 -> 송달기록조회(prpinqAsstRcrdDocList) -> 등재/열람 자동 신청(prpinqAply) / 원치 않을 시 아래 프로퍼티 이관 필요
		/// </summary>
		string Ticket { get; }
	}
}
