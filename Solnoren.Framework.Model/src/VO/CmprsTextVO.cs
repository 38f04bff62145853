/*
 * Rect holds four int edges that start at zero; CmprsTextVO pairs one Rect with a file-name array
 * and text, all null until set.
 */
using System.Xml.Serialization;

namespace Solnoren.Framework.Model.VO
{
    public class Rect
    {
        public int top { get; set; }
        public int left { get; set; }
        public int bottom { get; set; }
        public int right { get; set; }
    }

    public class CmprsTextVO
    {
        public Rect rect { get; set; }
        public string[] fileList { get; set; }
        /// <summary>
        /// 문서 비교 리스트
        /// </summary>
        public string text { get; set; }
    }
}
