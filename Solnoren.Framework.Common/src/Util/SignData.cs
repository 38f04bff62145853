using System;

namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// 서명값 처리 모델클래스
    /// </summary>
    public class SignData
    {
        /// <summary>
        /// 사건번호
        /// </summary>
        public String csNo { get; set; }
        /// <summary>
        /// 문서등록번호
        /// </summary>
        public String ecazDocSrno { get; set; }

        private String _fileName;
        /// <summary>
        /// 파일명
        /// </summary>
        public String FileName
        {
            get
            {
                // Without an explicit name, the default is built from the two ids. For example,
                // ecazDocSrno "12" and csNo "A1" give "12_A1.pdf", and null ids leave empty parts
                // such as "_.pdf".
                return _fileName ?? $"{ecazDocSrno}_{csNo}.pdf";
            }
            set
            {
                _fileName = value;
            }
        }

        private String _fileDate;
        /// <summary>
        /// 파일생성일시
        /// yymmdd010101
        /// </summary>
        public String FileDate
        {
            get
            {
                // The default is today's date with a fixed 010101 time suffix. For example, 5
                // March 2024 gives "240305010101", and the value is recomputed on each read.
                return _fileDate ?? DateTime.Today.ToString("yyMMdd010101");
            }
            set
            {
                _fileDate = value;
            }
        }

        /// <summary>
        /// 사용자 인증서 서명 요청 정보 | Applied | 사용자의 서명을 위해 입력할 사용자의 인증서 DN + OID 배열을 입력해야 합니다. | |String|delimiter : 와 , 로 분리된 CA DN + OID의 그룹 ex) "yessign CA Class 2:1.2.410.200005.1.1.1,signGate CA:1.2.410.200004.5.1.1.5,KICCA:1.2.410.200004.5.2.1.1"|cpList
        /// </summary>
        public String CpList { get; set; }

        /// <summary>
        /// 전자서명 대상 원문 | String | cpPlain | Applied | 사용자에게 실제로 서명될 원본 개체입니다. | |String| |deptCode-fileSn	 	 	 	 | 
        /// </summary>
        public String CpPlain { get; set; }


        /// <summary>
        /// 인증서 일련번호 | String | cpSerial | Applied | 서명자의 인증서 시리얼 값 | |String| |ex) 4520160216164906 | 
        /// </summary>
        public String CpSerial { get; set; }


        /// <summary>
        /// Hash SECURITY256 FileHash
        /// </summary>
        public String FileHash { get; set; }

        /// <summary>
        /// This is set by every AnySign method. When it is false, ErrorMessage holds the native
        /// status string, or it is null if none was returned.
        /// </summary>
        public Boolean Success { get; set; }

        public String ErrorMessage { get; set; }
        public String SignResultData { get; set; }
    }
}
