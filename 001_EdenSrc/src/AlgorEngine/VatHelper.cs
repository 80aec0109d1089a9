/*
 * Looks up the VAT registration status of a NIP number in two ways. CheckVat drives the ministry's
 * web form as a browser would: a chain of GET requests opens a session, two form POSTs then send
 * back the version headers the server returned, and the status text is cut out of the HTML inside
 * the JSON reply. SendRequest carries cookies and headers from one call to the next through two
 * dictionaries that CheckVat owns, filling them from each response. CheckVatApi instead asks the
 * SOAP service through one shared client and returns the name of the result code. Both return an
 * empty string on failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using Eden.Src.Gui.Dialogs;
using Newtonsoft.Json;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Static fields initialise in the order written, so StatusAddress has to stay above the client
    /// field that passes it to Binding and EndpointAddress; moved below, it would still be null
    /// there. Page is a property, not a field, so its configured value is read again on every use.
    /// </summary>
    public static class VatHelper
    {
        /// <summary>The SOAP service's address: EdenConfig.VatStatusUri, else the ministry's own.</summary>
        private static readonly string StatusAddress = DeklaracjeSender.Address(Program.EdenConfig?.VatStatusUri, "https://sprawdz-status-vat.mf.gov.pl/");

        /// <summary>The base address of the pages CheckVat reads: EdenConfig.VatPageUri, else the ministry's own.</summary>
        private static string Page => DeklaracjeSender.Address(Program.EdenConfig?.VatPageUri, "https://ppuslugi.mf.gov.pl/");

        /// <summary>
        /// One shared client serves every CheckVatApi call, with transport security on an https
        /// address; a plain http one (a local stand-in) goes without.
        /// </summary>
        private static readonly WeryfikacjaVATClient WeryfikacjaVATClient = new WeryfikacjaVATClient(
       DeklaracjeSender.Binding(StatusAddress),
       new EndpointAddress(StatusAddress));

        /// <summary>
        /// Returns the status text the web form shows for the given NIP, with each &lt;br&gt;
        /// turned into a line break, or an empty string if any step throws. Each request sends the
        /// cookies and leaves the headers that the next one uses, so the steps run in the order
        /// below.
        /// </summary>
        public static string CheckVat(string nip)
        {
            try
            {
                // Keyed by cookie name, so a cookie the server sets again replaces the earlier
                // one; SendRequest fills it and sends its contents with every later request.
                var cookies = new Dictionary<string, Cookie>();
                // Holds the headers of every response seen so far, each new value overwriting the
                // old one under the same name, so the Fast-Ver-* reads below see whatever the
                // latest response sent.
                var headers = new Dictionary<string, string>();

                // Clears any earlier session first, so the following GETs build a new one on the
                // cookies returned from here on.
                SendRequest(new Uri(Page + "ClearSession"), cookies, headers);

                // create session
                SendRequest(new Uri(Page), cookies, headers);
                SendRequest(new Uri(Page + "?Check=1"), cookies, headers);

                // The lookups below read Fast-Ver-Last and Fast-Ver-Source as this response or an
                // earlier one left them; if either is absent the indexer throws
                // KeyNotFoundException and the method returns an empty string.
                SendRequest(new Uri(Page + "_/"), cookies, headers);

                // GET DATA TO SHOW FORM
                var ver = headers["Fast-Ver-Last"];
                var src = headers["Fast-Ver-Source"];
                // Milliseconds since the Unix epoch, measured on the local clock (DateTime.Now,
                // not UTC), sent as FAST_CLIENT_WHEN__.
                var time = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
                // The AJAX id is the version text up to its first dot, e.g. "57.3" gives "57";
                // with no dot IndexOf returns -1, Substring throws and the method returns an empty
                // string.
                var id = ver.Substring(0, ver.IndexOf('.'));

                // The Fast-Ver-* values are read again after this POST, so the next one carries
                // whatever this response sent rather than the values used here.
                SendRequest(new Uri(Page + "_/ExecuteAction"), cookies, headers, "POST",
                    string.Format("ACTION__=1005&FLOW__=&TYPE__=FLOW&CLOSECONFIRMED__=false&FAST_VERLAST__={0}&FAST_VERLAST_SOURCE__={1}&FAST_CLIENT_WHEN__={2}&FAST_CLIENT_WINDOW__=FWDC.WND-a756-4e0-eaf7&FAST_CLIENT_AJAX_ID__={3}", ver, src, time, id)
                );

                // GET DATA TO CHECK NIP VALIDITY
                ver = headers["Fast-Ver-Last"];
                src = headers["Fast-Ver-Source"];
                time = (long)(DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds;
                id = ver.Substring(0, ver.IndexOf('.'));

                // Posts the NIP as field b-7, placed in the form body exactly as passed in; the
                // reply is JSON whose html member carries the rendered result.
                var response = SendRequest(new Uri(Page + "_/EventOccurred"), cookies, headers, "POST",
                    string.Format("b-6=NIP&b-7={0}&LASTFOCUSFIELD__=b-7&DOC_MODAL_ID__=0&EVENT__=b-8&TYPE__=0&CLOSECONFIRMED__=false&FAST_VERLAST__={1}&FAST_VERLAST_SOURCE__={2}&FAST_CLIENT_WHEN__={3}&FAST_CLIENT_WINDOW__=FWDC.WND-a756-4e0-eaf7&FAST_CLIENT_AJAX_ID__={4}", nip, ver, src, time, id));

                // Parsed dynamically; if the JSON has no html member the cast gives null and the
                // IndexOf call below throws, ending in the empty-string result.
                dynamic data = JsonConvert.DeserializeObject(response);

                var html = (string) data.html;
                // The status is the text of the span with id caption2_b-3, taken from the first
                // '>' after the tag's start up to the next </span>. If the span is missing,
                // startIndex is -1, the next IndexOf throws ArgumentOutOfRangeException and the
                // method returns an empty string.
                var startIndex = html.IndexOf("<span id=\"caption2_b-3\"", StringComparison.InvariantCulture);
                var subStartIndex = html.IndexOf(">", startIndex, StringComparison.InvariantCulture);
                var subEndIndex = html.IndexOf("</span>", subStartIndex, StringComparison.InvariantCulture);
                // The length is the gap between the two markers minus the '>' itself; e.g. '>' at
                // 10 and '</span>' at 25 give Substring(11, 14).
                var vatStatus = html.Substring(subStartIndex + 1, subEndIndex - subStartIndex - 1);

                vatStatus = vatStatus.Replace("<br>", "\r\n");
                return vatStatus;
            }
            catch (Exception)
            {
                // In case of any errors - return nothing.
                return string.Empty;
            }
        }

        /// <summary>
        /// Asks the SOAP service through the shared client and returns the name of the
        /// TKodWeryfikacjiVAT code it reports. Unlike CheckVat, a failure also shows an error
        /// dialog before the empty string is returned.
        /// </summary>
        public static string CheckVatApi(string nip)
        {
            try
            {
                TKodWeryfikacjiVAT status = WeryfikacjaVATClient.SprawdzNIP(nip).Kod;
                return status.ToString();
            }
            catch (Exception e)
            {
                    Messages.ShowError("Błąd podczas sprawdzania statusu NIP", e, true);
                return string.Empty;
            }
        }

        /// <summary>
        /// Sends one request and returns the response body read as UTF-8. It also copies every
        /// response header into headers and every Set-Cookie entry into cookies. Redirects are not
        /// followed, so the headers and cookies recorded are those of the response sent for this
        /// URI. Error statuses (4xx, 5xx) surface as WebException from GetResponse and propagate to
        /// the caller.
        /// </summary>
        private static string SendRequest(Uri uri, IDictionary<string, Cookie> cookies, IDictionary<string, string> headers, string method = "GET",
                                           string postData = null, X509Certificate clientCertificate = null)
        {
            var request = (HttpWebRequest)WebRequest.Create(uri.ToString());
            request.Method = method;
            request.AllowAutoRedirect = false;
            // Stays null for a request without postData, which skips both the content headers and
            // the body write below.
            byte[] content = null;
            if (postData != null)
            {
                content = Encoding.UTF8.GetBytes(postData);
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = content.Length;
            }
            request.Accept = "text/html,application/xhtml+xml,application/xml;q=0.9,*/*;q=0.8";
            request.Headers["Accept-Language"] = "pl,en-US;q=0.7,en;q=0.3";
            request.UserAgent = "Mozilla/5.0 (Windows NT 10.0;) Gecko/20100101 Firefox/57.0";
            request.Headers["Upgrade-Insecure-Requests"] = "1";

            if (clientCertificate != null)
                request.ClientCertificates.Add(clientCertificate);

            // A new CookieContainer is built for each request from the dictionary, so cookies last
            // between calls only through that dictionary; with an empty dictionary no container is
            // attached and no cookies are sent.
            if (cookies != null && cookies.Count > 0)
            {
                request.CookieContainer = new CookieContainer(cookies.Count);
                foreach (var cookie in cookies)
                {
                    request.CookieContainer.Add(cookie.Value);
                }
            }

            if (content != null)
            {
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(content, 0, content.Length);
                    stream.Close();
                }
            }

            using (var response = (HttpWebResponse)request.GetResponse())
            {
                using (var stream = response.GetResponseStream())
                using (var reader = new System.IO.StreamReader(stream, Encoding.UTF8))
                {
                    var responseText = reader.ReadToEnd();

                    if (response.Headers.HasKeys())
                        foreach (var key in response.Headers.AllKeys)
                        {
                            // A later response overwrites an earlier value under the same header
                            // name, which is how CheckVat picks up fresh Fast-Ver-* values.
                            headers[key] = response.Headers[key];
                        }

                    // PARSE COOKIE HEADER
                    if (response.Headers.HasKeys() && response.Headers.AllKeys.Contains("Set-Cookie"))
                    {

                        // WebHeaderCollection returns several Set-Cookie headers joined by commas
                        // in one string, which is why the text is split on ',' below.
                        var cookieString = response.Headers["Set-Cookie"];
                        // An Expires date has a comma after its weekday, which the comma split
                        // would cut in two. Dropping each weekday prefix from 'Mon, ' to 'Sun, '
                        // keeps every cookie in one piece.
                        if (cookieString.Contains("Expires="))
                        {
                            cookieString = cookieString.Replace("Mon, ", string.Empty);
                            cookieString = cookieString.Replace("Tue, ", string.Empty);
                            cookieString = cookieString.Replace("Wed, ", string.Empty);
                            cookieString = cookieString.Replace("Thu, ", string.Empty);
                            cookieString = cookieString.Replace("Fri, ", string.Empty);
                            cookieString = cookieString.Replace("Sat, ", string.Empty);
                            cookieString = cookieString.Replace("Sun, ", string.Empty);
                        }

                        if (!string.IsNullOrEmpty(cookieString))
                        {
                            var newCookieStrings = cookieString.Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                            foreach (var newCookieString in newCookieStrings)
                            {
                                var newCookieParts = newCookieString.Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                                // The pair is split at the first '=' only, so a value may be empty
                                // or contain further '=' characters.
                                var newCookieKeyValuePart = newCookieParts[0].Split(new[] { '=' }, 2, StringSplitOptions.None);
                                // A first part with no '=' gives a single element, and indexing
                                // [1] throws. Of the attributes, only path and HttpOnly are
                                // applied below; others such as Expires are not.
                                var newCookie = new Cookie(newCookieKeyValuePart[0], newCookieKeyValuePart[1]);

                                if (newCookieParts.Length > 1)
                                {
                                    for (var i = 1; i < newCookieParts.Length; i++)
                                    {
                                        var part = newCookieParts[i];

                                        if (part.Contains("="))
                                        {
                                            var partParts = part.Split(new[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                                            var key = partParts[0].Trim();

                                            // Attribute keys are compared case-sensitively after
                                            // trimming, so only a lowercase 'path' sets the cookie
                                            // path.
                                            if (key == "path")
                                                newCookie.Path = partParts[1];
                                        }

                                        // TRUE/FALSE HEADER
                                        else
                                        {
                                            if (part.Trim() == "HttpOnly")
                                                newCookie.HttpOnly = true;
                                        }
                                    }
                                }

                                // The cookie is scoped to the host just requested, whatever Domain
                                // attribute the server sent, so the container sends it back to
                                // that host.
                                newCookie.Domain = uri.Host;
                                // Stored by name, replacing any earlier cookie with the same name.
                                cookies[newCookie.Name] = newCookie;
                            }
                        }
                    }

                    reader.Close();
                    stream.Close();
                    response.Close();

                    return responseText;
                }
            }
        }
    }
}
