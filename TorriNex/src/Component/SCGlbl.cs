using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace TorriNex.Component
{
    /// <summary>
    /// 종합시스템 환경변수(환경설정) 관리 class 입니다.
    /// </summary>
    public class SCGlbl
    {
        /// <summary>
        /// Korean captions for message boxes. The Check and GetJObject methods pass the literal
        /// "오류" rather than Msg.ERROR, so changing this constant does not change their caption.
        /// </summary>
        public static class Msg
        {
            public const string INFO = "설명";    // 설명
            public const string WARN = "경고";    // 경고
            public const string CONFIRM = "확인"; // 확인
            public const string ERROR = "오류";   // 오류
        }

        /// <summary>
        /// English names for the same four message kinds as Msg.
        /// </summary>
        public static class Category
        {
            public const string INFO = "Information";    // ---> Information
            public const string WARN = "Warning";        // ---> Warning
            public const string CONFIRM = "Confirm";     // ---> Confirm
            public const string ERROR = "Error";         // ---> Error
        }

        public enum IntgGrpCd
        {
            CS_DVS_CD //종국구분

        }


        #region ENUM : 전자기록물출력선택
        /// <summary>
        /// 전자기록물출력선택 ENUM 값
        /// </summary>
        public enum OpenPrntngTyp
        {
            /// <summary>
            /// ALL comes first and is the default value. It selects both PDF and HWP.
            /// </summary>
            ALL, //전체(PDF, HWP)
            PDF,
            HWP
        };
        #endregion

        #region ENUM : 인쇄설정
        /// <summary>
        /// 인쇄설정 ENUM 값
        /// </summary>
        public enum PrntngStng
        {
            PRNTNG_OPT, // 인쇄옵션
            PRNTNG_OPT_HWP, // 인쇄옵션(한글)
            PRNTNG_OPT_EXUS // 외부문서
        }
        #endregion

        #region ENUM : 환경변수설정- offerCode
        /// <summary>
        /// 환경변수 offerCode 정의 ENUM
        /// </summary>
        public enum EnvStngOnrDvsCd
        {
            /// <summary>
            /// NONE is first, so it is the default(EnvStngOnrDvsCd) value.
            /// </summary>
            NONE    // ---> NONE
          , SYSTEM  // ---> SYSTEM
          , PROGRAM // ---> PROGRAM
          , CORT    // ---> CORT
          , USER    // ---> USER
        }

        /// <summary>
        /// NONE is the default(EnvStat) value and marks an entry with no pending change.
        /// </summary>
        public enum EnvStat
        {
            NONE // ---> NONE
          , INSERT // ---> INS
          , SELECT // ---> SEL
          , UPDATE // ---> UPD
          , DELETE // ---> DEL
        }
        #endregion

        #region Component 프로필 설정
        /// <summary>
        /// Every setting here is process-wide static state shared by all forms, so a setter call
        /// affects every later caller in the process.
        /// </summary>
        private static string SCProfile = string.Empty;
        public static void SetProfile(string scProfile)
        {
            SCProfile = scProfile;
        }
        public static string GetProfile()
        {
            return SCProfile;
        }
        #endregion

        #region URL 설정
        private static string SCUrl = string.Empty;
        public static void SetUrl(string scUrl)
        {
            SCUrl = scUrl;
        }
        public static string GetUrl()
        {
            return SCUrl;
        }
        #endregion

        #region Server URL 설정
        private static string SCServerUrl = string.Empty;
        /// <summary>
        /// Server URL 설정<br/>
        /// ** 단독형:dev ==> /dev/~/,/test/~/,/real/~/ 형식으로 입력 됨
        /// </summary>
        /// <param name="port">port 정보(null 또는 empty 이면 미포함)</param>
        /// <param name="proxy">proxy 서버 정보</param>
        /// <param name="useSlash">Slash 포함 여부</param>
        public static void SetServerUrl(string port, string proxy, bool useSlash = false)
        {
            string slash = "";
            if (useSlash) slash = "/";
            // Only null and "" count as no port. A whitespace-only port is still appended after a
            // colon.
            if (port == null || "".Equals(port))
            {
                SCGlbl.SCServerUrl = SCGlbl.SCUrl + proxy + slash;
            }
            else
            {
                SCGlbl.SCServerUrl = SCGlbl.SCUrl + ":" + port + proxy + slash;
            }

        }

        /// <summary>
        /// SC(TorriNex) 서버 URL 반환<br/>
        /// ** 서버 URL 설정을 먼저 해야 한다.<br/>
        /// 종합관리시스템(Web:Java) :「Context Root」명 + 「서버 기본 패키지 명」<br/>
        /// 단독형(Web:Java)         :「Proxy」명 + 「시스템명(종합관리시스템:dev)」 + 「서버 기본 패키지 명」<br/>
        /// </summary>
        public static string GetServerUrl()
        {
            return SCGlbl.SCServerUrl;
        }
        #endregion

        #region 시스템 사용자 ID 설정
        private static string SCUserId = string.Empty;

        public static void SetSCUserId(string userId)
        {
            SCGlbl.SCUserId = userId;
        }

        public static string GetSCUserId()
        {
            return SCGlbl.SCUserId;
        }
        #endregion

        #region 시스템 사용자 프로그램 ID 설정
        private static string SCPgmId = string.Empty;

        public static void SetSCPgmId(string pgmId)
        {
            SCGlbl.SCPgmId = pgmId;
        }

        public static string GetSCPgmId()
        {
            return SCGlbl.SCPgmId;
        }
        #endregion

        #region 토큰(TOKEN) 설정
        private static string SCToken = string.Empty;
        public static void SetSCToken(string token)
        {
            SCToken = token;
        }
        public static string GetSCToken()
        {
            return SCToken;
        }
        #endregion

        #region Menu Icon 표시 유무 설정
        private static Boolean SCMenuIcnIndct = false;
        /// <summary>
        /// Menu Icon 표시 유무 설정(true:Menu Icon 표시)
        /// </summary>
        /// <param name="menuIcnIndct"></param>
        public static void SetSCMenuIcnIndct(Boolean menuIcnIndct)
        {
            SCMenuIcnIndct = menuIcnIndct;
        }
        /// <summary>
        /// Menu Icon 표시 유무 설정(true:Menu Icon 표시,false:Menu Icon 미표시)
        /// </summary>
        /// <returns>true:Menu Icon 표시,false:Menu Icon 미표시</returns>
        public static Boolean IsMenuIcnIndct()
        {
            return SCMenuIcnIndct;
        }
        #endregion

        #region 종합시스템 웹 연계 여부 설정
        private static Boolean SCConnectWeb = false;

        public static void setSCConnectWeb(Boolean sCConnectWeb)
        {
            SCConnectWeb = sCConnectWeb;
        }
        /// <summary>
        /// 종합시스템 웹 연계 여부 반환(true:웹 연계,false:웹 미연계)
        /// </summary>
        /// <returns>true:웹 연계,false:웹 미연계</returns>
        public static Boolean isConnectWeb()
        {
            return SCConnectWeb;
        }
        #endregion

        #region 시스템 저장소 암호화 KEY 설정
        /// <summary>
        /// Kept as given. The setter does not check the 16-byte length that the comment requires.
        /// </summary>
        private static string SCStgKey = string.Empty; // 시스템 저장소 암호화 KEY(반드시 16byte)

        public static void SetSCStgKey(string scStgKey)
        {
            SCGlbl.SCStgKey = scStgKey;
        }

        public static string GetSCStgKey()
        {
            return SCGlbl.SCStgKey;
        }
        #endregion

        #region 환경변수 REQUEST URL 정보 관리 (예:HttpRequest)

        /// <summary>
        /// 프로그램 단위(.on) : 「.」을 「PostMappStndNm」 이라고 명함
        /// </summary>
        private static string PostMappStndNm { get; } = ".on";

        /// <summary>
        /// SC(TorriNex) 법원코드 목록조회 명세<br/>
        /// ** SC서버 Context Root:/scframe/
        /// </summary>
        public static string SCCortLst { get; } = "/scframe/lib/sccort/list" + PostMappStndNm; // 요청 URI

        /// <summary>
        /// SC(TorriNex) 조회조건 코드 조회 명세<br/>
        /// ** SC서버 Context Root:/scframe/
        /// </summary>
        public static string SCCdLst { get; } = "/scframe/lib/sccd/list" + PostMappStndNm; // 요청 URI

        /// <summary>
        /// SC(TorriNex) 환경변수 조회(시스템단위)<br/>
        /// ** SC서버 Context Root:/scframe/
        /// </summary>
        public static string EnvLstSystm { get; } = "/scframe/lib/scenv/listBySystm" + PostMappStndNm; // 요청 URI

        /// <summary>
        /// SC(TorriNex) 환경변수 조회(프로그램단위)<br/>
        /// ** SC서버 Context Root:/scframe/
        /// </summary>
        public static string EnvLstPgm { get; } = "/scframe/lib/scenv/listByPgm" + PostMappStndNm; // 요청 URI

        /// <summary>
        /// SC(TorriNex) 환경변수 조회(사용자단위)<br/>
        /// ** SC서버 Context Root:/scframe/
        /// </summary>
        public static string EnvLstUser { get; } = "/scframe/lib/scenv/listByUser" + PostMappStndNm; // 요청 URI

        /// <summary>
        /// SC(TorriNex) 환경변수 조회(법원단위)<br/>
        /// ** SC서버 Context Root:/scframe/
        /// </summary>
        public static string EnvLstCort { get; } = "/scframe/lib/scenv/listByCort" + PostMappStndNm; // 요청 URI

        /// <summary>
        /// SC(TorriNex) 환경변수 조회(사용자별 UI 콤보 디폴트 값 조회)<br/>
        /// ** SC서버 Context Root:/scframe/
        /// </summary>
        public static string EnvListUserWithPgm { get; } = "/scframe/lib/scenv/byUsrWithDflt" + PostMappStndNm; // 요청 URI

        /// <summary>
        /// SC(TorriNex) 환경변수 등록/수정/삭제<br/>
        /// ** SC서버 Context Root:/scframe/
        /// </summary>
        public static string EnvLstSave { get; } = "/scframe/lib/scenv/saveClient" + PostMappStndNm; // 요청 URI

        /// <summary>
        /// SC(TorriNex) 법원별 휴일조회 명세<br/>
        /// ** SC서버 Context Root:/scframe/
        /// </summary>
        public static string CortHolidayLst { get; } = "/scframe/lib/scdate/list" + PostMappStndNm; // 요청 URI

        /// <summary>
        /// 사용자 재판부 목록 조회
        /// </summary>
        public static string UserJdbnList { get; } = "/stgif/selectUserJdbnLst" + PostMappStndNm; // 요청 URI

        /// <summary>
        /// 토큰 조회
        /// </summary>
        public static string smkiToken { get; } = "/smki/smkifile/selectToken.on"; // 요청 URI

        #endregion

        #region 환경변수 물리적 파일경로 정보 관리
        /// <summary>
        /// 기본 프로그램 실행경로(절대경로)에 「Message\message.ini」 파일
        /// 프로그램 실행경로가 「D:\sicsjudgment\Application\sspm_2.0_0110_E_4501_sicsn\sspm_2.0_21.0804.890\SSB99999」 일때
        /// 「D:\sicsjudgment\Application\sspm_2.0_0110_E_4501_sicsn\sspm_2.0_21.0804.890\SSB99999\Message\message.ini」
        /// </summary>
        public static string DefaultMessageFilePath { get; } = System.Windows.Forms.Application.StartupPath + "\\Message\\message.ini";
        #endregion

        #region 환경설정 체크 메소드
        /// <summary>
        /// Returns false and shows an error box when SetServerUrl has not run or produced an empty
        /// value. Callers should stop before sending a request when this returns false.
        /// </summary>
        public static bool CheckSetServerUrl()
        {
            if (SCUtil.IsEmpty(SCServerUrl))
            {
                string msg = SCUtil.GetNewLineStr(new string[] { "설정된 서버 정보가 없습니다.", "서버 정보를 설정 하세요." });
                SCUtil.ShowMsg("오류", msg);
                return false;
            }
            return true;
        }
        public static bool CheckSetSCUserId()
        {
            if (SCUtil.IsEmpty(SCUserId))
            {
                string msg = SCUtil.GetNewLineStr(new string[] { "설정된 사용자 ID 정보가 없습니다.", "사용자 ID 정보를 설정하세요." });
                SCUtil.ShowMsg("오류", msg);
                return false;
            }
            return true;
        }
        public static bool CheckSetSCPgmId()
        {
            if (SCUtil.IsEmpty(SCPgmId))
            {
                string msg = SCUtil.GetNewLineStr(new string[] { "설정된 프로그램 ID 정보가 없습니다.", "프로그램 ID 정보를 설정하세요." });
                SCUtil.ShowMsg("오류", msg);
                return false;
            }
            return true;
        }
        public static bool CheckSetSCToken()
        {
            if (SCUtil.IsEmpty(SCToken))
            {
                string msg = SCUtil.GetNewLineStr(new string[] { "설정된 TOKEN(토큰) 정보가 없습니다.", "TOKEN(토큰) 정보를 설정하세요." });
                SCUtil.ShowMsg("오류", msg);
                return false;
            }
            return true;
        }
        public static bool CheckHttpRequestData()
        {
            //▶서버 정보 설정 번째줄
            if (SCUtil.IsEmpty(SCServerUrl))
            {
                string msg = SCUtil.GetNewLineStr(new string[] { "설정된 서버 정보가 없습니다.", "서버 정보를 설정 하세요." });
                SCUtil.ShowMsg("오류", msg);
                return false;
            }

            if (SCUtil.IsEmpty(SCUserId))
            {
                string msg = SCUtil.GetNewLineStr(new string[] { "설정된 사용자 ID 정보가 없습니다.", "사용자 ID 정보를 설정하세요." });
                SCUtil.ShowMsg("오류", msg);
                return false;
            }

            if (SCUtil.IsEmpty(SCPgmId))
            {
                string msg = SCUtil.GetNewLineStr(new string[] { "설정된 프로그램 ID 정보가 없습니다.", "프로그램 ID 정보를 설정하세요." });
                SCUtil.ShowMsg("오류", msg);
                return false;
            }

            if (SCUtil.IsEmpty(SCToken))
            {
                string msg = SCUtil.GetNewLineStr(new string[] { "설정된 TOKEN(토큰) 정보가 없습니다.", "TOKEN(토큰) 정보를 설정하세요." });
                SCUtil.ShowMsg("오류", msg);
                return false;
            }
            return true;
        }
        #endregion

        #region 환경변수 GetJObject
        public static JObject GetJObject(string key, string value)
        {
            JObject jObject = new JObject();
            // A failing Add, for example from a null key, is reported to the user in a message
            // box. The empty JObject is still returned, so callers cannot tell success from
            // failure by the return value alone.
            try
            {
                jObject.Add(key, value);
                return jObject;
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }
            return jObject;
        }
        public static JObject GetJObject(string key, JArray jArray)
        {
            JObject jObject = new JObject();
            try
            {
                jObject.Add(key, jArray);
                return jObject;
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }
            return jObject;
        }
        public static JObject GetJObject(List<(string, string)> keyValueLst)
        {
            JObject jObject = new JObject();
            try
            {
                // JObject.Add throws on a duplicate key. The pairs before the duplicate stay in
                // the returned object and the pairs after it are dropped.
                keyValueLst.ForEach(x =>
                {
                    jObject.Add(x.Item1, x.Item2);
                });
                return jObject;
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }
            return jObject;
        }
        /// <summary>
        /// Only exact runtime types int, float, double, string and JObject keep their JSON type.
        /// Any other value, including long, decimal, bool and JArray, is stored through ToString(),
        /// so true becomes the string "True" rather than a JSON boolean.
        /// </summary>
        public static JObject GetJObject(List<(string, object)> keyValueLst)
        {
            JObject jObject = new JObject();
            try
            {
                // A null value throws at GetType(). The catch then shows the message and returns
                // the object with only the pairs added before it, so the caller gets a partial
                // result and no exception.
                foreach ((string key, object value) in keyValueLst)
                {
                    // GetType() is compared by equality, not with "is", so a boxed short or byte
                    // does not match int and ends up in the ToString() branch.
                    if (value.GetType() == typeof(int))
                    {
                        jObject.Add(key, (int)value);
                    }
                    else if (value.GetType() == typeof(float))
                    {
                        jObject.Add(key, (float)value);
                    }
                    else if (value.GetType() == typeof(double))
                    {
                        jObject.Add(key, (double)value);
                    }
                    else if (value.GetType() == typeof(string))
                    {
                        jObject.Add(key, value.ToString());
                    }
                    else if (value.GetType() == typeof(JObject))
                    {
                        jObject.Add(key, (JObject)value);
                    }
                    else
                    {
                        jObject.Add(key, value.ToString());
                    }
                }

                return jObject;
            }
            catch (Exception ex)
            {
                SCUtil.ShowMsg("오류", ex.Message);
            }
            return jObject;
        }
        #endregion

        /// <summary>
        /// SCGlbl 관리 대상 시스템
        /// </summary>
        public enum Systm
        {
            CGJ, // ---> [CGJ]새올법조사건접수자료다운로드
            CGL, // ---> [CGL]접수통계
            CIJ, // ---> [CIJ]영상분할관리인터페이스
            CJG, // ---> [CJG]전자공탁사건사망신고자처리
            CMG, // ---> [CMG]전자공탁관리
            CMJ, // ---> [CMJ]압류채권자관리
            CSB, // ---> [CSB]사건기록분류부담당자조견표
            CSD, // ---> [CSD]정당입력관리
            CSS, // ---> [CSS]자동분배통계
            CYM, // ---> [CYM]음반폐기(데이터시스템)
            IDW, // ---> [IDW]합의부 불출 및 회수시스템
            KGS, // ---> [KGS]경정결정사건수작업등록
            LBA, // ---> [LBA]인력채용시험성적관리시스템
            LDC, // ---> [LDC]법관직무관리
            LHB, // ---> [LHB]기본관리시스템
            LHG, // ---> [LHG]합의서비스시스템
            LHP, // ---> [LHP]부임지지원및가정통신문시스템
            LHY, // ---> [LHY]개인별사건관리시스템
            LJH, // ---> [LJH]실적관리시스템
            LKS, // ---> [LKS]소액임금채권 사건관리시스템
            LKT, // ---> [LKT]전자조달계약담당자관리
            LSC, // ---> [LSC]사건이송정보관리
            LYJ, // ---> [LYJ]양식자동서식설정시스템
            LGS, // ---> [LGS]배분시스템참여자격관리
            PGJ, // ---> [PGJ]최선순위조회신청
            PGP, // ---> [PGP]법관배당시스템테스트
            PJG,
            PJJ, // ---> [PJJ]경정결정사건수작업등록(접수)
            PJS, // ---> [PJS]보정명령및석방등록
            PKJ, // ---> [PKJ]호적무더기송달감정료
            PKS, // ---> [PKS]공휴일처리시스템
            PMB, // ---> [PMB]상배요청수리
            PMP, // ---> [PMP]독촉이의1차담당자
            PSB, // ---> [PSB]사건기록분류관리
            SOLNOREN, // ---> [SOLNOREN]TTA관리시스템
            SHG,
            SHJ, // ---> [SHJ]행정관리
            SJB, // ---> [SJB]사건기록분류부
            SJG, // ---> [SJG]전자공탁자료교환
            SJJ, // ---> [SJJ]정정명령
            SJT, // ---> [SJT]사법행정정보시스템
            SJY, // ---> [SJY]편철관리프로그램
            SKJ, // ---> [SKJ]송달결과보고서작성
            SMJ, // ---> [SMJ]달력
            SMK, // ---> [SMK]문건발송관리
            SPB, // ---> [SPB]사무감독관리
            SPK, // ---> [SPK]부동산재경매의 공적장부와 제목부동산의 비교목록교부등청구사건 관리시스템
            SSB, // ---> [SSB]열람
            SSG, // ---> [SSG]통계
            STG, // ---> [STG]송달
            SUT  // ---> [SUT]유틸리티
        }

        /// <summary>
        /// SCGlbl 관리 대상 업무
        /// </summary>
        public enum Task
        {
            CV, // ---> 민사
            KS, // ---> 소액사건
            HS, // ---> 가사사건
            PT, // ---> 후견사건
            KA, // ---> 가압류가처분신청사건
            GO, // ---> 민사집행사건보전처분신청사건
            GW, // ---> 회생사건
            DJ, // ---> 전자독촉
            DC, // ---> 등기
            HP, // ---> 상사사건
            JH, // ---> 촉탁사건
            GJ, // ---> 민사집행
            ET, // ---> 증거보전
            JJ, // ---> 집행문
            HJ, // ---> 법정이율
            IB, // ---> 기업인수목적회사
            HG, // ---> 개별공시지가
            HY, // ---> 후견인
            EY, // ---> 성년후견인시스템
            SB, // ---> 후견감독사건시스템
            GB, // ---> 후견지원시스템
            KT, // ---> 후견의료비심판
            YJ, // ---> 양육비심판
            GG, // ---> 과태료
            GS, // ---> 공시최고
        }

        /// <summary>
        /// Separators shared by the programs for building and splitting code strings.
        /// </summary>
        public static string Hyphen { get; } = "-";
        public static string Comma { get; } = ",";

        /// <summary>
        /// 재판부 구성원
        /// </summary>
        public enum JdbnMbr
        {
            /// <summary>
            /// Members are numbered from 1, so a default value of 0 matches no named member.
            /// </summary>
            JDGE = 1,       // 재판장
            PARTCP = 2,     // 배석
            ASMGR = 3,      // 합의부사무관
            AOJ_ASSTN = 4,  // 재판보조원
            PRMN_ADJ_CMSNR = 5, // 계속공탁위원
            ALIMI_RCPR = 6, // 안내담당
            JDCPC_RSRWR = 7 // 조사담당
        }

        /// <summary>
        /// 재판부 시스템 구분
        /// </summary>
        public enum JdbnSystmTyp
        {
            NORMAL = 1,// 열람용
            AUTH = 2,// 권한부여용
            AUTH_SQUARE = 3 // 사각도장온 권한부여용

        }

        /// <summary>
        /// 재판부 유형
        /// </summary>
        public enum JdbnTyp
        {
            NORMAL = 1, // 일반
            AUTH = 2, // 기준
            FULL = 3, // 완전
            NORMAL_RCPT = 4, // 받은사건(일반)
            AUTH_RCPT = 5, // 받은사건(기준)
            FULL_RCPT = 6, // 받은사건(완전)
            RCPT = 7, // '접수'재판부
            MANAGE = 8, // '관리자'재판부(민사/민사집행/가사)
            NORMAL_MAUTH = 9, // 열람(민사masse전용)
        }

        /// <summary>
        /// 재판부 접수구분
        /// </summary>
        public enum JdbnRcptTyp
        {
            /// <summary>
            /// Numbering starts at 2. Values 0 and 1 match no member.
            /// </summary>
            SELECT = 2, // 받은사건
            AUTH = 3, // 수동접수
            FULL = 4// 강제접수
        }

        /// <summary>
        /// 재판부 선택 구분
        /// </summary>
        public enum EqltyJdbnTyp
        {
            /// <summary>
            /// NOT_SHOW is 0, so it is the default value of this enum.
            /// </summary>
            NOT_SHOW = 0,
            CORT_SHOW = 1
        }

        /// <summary>
        /// 재판부 출력 타입
        /// </summary>
        public enum ElctnJdbnTyp
        {
            ALL_JDBN = 1,
            ELCTN_JDBN = 2,
            NON_ELCTN_JDBN = 3
        }
    }
}
