using System.Collections.Generic;

namespace TorriNex.Model
{
    /// <summary>
    /// 법원별 휴일 조회 결과
    /// </summary>
    public class SCDateData
    {
        public List<SCDateKeyData> SCDateList { get; set; }
    }

    /// <summary>
    /// 휴일 한 건 (yyyyMMdd)
    /// </summary>
    public class SCDateKeyData
    {
        public string HldyYmd { get; set; }
    }
}
