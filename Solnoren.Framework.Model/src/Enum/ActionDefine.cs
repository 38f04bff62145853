namespace Solnoren.Framework.Model.Enum
{
    /// <summary>
    /// winform 공통 기능 구분
    /// </summary>
    public enum ActionDefine
    {
        /// <summary>
        /// Zero is the default, so an ActionParam whose action is never set requests this action.
        /// </summary>
        FRM_TOPMOST = 0,
    }
}
