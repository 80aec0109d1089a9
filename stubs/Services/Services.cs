// Stand-in for the outside services that Eden's VAT status, GUS register, maps, PEF e-invoice and NBP
// exchange-rate jobs call. These are outside services, not rebuilt here: this is a plain local program
// written from Eden's calls in VatHelper and WeryfikacjaVATClient (the VAT status SOAP service and the tax
// portal's pages), BirHelper (the register's log-in, search by NIP and full report), MyMapsApi (geocoding,
// distances and the static map image), PefHelper (the broker's token, document sending and fetching, read
// confirmation and event queue) and WalutyHelper (the rate tables' year indexes and table files), on
// 127.0.0.1 (ports 8301 VAT SOAP, 8302 VAT pages, 8303 register, 8304 maps, 8305 PEF broker, 8306 NBP
// rate tables, as eden.cfg's VatStatusUri, VatPageUri, BirUri, MapsGeocodeUri, MapsDistanceUri,
// MapsStaticUri, the Pef*Uri settings and NbpUri name them). It answers from its data folder:
//   vat.txt        the VAT register: one NIP a line with its status, C active, Z exempt (a NIP not
//                  listed is N, not registered; one whose check digit is wrong is I, invalid)
//   register.json  the GUS register: "keys" (the user keys it admits) and "firms", each with its "Nip",
//                  its search fields "dane" and its full reports "raporty" (report name: fields), given
//                  back in the order they are kept
//   places.json    "places" (name, formatted address, lat, lng) and "roads" between two of them (from,
//                  to, metres, seconds)
//   pef.json       the broker's "clients" (client id: secret and the endpoint id it receives for);
//                  pef/ keeps each sent document and each client's event queue
//   nbp.txt        the published rate tables, one a line: its type (A, B, C), number, publication date
//                  and its positions as currency code and average rate pairs, in the order published,
//                  e.g. "A 240/A/NBP/2026 2026-12-11 THB 0,1150 USD 3,6512"; served as the bank's
//                  files: dir.txt (this year's table names), dirYYYY.txt (that year's) and each table
//                  <type><number>z<yyMMdd>.xml in the bank's format (ISO-8859-2, CRLF, decimal commas)
//
//   mono Services.exe <data folder>        serves until stopped; one line per request on stdout
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace Services
{
    public static class Program
    {
        private static string data;
        private static readonly Dictionary<string, Dictionary<string, string>> pageSessions = new Dictionary<string, Dictionary<string, string>>();
        private static readonly HashSet<string> birSessions = new HashSet<string>();
        private static readonly Dictionary<string, string> pefTokens = new Dictionary<string, string>();
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        public static int Main(string[] args)
        {
            data = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(Path.Combine(data, "pef"));
            var listener = new HttpListener();
            foreach (var port in new[] { 8301, 8302, 8303, 8304, 8305, 8306 })
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            }
            listener.Start();
            Console.WriteLine("listening");
            while (true)
            {
                var context = listener.GetContext();
                var request = context.Request;
                var body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                var answer = new Answer { Status = 200, ContentType = "text/xml; charset=utf-8" };
                try
                {
                    switch (request.Url.Port)
                    {
                        case 8301: VatStatus(body, answer); break;
                        case 8302: VatPage(request, body, answer); break;
                        case 8303: Register(request, body, answer); break;
                        case 8304: Maps(request, answer); break;
                        case 8306: Nbp(request, answer); break;
                        default: Pef(request, body, answer); break;
                    }
                }
                catch (Exception e)
                {
                    answer.Status = 500;
                    answer.ContentType = "text/plain; charset=utf-8";
                    answer.Bytes = Encoding.UTF8.GetBytes(e.Message);
                }
                Console.WriteLine(request.Url.Port + " " + request.HttpMethod + " " + request.Url.PathAndQuery + " " + answer.Status);
                var response = context.Response;
                response.StatusCode = answer.Status;
                response.ContentType = answer.ContentType;
                foreach (var header in answer.Headers)
                {
                    response.Headers[header.Key] = header.Value;
                }
                var bytes = answer.Bytes ?? Encoding.UTF8.GetBytes(answer.Text ?? "");
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
        }

        private class Answer
        {
            public int Status;
            public string ContentType;
            public string Text;
            public byte[] Bytes;
            public readonly Dictionary<string, string> Headers = new Dictionary<string, string>();
        }

        private static string DataFile(string name) => Path.Combine(data, name);

        private static JObject Json(string name) => System.IO.File.Exists(DataFile(name)) ? JObject.Parse(System.IO.File.ReadAllText(DataFile(name))) : new JObject();

        // ---- VAT status ----

        /// <summary>The NIP's status code: as vat.txt keeps it, N when not listed, I when its check digit is wrong.</summary>
        private static string VatCode(string nip)
        {
            nip = (nip ?? "").Trim();
            if (!Regex.IsMatch(nip, "^[0-9]{10}$"))
            {
                return "I";
            }
            var weights = new[] { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            var sum = weights.Select((w, i) => w * (nip[i] - '0')).Sum() % 11;
            if (sum == 10 || sum != nip[9] - '0')
            {
                return "I";
            }
            var kept = System.IO.File.Exists(DataFile("vat.txt")) ? System.IO.File.ReadAllLines(DataFile("vat.txt")) : new string[0];
            var line = kept.Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).FirstOrDefault(l => l.Length > 1 && l[0] == nip);
            return line == null ? "N" : line[1].ToUpperInvariant();
        }

        private static string VatMessage(string code)
        {
            switch (code)
            {
                case "C": return "Podmiot o podanym identyfikatorze podatkowym NIP jest zarejestrowany jako podatnik VAT czynny";
                case "Z": return "Podmiot o podanym identyfikatorze podatkowym NIP jest zarejestrowany jako podatnik VAT zwolniony";
                case "N": return "Podmiot o podanym identyfikatorze podatkowym NIP nie jest zarejestrowany jako podatnik VAT";
                case "I": return "Błędny NIP";
                default: return "Błędne zapytanie";
            }
        }

        /// <summary>SprawdzNIP of the WeryfikacjaVAT service (SOAP 1.1): the NIP's code and message.</summary>
        private static void VatStatus(string body, Answer answer)
        {
            const string ns = "http://www.mf.gov.pl/uslugiBiznesowe/uslugiDomenowe/AP/WeryfikacjaVAT/2018/03/01";
            var nip = XDocument.Parse(body).Descendants().FirstOrDefault(e => e.Name.LocalName == "NIP");
            var code = nip == null ? "D" : VatCode(nip.Value);
            answer.Text = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><SprawdzNIPResponse xmlns=\"" + ns + "\"><Kod>" + code +
                "</Kod><Komunikat>" + SecurityElement.Escape(VatMessage(code)) + "</Komunikat></SprawdzNIPResponse></s:Body></s:Envelope>";
        }

        /// <summary>
        /// The tax portal's pages as CheckVat walks them: ClearSession, the root page (a session cookie),
        /// the check page, the application page (its version headers), the action that builds the form and
        /// the event that checks the NIP (JSON whose html holds the status caption). Each posted step must
        /// carry the version the step before gave, and a new one is given.
        /// </summary>
        private static void VatPage(HttpListenerRequest request, string body, Answer answer)
        {
            answer.ContentType = "text/html; charset=utf-8";
            var path = request.Url.AbsolutePath;
            var cookie = request.Cookies["FAST-SESSION"]?.Value;
            Dictionary<string, string> session;
            pageSessions.TryGetValue(cookie ?? "", out session);
            if (path == "/ClearSession")
            {
                if (cookie != null) pageSessions.Remove(cookie);
                answer.Text = "<html><body></body></html>";
                return;
            }
            if (path == "/" && request.Url.Query == "")
            {
                var id = Guid.NewGuid().ToString("N");
                pageSessions[id] = new Dictionary<string, string>();
                answer.Headers["Set-Cookie"] = "FAST-SESSION=" + id + "; path=/; HttpOnly";
                answer.Text = "<html><body>e-Urząd Skarbowy</body></html>";
                return;
            }
            if (session == null)
            {
                answer.Status = 403;
                answer.Text = "<html><body>Sesja wygasła</body></html>";
                return;
            }
            if (path == "/" || path == "/_/")
            {
                NewVersion(session, answer);
                answer.Text = "<html><body>Usługi</body></html>";
                return;
            }
            var form = body.Split('&').Select(p => p.Split(new[] { '=' }, 2)).Where(p => p.Length == 2).GroupBy(p => p[0]).ToDictionary(g => g.Key, g => Uri.UnescapeDataString(g.First()[1]));
            string ver, src, ajax;
            form.TryGetValue("FAST_VERLAST__", out ver);
            form.TryGetValue("FAST_VERLAST_SOURCE__", out src);
            form.TryGetValue("FAST_CLIENT_AJAX_ID__", out ajax);
            if (!session.ContainsKey("ver") || ver != session["ver"] || src != session["src"] || ajax != ver.Substring(0, ver.IndexOf('.')))
            {
                answer.Status = 409;
                answer.Text = "{\"error\":\"stale version\"}";
                return;
            }
            answer.ContentType = "application/json; charset=utf-8";
            if (path == "/_/ExecuteAction" && form.ContainsKey("ACTION__"))
            {
                session["form"] = form["ACTION__"];
                NewVersion(session, answer);
                answer.Text = new JObject { ["html"] = "<div id=\"b-3\"><label for=\"b-7\">NIP</label><input id=\"b-7\"/></div>" }.ToString();
                return;
            }
            if (path == "/_/EventOccurred" && session.ContainsKey("form") && form.ContainsKey("b-7"))
            {
                NewVersion(session, answer);
                var caption = "Stan na dzień " + DateTime.Today.ToString("yyyy-MM-dd", Invariant) + "<br>" + VatMessage(VatCode(form["b-7"]));
                answer.Text = new JObject { ["html"] = "<div><span id=\"caption2_b-3\" class=\"Caption\">" + caption + "</span></div>" }.ToString();
                return;
            }
            answer.Status = 404;
            answer.Text = "{}";
        }

        private static void NewVersion(Dictionary<string, string> session, Answer answer)
        {
            var count = session.ContainsKey("count") ? int.Parse(session["count"]) + 1 : 1;
            session["count"] = count.ToString(Invariant);
            session["ver"] = count + "." + (100 + count);
            session["src"] = "s" + count;
            answer.Headers["Fast-Ver-Last"] = session["ver"];
            answer.Headers["Fast-Ver-Source"] = session["src"];
        }

        // ---- GUS register ----

        /// <summary>
        /// The register's SOAP 1.2 operations BirHelper calls: Zaloguj (a session id for an admitted key,
        /// else empty), DaneSzukajPodmioty (the search fields of the firm with that NIP) and
        /// DanePobierzPelnyRaport (the named report of the firm with that REGON), both only in a session
        /// (header sid); what is not found gives the register's error record.
        /// </summary>
        private static void Register(HttpListenerRequest request, string body, Answer answer)
        {
            answer.ContentType = "application/soap+xml; charset=utf-8";
            var operation = XDocument.Parse(body).Descendants().First(e => e.Name.LocalName == "Body").Elements().First();
            Func<string, string> arg = name => operation.Descendants().FirstOrDefault(e => e.Name.LocalName == name)?.Value ?? "";
            var register = Json("register.json");
            string result;
            if (operation.Name.LocalName == "Zaloguj")
            {
                result = "";
                if (((JArray)register["keys"] ?? new JArray()).Any(k => (string)k == arg("pKluczUzytkownika")))
                {
                    result = Guid.NewGuid().ToString("N").Substring(0, 20);
                    birSessions.Add(result);
                }
            }
            else
            {
                var inSession = birSessions.Contains(request.Headers["sid"] ?? "");
                var firms = ((JArray)register["firms"] ?? new JArray()).OfType<JObject>();
                JObject fields = null;
                if (inSession && operation.Name.LocalName == "DaneSzukajPodmioty")
                {
                    fields = (JObject)firms.FirstOrDefault(f => (string)f["Nip"] == arg("Nip"))?["dane"];
                }
                else if (inSession && operation.Name.LocalName == "DanePobierzPelnyRaport")
                {
                    fields = (JObject)firms.FirstOrDefault(f => (string)f["dane"]?["Regon"] == arg("pRegon"))?["raporty"]?[arg("pNazwaRaportu")];
                }
                var dane = fields == null
                    ? "<ErrorCode>4</ErrorCode><ErrorMessagePl>Nie znaleziono podmiotu dla podanych kryteriów wyszukiwania.</ErrorMessagePl>"
                    : string.Concat(fields.Properties().Select(p => "<" + p.Name + ">" + SecurityElement.Escape((string)p.Value) + "</" + p.Name + ">"));
                result = SecurityElement.Escape("<root><dane>" + dane + "</dane></root>");
            }
            var name = operation.Name.LocalName;
            answer.Text = "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\"><s:Body><" + name + "Response xmlns=\"http://CIS/BIR/PUBL/2014/07\"><" +
                name + "Result>" + result + "</" + name + "Result></" + name + "Response></s:Body></s:Envelope>";
        }

        // ---- Maps ----

        /// <summary>
        /// Geocoding (the place whose name or formatted address is asked), the distance of a road between
        /// two places given by their coordinates, and the static map: an image of the given size centred on
        /// the given point at the given zoom, with the places and roads that fall on it and the markers.
        /// </summary>
        private static void Maps(HttpListenerRequest request, Answer answer)
        {
            var maps = Json("places.json");
            var places = ((JArray)maps["places"] ?? new JArray()).OfType<JObject>().ToList();
            var roads = ((JArray)maps["roads"] ?? new JArray()).OfType<JObject>().ToList();
            var query = request.QueryString;
            Func<string, JObject> at = point => places.FirstOrDefault(p => (string)p["lat"] + "," + (string)p["lng"] == point);
            switch (request.Url.AbsolutePath)
            {
                case "/geocode/xml":
                    var asked = (query["address"] ?? "").Trim();
                    var place = places.FirstOrDefault(p => string.Equals((string)p["name"], asked, StringComparison.OrdinalIgnoreCase) ||
                                                           string.Equals((string)p["address"], asked, StringComparison.OrdinalIgnoreCase));
                    answer.Text = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><GeocodeResponse>" + (place == null ? "<status>ZERO_RESULTS</status>" :
                        "<status>OK</status><result><type>locality</type><formatted_address>" + SecurityElement.Escape((string)place["address"]) +
                        "</formatted_address><geometry><location><lat>" + place["lat"] + "</lat><lng>" + place["lng"] + "</lng></location></geometry></result>") +
                        "</GeocodeResponse>";
                    return;
                case "/distancematrix/xml":
                    var origin = at(query["origins"] ?? "");
                    var destination = at(query["destinations"] ?? "");
                    if (string.IsNullOrEmpty(query["origins"]) || string.IsNullOrEmpty(query["destinations"]))
                    {
                        answer.Text = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><DistanceMatrixResponse><status>INVALID_REQUEST</status></DistanceMatrixResponse>";
                        return;
                    }
                    var road = origin == null || destination == null ? null : roads.FirstOrDefault(r =>
                        (string)r["from"] == (string)origin["name"] && (string)r["to"] == (string)destination["name"] ||
                        (string)r["to"] == (string)origin["name"] && (string)r["from"] == (string)destination["name"]);
                    string element;
                    if (origin == null || destination == null)
                    {
                        element = "<status>NOT_FOUND</status>";
                    }
                    else if (road == null)
                    {
                        element = "<status>ZERO_RESULTS</status>";
                    }
                    else
                    {
                        var seconds = (int)road["seconds"];
                        var metres = (int)road["metres"];
                        element = "<status>OK</status><duration><value>" + seconds + "</value><text>" + (seconds / 3600 > 0 ? seconds / 3600 + " godz. " : "") +
                            seconds % 3600 / 60 + " min</text></duration><distance><value>" + metres + "</value><text>" +
                            (metres / 1000.0).ToString("0.#", new CultureInfo("pl-PL")) + " km</text></distance>";
                    }
                    answer.Text = "<?xml version=\"1.0\" encoding=\"UTF-8\"?><DistanceMatrixResponse><status>OK</status><origin_address>" +
                        SecurityElement.Escape((string)origin?["address"] ?? "") + "</origin_address><destination_address>" +
                        SecurityElement.Escape((string)destination?["address"] ?? "") + "</destination_address><row><element>" + element +
                        "</element></row></DistanceMatrixResponse>";
                    return;
                case "/staticmap":
                    answer.ContentType = "image/png";
                    answer.Bytes = MapImage(query["center"], int.Parse(query["zoom"] ?? "10", Invariant), query["size"] ?? "640x640", query.GetValues("markers") ?? new string[0], places, roads);
                    return;
            }
            answer.Status = 404;
            answer.Text = "<error/>";
        }

        /// <summary>A point's pixel position on the world map of that zoom (Web Mercator, 256-pixel tiles).</summary>
        private static PointF World(double lat, double lng, int zoom)
        {
            var scale = 256 * Math.Pow(2, zoom);
            var sin = Math.Sin(lat * Math.PI / 180);
            return new PointF((float)((lng + 180) / 360 * scale), (float)((0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI)) * scale));
        }

        private static double[] LatLng(string point)
        {
            return point.Split(',').Select(v => double.Parse(v, Invariant)).ToArray();
        }

        private static byte[] MapImage(string center, int zoom, string size, string[] markers, List<JObject> places, List<JObject> roads)
        {
            var wh = size.Split('x').Select(v => Math.Min(2048, Math.Max(1, int.Parse(v, Invariant)))).ToArray();
            var c = LatLng(center);
            var middle = World(c[0], c[1], zoom);
            Func<double, double, PointF> onImage = (lat, lng) =>
            {
                var w = World(lat, lng, zoom);
                return new PointF(w.X - middle.X + wh[0] / 2f, w.Y - middle.Y + wh[1] / 2f);
            };
            Func<JObject, PointF> placeAt = p => onImage(double.Parse((string)p["lat"], Invariant), double.Parse((string)p["lng"], Invariant));
            using (var bitmap = new Bitmap(wh[0], wh[1]))
            using (var g = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 10))
            {
                g.Clear(Color.FromArgb(236, 240, 228));
                foreach (var road in roads)
                {
                    var from = places.FirstOrDefault(p => (string)p["name"] == (string)road["from"]);
                    var to = places.FirstOrDefault(p => (string)p["name"] == (string)road["to"]);
                    if (from != null && to != null)
                    {
                        g.DrawLine(new Pen(Color.FromArgb(230, 160, 60), 3), placeAt(from), placeAt(to));
                    }
                }
                foreach (var place in places)
                {
                    var p = placeAt(place);
                    g.FillEllipse(Brushes.DimGray, p.X - 3, p.Y - 3, 6, 6);
                    g.DrawString((string)place["name"], font, Brushes.Black, p.X + 5, p.Y - 7);
                }
                foreach (var marker in markers)
                {
                    // size:mid|color:blue|label:S|lat,lng: the style parts, then the points.
                    var parts = marker.Split('|');
                    var label = parts.FirstOrDefault(s => s.StartsWith("label:"))?.Substring(6) ?? "";
                    var color = Color.FromName(parts.FirstOrDefault(s => s.StartsWith("color:"))?.Substring(6) ?? "red");
                    foreach (var point in parts.Where(s => Regex.IsMatch(s, @"^-?[0-9.]+,-?[0-9.]+$")))
                    {
                        var ll = LatLng(point);
                        var p = onImage(ll[0], ll[1]);
                        g.FillEllipse(new SolidBrush(color), p.X - 9, p.Y - 9, 18, 18);
                        g.DrawString(label, font, Brushes.White, p.X - 5, p.Y - 8);
                    }
                }
                var png = new MemoryStream();
                bitmap.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        // ---- PEF broker ----

        private static string PefFile(string name) => Path.Combine(data, "pef", name);

        private static JArray Queue(string client) => System.IO.File.Exists(PefFile(client + ".queue.json")) ? JArray.Parse(System.IO.File.ReadAllText(PefFile(client + ".queue.json"))) : new JArray();

        private static void Keep(string client, JArray queue) => System.IO.File.WriteAllText(PefFile(client + ".queue.json"), queue.ToString());

        private static void Enqueue(string client, string type, JObject message)
        {
            var queue = Queue(client);
            message["messageId"] = Guid.NewGuid().ToString();
            queue.Add(new JObject { [type] = message });
            Keep(client, queue);
        }

        /// <summary>
        /// The broker's calls PefHelper makes: a token for a client's id and secret (client credentials
        /// grant), then with it: sending a document (kept; the client whose endpoint id the document names,
        /// besides the sender's own, gets it in its queue, and the sender a status message, or an error
        /// message when no client receives for it), a document's content for its sender or receiver, its
        /// read confirmation, and the client's event queue: the first message with the queue's length,
        /// and deleting a message.
        /// </summary>
        private static void Pef(HttpListenerRequest request, string body, Answer answer)
        {
            answer.ContentType = "application/json; charset=utf-8";
            var clients = (JObject)Json("pef.json")["clients"] ?? new JObject();
            var path = request.Url.AbsolutePath;
            var authorization = request.Headers["Authorization"] ?? "";
            if (path == "/oauth2/token" && request.HttpMethod == "POST")
            {
                var pair = authorization.StartsWith("Basic ") ? Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(new[] { ':' }, 2) : new string[0];
                if (pair.Length != 2 || clients[pair[0]] == null || (string)clients[pair[0]]["secret"] != pair[1] || !body.Contains("grant_type=client_credentials"))
                {
                    answer.Status = 401;
                    answer.Text = "{\"error\":\"invalid_client\"}";
                    return;
                }
                var token = Guid.NewGuid().ToString("N");
                pefTokens[token] = pair[0];
                answer.Text = new JObject { ["access_token"] = token, ["token_type"] = "bearer", ["expires_in"] = 3600 }.ToString();
                return;
            }
            string client;
            if (!pefTokens.TryGetValue(authorization.StartsWith("Bearer ") ? authorization.Substring(7) : "", out client))
            {
                answer.Status = 401;
                answer.Text = "{\"error\":\"invalid_token\"}";
                return;
            }
            var own = (string)clients[client]["endpoint"];
            var document = Regex.Match(path, "^/api/v1/documents/([^/]+)/(content|read-confirmation)$");
            if (path == "/api/v1/documents" && request.HttpMethod == "POST")
            {
                var xml = XDocument.Parse(body);
                var endpoints = xml.Descendants().Where(e => e.Name.LocalName == "EndpointID").Select(e => e.Value.Trim()).Distinct().ToList();
                var receiver = clients.Properties().FirstOrDefault(p => (string)p.Value["endpoint"] != own && endpoints.Contains((string)p.Value["endpoint"]))?.Name;
                var id = Guid.NewGuid().ToString();
                var type = request.Headers["X-PEF-DocumentType"] ?? "";
                System.IO.File.WriteAllText(PefFile(id + ".xml"), body);
                System.IO.File.WriteAllText(PefFile(id + ".json"), new JObject { ["sender"] = client, ["receiver"] = receiver, ["documentType"] = type, ["format"] = request.Headers["X-PEF-DocumentFormat"], ["read"] = false }.ToString());
                if (receiver == null)
                {
                    Enqueue(client, "sentDocumentErrorMessage", new JObject
                    {
                        ["documentId"] = id,
                        ["errors"] = new JArray(new JObject { ["code"] = "RECIPIENT_NOT_FOUND", ["message"] = "Brak odbiorcy o identyfikatorze " + string.Join(", ", endpoints.Where(e => e != own)) }),
                    });
                }
                else
                {
                    Enqueue(receiver, "documentReceivedMessage", new JObject { ["documentId"] = id, ["documentType"] = type });
                    Enqueue(client, "sentDocumentStatusChangedMessage", new JObject { ["documentId"] = id, ["status"] = "DELIVERED" });
                }
                answer.Status = 201;
                answer.Text = new JObject { ["documentId"] = id, ["status"] = receiver == null ? "REJECTED" : "DELIVERED" }.ToString();
                return;
            }
            if (document.Success && System.IO.File.Exists(PefFile(document.Groups[1].Value + ".json")))
            {
                var id = document.Groups[1].Value;
                var kept = JObject.Parse(System.IO.File.ReadAllText(PefFile(id + ".json")));
                if ((string)kept["sender"] == client || (string)kept["receiver"] == client)
                {
                    if (document.Groups[2].Value == "content" && request.HttpMethod == "GET")
                    {
                        answer.ContentType = "application/xml; charset=utf-8";
                        answer.Text = System.IO.File.ReadAllText(PefFile(id + ".xml"));
                        return;
                    }
                    if (document.Groups[2].Value == "read-confirmation" && request.HttpMethod == "POST" && (string)kept["receiver"] == client)
                    {
                        kept["read"] = true;
                        System.IO.File.WriteAllText(PefFile(id + ".json"), kept.ToString());
                        answer.Status = 204;
                        return;
                    }
                }
            }
            if (path == "/api/v1/events-queue/messages" && request.HttpMethod == "GET")
            {
                var queue = Queue(client);
                answer.Headers["X-Pef-Queuelength"] = queue.Count.ToString(Invariant);
                answer.Text = queue.Count == 0 ? "" : queue[0].ToString();
                return;
            }
            if (path.StartsWith("/api/v1/events-queue/messages/") && request.HttpMethod == "DELETE")
            {
                var queue = Queue(client);
                var message = queue.FirstOrDefault(m => (string)((JProperty)((JObject)m).First).Value["messageId"] == path.Substring("/api/v1/events-queue/messages/".Length));
                if (message != null)
                {
                    queue.Remove(message);
                    Keep(client, queue);
                    answer.Status = 204;
                    return;
                }
            }
            answer.Status = 404;
            answer.Text = "{\"error\":\"not found\"}";
        }

        // ---- NBP rate tables ----

        /// <summary>One table of nbp.txt: its file name (type, number within the year, publication date), number, date and positions.</summary>
        private class RateTable
        {
            public string Name;
            public string Type;
            public string Number;
            public DateTime Published;
            public List<string[]> Positions;
        }

        private static List<RateTable> RateTables()
        {
            var lines = System.IO.File.Exists(DataFile("nbp.txt")) ? System.IO.File.ReadAllLines(DataFile("nbp.txt")) : new string[0];
            return lines.Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).Where(l => l.Length >= 3 && !l[0].StartsWith("#")).Select(l =>
            {
                var published = DateTime.ParseExact(l[2], "yyyy-MM-dd", Invariant);
                return new RateTable
                {
                    Type = l[0].ToUpperInvariant(), Number = l[1], Published = published,
                    Name = l[0].ToLowerInvariant() + l[1].Split('/')[0].PadLeft(3, '0') + "z" + published.ToString("yyMMdd", Invariant),
                    Positions = Enumerable.Range(0, (l.Length - 3) / 2).Select(i => new[] { l[3 + 2 * i], l[4 + 2 * i].Replace('.', ',') }).ToList(),
                };
            }).ToList();
        }

        /// <summary>
        /// The bank's rate files as WalutyHelper reads them under NbpUri: dir.txt, the names of this year's tables;
        /// dirYYYY.txt, those of that year; NAME.xml, the table itself (positions straight under the root, CRLF
        /// lines, decimal commas, ISO-8859-2).
        /// </summary>
        private static void Nbp(HttpListenerRequest request, Answer answer)
        {
            var file = request.Url.AbsolutePath.Substring(request.Url.AbsolutePath.LastIndexOf('/') + 1);
            var tables = RateTables();
            var index = Regex.Match(file, "^dir([0-9]{4})?\\.txt$");
            var latin2 = Encoding.GetEncoding("ISO-8859-2");
            if (index.Success)
            {
                var year = index.Groups[1].Success ? int.Parse(index.Groups[1].Value, Invariant) : DateTime.Today.Year;
                answer.ContentType = "text/plain; charset=iso-8859-2";
                answer.Bytes = latin2.GetBytes(string.Concat(tables.Where(t => t.Published.Year == year).Select(t => t.Name + "\r\n")));
                return;
            }
            var table = tables.FirstOrDefault(t => t.Name + ".xml" == file);
            if (table == null)
            {
                answer.Status = 404;
                answer.ContentType = "text/plain; charset=utf-8";
                answer.Text = "not found";
                return;
            }
            var xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"ISO-8859-2\"?>\r\n<tabela_kursow typ=\"" + table.Type + "\">\r\n");
            xml.Append("   <numer_tabeli>" + SecurityElement.Escape(table.Number) + "</numer_tabeli>\r\n");
            xml.Append("   <data_publikacji>" + table.Published.ToString("yyyy-MM-dd", Invariant) + "</data_publikacji>\r\n");
            foreach (var position in table.Positions)
            {
                xml.Append("   <pozycja>\r\n      <kod_waluty>" + SecurityElement.Escape(position[0]) + "</kod_waluty>\r\n      <kurs_sredni>" +
                    SecurityElement.Escape(position[1]) + "</kurs_sredni>\r\n   </pozycja>\r\n");
            }
            xml.Append("</tabela_kursow>\r\n");
            answer.ContentType = "text/xml; charset=iso-8859-2";
            answer.Bytes = latin2.GetBytes(xml.ToString());
        }
    }
}
