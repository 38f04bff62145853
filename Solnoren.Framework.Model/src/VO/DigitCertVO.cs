namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Signer data for a digital signature. rrno, crno and birthdate are personal identifiers and
    /// should not reach logs.
    /// </summary>
    public class DigitCertVO
    {
        /// <summary>
        /// 서명일시
        /// </summary>
        public string sgntDt { get; set; }

        /// <summary>
        /// 전자서명사용자ID
        /// </summary>
        public string elctnSgntUserId { get; set; }

        /// <summary>
        /// 서명자명
        /// </summary>
        public string sgnrNm { get; set; }

        /// <summary>
        /// 주민번호정보
        /// </summary>
        public string rrno { get; set; }

        /// <summary>
        /// 법인번호정보
        /// </summary>
        public string crno { get; set; }

        /// <summary>
        /// 생년월일
        /// </summary>
        public string birthdate { get; set; }
    }
}
