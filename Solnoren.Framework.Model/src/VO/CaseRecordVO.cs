using System;
using System.Collections.Generic;

namespace Solnoren.Framework.Model.VO
{
    // 메인 그리드에 표출될 정보
    public class CaseRecordVO
    {
        /// <summary>
        /// Row shown in the main case grid. Bools default to false and the int members default to
        /// 0.
        /// </summary>
        public bool IsSelected { get; set; }                 // 선택여부  
        public int Index { get; set; }                       // 인덱스    
        public string CourtCode { get; set; }                // 법원코드
        public string CourtName { get; set; }                // 법원명
        public string CaseNumber { get; set; }               // 사건번호
        public string CaseName { get; set; }                 // 사건명 
        public string FileNumber { get; set; }               // 사건순번
        public string TaskTypeCode { get; set; }             // 업무구분(민사소송, 행정소송)
        /// <summary>
        /// Nothing here enforces the 0 to 100 range.
        /// </summary>
        public int ProgressPercent { get; set; }             // 진행률(0~100)
        public string ProgressStatus { get; set; }           // 진행상태   
        public string FileName { get; set; }                 // 파일명 
        /// <summary>
        /// Size is text, so parse it before comparing.
        /// </summary>
        public string FileSize { get; set; }                   // 파일크기   
        public bool IsUpdateRequired { get; set; }           // 갱신필요여부
        public bool IsEncrypted { get; set; }                // 암호화여부
        /// <summary>
        /// The document list is held as a single string here. MergeInfoVO carries it as a
        /// List&lt;CaseDocVO&gt;.
        /// </summary>
        public string DocList { get; set; }                  // 소송기록문서 리스트
        /// <summary>
        /// Selected indexes are text here, while GirokDownloadMergeVO uses List&lt;int&gt;.
        /// </summary>
        public string SelectedListIndex { get; set; }
    }

    // 서버에서 받은 정보 
    public class CaseVO
    {
        public string CourtCode { get; set; }                // 법원코드  
        public string CourtName { get; set; }                // 법원명    
        public string CaseNumber { get; set; }               // 사건번호  
        public string CaseName { get; set; }                 // 사건명     
        /// <summary>
        /// 'C4' means civil and 'D4' means administrative. Other values are not handled here.
        /// </summary>
        public string TaskTypeCd { get; set; }               // 민사행정구분('C4':민사소송,'D4':행정소송)
    }

    // 서버에서 받은 소송기록문서 정보 
    public class CaseDocVO
    {
        public string RecordID { get; set; }              // 기록물일련번호 기록관 아이디
        public string DocName { get; set; }               // 문서명
        public string DocSerial { get; set; }             // 문서 일련번호
        /// <summary>
        /// The page area is text such as "1,3-5", the same form that DocSplitVO turns into a sorted
        /// list.
        /// </summary>
        public string PageRange { get; set; }             // 페이지구역    
        public string CreateDate { get; set; }            // 문서 생성일자
        public string ModifyDate { get; set; }            // 변경일자       
        /// <summary>
        /// These three flags are independent bools, so nothing stops more than one from being set
        /// at once.
        /// </summary>
        public bool IsUpdateRequired { get; set; }        // 갱신필요여부   
        public bool IsAdded { get; set; }                 // 추가여부      
        public bool IsDeleted { get; set; }               // 감소(문서삭제)여부
    }

    // 서버에서 받은 합본파일 정보 
    public class MergeInfoVO
    {
        public string         CourtCode { get; set; }        // 법원코드  
        public string        CaseNumber { get; set; }        // 사건번호  
        public string          CaseName { get; set; }        // 사건명     
        public string        TaskTypeCd { get; set; }        // 민사행정구분('C4':민사소송,'D4':행정소송)
        public string  MergedFileName { get; set; }          // 합본 파일명     
        public string        CreateDate { get; set; }        // 파일 생성일자
        public string        ModifyDate { get; set; }        // 변경일자       
        /// <summary>
        /// The list is not created here, so it is null when the server sends no documents.
        /// </summary>
        public List<CaseDocVO> DocList { get; set; }     // 소송기록문서리스트(MergeList) 
    }
}
