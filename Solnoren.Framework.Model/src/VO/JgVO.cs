/*
 * Data holders for evaluation and evidence records. JgVO is the flat record, and JgDetailVO is
 * built from one by copying a subset of its fields, with a few renamed on the way. JgListVO groups
 * JgMethodStatusVO entries into five named columns (wongo, pigo, dok, jic, bryu), each with a
 * matching list of HTML strings. JgListExcel carries one string cell per column for the same five
 * groups. Each JgMethodStatusVO in turn holds lists of JgMethodStatusListVO lines. The remaining
 * classes are plain property bags with no logic; the only shared state is the RepositoryProgress
 * fields some of them expose.
 */
using Solnoren.Framework.Model.Repository;
using System.Collections.Generic;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// Per-item view of an evaluation record. Its only constructor takes a JgVO, so an instance
    /// can't be made without a source record; passing null throws NullReferenceException on the
    /// first assignment.
    /// </summary>
    public class JgDetailVO
    {
        public string dcsnDxdyKndNm { get; set; }
        public string evdncClctMthdCd { get; set; }
        public int evdncClctMthdCdSortOrder { get; set; }
        public string evdncPndgRsn { get; set; }
        public string evdncPndgRsnView { get; set; }
        public string evdncDcsnDxdyYmd { get; set; }
        public string evdncPndgYn { get; set; }
        public string evdncExmnAplyDxdyYmd { get; set; }
        public string aplyDxdyDgr { get; set; }
        public string dxdyKndCd { get; set; }
        public string evdncClctMthdNm { get; set; }
        public string evdncClctMthdCdNm { get; set; }
        public string evdncReltRmk { get; set; }
        public string sequenceForTrace { get; set; }
        public string ipaddressForTrace { get; set; }
        public string evdncExmnAplyDxdyHm { get; set; }
        public string userId { get; set; }
        public string evdncDcsnDxdyHm { get; set; }
        public string evdncMthdCttViewer { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string dcsnDxdyKndCd { get; set; }
        public string csNo { get; set; }
        public string dcsnDxdyDgr { get; set; }
        public string evdncSlcnStatCd { get; set; }
        public string docCnstrDvsCd { get; set; }
        public string dxdyKndNm { get; set; }
        public string evdncSlcnStatNm { get; set; }
        public string evdncSeq { get; set; }
        public string ecdocId { get; set; }
        public string evdncMthdCtt { get; set; }
        public string elctnEvdncYn { get; set; }
        public string useridForTrace { get; set; }
        public string cortCd { get; set; }
        public string cnstrNm { get; set; }
        public string eprYn { get; set; }
        public string dplExstcYn { get; set; }
        /// <summary>
        /// Gets the same list reference as the source JgVO, not a copy, so adding or removing items
        /// through either object changes what the other sees.
        /// </summary>
        public IList<JosaListVO> exmnLst { get; set; }
        public string mdfcnYn { get; set; }
        public string etcCtt { get; set; }

        /// <summary>
        /// Public field, not a property. The constructor never sets it and does not copy JgVO's
        /// field of the same name, so it is null until a caller assigns it.
        /// </summary>
        public RepositoryProgress repositoryJgMokProgress;

        /// <summary>
        /// Copies values field by field. evdncNm, evdncAtn, evdncAplyCntrmStatCd,
        /// evdncExmnAplyDxdyYmd2, colorCd, jghbDocid, jghbDocser, ecazDocSrno, inscrtDvs and the
        /// repository field are not carried over, so code reading them needs the JgVO itself.
        /// Strings and the list are shared by reference.
        /// </summary>
        public JgDetailVO(JgVO jgVO)
        {
            evdncReltRmk = jgVO.evdncReltRmk;
            cortCd = jgVO.cortCd;
            cnstrNm = jgVO.cnstrNm;
            ecdocId = jgVO.ecdocId;
            ecdocDtlSeq = jgVO.ecdocDtlSeq;
            elctnEvdncYn = jgVO.elctnEvdncYn;
            // Renamed on copy: the source's dgtzYn lands in eprYn. A search for eprYn on JgVO, or
            // for dgtzYn on this class, finds nothing.
            eprYn = jgVO.dgtzYn;
            dcsnDxdyDgr = jgVO.dcsnDxdyDgr;
            dcsnDxdyKndCd = jgVO.dcsnDxdyKndCd;
            dcsnDxdyKndNm = jgVO.dcsnDxdyKndNm;
            ipaddressForTrace = jgVO.ipaddressForTrace;
            evdncPndgRsn = jgVO.evdncPndgRsn;
            evdncPndgRsnView = jgVO.evdncPndgRsnView;
            evdncPndgYn = jgVO.evdncPndgYn;
            evdncDcsnDxdyYmd = jgVO.evdncDcsnDxdyYmd;
            evdncDcsnDxdyHm = jgVO.evdncDcsnDxdyHm;
            evdncMthdCtt = jgVO.evdncMthdCtt;
            evdncClctMthdCd = jgVO.evdncClctMthdCd;
            // Zero is the int default, so every freshly built item has equal rank. Sorting by this
            // field before the order is assigned leaves the items in no defined relative order.
            evdncClctMthdCdSortOrder = 0; // 정렬 우선순위는 JgCtrl::GetClassfyRelativeSortOrder() 함수를 통하여 처리한다.
            // The value comes from the source's evdncClctMthdCdNm. The source's evdncClctMthdNm is
            // not read, and this class's own evdncClctMthdCdNm property is left unassigned (null).
            evdncClctMthdNm = jgVO.evdncClctMthdCdNm;
            evdncMthdCttViewer = jgVO.evdncMthdCttViewer;
            evdncSlcnStatCd = jgVO.evdncSlcnStatCd;
            evdncSlcnStatNm = jgVO.evdncSlcnStatNm; 
            evdncSeq = jgVO.evdncSeq;
            evdncExmnAplyDxdyYmd = jgVO.evdncExmnAplyDxdyYmd;
            evdncExmnAplyDxdyHm = jgVO.evdncExmnAplyDxdyHm;
            // 감정 물목 조회시 문서상세구분이 3이고 사건번호와 입력자가 달라질 경우 에러가 발생한다. 결국 csNo는 해당 jg가 속한 사건번호이다.
            csNo = jgVO.csNo;
            dplExstcYn = jgVO.dplExstcYn;
            sequenceForTrace = jgVO.sequenceForTrace;
            aplyDxdyDgr = jgVO.aplyDxdyDgr;
            dxdyKndCd = jgVO.dxdyKndCd;
            dxdyKndNm = jgVO.dxdyKndNm;
            docCnstrDvsCd = jgVO.docCnstrDvsCd;
            userId = jgVO.userId;
            useridForTrace = jgVO.useridForTrace;
            exmnLst = jgVO.exmnLst;
            mdfcnYn = jgVO.mdfcnYn;
            etcCtt = jgVO.etcCtt;
        }
    }

    /// <summary>
    /// One spreadsheet row as plain strings: a sequence number, the collection method code and
    /// name, and one cell per column group, named like the five list pairs in JgListVO.
    /// </summary>
    public class JgListExcel
    {
        public string seqNo { get; set; }
        public string evdncClctMthdCd { get; set; }
        public string evdncClctMthdNm { get; set; }
        public string wongoJgExcel { get; set; }
        public string pigoJgExcel { get; set; }
        public string dokJgExcel { get; set; }
        public string jicJgExcel { get; set; }
        public string bryuJgExcel { get; set; }
    }

    /// <summary>
    /// Groups evaluation status entries under one collection method. Each of the five column groups
    /// has a structured list and an HTML string list.
    /// </summary>
    public class JgListVO
    {
        public string evdncClctMthdCd { get; set; }
        public string evdncClctMthdNm { get; set; }
        public string evdncClctMthdCdNm { get; set; }

        public IList<JgMethodStatusVO> wongoJgMethodList { get; set; }
        public IList<string> wongoJgMethodHtmlList { get; set; }

        public IList<JgMethodStatusVO> pigoJgMethodList { get; set; }
        public IList<string> pigoJgMethodHtmlList { get; set; }

        public IList<JgMethodStatusVO> dokJgMethodList { get; set; }
        public IList<string> dokJgMethodHtmlList { get; set; }

        public IList<JgMethodStatusVO> jicJgMethodList { get; set; }
        public IList<string> jicJgMethodHtmlList { get; set; }

        public IList<JgMethodStatusVO> bryuJgMethodList { get; set; }
        public IList<string> bryuJgMethodHtmlList { get; set; }

        /// <summary>
        /// Creates all ten lists empty, so callers can Add to any column without a null check. A
        /// column with no entries has Count 0, not null.
        /// </summary>
        public JgListVO()
        {
            wongoJgMethodList = new List<JgMethodStatusVO>();
            wongoJgMethodHtmlList = new List<string>();
            pigoJgMethodList = new List<JgMethodStatusVO>();
            pigoJgMethodHtmlList = new List<string>();
            dokJgMethodList = new List<JgMethodStatusVO>();
            dokJgMethodHtmlList = new List<string>();
            jicJgMethodList = new List<JgMethodStatusVO>();
            jicJgMethodHtmlList = new List<string>();
            bryuJgMethodList = new List<JgMethodStatusVO>();
            bryuJgMethodHtmlList = new List<string>();
        }
    }

    /// <summary>
    /// One display line inside a JgMethodStatusVO, used both for investigator entries and for
    /// progress entries.
    /// </summary>
    public class JgMethodStatusListVO
    {
        public string title { get; set; }                      //$ [Text], ex: 2017. 5. 4.  동산감정(담당 : 홍길동)
        public string ecdocId { get; set; }                    //$ [3001 and 3002만 인증서 조회해서 세팅되고 인사정보도 가져온다]
        public bool isEdoc { get; set; }                      //$ 전자적일 경우 True/false [전자적 : ecDocId 가있으면]
        public string evdncSeq { get; set; }                   //$ 증거순번 - 문서 함께 수정할때 사용

        public string jgJosaSer { get; set; }

        /// <summary>
        /// bool already defaults to false; setting it here makes the starting state explicit. It is
        /// meant to become true only for electronic documents, which the trailing comment ties to
        /// having an ecdocId.
        /// </summary>
        public JgMethodStatusListVO()
        {
            isEdoc = false;
        }
    }

    /// <summary>
    /// Status block for one evidence item: a representative title and flag, plus two lists of
    /// detail lines and a remark title.
    /// </summary>
    public class JgMethodStatusVO
    {
        public string evdncSeq { get; set; }  // 문서 함께 수정할때 사용
        public string repTitle { get; set; }
        public string ecdocId { get; set; }
        public bool repIsEdoc { get; set; }
        public IList<JgMethodStatusListVO> repJosaList { get; set; }    // 조사자 목록
        public IList<JgMethodStatusListVO> progressList { get; set; }
        public string bigoTitle { get; set; }
        public string mdfcnYn { get; set; }

        /// <summary>
        /// Starts both lists empty and repIsEdoc false, so a block with no investigators or
        /// progress lines has two zero-length lists rather than null ones.
        /// </summary>
        public JgMethodStatusVO()
        {
            repJosaList = new List<JgMethodStatusListVO>();
            progressList = new List<JgMethodStatusListVO>();
            repIsEdoc = false;
        }
    }

    /// <summary>
    /// Flat evaluation record and the source from which JgDetailVO is built. It carries more fields
    /// than the detail view, including report identifiers and a colour code.
    /// </summary>
    public class JgVO
    {
        public string dcsnDxdyKndNm { get; set; }
        public string evdncClctMthdCd { get; set; }
        public string evdncPndgRsn { get; set; }
        public string evdncPndgRsnView { get; set; }
        public string evdncDcsnDxdyYmd { get; set; }
        public string evdncPndgYn { get; set; }
        public string evdncExmnAplyDxdyYmd { get; set; }
        public string aplyDxdyDgr { get; set; }
        public string dxdyKndCd { get; set; }
        public string evdncClctMthdCdNm { get; set; }
        public string evdncClctMthdNm { get; set; }
        public string evdncReltRmk { get; set; }
        public string sequenceForTrace { get; set; }
        public string ipaddressForTrace { get; set; }
        public string evdncExmnAplyDxdyHm { get; set; }
        public string userId { get; set; }
        public string evdncDcsnDxdyHm { get; set; }
        public string evdncMthdCttViewer { get; set; }
        public string evdncNm { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string dcsnDxdyKndCd { get; set; }
        public string csNo { get; set; }
        public string dcsnDxdyDgr { get; set; }
        public string evdncSlcnStatCd { get; set; }
        public string docCnstrDvsCd { get; set; }
        public string dxdyKndNm { get; set; }
        public string evdncSlcnStatNm { get; set; }
        public string evdncSeq { get; set; }
        public string ecdocId { get; set; }
        public string evdncMthdCtt { get; set; }
        public string elctnEvdncYn { get; set; }
        public string useridForTrace { get; set; }
        public string cortCd { get; set; }
        public string cnstrNm { get; set; }
        /// <summary>
        /// Copied into JgDetailVO under the name eprYn.
        /// </summary>
        public string dgtzYn { get; set; }
        public string dplExstcYn { get; set; }
        public string evdncAtn { get; set; }
        public string evdncAplyCntrmStatCd { get; set; }
        public IList<JosaListVO> exmnLst { get; set; }
        public string evdncExmnAplyDxdyYmd2 { get; set; }
        public string mdfcnYn { get; set; }
        public string etcCtt { get; set; }
        public string colorCd { get; set; }
        //감정 보고서
        public string jghbDocid { get; set; }
        public string jghbDocser { get; set; }
        public string ecazDocSrno { get; set; }
        public string inscrtDvs { get; set; }

        /// <summary>
        /// Public field, unlike the surrounding properties. The JgDetailVO constructor does not
        /// copy it.
        /// </summary>
        public RepositoryProgress repositoryJgMokProgress;
    }

    /// <summary>
    /// Flat record for one evidence entry. It has no constructor logic, so every string property
    /// except accessibleName starts as null.
    /// </summary>
    public class JidVO
    {
        public string cortCd { get; set; }
        public string csNo { get; set; }
        public string csNoNm { get; set; }
        public string docCnstrDvsCd { get; set; }
        public string docCnstrDvsNm { get; set; }
        public string evdncSeq { get; set; }
        public string evdncMthdCttViewer { get; set; }
        public string evdncMthd { get; set; }
        public string evdncRcrdPageScopCtt { get; set; }
        public string prvIntntCtt { get; set; }
        public string aplyEvdncDxdyNm { get; set; }
        public string dcsnEvdncDxdyNm { get; set; }
        public string evdncSlcnYn { get; set; }
        public string evdncExmnDxdyProgCtt { get; set; }
        public string evdncReltRmk { get; set; }
        public string evdncOponRltnrSeq { get; set; }
        public string evdncOponRltnr { get; set; }
        public string ecdocId { get; set; }
        public string regDay { get; set; }
        public string regDay2 { get; set; }
        public string csMrgTypCd { get; set; }
        public string progress { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string evdncSlcnStatCd { get; set; }
        public string cnstrNm { get; set; }
        public string userCsNo { get; set; }
        public string dcmevdRdngLimtScopDvsCd { get; set; }
        public string ecdocRegMthdCd { get; set; }
        public string dgtzRegNo { get; set; }
        public string userReltCsNo { get; set; }
        public string dgtzProcDvsCd { get; set; }
        public string frstInptDt { get; set; }
        public string evdncDocmtSeq { get; set; }
        public string evdncPndgYn { get; set; }

        /// <summary>
        /// Public field left null until a caller assigns it.
        /// </summary>
        public RepositoryProgress repositoryJidProgress;

        /// <summary>
        /// Initialised to an empty string, so reading it without assigning gives "" rather than
        /// null.
        /// </summary>
        public string accessibleName { get; set; } = "";
    }

    /// <summary>
    /// Element type of exmnLst in both JgVO and JgDetailVO. Because the detail view shares the
    /// list, the same JosaListVO instances back both objects.
    /// </summary>
    public class JosaListVO
    {
        public string cortCd { get; set; }
        public string csNo { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string evdncExmnSeq { get; set; }
        public string evdncSeq { get; set; }
        public string ecdocId { get; set; }
        public string evdncExmnEfcmDtsDvsNm { get; set; }
        public string evdncExmnCtt { get; set; }
        public string evdncExmnEfcmDtsDvsCd { get; set; }
        public string evdncExmnDxdyYmd { get; set; }
        public string etcCtt { get; set; }
    }

    /// <summary>
    /// Plain property bag for one investigator entry. It has no constructor, so all properties
    /// start as null.
    /// </summary>
    public class JosaVO
    {
        public string cortCd { get; set; }
        public string csNo { get; set; }
        public string jidSer { get; set; }
        public string jgJosaSer { get; set; }
        public string jgJosaCd { get; set; }
        public string jgJosaNm { get; set; }
        public string jgJosaDesc { get; set; }
        public string jgJosaGiil { get; set; }
        public string edocId { get; set; }
        public string edocSer { get; set; }
    }

    /// <summary>
    /// One hearing-date record with attendee details. dxdyAttdLst is a concrete List that is never
    /// initialised here, so it is null until set, and callers must check for null before iterating.
    /// </summary>
    public class JoseoListVO
    {
        public string dxdyKndCd { get; set; }
        public string dxdyKndNm { get; set; }
        public string dxdyYmd { get; set; }
        public string dxdyHm { get; set; }
        public string dxdyDgr { get; set; }
        public string title { get; set; }
        public string stmtCtt { get; set; }
        public string dxdyPlcNm { get; set; }
        public string jinSulDesc { get; set; }
        public string chullBullSeoc { get; set; }
        public string jinDesc { get; set; }
        public string dxdyMemoCtt { get; set; }
        public string curDocStatcd { get; set; }
        public string dxdySeq { get; set; }
        public List<giilChamListVO> dxdyAttdLst { get; set; }
        public string invrcdKndCd { get; set; }
        public string invrcdKndNm { get; set; }
        public string frstInptPgmId { get; set; }
        public string ecazDocSrno { get; set; }
    }

    /// <summary>
    /// Element type of JoseoListVO.dxdyAttdLst: one attendee with attendance flag and code. It has
    /// no logic of its own.
    /// </summary>
    public class giilChamListVO
    {
        public string cortCd { get; set; }
        public string csNo { get; set; }
        public string dxdyAttdtNm { get; set; }
        public string atndFlg { get; set; }
        public string chulSet { get; set; }
        public string atndDvsCd { get; set; }
    }

    /// <summary>
    /// Plain property bag for one correction-history entry. Entries are told apart by frstInptDt, a
    /// string, so any ordering by it is text ordering.
    /// </summary>
    public class JosVO
    {
        public string invrcdEcdocId { get; set; }
        public string frstInvrcdEcdocId { get; set; }
        public string invrcdCrrctHstSeq { get; set; }
        public string invrcdCrrctMeansDvsCd { get; set; }
        public string ofdocNm { get; set; }
        // 주서정보는 최초입력일시로 판단한다.
        public string frstInptDt { get; set; }
    }
}
