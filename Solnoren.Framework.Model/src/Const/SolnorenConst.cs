/*
 * Supplies display labels and icon names for states through two lookups that do not read each
 * other. The static solnorenConst list pairs each SolnorenConstEnum code with a label and an icon,
 * for callers that hold a code. SolnorenConstUtil holds label texts as constants, and
 * GetConstImage turns such a label into an icon name by filling a new Hashtable on every call and
 * looking the text up. An icon name edited in one lookup stays as it was in the other. For
 * example, "icon-Circle" comes back for SONGDAL_COMPLETE both from its list entry and from
 * GetConstImage("송달완료") only because both places spell it out. The parenthesized names from
 * GIRMOK_MY onward match no list label and no GetConstImage key.
 */
using System.Collections.Generic;
using Solnoren.Framework.Model.Enum;

namespace Solnoren.Framework.Model.Const
{
    /// <summary>
    /// 코드, 이미지
    /// </summary>
    public class SolnorenConst
    {
        /// <summary>
        /// Identifies the entry by enum member; unlike constText and constImg, no two entries in
        /// solnorenConst use the same member.
        /// </summary>
        public SolnorenConstEnum constCd { get; set; }
        /// <summary>
        /// Label text for the code, not unique in the list: TAPE and TAPE2 both use "녹취록", and
        /// JUBSU and GIR_JUBSU both use "접수", so a search by text can match two entries.
        /// </summary>
        public string constText { get; set; }
        /// <summary>
        /// Icon name, compared as a case-sensitive string. Entries share names, for example
        /// JSD_DETAIL and JID_DETAIL both use "Icon_detail". Some names differ only by case, such
        /// as "icon-Circle" for SONGDAL_COMPLETE and "Icon-Circle" for EXISTENCE.
        /// </summary>
        public string constImg { get; set; }

