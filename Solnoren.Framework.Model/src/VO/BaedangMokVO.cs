/*
 * Holds one row of values as settable properties, with one public progress field and no logic.
 * Four members are ints (mokGbn, id, parentId, download) and all the others are strings, so an
 * unset int reads as 0 and an unset string as null. Many names match EDocFileVO exactly, but
 * several similar ones differ in spelling or case, so a copy that pairs members by exact name
 * leaves those unset.
 */
using System.Windows.Forms;
using Solnoren.Framework.Model.Repository;

namespace Solnoren.Framework.Model.VO
{
    public class BaedangMokVO
    {
        /// <summary>
        /// Because mokGbn, id and parentId are ints, an unset parentId and a parentId of 0 cannot
        /// be told apart.
        /// </summary>
        public int mokGbn { get; set; }
        public int id { get; set; }
        public int parentId { get; set; }
        public string srnStdDay { get; set; }
        public string srnMgNm { get; set; }
        public string srnCrjNm { get; set; }
        public string comTaskTypCd { get; set; }
        public string cortCd { get; set; }
        public string bubNm { get; set; }
        public string csNo { get; set; }
        public string csNm { get; set; }
        /// <summary>
        /// ecdocId and ecdocDtlSeq share name and type with EDocFileVO, which joins them with
        /// ecdocFileSeq to build its local file name; this class has no member named ecdocFileSeq.
        /// </summary>
        public string ecdocId { get; set; }
        public string docNm { get; set; }
        public string ecdocDtlSeq { get; set; }
        public string ofdocNm { get; set; }
        public string inscrtDvs { get; set; }
        public string writerId { get; set; }
        public string ndSayu { get; set; }
        public string gngYn { get; set; }
        public string gngNm { get; set; }
        public string memoTypcd { get; set; }
        public string orglEdmsId { get; set; }
        /// <summary>
        /// download is an int defaulting to 0; unlike EDocFileVO.dwldCurst, no range or meaning is
        /// given to its values here.
        /// </summary>
        public int download { get; set; }
        public string josCorExistYn { get; set; }
        public string flngStdSibun { get; set; }
        public string flngSort { get; set; }
        public string edmsId { get; set; }
        public string kofileSeq { get; set; }
        public string intgDocCd { get; set; }
        public string docClCd { get; set; }
        public string fileTypCd { get; set; }
        public string ecdocPrcsStatCd { get; set; }
        public string ofdocCnstrNm { get; set; }
        public string edmsDvsCd { get; set; }
        public string fileSer { get; set; }
        public string kofileCrtrYmd { get; set; }
        public string passiveFlngSeq { get; set; }
        public string inNo { get; set; }
        public string baedangGbn { get; set; }
        public string invrcdObjcExstcYn { get; set; }
        public string memoId { get; set; }
        public string memoDesc { get; set; }
        public string memoDesc1 { get; set; }
        public string memoPageNo { get; set; }
        public string memoTypnm { get; set; }
        public string stmtDesc { get; set; }
        public string jdbnCd {get;set;}
        public string sdSendNm { get; set; }
        public string dgtzYn { get; set; }
        public string ecdocStmtStatCd { get; set; }
        public string ssgYn { get; set; }
        public string docEncYn { get; set; }
        public string admCrYn { get; set; }
        public string gngMemoNm { get; set; }
        public string rfileExistNm { get; set; }
        public string jpNm { get; set; }
        public string dcmevdRdngLimtScopDvsCd { get; set; }
        public string jupNo {get;set;}
        public string firstInsid { get; set; }
        public string eprNm { get; set; }
        public string sysNm { get; set; }
        public string rfileExistYn { get; set; }
        public string fiDate { get; set; }
        public string ecdocRegMthdCd { get; set; }
        public string prcuCd { get; set; }
        public string dgtzRegNo { get; set; }
        public string sdSaNo { get; set; }
        public string docEncNm { get; set; }
        public string sdStatnm { get; set; }
        public string memoYn { get; set; }
        public string stmtChasu { get; set; }
        public string edocStatnm { get; set; }
        public string sddsangYn { get; set; }
        public string memoRlsYn { get; set; }
        public string josCorHistSelYn { get; set; }
        public string docKindnm { get; set; }
        public string lastUpdjId { get; set; }
        public string sddsangNm { get; set; }
        public string stmtDay { get; set; }
        public string orglEcdocId { get; set; }
        public string sdStatcd { get; set; }
        public string readYn { get; set; }
        public string stmtTime { get; set; }
        public string crjGbnnm { get; set; }
        public string apprGyulCd { get; set; }
        public string lwstRcrdNm { get; set; }
        public string memoFiDate { get; set; }
        public string docCnstrDvsCd { get; set; }
        public string docBryuSayu { get; set; }
        /// <summary>
        /// docBryuSayu and docBryuSayuView are separate strings; nothing here derives one from the
        /// other.
        /// </summary>
        public string docBryuSayuView { get; set; }
        public string lupdDate {get;set;}
        public string sdBubCd { get; set; }
        public string judNm { get; set; }
        public string judJchulYn { get; set; }
        public string docGbnnm { get; set; }
        public string mngrCrtNm { get; set; }
        public string stmtStatnm { get; set; }
        public string sdSendYn { get; set; }
        public string stmtKindcd { get; set; }
        public string rcptSrngCmptnYn { get; set; }
        public string jdbnSrngCmptnYn { get; set; }
        public string saCqYn { get; set; }
        public string rdngLimtRsn { get; set; }
        public string pyegiSayu { get; set; }
        public string dscdDocYn { get; set; }
        public string tabDvs { get; set; }
        public string relDocId { get; set; }
        public string entrsCortNm { get; set; }
        public string entrsCsNo { get; set; }
        public string entrsDay { get; set; }
        public string glostFlg { get; set; }
        public string elcJgNm { get; set; }
        /// <summary>
        /// Spelled fileTypnm here but fileTypNm in EDocFileVO, so a case-sensitive name match does
        /// not pair them.
        /// </summary>
        public string fileTypnm { get; set; }
        public string eprImpossEcptSayu { get; set; }
        /// <summary>
        /// EDocFileVO's nearest member is clpId, whose emptiness decides which EDMS document id its
        /// dwldUrl sends; an exact-name copy from this class leaves clpId null.
        /// </summary>
        public string clipId { get; set; }
        public string docCnt { get; set; }
        public string attachDocBryuYn { get; set; }
        /// <summary>
        /// Stored exactly as given, whereas EDocFileVO's fileNm setter strips characters invalid in
        /// file names and ignores null, so the same text can differ after being copied across.
        /// </summary>
        public string fileNm { get; set; }
        public string signedVal { get; set; }
        public string fileHash { get; set; }
        public string edmsFileNm { get; set; }
        public string edmsFilePath { get; set; }
        public string rdngLimtScopDvsCd { get; set; }
        public string mgFiDate { get; set; }
        /// <summary>
        /// origFileSize, origFileNm and edmsFileExtj do not match EDocFileVO's orglFileSz,
        /// orglFileNm and edmsFileExtsnNm; the last two are the fallbacks its GetFileExtension
        /// reads before defaulting to .pdf.
        /// </summary>
        public string origFileSize { get; set; }
        public string nasIp { get; set; }
        public string dplFileExstcYn { get; set; }
        public string origFileTypcd { get; set; }
        public string divisionFile { get; set; }
        public string attachDocBryuSayu { get; set; }
        public string atchDocPndgRsnViwr { get; set; }
        public string origFileNm { get; set; }
        public string sabnExistNm { get; set; }
        public string edmsFileExtj { get; set; }
        public string elctnEvdncYn { get; set; }
        public string downloadUrl { get; set; }
        public string originDocSer { get; set; }
        public string originDocCnt { get; set; }
        /// <summary>
        /// downloadStart and downloadEnd are plain strings, not DateTime, so no format and no order
        /// between them is checked.
        /// </summary>
        public string downloadStart { get; set; }
        public string downloadEnd { get; set; }
        public string pin { get; set; }
        public string dgtzProcDvsCd { get; set; }

        /// <summary>
        /// A public field rather than a property, so it starts null and is skipped by anything that
        /// reflects over properties only, such as WinForms data binding; EDocFileVO keeps a similar
        /// RepositoryProgress field named repositoryCbMokProgress.
        /// </summary>
        public RepositoryProgress repositoryGirokMokProgress;
    }
}
