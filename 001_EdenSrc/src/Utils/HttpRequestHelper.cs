/*
 * Sends one HTTP request and returns the whole response body as a string. A client certificate and
 * extra headers are attached first when given. A non-null body is sent as UTF-8 JSON, and the
 * reply is read as UTF-8.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace Eden.Src.Utils
{
    /// <summary>One HTTP request with an optional JSON body, client certificate and headers.</summary>
    public static class HttpRequestHelper
    {
        public static string Send(Uri uri, string method, string body, X509Certificate2 certificate, IDictionary<string, string> headers)
        {
            // The cast holds only for http and https addresses; any other scheme fails here.
            var request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            if (certificate != null)
            {
                request.ClientCertificates.Add(certificate);
            }
            if (headers != null)
            {
                foreach (var header in headers)
                {
                    // The indexer replaces a header of the same name. Headers that HttpWebRequest
                    // reserves, such as Content-Type, throw here.
                    request.Headers[header.Key] = header.Value;
                }
            }
            // A null body sends no body at all. An empty string still sends a JSON body of length
            // 0.
            if (body != null)
            {
                var bytes = Encoding.UTF8.GetBytes(body);
                request.ContentType = "application/json";
                // The length counts bytes, not characters. For example, "ż" is one character but
                // two bytes in UTF-8.
                request.ContentLength = bytes.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            // GetResponse throws WebException for an error status, so callers see failures as
            // exceptions rather than as an empty body.
            using (var response = (HttpWebResponse)request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
