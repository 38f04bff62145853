namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// 서명인증서: the user's certificate and the drafter's signing certificate.
    /// </summary>
    public class CertInfo
    {
        public string userCertStr { get; set; }
        public string signCertStr { get; set; }
    }
}
