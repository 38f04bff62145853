/*
 * Holds four settable strings, including userId and userNm, with no logic.
 */
namespace Solnoren.Framework.Model.VO
{
    public class ldapUserInfoVo
    {
        public string gyulCd { get; set; }  
        public string gyulMsg { get; set; }
        public string userId { get; set; }
        public string userNm { get; set; }

     }
}
