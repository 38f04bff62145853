/*
 * Holds per-file download progress rows and a merge row that also lists the indexes it covers;
 * GirokDownloadMergeDisplayVO keeps the same name, percent and status without the index list.
 */
using System.Collections.Generic;

using Solnoren.Framework.Model.Repository;

namespace Solnoren.Framework.Model.VO
{
    public class GirokDownloadVO
    {
        public int           Number { get; set; }           // 파일정보 항목의 번호
        public string    RecordID   { get; set; }           // 기록관 아이디
        public string  DocumentName { get; set; }           // GUI에서 표시될 문서명
        public string      DocSerial { get; set; }           // 문서 일련번호
        /// <summary>
        /// Nothing here clamps the value, so the writer must keep it in range.
        /// </summary>
        public int  ProgressPercent  { get; set; }           // 진행율(0~100)
        public string ProgressStatus { get; set; }           // 진행상태(윈도우시작--->다운로드성공,실패)
        public string        FileSize { get; set; }           // 파일 사이즈
    }

    public class GirokDownloadMergeVO
    {
        public string DocumentName { get; set; }
        public int ProgressPercent { get; set; }
        public string ProgressStatus { get; set; }
        /// <summary>
        /// Null until assigned; it holds ints, whereas CaseRecordVO.SelectedListIndex is a string.
        /// </summary>
        public List<int> SelectedListIndex { get; set; }
    }

    public class GirokDownloadMergeDisplayVO
    {
        public string DocumentName { get; set; }
        public int ProgressPercent { get; set; }
        public string ProgressStatus { get; set; }
    }
}
