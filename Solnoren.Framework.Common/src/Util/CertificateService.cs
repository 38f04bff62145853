/*
 * Holds one shared user certificate and one signing certificate, each parsed from text assigned to
 * its string property. Other code can then check whether certificate-based permission can run and
 * read the signing certificate's serial number.
 */
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// 외부에서 인증서를 설정하여 인증서 기반 허가시스템 작동 지원
    /// </summary>
    public class CertificateService
    {
        private static CertificateService _instance;

        public static CertificateService Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CertificateService();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Only a non-empty SignCertString makes this true. Setting the user certificate has no
        /// effect on it.
        /// </summary>
        public bool IsCreate => signCert != null;

        private CertificateService()
        {
        }

        private string _userCertString;
        public string UserCertString
        {
            get { return _userCertString; }
            set
            {
                _userCertString = value;
                if (string.IsNullOrEmpty(_userCertString) == false)
                {
                    // Null or empty text updates the stored string but keeps the previously parsed
                    // certificate, so the string and the certificate can disagree.
                    userCert = new X509Certificate2(Encoding.UTF8.GetBytes(_userCertString));
                }
            }
        }

        X509Certificate2 signCert = null;
        X509Certificate2 userCert = null;

        public X509Certificate2 UserCert => userCert;
        public X509Certificate2 SignCert => signCert;


        private string _signCertString;
        public string SignCertString
        {
            get { return _signCertString; }
            set
            {
                _signCertString = value;
                if (string.IsNullOrEmpty(_signCertString) == false)
                {
                    // The text is parsed as its UTF-8 bytes. If parsing throws, the string field
                    // already holds the new text.
                    signCert = new X509Certificate2(Encoding.UTF8.GetBytes(_signCertString));
                }
            }
        }


        public string SignSerial
        {
            get
            {
                // Returns null until a signing certificate has been parsed.
                return signCert?.GetSerialNumberString();
            }
        }

    }
}
