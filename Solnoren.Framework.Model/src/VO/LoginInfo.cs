/*
 * Holds login session values: login type, user and case identifiers, output settings, certificate
 * info, and a static Current instance any code can read or replace. Most members are plain
 * auto-properties. Ticket is built lazily from cortCd, csNo and userId and then cached, so those
 * three must be set before its first read. ProgramId picks one of two program codes from
 * loginType.
 */
using Solnoren.Framework.Model.DocRcrd.DTO;
using System;

namespace Solnoren.Framework.Model.VO
{
    public class LoginInfo : IDocUserId
    {
        private LoginType _loginType;
        private string _userId;

        #region docRcrd Test
        //전자기록물 로그인토큰 전자도서관
        private string _loginToken;
        //SSO Ticket을 대체할 DocRcrd인증 Ticket
        private string _ticket;
        public string loginToken
        {
            get
            {
                return _loginToken;
            }
            set
            {
                _loginToken = value;
            }
        }
        /// <summary>
        /// Read-only: the first read encodes cortCd;csNo;userId into _ticket, and nothing in this
        /// class clears _ticket, so later changes to those three properties leave the ticket
        /// unchanged.
        /// </summary>
        public string Ticket
        {

            get
            {
                if (_ticket == null)
                {
                    // Null parts concatenate as empty text. Example: cortCd "1", csNo "2", userId
                    // "3" gives "1;2;3", whose UTF-8 bytes encode to "MTsyOzM="; with csNo null
                    // the input becomes "1;;3".
                    byte[] bytes = System.Text.Encoding.GetEncoding("utf-8").GetBytes(cortCd + ";" + csNo + ";" + userId);
                    _ticket = Convert.ToBase64String(bytes);
                }
                return _ticket;
            }
        }
        //환경설정의 개인환경 설정값 온라인 ID코드 userId와는 다릅니다?
        public string envStngOnrIdntId
        {
            get;
            set;
        }
        #endregion


        /// <summary>
        /// A null argument and the parameterless call both give LoginType.nebu, which is also the
        /// enum's default value 0.
        /// </summary>
        public LoginInfo(LoginType? loginType = null)
        {
            if (loginType.HasValue)
            {
                _loginType = loginType.Value;
            }
            else
            {
                _loginType = LoginType.nebu;
            }

            
        }
        /// <summary>
        /// 로그인구분자
        /// </summary>
        public LoginType loginType
        {
            get { return _loginType; }
            set { _loginType = value; }
        }

        /// <summary>
        /// 사용자ID
        /// </summary>
        public string userId
        {
            get
            {
                return _userId;
            }
            set
            {
                _userId = value;
            }
        }

        /// <summary>
        /// 사용자관할법원코드
        /// </summary>
        public string userCortCd { get; set; }

        /// <summary>
        /// 원스트다른화면표시아이디
        /// </summary>
        public string cutUserId { get; set; }


        public string testUserId { get; set; }

        /// <summary>
        /// 사용자명
        /// </summary>
        public string userNm { get; set; }

        /// <summary>
        /// 관할지방법원코드
        /// </summary>
        public string jdbnCd { get; set; }

        /// <summary>
        /// 재판부명
        /// </summary>
        public string jpNm { get; set; }

        /// <summary>
        /// 법원코드
        /// </summary>
        public string cortCd { get; set; }

        /// <summary>
        /// 변경된법원코드
        /// </summary>
        public string scCortCd { get; set; }

        /// <summary>
        /// 법원명
        /// </summary>
        public string cortNm { get; set; }

        /// <summary>
        /// 사용자정보Vo
        /// </summary>
        public UserInfoVO userInfoVo { get; set; }

        /// <summary>
        /// 사건번호
        /// </summary>
        public string csNo { get; set; }

        /// <summary>
        /// 목적코드
        /// </summary>
        public string purposeCd { get; set; }

        /// <summary>
        /// doc_list
        /// </summary>
        public string docList { get; set; }

        /// <summary>
        /// read_lmt_yn
        /// </summary>
        public string readLmtYn { get; set; }

        /// <summary>
        /// 사건검색종류
        /// </summary>
        public string sagunSearchYn { get; set; }

        /// <summary>
        /// total_prt_yn
        /// </summary>
        public string totalPrtYn { get; set; }

        /// <summary>
        /// 사건리스트
        /// </summary>
        public string csList { get; set; }

        /// <summary>
        /// saVal
        /// </summary>
        public string[] saVal { get; set; }

        /// <summary>
        /// 출력제한여부
        /// </summary>
        public string readOnly { get; set; }

        public string dangGbn { get; set; }
        public string menuId { get; set; }

        public CertInfo certInfo { get; set; }

        /// <summary>
        /// One process-wide instance with a public setter; it starts null, and replacing it changes
        /// what every reader of LoginInfo.Current sees.
        /// </summary>
        public static LoginInfo Current { get; set; }
        public string ProgramId
        {
            get
            {
                // Only bubj selects the first code; nebu, dc, spo, TELVOZA, WEB and PUBLISHER all
                // get the second.
                if (loginType == LoginType.bubj)
                {
                    return "SOLNOREN601";
                }
                else
                {
                    return "SOLNOREN401";
                }
            }
        }


        /// <summary>
        /// 로그인구분
        /// </summary>
        public enum LoginType
        {
            /// <summary>
            /// nebu is 0 and the rest count up by one in order, bubj 1 through PUBLISHER 6, so any
            /// stored numeric value depends on this order.
            /// </summary>
            nebu = 0
            , bubj
            , dc
            , spo
            , TELVOZA
            , WEB
            , PUBLISHER
        }
    }
}