        /// <summary>
        /// One entry per code, mapping it to a label and an icon. The field is public, static and
        /// not read-only, so any caller can add, remove or replace entries for the whole process.
        /// Entries from SCAN_PDF, SCAN_REG_REQ and SCAN_REG_OK onward have no label constant in
        /// SolnorenConstUtil, so GetConstImage cannot reach them by label.
        /// </summary>
        public static List<SolnorenConst> solnorenConst = new List<SolnorenConst>
        {
            new(){constCd = SolnorenConstEnum.NULL_CONST, constText="지정안함", constImg="icon-null"},

            new(){constCd = SolnorenConstEnum.SONGDAL_COMPLETE, constText="송달완료", constImg="icon-Circle"},
            new(){constCd = SolnorenConstEnum.SONGDAL_PART, constText="일부송달", constImg="icon-Triangular"},
            new(){constCd = SolnorenConstEnum.NO_SONGDAL, constText="송달불능", constImg="icon-X"},

            new(){constCd = SolnorenConstEnum.PERMISSION, constText="허가", constImg="circle02_bl"},
            new(){constCd = SolnorenConstEnum.NO_PERMISSION, constText="불허가", constImg="circle01_bl"},
            new(){constCd = SolnorenConstEnum.OK_PERMISSION, constText="확인", constImg="circle03_bl"},

            new(){constCd = SolnorenConstEnum.SCAN, constText="스캔중", constImg="Image-Icon_Scan"},
            new(){constCd = SolnorenConstEnum.SCAN_MG, constText="문건분류중", constImg="Image-Icon_Scan_MG"},
            new(){constCd = SolnorenConstEnum.SCAN_PDF, constText="PDF최종변환", constImg="Image-Icon_Scan_PDF"},
            new(){constCd = SolnorenConstEnum.SCAN_REG_REQ, constText="전자문서등록요청", constImg="Image-Icon_Scan_REQ"},
            new(){constCd = SolnorenConstEnum.SCAN_REG_OK, constText="전자문서등록완료", constImg="Image-Icon_Scan_OK"},
            new(){constCd = SolnorenConstEnum.SCAN_ER, constText="예외처리중", constImg="Image-Icon_Scan_ER"},
            new(){constCd = SolnorenConstEnum.SCAN_CK, constText="스캔확인중", constImg="Image-Icon_Scan_CK"},
            new(){constCd = SolnorenConstEnum.IROS, constText="실시간등기부조회문서", constImg="Image-Icon_iros"},
            
            new(){constCd = SolnorenConstEnum.EXISTENCE, constText="성립인정", constImg="Icon-Circle"},
            new(){constCd = SolnorenConstEnum.ILBU, constText="일부인정", constImg="Icon-Triangular"},
            new(){constCd = SolnorenConstEnum.BUJI, constText="부지", constImg="Icon-bj"},
            new(){constCd = SolnorenConstEnum.BUIN, constText="부인", constImg="Icon-X"},
            new(){constCd = SolnorenConstEnum.TRIANGULAR, constText="성립인정, 입증취지부인", constImg="Icon-circle_triangular"},
            new(){constCd = SolnorenConstEnum.BUBUN, constText="공문서부분인정, 사문서부분부지", constImg="Icon-circle_x"},
            new(){constCd = SolnorenConstEnum.GIGAK, constText="기각", constImg="Image-Icon_gigak"},
            new(){constCd = SolnorenConstEnum.GITA, constText="기타", constImg="Image-Icon_gita"},

            new(){constCd = SolnorenConstEnum.TAPE, constText="녹취록", constImg="tape"},
            new(){constCd = SolnorenConstEnum.TAPE2, constText="녹취록", constImg="16_16_icon02"},
            new(){constCd = SolnorenConstEnum.MEDIA, constText="미디어파일", constImg="media2"},
            new(){constCd = SolnorenConstEnum.MANAGE, constText="별도관리", constImg="image-Icon_Manage"},

            new(){constCd = SolnorenConstEnum.STATEMENT, constText="진술", constImg="image-Icon_statement"},
            new(){constCd = SolnorenConstEnum.STATEMENT_PART, constText="일부진술", constImg="Image-Icon_Partially"},
            new(){constCd = SolnorenConstEnum.NO_STATEMENT, constText="부진술", constImg="image-Icon_NoStatement"},
            new(){constCd = SolnorenConstEnum.STATEMENT_REGARD, constText="진술간주", constImg="image-Icon_statement_regard"},
            new(){constCd = SolnorenConstEnum.GONSI_SONGDAL, constText="공시송달", constImg="image-Icon_official_notice"},

            new(){constCd = SolnorenConstEnum.MEMO, constText="공용부전지", constImg="icon_memo"},
            new(){constCd = SolnorenConstEnum.BMEMO, constText="배당부전지", constImg="icon_bmemo"},
            new(){constCd = SolnorenConstEnum.USER_MEMO, constText="개인부전지", constImg="icon_user_memo"},

            new(){constCd = SolnorenConstEnum.APPROVAL, constText="결재중", constImg="image-Icon_Approval"},
            new(){constCd = SolnorenConstEnum.JUP_FIN, constText="접수사무관심사완료", constImg="image-icon_jupFin"},
            new(){constCd = SolnorenConstEnum.JP_FIN, constText="참여사무관심사완료", constImg="image-icon_jpFin"},
            new(){constCd = SolnorenConstEnum.SA_CLS_QS, constText="사건분류질문지", constImg="image-icon_saClsQs"},
            new(){constCd = SolnorenConstEnum.SONGBU, constText="문서송부서", constImg="image-Icon_songbu"},

            new(){constCd = SolnorenConstEnum.JSD_DETAIL, constText="증거서류등 상세보기", constImg="Icon_detail"},
            new(){constCd = SolnorenConstEnum.JID_DETAIL, constText="증인등 상세보기", constImg="Icon_detail"},
            
            new(){constCd = SolnorenConstEnum.OCR, constText="OCR", constImg="Image-Icon_OCR"},

            new(){constCd = SolnorenConstEnum.LIMIT, constText="당사자 전체열람제한", constImg="image-Icon_limit"},
            new(){constCd = SolnorenConstEnum.LIMIT_P, constText="당사자 부분열람제한", constImg="image-Icon_limit_p"},

            new(){constCd = SolnorenConstEnum.ORIGINAL, constText="원본", constImg="icon_original"},
            new(){constCd = SolnorenConstEnum.BOOKMARK, constText="책갈피", constImg="icon_bookmark"},
            new(){constCd = SolnorenConstEnum.PYEGI_SAYU, constText="폐기사유", constImg="Image-Icon_pyegi"},
            new(){constCd = SolnorenConstEnum.HYPERLINK, constText="하이퍼링크", constImg="icon_memo_link"},
            new(){constCd = SolnorenConstEnum.BISIKBYEOL, constText="비식별", constImg="Image-Icon_bisikbyeol"},

            new(){constCd = SolnorenConstEnum.BISIKBYEOL_B1A, constText="비식별B1 비식별없음", constImg="Image-Icon_bisik1-1"},
            new(){constCd = SolnorenConstEnum.BISIKBYEOL_B1B, constText="비식별B1 비식별있음", constImg="Image-Icon_bisik1-2"},
            new(){constCd = SolnorenConstEnum.BISIKBYEOL_B2A, constText="비식별B2", constImg="Image-Icon_bisik2-1"},
            new(){constCd = SolnorenConstEnum.BISIKBYEOL_B2B, constText="비식별B2 검수", constImg="Image-Icon_bisik2-2"},
            new(){constCd = SolnorenConstEnum.BISIKBYEOL_NON, constText="비식별(원본열람)", constImg="Image-Icon_bisik3"},

            new(){constCd = SolnorenConstEnum.JUBSU, constText="접수", constImg="Image-Icon_jubsu"},
            new(){constCd = SolnorenConstEnum.JOSA, constText="조사", constImg="Image-Icon_josa"},
            new(){constCd = SolnorenConstEnum.NO_SUBMIT, constText="미제출", constImg="Image-Icon_NoSubmit"},

            new(){constCd = SolnorenConstEnum.CHAE, constText="채택", constImg="chae"},
            new(){constCd = SolnorenConstEnum.CHUL, constText="철회", constImg="chul"},
            new(){constCd = SolnorenConstEnum.CANCEL, constText="취소", constImg="Image-Icon_cancel"},
            new(){constCd = SolnorenConstEnum.DELETE, constText="삭제", constImg="Image-Icon_delete"},
            new(){constCd = SolnorenConstEnum.DUPLICATE, constText="사본문서", constImg="icon_duplicate"},
            
            new(){constCd = SolnorenConstEnum.JGHB, constText="회신", constImg="jg_hb"},
            new(){constCd = SolnorenConstEnum.DATAAPPR, constText="데이터결재", constImg="Icon_data_appr"},
            new(){constCd = SolnorenConstEnum.SEOMYUN, constText="서면", constImg="image-Icon_seomyun"},

            new(){constCd = SolnorenConstEnum.SS_JUBSU, constText="상소장 접수", constImg="image-icon_jupFin"},
            new(){constCd = SolnorenConstEnum.HJ_JUBSU, constText="항고장 접수", constImg="image-icon_jupFin"},
            new(){constCd = SolnorenConstEnum.SIM1_FIN, constText="1심사무관심사완료", constImg="image-icon_1Fin"},
            new(){constCd = SolnorenConstEnum.SIM2_FIN, constText="2심사무관심사완료", constImg="image-icon_2Fin"},
            new(){constCd = SolnorenConstEnum.SIM3_FIN, constText="3심사무관심사완료", constImg="image-icon_3Fin"},
            
            new(){constCd = SolnorenConstEnum.GIR_JUBSU, constText="접수", constImg="Image-Icon_jubsu"},
            new(){constCd = SolnorenConstEnum.GIR_INQ, constText="조회", constImg="Image-Icon_inq"},
            new(){constCd = SolnorenConstEnum.GIR_BJ, constText="보정", constImg="Image-Icon_bj"},
            new(){constCd = SolnorenConstEnum.GIR_CF, constText="인지확인", constImg="Image-Icon_cf"},
            new(){constCd = SolnorenConstEnum.REQ_SOGA_CAL, constText="소가인정요청", constImg="Image-Icon_soga"},

            new(){constCd = SolnorenConstEnum.BOO, constText="부채택", constImg="boo"},
            new(){constCd = SolnorenConstEnum.CHAE_PART, constText="일부채택", constImg="chae_part"},
            new(){constCd = SolnorenConstEnum.BORYU, constText="보류", constImg="Image-Icon_br"},

            new(){constCd = SolnorenConstEnum.BIGO, constText="비고", constImg="bigo"},
            new(){constCd = SolnorenConstEnum.GNG_YN_N, constText="비공개", constImg="Image-Icon_gng_yn_n"},
            new(){constCd = SolnorenConstEnum.GIROK_MEMO, constText="개인메모", constImg="icon_pmemo"},
            
            new(){constCd = SolnorenConstEnum.GONGTAK_DETAIL, constText="공탁사건 상세보기", constImg="Icon_gongtak"},

            new(){constCd = SolnorenConstEnum.JG_YOJI, constText="증거의요지", constImg="circle50_yel"},
            new(){constCd = SolnorenConstEnum.JG_IMPORTANT, constText="중요증거", constImg="circle50_red"},
            new(){constCd = SolnorenConstEnum.CTRFRMRCRD, constText="대조형쟁점요약", constImg="Image-Icon_issue"},
            
            new(){constCd = SolnorenConstEnum.MEMO_HL_P, constText="형광펜부전지", constImg="highlight-with-sticky-note"},
            new(){constCd = SolnorenConstEnum.MEMO_UL_P, constText="밑줄펜부전지", constImg="underline-with-sticky-note"},
            new(){constCd = SolnorenConstEnum.MEMO_SQ_P, constText="사각형부전지", constImg="rectangle-with-sticky-note-24x24"},
            new(){constCd = SolnorenConstEnum.MEMO_HL_C, constText="공용형광펜부전지", constImg="highlight-with-public-sticky-note"},
            new(){constCd = SolnorenConstEnum.MEMO_UL_C, constText="공용밑줄펜부전지", constImg="underline-with-public-sticky-note"},
            new(){constCd = SolnorenConstEnum.MEMO_SQ_C, constText="공용사각형부전지", constImg="rectangle-with-public-sticky-note-24x24"},
            
            new(){constCd = SolnorenConstEnum.TANHACK, constText="탄핵증거", constImg="Image-Icon_TanHack"},
            new(){constCd = SolnorenConstEnum.HB_JUNRK, constText="전력사건", constImg="Image-Icon_HBJUNRK"},
        };
    }

