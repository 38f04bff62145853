using Solnoren.Framework.Model.VO;
using System;
using System.Web;

namespace Solnoren.Framework.Model
{
    /// <summary>
    /// RESTful 서비스를 위해 사용합니다.
    /// </summary>
    public class RestfulServiceException : HttpException
    {
        /// <summary>
        /// 에러 정보입니다.
        /// </summary>
        public RestfulResponseError ResponsedError;

        /// <summary>
        /// ResponsedError is not set by this constructor; the caller fills it after construction
        /// when the service returned an error body.
        /// </summary>
        public RestfulServiceException(int httpCode, string message, Exception innerException = null)
            : base(httpCode, message, innerException)
        { }
    }
}
