namespace Solnoren.Framework.Common.Util
{
    /// <summary>
    /// Request body {"bizData":...}.
    /// </summary>
    public class RequestParam<T>
    {
        /// <summary>
        /// The property name is the body key, so renaming it changes the key in the serialized
        /// body.
        /// </summary>
        public T bizData { get; set; }

        public RequestParam(T bizData)
        {
            this.bizData = bizData;
        }
    }

    /// <summary>
    /// Request body {"bizData":...,"smkiToken":...}.
    /// </summary>
    public class RequestParam<T1, T2>
    {
        public T1 bizData { get; set; }
        /// <summary>
        /// Sent beside bizData under the key smkiToken.
        /// </summary>
        public T2 smkiToken { get; set; }

        public RequestParam(T1 bizData, T2 smkiToken)
        {
            this.bizData = bizData;
            this.smkiToken = smkiToken;
        }
    }
}
