namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Holds only the related case name.
    /// </summary>
    public class CsDvsVO
    {
        /// <summary>
        /// 관련사건명
        /// </summary>
        public string csNm { get; set; }       // 관련사건명
    }
}
