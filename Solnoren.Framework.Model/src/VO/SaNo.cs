/*
 * Pairs two strings fixed at construction: ToString returns userSaNo, so anything that formats the
 * object shows that value, while GetSaNo returns saNo.
 */
namespace Solnoren.Framework.Model.VO
{
    public class SaNo
    {
        private string _saNo;
        private string _userSaNo;

        public SaNo(string saNo, string userSaNo)
        {
            this._saNo = saNo;
            this._userSaNo = userSaNo;
        }
        public override string ToString()
        {
            return this._userSaNo;
        }

        public string GetSaNo()
        {
            return this._saNo;
        }
    }
}