    /// <summary>
    /// 상수관련 문자, 값 전부 이곳에 정의해둘것
    /// </summary>
    public class SolnorenConstUtil
    {
        /// <summary>
        /// Labels are compared by exact string value elsewhere, most visibly as the keys in
        /// GetConstImage. Changing a value here changes which icon that label resolves to, and it
        /// must still match the constText of the matching SolnorenConst entry.
        /// </summary>
        public const string STATEMENT = "진술";
        public const string STATEMENT_PART = "일부진술";
        public const string NO_STATEMENT = "부진술";
        /// <summary>
        /// STATEMENT_PART, NO_STATEMENT and STATEMENT_REGARD all contain the text of STATEMENT, but
        /// lookups compare whole strings, so each resolves only to its own icon.
        /// </summary>
        public const string STATEMENT_REGARD = "진술간주";

        /// <summary>
        /// GONSI_SONGDAL sits with the SONGDAL labels here, but both lookups list its icon among
        /// the statement entries; position has no effect on either lookup.
        /// </summary>
        public const string SONGDAL_COMPLETE = "송달완료";
        public const string SONGDAL_PART = "일부송달";
        public const string NO_SONGDAL = "송달불능";
        public const string GONSI_SONGDAL = "공시송달";

        public const string PERMISSION = "허가";
        public const string NO_PERMISSION = "불허가";
        /// <summary>
        /// OK_PERMISSION is a single short word, so any caller that passes "확인" to GetConstImage
        /// gets "circle03_bl", whichever screen the text came from.
        /// </summary>
        public const string OK_PERMISSION = "확인";

