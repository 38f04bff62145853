/*
 * Flat data holder: three RepositoryProgress fields followed by many auto-properties with no
 * logic, validation or links between them. Almost every property is a string, including those
 * whose names end in Seq, No, Cd, Yn or Dt, so any numeric, date or flag meaning is left to the
 * code that fills and reads them. The only other property types are int (dwldCurst, reserve3),
 * double (viewerSortSeq) and bool (evdncCheck). On a new instance every string is null except
 * accessibleName, orderNo and orderPigoNo, which start as empty strings.
 */
using Solnoren.Framework.Model.Repository;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// The prefixed comments above many properties are plain text, not attributes, so nothing at
    /// run time ties a property to the name written there; go by the property name.
    /// </summary>
    public class JsdVO
    {
        /// <summary>
        /// These three are public fields, not properties, so code that only reflects over or binds
        /// to properties will not see them; nothing in this class assigns them.
        /// </summary>
        public RepositoryProgress repositoryJsdProgress;
        public RepositoryProgress repositoryJsdProgressCT;
        public RepositoryProgress repositoryJsdProgressJG;

        //D.WEVID_CD
        public string evdncAplyTypCd
        {
            get;
            set;
        }
        //DwD.CD_NM
        public string evdncAplyTypCdNm
        {
            get;
            set;
        }
        //DwD.CRAFF_CORT_CD
        public string cortCd
        {
            get;
            set;
        }
        //DwD.CS_UNQ_NO
        public string csNo
        {
            get;
            set;
        }
        //DwD.CS_NM
        public string csNoNm
        {
            get;
            set;
        }
        public string csMrgTypCd
        {
            get;
            set;
        }
        //DwD.EXMN_EVOD_OPON_RLTNR_DVS_CD
        public string evdncOponRltnr
        {
            get;
            set;
        }
        //D.WEVOD_OPON_SER
        public string evdncOponRltnrSeq
        {
            get;
            set;
        }
        //DwD.ACSDNM
        public string acsNm
        {
            get;
            set;
        }
        //DwD.BTPRT_NM
        public string btprtNm
        {
            get;
            set;
        }
        //D.WEVID_CONT_CD
        public string evdncDocmtWrtNo
        {
            get;
            set;
        }
        /// <summary>
        /// regDay and regDay2 are independent strings; nothing here derives one from the other or
        /// fixes a format for either.
        /// </summary>
        public string regDay
        {
            get;
            set;
        }
        public string regDay2
        {
            get;
            set;
        }
        //D.WEVID_NM
        public string evdncNm
        {
            get;
            set;
        }
        //D.WEVID_STAT_CD
        public string evdncStatCd
        {
            get;
            set;
        }
        //D.WEVID_RELT_RMK_CTT
        public string evdncReltRmk
        {
            get;
            set;
        }
        public string evdncDocmtWrtrDvsCd
        {
            get;
            set;
        }
        //DwD.EXMNEVOD_CONTWTER_DVS_CD
        public string evdncDocmtWrtrDvsCdNm
        {
            get;
            set;
        }
        //D.INVST_RCRD_PAGE_SCOP_CTT
        public string invstRcrdPageScopCtt
        {
            // invstRcrdPageScopCtt, evdncMthdPageScopCtt and slcnImpsPageCtt are free text; no
            // page-range syntax is parsed or checked in this class.
            get;
            set;
        }
        //D.EVOD_MTHD_PAGE_SCOP_CTT
        public string evdncMthdPageScopCtt
        {
            get;
            set;
        }
        //D.EVOD_OBJR_NM
        public string evdncObjrNm
        {
            get;
            set;
        }
        //D.REFC_MTR_CTT
        public string refcMtrCtt
        {
            get;
            set;
        }
        public string aplyEvdncDxdyDgrCd
        {
            get;
            set;
        }
        //D.APLY_EVOD_DXDY_SER
        public string aplyEvdncDxdySeq
        {
            get;
            set;
        }
        //DwD.APLY_EVDNC_DXDY_DGR_NM
        public string aplyEvdncDxdyDgrCdNm
        {
            get;
            set;
        }
        //D.WEVOD_OPON_DXDY_SER
        public string evdncOponDxdySeq
        {
            get;
            set;
        }
        //D.WEVOD_OPON_DXDY_DGR_CD
        public string oponEvdncDxdyDgrCd
        {
            get;
            set;
        }
        //DwD.OPON_EVDNC_DXDY_DGR_NM
        public string oponEvdncDxdyDgrCdNm
        {
            get;
            set;
        }
        //D.WEVOD_OPON_CTT
        public string evdncOponCtt
        {
            get;
            set;
        }
        //DwD.EVOD_OPON_CTT_NM
        public string evdncOponCttNm
        {
            get;
            set;
        }
        //D.DCSN_EVOD_DXDY_SER
        public string dcsnEvdncDxdySeq
        {
            get;
            set;
        }
        //D.DCSN_EVOD_DXDY_DGR_CD
        public string dcsnEvdncDxdyDgrCd
        {
            get;
            set;
        }
        //DwD.DCSN_EVDNC_DXDY_DGR_NM
        public string dcsnEvdncDxdyDgrCdNm
        {
            get;
            set;
        }
        public string evdncDcsnCttCd
        {
            get;
            set;
        }
        //DwD.EXMN_EVOD_DCSN_CTT_DVS_NM
        public string evdncDcsnCttCdNm
        {
            get;
            set;
        }
        //D.EXMN_EVOD_DXDY_SER
        public string evdncExmnDxdySeq
        {
            get;
            set;
        }
        //D.EXMN_EVOD_DXDY_DGR_CD
        public string exmnEvdncDxdyDgrCd
        {
            get;
            set;
        }
        //DwD.EXMN_EVDNC_DXDY_DGR_NM
        public string exmnEvdncDxdyDgrCdNm
        {
            get;
            set;
        }
        /// <summary>
        /// One of only two int properties; it starts at 0, which a reader cannot tell apart from an
        /// explicitly stored 0.
        /// </summary>
        public int dwldCurst
        {
            get;
            set;
        }
        /// <summary>
        /// evdncDocEcdocId is kept apart from ecdocId below; the class never copies or compares the
        /// two.
        /// </summary>
        public string evdncDocEcdocId
        {
            get;
            set;
        }
        //D.ELC_DOC_ID
        public string ecdocId
        {
            get;
            set;
        }
        //D.ELC_DOC_DTL_SER
        public string ecdocDtlSeq
        {
            get;
            set;
        }
        //D.ELCMDOC_FILE_SEQ
        public string fileTypCd
        {
            get;
            set;
        }
        //D.ORG_ELC_DOC_DTL_SER
        public string orglEcdocDtlSeq
        {
            get;
            set;
        }
        /// <summary>
        /// progress is plain text and has no link to the three RepositoryProgress fields above.
        /// </summary>
        public string progress
        {
            get;
            set;
        }
        //D.KOFILE_SER
        public string kofileSeq
        {
            get;
            set;
        }
        //D.ELC_DOC_FILE_SER
        public string ecdocFileSeq
        {
            get;
            set;
        }
        //D.EDMS_GBN_CD
        public string edmsGbncd
        {
            get;
            set;
        }
        //D.ORGL_FILE_EDMS_DOC_ID
        public string orglFileEdmsDocId
        {
            get;
            set;
        }
        //D.FILE_EDMS_DOC_ID
        public string fileEdmsDocId
        {
            get;
            set;
        }
        public string inscrtDvs
        {
            get;
            set;
        }
        //DwD.CTT
        public string csNm
        {
            get;
            set;
        }
        public string ofdocNm
        {
            get;
            set;
        }
        //DwD.CORT_NM
        public string cortNm
        {
            get;
            set;
        }
        //DwD.CNSTR_NM
        public string cnstrNm
        {
            get;
            set;
        }
        //D.DCMEVD_RDNG_LIMT_SCOP_DVS_CD
        public string dcmevdRdngLimtScopDvsCd
        {
            get;
            set;
        }
        //D.EXMN_EVOD_DOCMT_SER
        public string evdncDocmtSeq
        {
            get;
            set;
        }
        //D.USER_CS_NO
        public string userCsNo
        {
            get;
            set;
        }
        //DwD.ELC_DOC_REG_MTHD_CD
        public string ecdocRegMthdCd
        {
            get;
            set;
        }
        //D.DGTZ_REG_NO
        public string dgtzRegNo
        {
            get;
            set;
        }
        public string userReltCsNo
        {
            get;
            set;
        }
        //DwD.PRCU_CD
        public string prcuCd
        {
            get;
            set;
        }
        //D.EVOD_SLCN_YN
        public string evdncSlcnYn
        {
            get;
            set;
        }
        //D.FRST_INPT_DT
        public string frstInptDt
        {
            get;
            set;
        }
        //Dw.SA_RDOC_VIEW_INDI_VAL
        public double viewerSortSeq { get; set; }

        //D.EVOD_BGNG_PAGE_NO
        public string bgngPageNo
        {
            // bgngPageNo and tlstPageNo are strings, so a range check needs parsing first;
            // compared as text, "10" orders before "9", unlike viewerSortSeq above, a double that
            // orders numerically.
            get;
            set;
        }
        //D.EVOD_TLST_PAGE_NO
        public string tlstPageNo
        {
            get;
            set;
        }
        //D.SLCN_IMPS_PAGE_CTT
        public string slcnImpsPageCtt
        {
            get;
            set;
        }
        //D.WEVOD_SBMTE_LST_CTT
        public string evdncSbmteLstCtt
        {
            get;
            set;
        }
        //DwD.WEVOD_SBMTE_LST_NM
        public string evdncSbmteLstCttNm
        {
            get;
            set;
        }
        //D.DOC_CNSTR_DVS_CD
        public string docCnstrDvsCd
        {
            get;
            set;
        }
        //D.DGTZ_YN
        public string dgtzYn
        {
            get;
            set;
        }
        //D.DIDNT_FILE_STAT_CD_ORG
        public string didntFileStatCdOrg
        {
            get;
            set;
        }
        //D.DIDNT_FILE_STAT_CD_CUR
        public string didntFileStatCdCur
        {
            get;
            set;
        }
        //D.WEVID_RELT_RMK_CTT
        public string preEvdncReltRmk
        {
            // Carries the same prefixed comment as evdncReltRmk, yet is a separate property;
            // nothing here copies a value between them, and the same holds for preEvdncOponCtt and
            // evdncOponCtt.
            get;
            set;
        }
        //D.EXMN_EVOD_DOCMT_LST_SER
        public string evdncLstSeq
        {
            get;
            set;
        }
        public string crmcsLwstRltnrDvsCd
        {
            get;
            set;
        }
        //D.WEVID_DOC_DVS_NM
        public string btprtSeq
        {
            get;
            set;
        }
        //D.WEVOD_OPON_DTL_SER
        public string evdncOponDtlSeq
        {
            get;
            set;
        }
        //D.WEVID_NO
        public string evdncNo
        {
            get;
            set;
        }
        //D.WEVID_BRNC_NO
        public string evdncBrncNo
        {
            get;
            set;
        }
        //D.WEVID_PNDG_YN
        public string evdncPndgYn
        {
            get;
            set;
        }
        //D.WEVID_PNDG_RSN
        public string evdncPndgRsn
        {
            get;
            set;
        }
        //D.IMPM_EVOD_YN
        public string impmEvdncYn
        {
            get;
            set;
        }
        public string srsEvdncYn
        {
            get;
            set;
        }
        //D.WEVID_THRST_YN
        public string evdncThrstYn
        {
            get;
            set;
        }
        //D.WEVID_DCSN_YN
        public string evdncDcsnYn
        {
            get;
            set;
        }
        public string preEvdncOponCtt
        {
            get;
            set;
        }
        //DwD.EVDNC_DCSN_CTT_DVS_NM_GR
        public string evdncDcsnCttCdNmGr
        {
            // The Gr-suffixed properties sit beside evdncDcsnCttCdNm, exmnEvdncDxdyDgrCdNm and
            // evdncReltRmk as separate strings; none is computed from its partner.
            get;
            set;
        }
        //DwD.EXMN_EVDNC_DXDY_DGR_NM_GR
        public string exmnEvdncDxdyDgrCdNmGr
        {
            get;
            set;
        }
        //DwD.WEVID_RELT_RMK_CTT_GR
        public string evdncReltRmkGr
        {
            get;
            set;
        }
        /// <summary>
        /// accessibleName, orderNo and orderPigoNo start as empty strings, so a new instance
        /// returns "" rather than null for them; they can still be set to null later.
        /// </summary>
        public string accessibleName
        {
            get;
            set;
        } = "";

        /// <summary>
        /// reserve1 and reserve2 are strings and reserve3 is an int that defaults to 0.
        /// </summary>
        public string reserve1
        {
            get;
            set;
        }
        public string reserve2
        {
            get;
            set;
        }
        public int reserve3
        {
            get;
            set;
        }
        /// <summary>
        /// evdncCheck is a real bool, unlike evdncSaveYn, evdncSajunYn and the other Yn properties,
        /// so it defaults to false rather than null.
        /// </summary>
        public bool evdncCheck
        {
            get;
            set;
        }
        public string evdncSaveYn
        {
            get;
            set;
        }
        public string evdncSajunYn
        {
            get;
            set;
        }
        public string evdncBasicValue
        {
            get;
            set;
        }
        public string evdncChangeCell
        {
            get;
            set;
        }
        //승계적요
        public string orderNo
        {
            get;
            set;
        } = "";

        //승계편고호
        public string orderPigoNo
        {
            get;
            set;
        } = "";
    }
}
