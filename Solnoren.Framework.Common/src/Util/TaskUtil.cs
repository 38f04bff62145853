using DevExpress.XtraGrid.Views.Grid;
namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// Two-letter case-type codes. Each constant has a same-named partner in TaskName, so TaskCd.X
    /// and TaskName.X always refer to the same case type.
    /// </summary>
    public class TaskCd
    {
        /// <summary>
		/// 민사
		/// </summary>
		public const string CV = "CV";
        /// <summary>
        /// 가사
        /// </summary>
        public const string KS = "KS";
        /// <summary>
		/// 행정
		/// </summary>
		public const string HS = "HS";
        /// <summary>
		/// 특허
		/// </summary>
		public const string PT = "PT";
        /// <summary>
		/// 신청
		/// </summary>
		public const string KA = "KA";
        /// <summary>
        /// 공시최고
        /// </summary>
        public const string GO = "GO";
        /// <summary>
        /// 과태료
        /// </summary>
        public const string GW = "GW";
        /// <summary>
        /// 독촉
        /// </summary>
        public const string DJ = "DJ";
        /// <summary>
        /// 전자독촉
        /// </summary>
        public const string DC = "DC";
        /// <summary>
        /// 회생파산
        /// </summary>
        public const string HP = "HP";
        /// <summary>
        /// 강제집행
        /// </summary>
        public const string JH = "JH";
        /// <summary>
        /// 기타집행
        /// </summary>
        public const string GJ = "GJ";
        /// <summary>
        /// 기타사건
        /// </summary>
        public const string ET = "ET";
        /// <summary>
        /// 재산조회
        /// </summary>
        public const string JJ = "JJ";
        /// <summary>
        /// 항고재항고
        /// </summary>
        public const string HJ = "HJ";
        /// <summary>
        /// 인신보호
        /// </summary>
        public const string IB = "IB";
        /// <summary>
        /// 형사공판
        /// </summary>
        public const string HG = "HG";
        /// <summary>
        /// 형사약식
        /// </summary>
        public const string HY = "HY";
        /// <summary>
        /// 전자약식
        /// </summary>
        public const string EY = "EY";
        /// <summary>
        /// 소년보호
        /// </summary>
        public const string SB = "SB";
        /// <summary>
        /// 가정/아동/성보호
        /// </summary>
        public const string GB = "GB";
        /// <summary>
        /// 공탁
        /// </summary>
        public const string KT = "KT";
        /// <summary>
        /// 영장
        /// </summary>
        public const string YJ = "YJ";
        /// <summary>
        /// 보존
        /// </summary>
        public const string GG = "GG";
        /// <summary>
        /// 즉결집행
        /// </summary>
        public const string GS = "GS";
    }

    /// <summary>
    /// Display labels keyed by the same member names as TaskCd. Adding a code means adding the
    /// matching member here too, or lookups by name fall out of step.
    /// </summary>
    public class TaskName
    {
        /// <summary>
        /// 민사
        /// </summary>
        public const string CV = "민사";
        /// <summary>
        /// 가사
        /// </summary>
        public const string KS = "가사";
        /// <summary>
        /// 행정
        /// </summary>
        public const string HS = "행정";
        /// <summary>
        /// 특허
        /// </summary>
        public const string PT = "특허";
        /// <summary>
        /// 신청
        /// </summary>
        public const string KA = "신청";
        /// <summary>
        /// 공시최고
        /// </summary>
        public const string GO = "공시최고";
        /// <summary>
        /// 과태료
        /// </summary>
        public const string GW = "과태료";
        /// <summary>
        /// 독촉
        /// </summary>
        public const string DJ = "독촉";
        /// <summary>
        /// 전자독촉
        /// </summary>
        public const string DC = "전자독촉";
        /// <summary>
        /// 회생파산
        /// </summary>
        public const string HP = "회생파산";
        /// <summary>
        /// 강제집행
        /// </summary>
        public const string JH = "강제집행";
        /// <summary>
        /// 기타집행
        /// </summary>
        public const string GJ = "기타집행";
        /// <summary>
        /// 기타사건
        /// </summary>
        public const string ET = "기타사건";
        /// <summary>
        /// 재산조회
        /// </summary>
        public const string JJ = "재산조회";
        /// <summary>
        /// 항고재항고
        /// </summary>
        public const string HJ = "항고재항고";
        /// <summary>
        /// 인신보호
        /// </summary>
        public const string IB = "인신보호";
        /// <summary>
        /// 형사공판
        /// </summary>
        public const string HG = "형사공판";
        /// <summary>
        /// 형사약식
        /// </summary>
        public const string HY = "형사약식";
        /// <summary>
        /// 전자약식
        /// </summary>
        public const string EY = "전자약식";
        /// <summary>
        /// 소년보호
        /// </summary>
        public const string SB = "소년보호";
        /// <summary>
        /// 가정/아동/성보호
        /// </summary>
        public const string GB = "가정/아동/성보호";
        /// <summary>
        /// 공탁
        /// </summary>
        public const string KT = "공탁";
        /// <summary>
        /// 영장
        /// </summary>
        public const string YJ = "영장";
        /// <summary>
        /// 보존
        /// </summary>
        public const string GG = "보존";
        /// <summary>
        /// 즉결집행
        /// </summary>
        public const string GS = "즉결";

    }

}
