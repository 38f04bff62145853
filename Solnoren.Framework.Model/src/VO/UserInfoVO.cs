/*
 * Holds twenty user-related strings on top of DtoEntityBase, with no logic. Nothing derives one
 * field from another, so usrCortCdLst, for example, is never split into parts here, and flags such
 * as validUserYn are plain text.
 */
namespace Solnoren.Framework.Model.VO
{
    public class UserInfoVO : DtoEntityBase
    {
        public string deptCd { get; set; }
        public string deptNm { get; set; }
        public string sdeptCd { get; set; }
        public string cortCd { get; set; }
        public string userId { get; set; }
        public string userCortCd { get; set; }
        public string samuId { get; set; }
        public string userNm { get; set; }
        public string userPstnCd { get; set; }
        public string tmpUserPw { get; set; }
        public string jdcpcOfcwkUserTypCd { get; set; }
        public string id { get; set; }
        public string pansaGbn { get; set; }
        public string name { get; set; }
        public string validUserYn { get; set; }
        public string invalidUserMsg { get; set; }
        public string testUserId { get; set; }

        public string usrCortCdLst { get; set; }
        public string profCd { get; set; }

        public string userIp { get; set; }

    }
}
