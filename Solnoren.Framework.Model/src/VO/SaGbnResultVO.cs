namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Work type code with its sim list text.
    /// </summary>
    public class SaGbnResultVO
    {
        /// <summary>
        /// 분야
        /// </summary>
        public string comTaskTypCd { get; set; }

        /// <summary>
        /// sim_list
        /// </summary>
        public string simList { get; set; }
    }
}
