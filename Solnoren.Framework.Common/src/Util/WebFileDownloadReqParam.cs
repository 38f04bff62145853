namespace Solnoren.Framework.Common.Util
{
    using System.ComponentModel;
    using System.Net;

    /// <summary>
    /// 웹 파일 다운로드 요청 파라메터
    /// </summary>
    public class WebFileDownloadReqParam
    {
        /// <summary>
        /// 웹 요청 오브젝트
        /// </summary>
        private HttpWebRequest webRequest;

        /// <summary>
        /// 웹 요청 바디값
        /// </summary>
        private byte[] bodyParam;

        /// <summary>
        /// 다운로드시 생성될 파일명
        /// </summary>
        private string fileName;

        /// <summary>
        /// 프로그래스 바를 표시하는 이벤트
        /// </summary>
        public ProgressEvent progressEvent;

        /// <summary>
        /// 파일다운로드 완료이벤트
        /// </summary>
        private AsyncCompletedEventHandler completeEvent;
        private SOLNORENDownload client;

        /// <summary>
        /// 웹 요청 오브젝트 getter, setter
        /// </summary>
        public HttpWebRequest WebRequest
        {
            // These properties only store and return values; nothing is checked, so a null
            // request, body or file name passes through unchanged.
            get
            {
                return this.webRequest;
            }
            set
            {
                this.webRequest = value;
            }
        }

        /// <summary>
        /// 웹 요청 바디값 getter, setter
        /// </summary>
        public byte[] BodyParam
        {
            get
            {
                return this.bodyParam;
            }
            // The array reference is kept, not a copy; changes made to the array after assignment
            // are seen by later readers.
            set
            {
                this.bodyParam = value;
            }
        }

        /// <summary>
        /// 웹 파일 다운로드시 생성될 파일명 getter, setter
        /// </summary>
        public string FileName
        {
            get
            {
                return this.fileName;
            }
            set
            {
                this.fileName = value;
            }
        }
        /// <summary>
        /// 웹 파일 다운로드 완료 이벤트 처리를 위한 이벤트 핸들러 getter, setter
        /// </summary>
        public AsyncCompletedEventHandler CompleteEvent
        {
            get
            {
                return this.completeEvent;
            }
            set
            {
                this.completeEvent = value;
            }
        }
        
        /// <summary>
        /// Stored and returned as given, like the other properties; no client is created here.
        /// </summary>
        public SOLNORENDownload Client
        {
            get
            {
                return this.client;
            }
            set
            {
                this.client = value;
            }
        }
    }
}
