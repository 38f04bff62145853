namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// 결재의견이력: one approval opinion of a signer.
    /// </summary>
    public class ApprUigynHistVO
    {
        public string atrzOponCtt { get; set; }
        public string atrzOponCttLst { get; set; }
        public string atrzrChgDt { get; set; }
        public string lastChgDt { get; set; }
        public string srnFiDate { get; set; }
    }
}
