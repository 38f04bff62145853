/*
 * Extends WebClient so each request it creates gets a timeout in milliseconds that can be set.
 */
using System;
using System.Net;

namespace Solnoren.Framework.Common.Util {
    /// <summary>
    /// override webclient for set timeout
    /// </summary>
    public class WebDownload : WebClient {

        /// <summary>Time in milliseconds</summary>
        private int _timeout;

        public int Timeout {
            get => _timeout;
            set => _timeout = value;
        }

        public WebDownload() : base() {
            // -1 is WebRequest's infinite timeout, so a new instance waits without limit until
            // Timeout is set.
            this._timeout = -1;
        }

        protected override WebRequest GetWebRequest(Uri address) {
            var request = base.GetWebRequest(address);
            // Applied to every request the client builds, replacing that request's default
            // timeout.
            request.Timeout = _timeout;
            return request;
        }
    }
}
