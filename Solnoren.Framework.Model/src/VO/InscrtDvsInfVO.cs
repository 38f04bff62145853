namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// 사건당사자구분: the party division of one case.
    /// </summary>
    public class InscrtDvsInfVO
    {
        public string cortCd { get; set; }
        public string csNo { get; set; }
        public string simGbn { get; set; }
    }
}
