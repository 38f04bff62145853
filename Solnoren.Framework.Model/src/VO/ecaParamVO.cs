/*
 * Bundles parameters with no logic; every value, counts included, is a string and null until set.
 */
namespace Solnoren.Framework.Model.VO
{
    public class ecaParamVO
    {
        /// <summary>
        /// 판결선고명
        /// </summary>
        public string jpdnNm { get; set; }
        public string sim { get; set; }
        public string pansa1Id { get; set; }
        public string pansa2Id { get; set; }
        public string pansa3Id { get; set; }
        public string pansa4Id { get; set; }
        public string pansa5Id { get; set; }
        /// <summary>
        /// pansaCnt is stored apart from the five pansa id slots; nothing here keeps it equal to
        /// how many of them are filled.
        /// </summary>
        public string pansaCnt { get; set; }
        public string cvlcsAplyProgStepTypCd { get; set; }
        /// App에서 명령구분.("judJchulYn"-재판일괄송달)
        public string apprCabGbn { get; set; }
    }
}
