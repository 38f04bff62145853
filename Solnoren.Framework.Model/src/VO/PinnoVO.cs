/*
 * Three System.String values, all null until set; owbldYn is text rather than a bool.
 */
using System;

namespace Solnoren.Framework.Model.VO
{
    public class PinnoVO
    {
        // 필드 정의

        // 지번표시내용
        public String rletIndctCtt { get; set; }

        // 부동산일련번호
        public String rletRgstryCrtcpUnqNo { get; set; }

        // 집합건물여부
        public String owbldYn { get; set; }
    }
}