        /// <summary>
        /// MEMO, BMEMO and USER_MEMO map to three distinct icons. The six highlight, underline and
        /// rectangle memo codes in solnorenConst have no constant here, so GetConstImage cannot
        /// return their icons.
        /// </summary>
        public const string MEMO = "공용부전지";
        public const string BMEMO = "배당부전지";
        public const string USER_MEMO = "개인부전지";

        /// <summary>
        /// TAPE and TAPE2 are the same string, so as labels they cannot be told apart.
        /// GetConstImage("녹취록") returns "16_16_icon02" because TAPE2's assignment replaces TAPE's
        /// "tape" under the same key; only a lookup by code in solnorenConst yields "tape".
        /// </summary>
        public const string TAPE = "녹취록";
        public const string TAPE2 = "녹취록";
        
        public const string MEDIA = "미디어파일";
        public const string MANAGE = "별도관리";

        public const string APPROVAL = "결재중";
        public const string JUP_FIN = "접수사무관심사완료";
        public const string JP_FIN = "참여사무관심사완료";

        public const string SA_CLS_QS = "사건분류질문지";
        public const string SONGBU = "문서송부서";

        /// <summary>
        /// Only these four scan states have label constants, so the PDF and registration scan
        /// states can be resolved to icons only by code through solnorenConst.
        /// </summary>
        public const string SCAN = "스캔중";
        public const string SCAN_MG = "문건분류중";
        public const string SCAN_CK = "스캔확인중";
        public const string SCAN_ER = "예외처리중";

        /// <summary>
        /// JSD_DETAIL and JID_DETAIL differ in text but resolve to the same "Icon_detail" in both
        /// lookups.
        /// </summary>
        public const string JSD_DETAIL = "증거서류등 상세보기";
        public const string JID_DETAIL = "증인등 상세보기";
        /// <summary>
        /// Matched exactly as written in upper case; GetConstImage("ocr") returns an empty string.
        /// </summary>
        public const string OCR = "OCR";

        public const string LIMIT = "당사자 전체열람제한";
        public const string LIMIT_P = "당사자 부분열람제한";

