namespace Solnoren.Framework.Model.ScAgent.Enum
{
    /// <summary>
    /// Numbering starts at 1, so default(AgentActionType), value 0, matches no named action.
    /// </summary>
    public enum AgentActionType : byte
    {
        /// <summary>
        /// 이전 컨텐츠 보기
        /// </summary>
        CheckCsView = 1,

        /// <summary>
        /// 진행 컨텐츠 보기
        /// </summary>
        ShowCsOnViewer = 2,

        /// <summary>
        /// 진행 컨텐츠 닫기
        /// </summary>
        QuitCsViewer = 3,

        /// <summary>
        /// 증거자료 보기
        /// </summary>
        ShowEvdncViewer = 4,

        /// <summary>
        /// 증거자료 숨기기(중지)
        /// </summary>
        QuitEvdncViewer = 5,

        /// <summary>
        /// 전자문서 보기
        /// </summary>
        ShowDocViewer = 6,

        /// <summary>
        /// 전자문서 숨기기(중지)
        /// </summary>
        QuitDocViewer = 7,
        /// <summary>
        /// 증거 자료 종료
        /// </summary>
        QuitEvdncAll = 8,
        Hello = 9,
        Request = 10,
        Response = 11
    }
}
