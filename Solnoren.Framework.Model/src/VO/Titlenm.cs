namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Title party names: titlenm1 is the plaintiff side and titlenm2 the defendant side.
    /// </summary>
    public class Titlenm
    {
        /// <summary>
        /// 타이틀원고명
        /// </summary>
        public string titlenm1 { get; set; }

        /// <summary>
        /// 타이틀피고명
        /// </summary>
        public string titlenm2 { get; set; }
    }
}