        public const string ORIGINAL = "원본";
        public const string BOOKMARK = "책갈피";
        public const string PYEGI_SAYU = "폐기사유";
        /// <summary>
        /// BRYU_SAYU_DEFAULT is in neither lookup: no list entry carries this text and
        /// GetConstImage has no key for it, so passing it returns an empty string.
        /// </summary>
        public const string BRYU_SAYU_DEFAULT = "반환/폐기";
        public const string HYPERLINK = "하이퍼링크";
        public const string BISIKBYEOL = "비식별";
        /// <summary>
        /// BISIKBYEOL is a prefix of these five labels, and BISIKBYEOL_B2A is a prefix of
        /// BISIKBYEOL_B2B. Matching is whole-string, so "비식별B2 검수" yields "Image-Icon_bisik2-2",
        /// never the shorter label's icon.
        /// </summary>
        public const string BISIKBYEOL_B1A = "비식별B1 비식별없음";
        public const string BISIKBYEOL_B1B = "비식별B1 비식별있음";
        public const string BISIKBYEOL_B2A = "비식별B2";
        public const string BISIKBYEOL_B2B = "비식별B2 검수";
        public const string BISIKBYEOL_NON = "비식별(원본열람)";
        /// <summary>
        /// GNG_YN_N has no key in GetConstImage, so GetConstImage("비공개") returns an empty string;
        /// its icon "Image-Icon_gng_yn_n" is reachable only by code through solnorenConst.
        /// </summary>
        public const string GNG_YN_N = "비공개";
        /// <summary>
        /// GIROK_MEMO resolves to "icon_pmemo", a different icon from USER_MEMO's "icon_user_memo".
        /// </summary>
        public const string GIROK_MEMO = "개인메모";
        public const string GONGTAK_DETAIL = "공탁사건 상세보기";

        /// <summary>
        /// SS_JUBSU and HJ_JUBSU reuse JUP_FIN's icon "image-icon_jupFin" in both lookups, so the
        /// icon alone does not tell these three apart.
        /// </summary>
        public const string SS_JUBSU = "상소장 접수";
        public const string HJ_JUBSU = "항고장 접수";
        public const string SIM1_FIN = "1심사무관심사완료";
        public const string SIM2_FIN = "2심사무관심사완료";
        public const string SIM3_FIN = "3심사무관심사완료";

        /// <summary>
        /// GIR_JUBSU and JUBSU are the same string "접수". GetConstImage stores one key for both, and
        /// both assignments give "Image-Icon_jubsu", so the result is the same whichever is used.
        /// </summary>
        public const string GIR_JUBSU = "접수";
        public const string GIR_INQ = "조회";
        public const string GIR_BJ = "보정";
        public const string GIR_CF = "인지확인";
        public const string REQ_SOGA_CAL = "소가인정요청";

        public const string DATAAPPR = "데이터결재";
        public const string SEOMYUN = "서면";

        /// <summary>
        /// TANHACK and HB_JUNRK have no key in GetConstImage and return an empty string there;
        /// their icons come only from their solnorenConst entries.
        /// </summary>
        public const string TANHACK = "탄핵증거";
        public const string HB_JUNRK = "전력사건";

        /// <summary>
        /// These resolve to "circle50_yel" and "circle50_red" in both lookups.
        /// </summary>
        public const string JG_YOJI = "증거의요지";
        public const string JG_IMPORTANT = "중요증거";

        public const string JUBSU = "접수";
        public const string JOSA = "조사";
        public const string NO_SUBMIT = "미제출";

        /// <summary>
        /// CHAE is the ending of BOO and CHAE_PART, but exact matching keeps them apart: "부채택"
        /// yields "boo", "일부채택" yields "chae_part" and "채택" yields "chae".
        /// </summary>
        public const string CHAE = "채택";
        public const string BOO = "부채택";
        public const string CHAE_PART = "일부채택";
        public const string BORYU = "보류";

        public const string CHUL = "철회";
        public const string CANCEL = "취소";
        public const string DELETE = "삭제";

        /// <summary>
        /// EXISTENCE is the opening text of TRIANGULAR, yet GetConstImage returns "Icon-Circle" for
        /// one and "Icon-circle_triangular" for the other, because only the whole string is
        /// compared. The comma and space in TRIANGULAR and BUBUN are part of the key.
        /// </summary>
        public const string EXISTENCE = "성립인정";
        public const string ILBU = "일부인정";
        public const string BUJI = "부지";
        public const string BUIN = "부인";
        public const string TRIANGULAR = "성립인정, 입증취지부인";
        public const string BUBUN = "공문서부분인정, 사문서부분부지";
        public const string GIGAK = "기각";
        public const string DUPLICATE = "사본문서";
        public const string IROS = "실시간등기부조회문서";
        public const string GITA = "기타";

        /// <summary>
        /// Resolves to "jg_hb" in both lookups.
        /// </summary>
        public const string JGHB = "회신";

