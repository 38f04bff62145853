using System;
using System.Collections.Generic;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Aggregate of everything one record-viewer screen loads for a case; each list is filled
    /// independently, so any member may be null when its part was not requested.
    /// </summary>
    public class GirokInfoVO
    {
        /// <summary>
        /// 배당이의신청서 주석작업(배당기일)에서 진입했는지 여부
        /// </summary>
        public bool bUseBaedangAnnoation;
        /// <summary>
        /// 기록정보
        /// </summary>
        public IList<EDocVO> eDocList { get; set; }
        /// <summary>
        /// 기록파일정보
        /// </summary>
        public IList<EDocFileVO> eDocFileList { get; set; }
        /// <summary>
        /// 사전심사정보
        /// </summary>
        public IList<SjVO> sjList { get; set; }
        /// <summary>
        /// 주석정보
        /// </summary>
        public IList<AnnotationVO> annotationList { get; set; }
        /// <summary>
        /// 주석메모분류정보
        /// </summary>
        public IList<AnnotationMemoClVO> annotationMemoClList { get; set; }
        /// <summary>
        /// 기본사건정보
        /// </summary>
        public SagunInfoVO sagunInfoVO { get; set; }
        /// <summary>
        /// 연관사건 이송 호출시 이송된 사건의 기본사건정보
        /// </summary>
        public SagunInfoVO gotoSagunInfoVO { get; set; }
        /// <summary>
        /// 결재문서정보
        /// </summary>
        public IList<EDocVO> dataApprDocList { get; set; }
        /// <summary>
        /// 보정서정보(과거)
        /// </summary>
        public IList<EDocVO> hbsInfoList { get; set; }
        /// <summary>
        /// 보정서정보
        /// </summary>
        public IList<EDocFileVO> hbsPdfInfoList { get; set; }
        /// <summary>
        /// 핀정보
        /// </summary>
        public PinListInfoVO pinListInfo { get; set; }
        /// <summary>
        /// 기록종류코드정보
        /// </summary>
        public IList<KindCodeVO> kindCodeList { get; set; }
        /// <summary>
        /// 사용자코드정보
        /// </summary>
        public UserCodeVO userCodeVO { get; set; }
        /// <summary>
        /// 일자정보
        /// </summary>
        public IList<GiilVO> giilList { get; set; }
        /// <summary>
        /// 진술서공개정보 - 사용되지 않음
        /// </summary>
        public IList<EDocVO> singoList { get; set; }
        /// <summary>
        /// 감정감정정보
        /// </summary>
        public IList<JgVO> jgList { get; set; }
        /// <summary>
        /// 감정사건별정보(증거/감정방법)
        /// </summary>
        public IList<JgListVO> jgDetailList { get; set; }
        /// <summary>
        /// Has no summary of its own; it is carried alongside the record lists and is never read
        /// within this class.
        /// </summary>
        public LastReadBoxVO lastReadBoxVO { get; set; }
        /// <summary>
        /// 관련사건정보
        /// </summary>
        public IList<RelSagunVO> relSagunList { get; set; }
        /// <summary>
        /// 기안문정보
        /// </summary>
        public ApprDocInfoVO apprDocInfo { get; set; }
        /// <summary>
        /// 판사정보
        /// </summary>
        public PansaVO pansaVO { get; set; }
        /// <summary>
        /// 상임조사관정보
        /// </summary>
        public SangimVO sangimVO { get; set; }
        /// <summary>
        /// 서류접수정보
        /// </summary>
        public IList<SagunListVO> sagunList { get; set; }
        /// <summary>
        /// 보존완결정보
        /// </summary>
        public EnvInfoVO envInfoVO { get; set; }
        /// <summary>
        /// 복본테이블
        /// </summary>
        public String isWks { get; set; }
        /// <summary>
        /// 사법경찰원사건유무
        /// </summary>
        public String isWhs { get; set; }
        /// <summary>
        /// 긴급경매여부
        /// </summary>
        public bool urgngCsYn { get; set; }
        /// <summary>
        /// 도서관실시청 유무
        /// </summary>
        public bool isSingoList { get; set; }
        /// <summary>
        /// 기록파일 리스트(AP서버PDF변환서비스에서 사용하기 위한 EDocFileResponse와 유사한 리스트)
        /// </summary>
        public IList<EDocPlusFileVO> eDocFilePlusList { get; set; }
        /// <summary>
        /// 문서분류별기록열람탭색상코드
        /// </summary>
        public IList<GirokColorInfoVO> colorCdList { get; set; }
        /// <summary>
        /// 법치통합시스템심문조서
        /// </summary>
        public IList<JsdVO> jsdList { get; set; }
        /// <summary>
        /// 법치통합시스템심문조서(기일사용)
        /// </summary>
        public IList<JsdVO> jsdListUigyn { get; set; }
        /// <summary>
        /// 법치통합시스템심문조서(피고인용)
        /// </summary>
        public IList<JsdVO> jsdListPigoin { get; set; }
        /// <summary>
        /// 법치통합시스템범죄인지보고서
        /// </summary>
        public IList<JidVO> jidList { get; set; }
        /// <summary>
        /// PDF보다 우선 조회되어야하는 범죄인지서
        /// </summary>
        public IList<JidVO> jidListPigoin { get; set; }
        /// <summary>
        /// 원본원본리스트 - POPUP의 경우를 위해 추가
        /// </summary>
        public string isHG { get; set; }

        /// <summary>
        /// These values stay strings as received; nothing here parses or checks them.
        /// </summary>
        public string ocrConvtJinStatcd { get; set; }
        public string ndscrJinCd { get; set; }

        /// <summary>
        /// Kept separate from jidList and jidListPigoin, so a consumer must choose which of the
        /// three lists to read.
        /// </summary>
        public IList<JidVO> jidListSa { get; set; }

        /// <summary>
        /// The lists that follow have no summaries and are never initialised here, so they are null
        /// until a caller assigns them.
        /// </summary>
        public IList<VndcDataVO> vndcDataList { get; set; }

        public IList<EDocVO> eDocExcelList { get; set; }

        public IList<EDocVO> gusokList { get; set; }

        public IList<AbsuVO> absuList { get; set; }

        public IList<EDocVO> baesimwonList { get; set; }
    }
}
