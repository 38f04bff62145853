using System.Collections.Generic;

namespace TorriNex.Model
{
    /// <summary>
    /// 사용자 재판부 목록 조회 결과
    /// </summary>
    public class SCJdbnData
    {
        /// <summary>
        /// None of these lists has an initializer. Each is null until assigned.
        /// </summary>
        public List<SCJdbnKeyData> JdbnLst { get; set; }
        public List<SCJdbnUserData> UserJdbnLst { get; set; }
        public List<SCJdbnRcptData> RcptJdbnLst { get; set; }
        public List<SCJdbnMbrData> JdbnMbrLst { get; set; }
        public List<SCJdbnTaskData> UserTaskLst { get; set; }
    }

    /// <summary>
    /// 법원 재판부 한 건
    /// </summary>
    public class SCJdbnKeyData
    {
        /// <summary>
        /// Several fields repeat in SCJdbnUserData and SCJdbnRcptData under the same names. Keep
        /// them spelled alike when editing.
        /// </summary>
        public string JdbnCd { get; set; }
        public string JdbnNm { get; set; }
        public string JdcpcOfcwkTaskTypCd { get; set; }
        public string IntgInscrtMtjrCd { get; set; }
        public string UprJdbnCd { get; set; }
        public string JdbnTypCd { get; set; }
        public string CfupMarkNm { get; set; }
        public string EqltyJdbnGrpNm { get; set; }
        public string ElctnJdbnYn { get; set; }
        public string AdjChrctrDvsCd { get; set; }
        public string OslDvsCd { get; set; }
        public string RhblCmsnrAutoSeniYn { get; set; }
        public string JdcpcPlcRoomNmMon { get; set; }
        public string JdcpcPlcRoomNmTue { get; set; }
        public string JdcpcPlcRoomNmWed { get; set; }
        public string JdcpcPlcRoomNmThu { get; set; }
        public string JdcpcPlcRoomNmFri { get; set; }
        public string JdcpcPlcRoomNmSat { get; set; }
    }

    /// <summary>
    /// 사용자 재판부 한 건
    /// </summary>
    public class SCJdbnUserData
    {
        public string JdbnCd { get; set; }
        public string JdbnNm { get; set; }
        public string JdcpcOfcwkTaskTypCd { get; set; }
        public string IntgInscrtMtjrCd { get; set; }
        public string RcptJdbnYn { get; set; }
    }

    /// <summary>
    /// 접수 재판부 한 건
    /// </summary>
    public class SCJdbnRcptData
    {
        public string JdbnCd { get; set; }
        public string JdbnNm { get; set; }
        public string JdcpcOfcwkTaskTypCd { get; set; }
        public string IntgInscrtMtjrCd { get; set; }
        public string MakeYn { get; set; }
    }

    /// <summary>
    /// 재판부 구성원 한 건
    /// </summary>
    public class SCJdbnMbrData
    {
        public string CortCd { get; set; }
        public string JdbnCd { get; set; }
        public string JdcpcOfcwkTaskTypCd { get; set; }
        public string JdbnMbrDvsCd { get; set; }
        /// <summary>
        /// The only non-string member. When unset it stays 0, so 0 cannot be told apart from a
        /// missing value.
        /// </summary>
        public int JdbnMbrIndctTurn { get; set; }
        public string JdbnMbrNm { get; set; }
        public string JdbnMbrJbgrdNm { get; set; }
        public string JdbnMbrJdgeMarkNm { get; set; }
        public string JdbnMbrChargJdgeUserId { get; set; }
        public string JdbnCfgUserId { get; set; }
        public string JdgeAojAsstnYn { get; set; }
    }

    /// <summary>
    /// 사용자 재판부 업무 한 건
    /// </summary>
    public class SCJdbnTaskData
    {
        /// <summary>
        /// The only member. It holds just the code, unlike the other list items.
        /// </summary>
        public string JdcpcOfcwkTaskTypCd { get; set; }
    }
}
