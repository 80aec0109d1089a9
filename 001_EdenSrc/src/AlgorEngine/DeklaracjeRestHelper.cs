/*
 * Sends one HTTP request and reports whether a response came back, putting the response body in an
 * out string. Send builds an HttpWebRequest and passes extra headers to ParseHeaders. For GET it
 * reads the body and can copy the response headers; any other method first uploads the postData
 * stream. HTTP errors arrive as a WebException, whose body is still read into responseFromServer
 * and, unless suppressed, shown to the user before false is returned.
 */
namespace Eden.Src.AlgorEngine
{
    using Eden.Src.Gui.Dialogs;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;

    public static class DeklaracjeRestHelper
    {
        public static bool Send(string url, Stream postData, HttpMethod method, IEnumerable<KeyValuePair<string, string>> headers, out string responseFromServer, IDictionary<string, string> responseHeaders = null, bool showErrorMessage = true)
        {
            // Assigned up front so that a WebException with no response body still leaves a
            // non-null string.
            responseFromServer = string.Empty;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = method.ToString().ToUpper();
                request.Accept = "*/*";

                if (headers != null)
                {
                    ParseHeaders(request, headers);
                }

                // Only GET skips the upload. Every other method takes the else branch, which needs
                // a non-null postData.
                if (HttpMethod.Get == method)
                {
                    var response = request.GetResponse();

                    if (responseHeaders != null && response.Headers != null)
                    {
                        foreach (var key in response.Headers)
                        {
                            // Each response header overwrites any value the caller's dictionary
                            // already holds under the same name.
                            responseHeaders[(string)key] = response.Headers[(string)key];
                        }
                    }
                    using (var responseStream = response.GetResponseStream())
                    {
                        if (responseStream != null)
                        {
                            using (var reader = new StreamReader(responseStream))
                            {
                                responseFromServer = reader.ReadToEnd();
                            }
                        }
                    }
                }
                else
                {
                    // Rewinds postData so the whole stream is sent, so the stream must be
                    // seekable. ContentLength is its full length: 512 bytes written gives 512.
                    postData.Position = 0;
                    request.ContentLength = postData.Length;
                    using (Stream dataStream = request.GetRequestStream()) // pobieramy strumień który zaraz utworzy Stream
                    {
                        postData.CopyTo(dataStream);
                        dataStream.Close();
                        using (Stream responseStream = request.GetResponse().GetResponseStream()) // wysłaliśmy dane POST, odbieramy odpowiedź
                        {
                            if (responseStream != null)
                            {
                                using (StreamReader reader = new StreamReader(responseStream))
                                {
                                    responseFromServer = reader.ReadToEnd();
                                }
                            }
                        }
                    }
                }
                return true;
            }
            catch (WebException e)
            {
                // HttpWebRequest throws WebException for non-success status codes as well as
                // network failures. When a response exists, its body is handed back to the caller.
                var response = e.Response != null ? e.Response.GetResponseStream() : null;
                if (response != null)
                {
                    using (var reader = new StreamReader(response))
                    {
                        responseFromServer = reader.ReadToEnd();
                    }
                }
                if (e.Response != null)
                {
                    e.Response.Close();
                }
                if (showErrorMessage)
                {
                    Messages.ShowError("Błąd przy wysyłaniu deklaracji", "Komunikat", string.Format("{0} - {1} - {2}\r\n{3}", url, e.Status, e.Message, responseFromServer), true);
                }
                return false;
            }
        }

        /// <summary>
        /// Content-Type must go through the ContentType property, since the Headers collection
        /// rejects it. The key match is exact, so a differently cased name takes the Headers path,
        /// and a repeated key keeps its last value.
        /// </summary>
        private static void ParseHeaders(WebRequest request, IEnumerable<KeyValuePair<string, string>> headers)
        {
            foreach (var pair in headers)
            {
                if (pair.Key == "Content-Type")
                {
                    request.ContentType = pair.Value;
                }
                else
                {
                    request.Headers[pair.Key] = pair.Value;
                }
            }
        }
    }
}
