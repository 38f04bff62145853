using System.Net;

namespace Solnoren.Framework.Model.VO
{
    /// <summary>
    /// The server's reply envelope: status, errors and data. Data holds whatever the server sent
    /// (a JSON object, an array or text), and callers may set it to the reply text.
    /// </summary>
    public class RestfulResponseData
    {
        public HttpStatusCode Status { get; set; }
        public RestfulResponseError Errors { get; set; }
        public object Data { get; set; }
    }

    /// <summary>
    /// The errors block of a server reply.
    /// </summary>
    public class RestfulResponseError
    {
        public string ErrorMessage { get; set; }
    }
}
