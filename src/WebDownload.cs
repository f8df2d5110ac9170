/*
 * A WebClient whose requests give up after Timeout milliseconds, both waiting for the answer and
 * reading it.
 */
using System;
using System.Net;

namespace mileto
{
    class WebDownload : WebClient
    {
        public int Timeout { get; set; } = 100000;

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = Timeout;
            HttpWebRequest http = request as HttpWebRequest;
            if (http != null) { http.ReadWriteTimeout = Timeout; }
            return request;
        }
    }
}
