using System.Collections;
using System.Collections.Generic;

namespace TorriNex.Types
{
    /// <summary>
    /// TransferData 일반 클래스
    /// </summary>
    public class TransferData
    {
        /// <summary>
        /// 실행 결과 코드
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 실행 결과에 대한 메시지 (정상 처리여부(success/warn/fail), 참고 메시지 등)
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 서버시간 (unixTimestamp)
        /// </summary>
        public long Timestamp { get; set; }

        /// <summary>
        /// 통신 오류에 대한 처리
        /// </summary>
        public ResponseError Errors { get; set; }

        /// <summary>
        /// 호출에 대한 결과값 (일반형)
        /// </summary>
        public Dictionary<string, object> Data { get; set; }

        /// <summary>
        /// 호출 시 전달 한 파라메터 값의 나열
        /// </summary>
        public Dictionary<string, Hashtable> Param { get; set; }

        /// <summary>
        /// 클라이언트에 저장 후 재 접근시 필요 한 토큰값
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// 고유 상태 플래그
        /// </summary>
        public string StatusFlag { get; set; }
    }

    /// <summary>
    /// TransferData 클래스 (제네릭)
    /// </summary>
    /// <typeparam name="T">Data 프로퍼티 실제 클래스 명 삽입</typeparam>
    public class TransferDataType<T> : TransferData
    {
        /// <summary>
        /// 호출에 대한 결과값 (타입 가변형)
        /// </summary>
        public new T Data { get; set; }
    }
}