        /// <summary>
        /// From here on the constants follow the form base text plus a parenthesized qualifier.
        /// None of them is a key in GetConstImage or a label in solnorenConst, so GetConstImage
        /// returns an empty string for each.
        /// </summary>
        public const string GIRMOK_MY = "기록목록(내기록)";
        public const string GIRMOK_ALL = "기록목록(전체)";
        public const string GIRMOK_SILCHE = "기록목록(실체)";
        public const string GIRMOK_SINGO = "기록목록(신고서)";
        public const string GIRMOK_PROC = "기록목록(절차)";
        public const string GIRMOK_BAEDANG = "기록목록(배당)";
        public const string GIRMOK_IHAEGWANIN = "기록목록(이해관계인)";
        public const string GIRMOK_PROCGWANIN = "기록목록(절차관계인)";
        public const string GIRMOK_GIIL = "기록목록(기일)";
        public const string GIRMOK_BRYU = "기록목록(보류)";

        /// <summary>
        /// Same base-and-qualifier form as the GIRMOK names, with no icon in either lookup.
        /// </summary>
        public const string BAEDANG_ALL = "배당(전체)";
        public const string BAEDANG_MEMO = "배당(부전지)";

        /// <summary>
        /// JGSEARCH is SEARCH with a parenthesized qualifier added; they are distinct strings under
        /// exact comparison.
        /// </summary>
        public const string SEARCH = "찾기";
        public const string JGSEARCH = "찾기(증거)";

        /// <summary>
        /// The five ANNOTATION names share the base text "주석" and differ only inside the
        /// parentheses.
        /// </summary>
        public const string ANNOTATION_GRP = "주석(그룹)";
        public const string ANNOTATION_ALL = "주석(전체)";
        public const string ANNOTATION_MEMO = "주석(부전지)";
        public const string ANNOTATION_BOOKMARK = "주석(책갈피)";
        public const string ANNOTATION_ETC = "주석(기타)";

        /// <summary>
        /// A plain label with no qualifier, yet, like the parenthesized names, it has no icon in
        /// either lookup.
        /// </summary>
        public const string JIJUNG = "지정목록";

        /// <summary>
        /// The SJMOK, JGMOK, JSD and JID families reuse qualifiers such as "(전체)" and "(보류)"; each
        /// full string is still distinct, so exact comparison keeps them apart.
        /// </summary>
        public const string SJMOK_ALL = "서증등목록(전체)";
        public const string SJMOK_WONGO = "서증등목록(원고)";
        public const string SJMOK_PIGO = "서증등목록(피고)";
        public const string SJMOK_DOKLIB = "서증등목록(독립)";
        public const string SJMOK_BRYU = "서증등목록(보류)";

        public const string JGMOK_ALL = "증인등목록(전체)";
        public const string JGMOK_WONGO = "증인등목록(원고)";
        public const string JGMOK_PIGO = "증인등목록(피고)";
        public const string JGMOK_DOKLIB = "증인등목록(독립)";
        public const string JGMOK_JIKWON = "증인등목록(직권)";
        public const string JGMOK_BRYU = "증인등목록(보류)";

        public const string CB_MOK = "첨부(목록)";
        public const string CB_BRYU = "첨부(보류)";
        /// <summary>
        /// Unlike CB_MOK and CB_BRYU, CB_VNDC has no "첨부(" prefix; it is a standalone text.
        /// </summary>
        public const string CB_VNDC = "소명자료";

        /// <summary>
        /// These share the base text of JSD_DETAIL's label only in part; JSD_DETAIL has an icon,
        /// while none of the JSD_ family does.
        /// </summary>
        public const string JSD_ALL = "증거서류등(전체)";
        public const string JSD_GUMSA = "증거서류등(검사)";
        public const string JSD_BOHOS = "증거서류등(보호소년)";
        public const string JSD_PIGOIN = "증거서류등(피고인)";
        public const string JSD_GYUNGCHAL = "증거서류등(경찰)";
        public const string JSD_JIKGWON = "증거서류등(직권)";
        public const string JSD_BAESANG = "증거서류등(배상신청인)";
        public const string JSD_PIHAEJA = "증거서류등(피해자)";
        public const string JSD_BRYU = "증거서류등(보류)";

        public const string JID_ALL = "증인등(전체)";
        public const string JID_GUMSA = "증인등(검사)";
        public const string JID_GYUNGCHAL = "증인등(경찰)";
        public const string JID_PIGOIN = "증인등(피고인)";
        public const string JID_BOHOS = "증인등(보호소년)";
        public const string JID_JIKGWON = "증인등(직권)";
        /// <summary>
        /// The qualifier contains a middle dot between two words; a comparison must use that exact
        /// character, not a comma or space.
        /// </summary>
        public const string JID_PIHAEJA  = "증인등(피해자·배상신청인)";
        public const string JID_BRYU = "증인등(보류)";

        /// <summary>
        /// GUSOK_ALL, the three ABSU names and BAESIMWON_ALL follow the same parenthesized form and
        /// return an empty string from GetConstImage.
        /// </summary>
        public const string GUSOK_ALL = "구속(전체)";

        public const string ABSU_GUMCHAL = "압수물(검찰)";
        public const string ABSU_BUBWON = "압수물(법원)";
        public const string ABSU_GONGSUCHU = "압수물(공수처)";

        public const string BAESIMWON_ALL = "배심원(전체)";

        /// <summary>
        /// Holds two comma-separated values in one string; nothing here splits or compares it, and
        /// neither lookup has it as a key.
        /// </summary>
        public const string SIM3UP_GBNCD = "005,035";

        /// <summary>
        /// A run of hyphens rather than a label; it has no icon in either lookup.
        /// </summary>
        public const string SIM_GBN_LINE = "---------------------";
    }

    /// <summary>
    /// Resolves a display label from SolnorenConstUtil to an icon name. It is a label-to-icon lookup,
    /// separate from the code-based solnorenConst list.
    /// </summary>
    public class SolnorenConstImage
    {
        /// <summary>
        /// The argument is a label text such as "송달완료", not an SolnorenConstEnum name. Any unmapped,
        /// misspelled or differently spaced label returns an empty string. A null argument throws
        /// ArgumentNullException from Hashtable.Contains, and the empty-string return is never
        /// reached.
        /// </summary>
        public static string GetConstImage(string constCd)
        {
            // Built anew on every call, so no state is kept between calls and each lookup first
            // fills about ninety entries.
            System.Collections.Hashtable imgH = new System.Collections.Hashtable();
            // Each indexer assignment adds the label or, if the same text is already a key,
            // replaces its value; for a repeated label the last assignment wins.
            imgH[SolnorenConstUtil.SONGDAL_COMPLETE] = "icon-Circle";
            imgH[SolnorenConstUtil.SONGDAL_PART] = "icon-Triangular";
            imgH[SolnorenConstUtil.NO_SONGDAL] = "icon-X";

            imgH[SolnorenConstUtil.PERMISSION] = "circle02_bl";
            imgH[SolnorenConstUtil.NO_PERMISSION] = "circle01_bl";
            imgH[SolnorenConstUtil.OK_PERMISSION] = "circle03_bl";

            imgH[SolnorenConstUtil.SCAN] = "Image-Icon_Scan";
            imgH[SolnorenConstUtil.SCAN_MG] = "Image-Icon_Scan_MG";
            imgH[SolnorenConstUtil.SCAN_CK] = "Image-Icon_Scan_CK";
            imgH[SolnorenConstUtil.SCAN_ER] = "Image-Icon_Scan_ER";
            imgH[SolnorenConstUtil.IROS] = "Image-Icon_iros";
            
            imgH[SolnorenConstUtil.EXISTENCE] = "Icon-Circle";
            imgH[SolnorenConstUtil.ILBU] = "Icon-Triangular";
            imgH[SolnorenConstUtil.BUJI] = "Icon-bj";
            imgH[SolnorenConstUtil.BUIN] = "Icon-X";
            imgH[SolnorenConstUtil.TRIANGULAR] = "Icon-circle_triangular";
            imgH[SolnorenConstUtil.BUBUN] = "Icon-circle_x";
            imgH[SolnorenConstUtil.GIGAK] = "Image-Icon_gigak";
            imgH[SolnorenConstUtil.GITA] = "Image-Icon_gita";

            imgH[SolnorenConstUtil.TAPE] = "tape";
            // Replaces the value just stored for TAPE, since TAPE2 is the same string; the table
            // ends with a single "녹취록" key.
            imgH[SolnorenConstUtil.TAPE2] = "16_16_icon02";
            imgH[SolnorenConstUtil.MEDIA] = "media2";
            imgH[SolnorenConstUtil.MANAGE] = "image-Icon_Manage";

            imgH[SolnorenConstUtil.STATEMENT] = "image-Icon_statement";
            imgH[SolnorenConstUtil.STATEMENT_PART] = "Image-Icon_Partially";
            imgH[SolnorenConstUtil.NO_STATEMENT] = "image-Icon_NoStatement";
            imgH[SolnorenConstUtil.STATEMENT_REGARD] = "image-Icon_statement_regard";
            imgH[SolnorenConstUtil.GONSI_SONGDAL] = "image-Icon_official_notice";

            imgH[SolnorenConstUtil.MEMO] = "icon_memo";
            imgH[SolnorenConstUtil.BMEMO] = "icon_bmemo";
            imgH[SolnorenConstUtil.USER_MEMO] = "icon_user_memo";

            imgH[SolnorenConstUtil.APPROVAL] = "image-Icon_Approval";
            imgH[SolnorenConstUtil.JUP_FIN] = "image-icon_jupFin";
            imgH[SolnorenConstUtil.JP_FIN] = "image-icon_jpFin";
            imgH[SolnorenConstUtil.SA_CLS_QS] = "image-icon_saClsQs";
            imgH[SolnorenConstUtil.SONGBU] = "image-Icon_songbu";

            imgH[SolnorenConstUtil.JSD_DETAIL] = "Icon_detail";
            imgH[SolnorenConstUtil.JID_DETAIL] = "Icon_detail";
            
            imgH[SolnorenConstUtil.OCR] = "Image-Icon_OCR";

            imgH[SolnorenConstUtil.LIMIT] = "image-Icon_limit";
            imgH[SolnorenConstUtil.LIMIT_P] = "image-Icon_limit_p";

            imgH[SolnorenConstUtil.ORIGINAL] = "icon_original";
            imgH[SolnorenConstUtil.BOOKMARK] = "icon_bookmark";
            imgH[SolnorenConstUtil.PYEGI_SAYU] = "Image-Icon_pyegi";
            imgH[SolnorenConstUtil.HYPERLINK] = "icon_memo_link";
            imgH[SolnorenConstUtil.BISIKBYEOL] = "Image-Icon_bisikbyeol";

            imgH[SolnorenConstUtil.BISIKBYEOL_B1A] = "Image-Icon_bisik1-1";
            imgH[SolnorenConstUtil.BISIKBYEOL_B1B] = "Image-Icon_bisik1-2";
            imgH[SolnorenConstUtil.BISIKBYEOL_B2A] = "Image-Icon_bisik2-1";
            imgH[SolnorenConstUtil.BISIKBYEOL_B2B] = "Image-Icon_bisik2-2";
            imgH[SolnorenConstUtil.BISIKBYEOL_NON] = "Image-Icon_bisik3";

            imgH[SolnorenConstUtil.JUBSU] = "Image-Icon_jubsu";
            imgH[SolnorenConstUtil.JOSA] = "Image-Icon_josa";
            imgH[SolnorenConstUtil.NO_SUBMIT] = "Image-Icon_NoSubmit";

            imgH[SolnorenConstUtil.CHAE] = "chae";
            imgH[SolnorenConstUtil.CHUL] = "chul";
            imgH[SolnorenConstUtil.CANCEL] = "Image-Icon_cancel";
            imgH[SolnorenConstUtil.DELETE] = "Image-Icon_delete";
            imgH[SolnorenConstUtil.DUPLICATE] = "icon_duplicate";

            imgH[SolnorenConstUtil.JGHB] = "jg_hb";
            imgH[SolnorenConstUtil.DATAAPPR] = "Icon_data_appr";
            imgH[SolnorenConstUtil.SEOMYUN] = "image-Icon_seomyun";
            // Same icon as JUP_FIN, so three different labels yield "image-icon_jupFin".
            imgH[SolnorenConstUtil.SS_JUBSU] = "image-icon_jupFin";
            imgH[SolnorenConstUtil.HJ_JUBSU] = "image-icon_jupFin";
            imgH[SolnorenConstUtil.SIM1_FIN] = "image-icon_1Fin";
            imgH[SolnorenConstUtil.SIM2_FIN] = "image-icon_2Fin";
            imgH[SolnorenConstUtil.SIM3_FIN] = "image-icon_3Fin";

            // Overwrites the key JUBSU already set, with the identical icon name, so the stored
            // value does not change.
            imgH[SolnorenConstUtil.GIR_JUBSU] = "Image-Icon_jubsu";
            imgH[SolnorenConstUtil.GIR_INQ] = "Image-Icon_inq";
            imgH[SolnorenConstUtil.GIR_BJ] = "Image-Icon_bj";
            imgH[SolnorenConstUtil.GIR_CF] = "Image-Icon_cf";
            imgH[SolnorenConstUtil.REQ_SOGA_CAL] = "Image-Icon_soga";

            imgH[SolnorenConstUtil.BOO] = "boo";
            imgH[SolnorenConstUtil.CHAE_PART] = "chae_part";
            imgH[SolnorenConstUtil.BORYU] = "Image-Icon_br";
            imgH[SolnorenConstUtil.GIROK_MEMO] = "icon_pmemo";

            imgH[SolnorenConstUtil.JG_YOJI] = "circle50_yel";
            imgH[SolnorenConstUtil.JG_IMPORTANT] = "circle50_red";

            imgH[SolnorenConstUtil.GONGTAK_DETAIL] = "Icon_gongtak";

            // The Hashtable compares string keys by value, case-sensitively, so only an exact
            // label hits. Contains and the indexer use the same comparison, so a found key always
            // has a value, and ToString returns the stored icon name unchanged.
            if (imgH.Contains(constCd))
                return imgH[constCd].ToString();
            else
                return "";
        }
    }
}
