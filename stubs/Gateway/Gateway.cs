// Stand-in for the tax gateways that Eden's declarations are sent to: the e-declaration gateway (its SOAP
// sendDocument and requestUPO, called by DeklaracjeSender and by DeklHelper's PIT sending), the JPK Storage
// API (InitUploadSigned, the parts' uploads, FinishUpload, Status, called by DeklaracjeJpkSender) and the
// financial statements' REST API (init, the package's upload, finish, status, called by DeklaracjeSfSender
// through DeklaracjeRestHelper). These are outside services, not rebuilt here: this is a plain local program
// written from Eden's calls, on 127.0.0.1:8291 (eden.cfg's EDeklaracje*Uri, Jpk*Uri and Sf*Uri name it; the
// test and production addresses are served alike). It checks what Eden's code relies on (the signatures, the
// sizes and hashes each upload step declares, the steps' order), keeps what it received in a data folder,
// one folder per reference number (the document or the uploaded parts, and state.json), answers status
// queries and builds each UPO from what it received. The JPK and statement packages come encrypted with
// the ministry's keys, which no one here holds: their UPO is built from what their signed init declares.
//
//   mono Gateway.exe <data folder> [port]        serves until stopped
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace Gateway
{
    public static class Program
    {
        private const string GatewayXsd = "https://bramka.e-deklaracje.mf.gov.pl/xsd";
        private static string data;

        public static int Main(string[] args)
        {
            data = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(data);
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + (args.Length > 1 ? args[1] : "8291") + "/");
            listener.Start();
            Console.WriteLine("listening");
            while (true)
            {
                var context = listener.GetContext();
                int status;
                string answer, contentType = "application/json";
                try
                {
                    var request = context.Request;
                    var body = ReadAll(request.InputStream);
                    var path = request.Url.AbsolutePath.ToLowerInvariant();
                    if (path.Contains("/uslugi/dokumenty"))
                    {
                        contentType = "text/xml; charset=utf-8";
                        status = Soap(request, body, out answer);
                    }
                    else if (path.StartsWith("/blob/") && request.HttpMethod == "PUT")
                    {
                        status = Upload(request, body, out answer);
                    }
                    else if (path.Contains("/api/storage/"))
                    {
                        status = Jpk(request, body, out answer);
                    }
                    else if (path.Contains("/api/espr/"))
                    {
                        status = Sf(request, body, out answer);
                    }
                    else
                    {
                        status = 404;
                        answer = Error(404, "Nieznany adres " + request.Url.AbsolutePath);
                    }
                }
                catch (Exception e)
                {
                    status = 400;
                    answer = Error(400, e.Message);
                }
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + status);
                var bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentType = contentType;
                // Each answer closes its connection (and says its length), so no request waits on a kept-alive one.
                context.Response.KeepAlive = false;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static byte[] ReadAll(Stream stream)
        {
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                return memory.ToArray();
            }
        }

        private static string Error(int code, string details) => new JObject { ["Code"] = code, ["Details"] = details, ["Description"] = details }.ToString();

        private static string NewReference() => Guid.NewGuid().ToString("N");

        private static string Folder(string reference) => Path.Combine(data, reference);

        private static JObject State(string reference)
        {
            var file = Path.Combine(Folder(reference ?? ""), "state.json");
            return reference != null && reference.All(char.IsLetterOrDigit) && File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : null;
        }

        private static void Keep(string reference, JObject state)
        {
            Directory.CreateDirectory(Folder(reference));
            File.WriteAllText(Path.Combine(Folder(reference), "state.json"), state.ToString());
        }

        private static string Now() => DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");

        private static string Hash(HashAlgorithm algorithm, byte[] bytes)
        {
            using (algorithm)
            {
                return Convert.ToBase64String(algorithm.ComputeHash(bytes));
            }
        }

        /// <summary>The UPO (a Potwierdzenie in no namespace, as DeklaracjeSender.ProcessUpo and DeklHelper read it).</summary>
        private static string Upo(string reference, string documentHash, string structureHash, string structure, string received,
            string nip, string pesel, string nip2, string pesel2, string office, string form)
        {
            var confirmation = new XElement("Potwierdzenie",
                new XElement("NazwaPodmiotuPrzyjmujacego", "Ministerstwo Finansów"),
                new XElement("NumerReferencyjny", reference),
                new XElement("SkrotDokumentu", documentHash),
                new XElement("SkrotZlozonejStruktury", structureHash),
                new XElement("NazwaStrukturyLogicznej", structure),
                new XElement("DataWplyniecia", received),
                new XElement("StempelCzasu", received));
            foreach (var (name, value) in new[] { ("NIP1", nip), ("PESEL1", pesel), ("NIP2", nip2), ("PESEL2", pesel2) })
            {
                if (!string.IsNullOrEmpty(value)) confirmation.Add(new XElement(name, value));
            }
            confirmation.Add(new XElement("Przyjeto", "true"), new XElement("KodUrzedu", office ?? ""), new XElement("KodFormularza", form ?? ""));
            return new XElement("UPO", confirmation).ToString(SaveOptions.DisableFormatting);
        }

        // ---- The e-declaration gateway (SOAP) ----

        /// <summary>
        /// sendDocument keeps the signed declaration and gives its reference number, 301 (being processed) for a
        /// document whose signature holds, 403 for one whose does not; requestUPO finishes the processing and gives
        /// the UPO built from the declaration. The answer's element is in the namespace the client wrote its request's
        /// element in (Mono's WCF writes and reads it unqualified), its fields in the gateway's.
        /// </summary>
        private static int Soap(HttpListenerRequest request, byte[] body, out string answer)
        {
            var action = (request.Headers["SOAPAction"] ?? "").Trim('"');
            var call = XDocument.Parse(Encoding.UTF8.GetString(body)).Root.Elements().Single(e => e.Name.LocalName == "Body").Elements().First();
            Func<string, string> field = name => call.Descendants().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
            XNamespace x = GatewayXsd;
            XElement[] fields;
            if (action == "urn:sendDocument")
            {
                var document = Convert.FromBase64String(field("document") ?? "");
                var reference = NewReference();
                Directory.CreateDirectory(Folder(reference));
                File.WriteAllBytes(Path.Combine(Folder(reference), "document"), document);
                var refusal = Verify(document, out var declaration);
                var state = refusal == null
                    ? new JObject { ["status"] = 301, ["statusOpis"] = "Dokument w trakcie przetwarzania" }
                    : new JObject { ["status"] = 403, ["statusOpis"] = "Dokument z niepoprawnym podpisem: " + refusal };
                if (refusal == null)
                {
                    File.WriteAllText(Path.Combine(Folder(reference), "declaration.xml"), declaration);
                    state["upo"] = DeclarationUpo(reference, document, declaration);
                }
                Keep(reference, state);
                fields = new[] { new XElement(x + "refId", reference), new XElement(x + "status", (int)state["status"]), new XElement(x + "statusOpis", (string)state["statusOpis"]) };
            }
            else if (action == "urn:requestUPO")
            {
                var reference = field("refId");
                var state = State(reference) ?? new JObject { ["status"] = 300, ["statusOpis"] = "Brak dokumentu" };
                // Here processing finishes on the first requestUPO, moving 301 straight to 200. On
                // the real gateway, processing runs on its own schedule, and requestUPO can keep
                // answering 301 for a while, so a client must poll until the status changes.
                if ((int)state["status"] == 301)
                {
                    state["status"] = 200;
                    state["statusOpis"] = "Przetwarzanie dokumentu zakończone poprawnie, pobierz UPO";
                    Keep(reference, state);
                }
                fields = new[] { new XElement(x + "upo", (int)state["status"] == 200 ? (string)state["upo"] : ""), new XElement(x + "status", (int)state["status"]), new XElement(x + "statusOpis", (string)state["statusOpis"]) };
            }
            else
            {
                answer = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><s:Fault><faultcode>s:Client</faultcode><faultstring>Nieznana operacja " +
                    System.Security.SecurityElement.Escape(action) + "</faultstring></s:Fault></s:Body></s:Envelope>";
                return 500;
            }
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            var response = new XElement(call.Name.Namespace + (call.Name.LocalName + "Response"), new XAttribute(XNamespace.Xmlns + "x", GatewayXsd), fields);
            answer = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", soap.NamespaceName), new XElement(soap + "Body", response)).ToString(SaveOptions.DisableFormatting);
            return 200;
        }

        /// <summary>
        /// The declaration a signed document holds, and null; or the reason its signature does not hold. A document
        /// is either XAdES text (DeklaracjeSender: the declaration in the Object "object", whose bytes and the
        /// SignedProperties' the SignedInfo digests, SignedInfo's bytes signed by the key of the certificate in KeyInfo)
        /// or a CMS message holding the declaration (DeklHelper.Sign for PIT).
        /// </summary>
        private static string Verify(byte[] document, out string declaration)
        {
            declaration = null;
            try
            {
                if (document.Length > 0 && document[0] == 0x30)
                {
                    var cms = new SignedCms();
                    cms.Decode(document);
                    // CheckSignature(true) checks only the signature itself. It does not check the
                    // certificate's chain or whether the certificate is still valid, whereas the
                    // real gateway also refuses a document whose signing certificate it does not
                    // accept.
                    cms.CheckSignature(true);
                    declaration = Encoding.UTF8.GetString(cms.ContentInfo.Content);
                    XDocument.Parse(declaration);
                    return null;
                }
                var text = Encoding.UTF8.GetString(document);
                var signedInfo = Span(text, "<SignedInfo", "</SignedInfo>");
                var value = Inner(text, "SignatureValue");
                // The XAdES branch takes the certificate from KeyInfo exactly as written and
                // verifies against its public key alone. It does not check the certificate's trust
                // or validity, which the real gateway does before accepting a signature.
                var certificate = new X509Certificate2(Convert.FromBase64String(Inner(text, "X509Certificate") ?? ""));
                if (signedInfo == null || value == null)
                {
                    return "brak podpisu";
                }
                var verifier = new RSAPKCS1SignatureDeformatter(certificate.PublicKey.Key);
                verifier.SetHashAlgorithm("SHA256");
                if (!verifier.VerifySignature(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(signedInfo)), Convert.FromBase64String(value)))
                {
                    return "podpis SignedInfo nie zgadza się z certyfikatem";
                }
                var references = XElement.Parse(signedInfo).Elements().Where(e => e.Name.LocalName == "Reference").ToList();
                foreach (var reference in references)
                {
                    var id = ((string)reference.Attribute("URI") ?? "").TrimStart('#');
                    var element = ElementById(text, id);
                    var digest = reference.Elements().Single(e => e.Name.LocalName == "DigestValue").Value;
                    if (element == null || Hash(SHA256.Create(), Encoding.UTF8.GetBytes(element)) != digest)
                    {
                        return "skrót elementu " + id + " nie zgadza się";
                    }
                }
                var data = ElementById(text, "object");
                if (data == null || references.All(r => (string)r.Attribute("URI") != "#object"))
                {
                    return "podpis nie obejmuje deklaracji";
                }
                declaration = data.Substring(data.IndexOf('>') + 1, data.LastIndexOf("</", StringComparison.Ordinal) - data.IndexOf('>') - 1);
                // Parsing the declaration only proves it is well-formed XML. Unlike the real
                // gateway, which validates a declaration against its form's schema and refuses one
                // that fails, this stub accepts any well-formed content whose signature holds.
                XDocument.Parse(declaration);
                return null;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        private static string Span(string text, string from, string to)
        {
            var start = text.IndexOf(from, StringComparison.Ordinal);
            var end = start < 0 ? -1 : text.IndexOf(to, start, StringComparison.Ordinal);
            return end < 0 ? null : text.Substring(start, end + to.Length - start);
        }

        /// <summary>The content of the first element of that name (unprefixed, of any attributes).</summary>
        private static string Inner(string text, string name)
        {
            var match = System.Text.RegularExpressions.Regex.Match(text, "<" + name + "(\\s[^>]*)?>(.*?)</" + name + ">", System.Text.RegularExpressions.RegexOptions.Singleline);
            return match.Success ? match.Groups[2].Value : null;
        }

        /// <summary>The text of the element whose Id attribute is id, as it stands in the document.</summary>
        private static string ElementById(string text, string id)
        {
            var at = text.IndexOf(" Id=\"" + id + "\"", StringComparison.Ordinal);
            if (at < 0) return null;
            var start = text.LastIndexOf('<', at);
            var name = new string(text.Skip(start + 1).TakeWhile(c => !char.IsWhiteSpace(c) && c != '>').ToArray());
            var end = text.IndexOf("</" + name + ">", at, StringComparison.Ordinal);
            return end < 0 ? null : text.Substring(start, end + name.Length + 3 - start);
        }

        /// <summary>The UPO of a declaration: its hashes, its form (KodFormularza's kodSystemowy, else its namespace), office and parties.</summary>
        private static string DeclarationUpo(string reference, byte[] document, string declaration)
        {
            var root = XDocument.Parse(declaration).Root;
            Func<XElement, string, string> first = (scope, name) => scope?.Descendants().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
            var form = root.Descendants().FirstOrDefault(e => e.Name.LocalName == "KodFormularza");
            var party1 = root.Elements().FirstOrDefault(e => e.Name.LocalName == "Podmiot1") ?? root;
            var party2 = root.Elements().FirstOrDefault(e => e.Name.LocalName == "Podmiot2");
            return Upo(reference, Hash(SHA1.Create(), document), Hash(SHA1.Create(), Encoding.UTF8.GetBytes(declaration)),
                (string)form?.Attribute("kodSystemowy") ?? root.Name.NamespaceName, Now(),
                first(party1, "NIP"), first(party1, "PESEL"), first(party2, "NIP"), first(party2, "PESEL"), first(root, "KodUrzedu"), form?.Value);
        }

        // ---- Uploads (JPK parts, statement packages) ----

        /// <summary>A part whose init declared it: its length and hashes (and the Content-MD5 header, where sent) must match.</summary>
        private static int Upload(HttpListenerRequest request, byte[] body, out string answer)
        {
            // Upload addresses here are local /blob/ paths checked against the session's state.
            // The x-ms-blob-type header that the init answer tells clients to send is never read,
            // unlike Azure Blob Storage, which requires it on a PUT.
            var parts = request.Url.AbsolutePath.Split('/');
            var reference = parts[2];
            var blob = parts[3];
            var state = State(reference);
            var part = state?["parts"]?[blob];
            if (part == null)
            {
                answer = Error(404, "Nieznany plik " + blob);
                return 404;
            }
            var md5 = Hash(MD5.Create(), body);
            if ((long)part["length"] != body.Length || (string)part["md5"] != md5 || (request.Headers["Content-MD5"] ?? md5) != md5 ||
                (part["sha256"] != null && (string)part["sha256"] != Hash(SHA256.Create(), body)))
            {
                answer = Error(400, "Plik " + part["file"] + " różni się od zgłoszonego: " + body.Length + " B, MD5 " + md5);
                return 400;
            }
            File.WriteAllBytes(Path.Combine(Folder(reference), (string)part["file"]), body);
            part["received"] = true;
            Keep(reference, state);
            answer = "";
            return 201;
        }

        private static string UploadUrl(HttpListenerRequest request, string reference, string blob) =>
            "http://" + request.Url.Authority + "/blob/" + reference + "/" + blob;

        /// <summary>
        /// The signed XML's signature checked against the certificate in its KeyInfo; null when it holds. Each
        /// reference's digest (the document less its signature for URI "", else the element of that Id; exclusive
        /// or inclusive canonical form as its transforms say), then SignedInfo's signature. (Mono's SignedXml
        /// does not take the XPath transform of DeklaracjeSenderHelper.SignSf.)
        /// </summary>
        private static string CheckSigned(XmlDocument document)
        {
            var ns = new XmlNamespaceManager(document.NameTable);
            ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
            var signature = document.SelectSingleNode("//ds:Signature", ns);
            var certificate = signature?.SelectSingleNode("ds:KeyInfo//ds:X509Certificate", ns);
            if (certificate == null)
            {
                return "Dokument nie jest podpisany";
            }
            var signedInfo = signature.SelectSingleNode("ds:SignedInfo", ns);
            foreach (XmlElement reference in signedInfo.SelectNodes("ds:Reference", ns))
            {
                var uri = reference.GetAttribute("URI");
                XmlNode node = document.SelectNodes("//*[@Id]").Cast<XmlElement>().FirstOrDefault(e => "#" + e.GetAttribute("Id") == uri);
                if (uri == "")
                {
                    var copy = (XmlDocument)document.CloneNode(true);
                    var own = copy.SelectSingleNode("//ds:Signature", ns);
                    own.ParentNode.RemoveChild(own);
                    node = copy;
                }
                var exclusive = reference.SelectNodes("ds:Transforms/ds:Transform/@Algorithm", ns).Cast<XmlNode>().Any(a => a.Value == SignedXml.XmlDsigExcC14NTransformUrl);
                if (node == null || Digest(reference.SelectSingleNode("ds:DigestMethod/@Algorithm", ns).Value, Canonical(node, exclusive)) != reference.SelectSingleNode("ds:DigestValue", ns).InnerText)
                {
                    return "Skrót " + (uri == "" ? "dokumentu" : uri) + " nie zgadza się z podpisanym";
                }
            }
            var method = signedInfo.SelectSingleNode("ds:SignatureMethod/@Algorithm", ns).Value;
            var bytes = Canonical(signedInfo, signedInfo.SelectSingleNode("ds:CanonicalizationMethod/@Algorithm", ns).Value == SignedXml.XmlDsigExcC14NTransformUrl);
            var verifier = new RSAPKCS1SignatureDeformatter(new X509Certificate2(Convert.FromBase64String(certificate.InnerText)).PublicKey.Key);
            var sha1 = method == SignedXml.XmlDsigRSASHA1Url;
            verifier.SetHashAlgorithm(sha1 ? "SHA1" : "SHA256");
            var hash = sha1 ? SHA1.Create().ComputeHash(bytes) : SHA256.Create().ComputeHash(bytes);
            return verifier.VerifySignature(hash, Convert.FromBase64String(signature.SelectSingleNode("ds:SignatureValue", ns).InnerText)) ? null : "Podpis dokumentu jest nieprawidłowy";
        }

        private static string Digest(string method, byte[] bytes) =>
            Hash(method == SignedXml.XmlDsigSHA1Url ? (HashAlgorithm)SHA1.Create() : SHA256.Create(), bytes);

        private static byte[] Canonical(XmlNode node, bool exclusive)
        {
            var transform = exclusive ? new XmlDsigExcC14NTransform() : (Transform)new XmlDsigC14NTransform();
            var document = node as XmlDocument;
            if (document == null)
            {
                document = new XmlDocument { PreserveWhitespace = true };
                document.AppendChild(document.ImportNode(node, true));
            }
            transform.LoadInput(document);
            return ReadAll((Stream)transform.GetOutput(typeof(Stream)));
        }

        private static XmlDocument Load(byte[] body)
        {
            var document = new XmlDocument { PreserveWhitespace = true };
            using (var stream = new MemoryStream(body))
            {
                document.Load(stream);
            }
            return document;
        }

        private static string Text(XmlNode scope, string name) =>
            scope.SelectSingleNode(".//*[local-name()='" + name + "']")?.InnerText;

        // ---- JPK (Storage API) ----

        /// <summary>
        /// InitUploadSigned: the signed InitUpload (its FileSignatureList as many parts as filesNumber says) opens a
        /// session and names an upload address per part; FinishUpload, once every part listed came as declared, ends
        /// it with the UPO; Status gives the session's code and, when done, the UPO.
        /// </summary>
        private static int Jpk(HttpListenerRequest request, byte[] body, out string answer)
        {
            var path = request.Url.AbsolutePath;
            var action = path.Substring(path.IndexOf("/Storage/", StringComparison.OrdinalIgnoreCase) + "/Storage/".Length);
            if (action.Equals("InitUploadSigned", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "POST")
            {
                var document = Load(body);
                var refusal = CheckSigned(document);
                var signatures = document.SelectNodes("//*[local-name()='FileSignatureList']/*[local-name()='FileSignature']").Cast<XmlNode>().ToList();
                var list = (XmlElement)document.SelectSingleNode("//*[local-name()='FileSignatureList']");
                if (refusal == null && (Text(document, "EncryptionKey") ?? "") == "") refusal = "Brak klucza szyfrującego";
                if (refusal == null && (signatures.Count == 0 || list.GetAttribute("filesNumber") != signatures.Count.ToString())) refusal = "Liczba plików nie zgadza się z filesNumber";
                if (refusal != null)
                {
                    answer = Error(400, refusal);
                    return 400;
                }
                var reference = NewReference();
                var parts = new JObject();
                var uploads = new JArray();
                foreach (var signature in signatures)
                {
                    var blob = Guid.NewGuid().ToString("N");
                    var file = Path.GetFileName(Text(signature, "FileName"));
                    parts[blob] = new JObject { ["file"] = file, ["length"] = long.Parse(Text(signature, "ContentLength")), ["md5"] = Text(signature, "HashValue"), ["received"] = false };
                    uploads.Add(new JObject
                    {
                        ["BlobName"] = blob, ["FileName"] = file, ["ContentLength"] = parts[blob]["length"], ["Url"] = UploadUrl(request, reference, blob), ["Method"] = "PUT",
                        ["HeaderList"] = new JArray(new JObject { ["Key"] = "Content-MD5", ["Value"] = parts[blob]["md5"] }, new JObject { ["Key"] = "x-ms-blob-type", ["Value"] = "BlockBlob" }),
                    });
                }
                var form = (XmlElement)document.SelectSingleNode("//*[local-name()='FormCode']");
                var documentNode = document.SelectSingleNode("//*[local-name()='Document']");
                Keep(reference, new JObject
                {
                    ["kind"] = "jpk", ["Code"] = 100, ["Description"] = "Rozpoczęto sesję przesyłania plików", ["parts"] = parts,
                    ["document"] = Text(documentNode, "FileName"), ["hash"] = documentNode.SelectSingleNode("*[local-name()='HashValue']")?.InnerText,
                    ["form"] = form?.GetAttribute("systemCode"),
                });
                File.WriteAllBytes(Path.Combine(Folder(reference), "InitUpload.xml"), body);
                // TimeoutInSec is only announced. Nothing here ever expires a session, so uploads
                // and FinishUpload are accepted at any later time, unlike the real service.
                answer = new JObject { ["ReferenceNumber"] = reference, ["TimeoutInSec"] = 900, ["RequestToUploadFileList"] = uploads }.ToString();
                return 200;
            }
            if (action.Equals("FinishUpload", StringComparison.OrdinalIgnoreCase) && request.HttpMethod == "POST")
            {
                var finish = JObject.Parse(Encoding.UTF8.GetString(body));
                var reference = (string)finish["ReferenceNumber"];
                var state = State(reference);
                var blobs = (finish["AzureBlobNameList"] as JArray)?.Select(b => (string)b).ToList() ?? new List<string>();
                var parts = (JObject)state?["parts"];
                if (parts == null || (int)state["Code"] != 100 || !parts.Properties().Select(p => p.Name).OrderBy(n => n).SequenceEqual(blobs.OrderBy(n => n)) ||
                    parts.Properties().Any(p => !(bool)p.Value["received"]))
                {
                    answer = Error(400, parts == null ? "Nieznany numer referencyjny" : "Nie przesłano wszystkich zgłoszonych plików");
                    return 400;
                }
                // FinishUpload sets code 200 and the UPO at once. The real service first decrypts
                // and verifies the package, and its Status reports an intermediate code before the
                // final one. A client that expects such a step will see it skipped here.
                state["Code"] = 200;
                state["Description"] = "Przetwarzanie dokumentu zakończone poprawnie, pobierz UPO";
                state["Upo"] = Upo(reference, (string)state["hash"], Hash(SHA256.Create(), File.ReadAllBytes(Path.Combine(Folder(reference), "InitUpload.xml"))),
                    (string)state["document"], Now(), null, null, null, null, null, (string)state["form"]);
                Keep(reference, state);
                answer = "";
                return 200;
            }
            if (action.StartsWith("Status/", StringComparison.OrdinalIgnoreCase))
            {
                var state = State(action.Substring("Status/".Length));
                if (state == null || (string)state["kind"] != "jpk")
                {
                    answer = Error(300, "Nieprawidłowy numer referencyjny");
                    return 200;
                }
                answer = new JObject { ["Code"] = state["Code"], ["Description"] = state["Description"], ["Details"] = "", ["Upo"] = state["Upo"] ?? "" }.ToString();
                return 200;
            }
            answer = Error(404, "Nieznana operacja " + action);
            return 404;
        }

        // ---- Financial statements (REST API) ----

        /// <summary>
        /// init: the signed InitRequest (its package, the encrypted file's name, size and hashes) opens a session and
        /// names the upload address; finish, naming the same package and file once the file came as declared, ends it;
        /// status gives the session's code and details (and, when done, the UPO).
        /// </summary>
        private static int Sf(HttpListenerRequest request, byte[] body, out string answer)
        {
            var path = request.Url.AbsolutePath;
            var action = path.Substring(path.IndexOf("/espr/", StringComparison.OrdinalIgnoreCase) + "/espr/".Length);
            if (action == "init" && request.HttpMethod == "POST")
            {
                var document = Load(body);
                var refusal = CheckSigned(document);
                var signature = document.SelectSingleNode("//*[local-name()='PackageSignature']/*[local-name()='FileSignatureList']/*[local-name()='FileSignature']");
                if (refusal == null && (Text(document, "EncryptionKey") ?? "") == "") refusal = "Brak klucza szyfrującego";
                if (refusal == null && signature == null) refusal = "Brak pliku w FileSignatureList";
                if (refusal != null)
                {
                    answer = Error(400, refusal);
                    return 400;
                }
                var reference = NewReference();
                var blob = Guid.NewGuid().ToString("N");
                var file = Path.GetFileName(Text(signature, "FileName"));
                Keep(reference, new JObject
                {
                    ["kind"] = "sf", ["Code"] = 100, ["Details"] = "Rozpoczęto sesję przesyłania sprawozdania", ["package"] = Text(document, "Package"),
                    ["packageHash"] = Text(document.SelectSingleNode("//*[local-name()='PackageSignature']/*[local-name()='FileHash']"), "HashSHA"),
                    ["parts"] = new JObject
                    {
                        [blob] = new JObject
                        {
                            ["file"] = file, ["length"] = long.Parse(Text(signature, "FileSize")), ["md5"] = Text(signature, "HashMD5"), ["sha256"] = Text(signature, "HashSHA"), ["received"] = false,
                        },
                    },
                });
                File.WriteAllBytes(Path.Combine(Folder(reference), "InitRequest.xml"), body);
                answer = new JObject
                {
                    ["ReferenceNumber"] = reference,
                    ["PackageSignature"] = new JObject { ["FileSignatureList"] = new JObject { ["FileSignature"] = new JObject { ["FileName"] = file, ["URL"] = UploadUrl(request, reference, blob) } } },
                }.ToString();
                return 200;
            }
            if (action == "finish" && request.HttpMethod == "POST")
            {
                var document = Load(body);
                var reference = Text(document, "ReferenceNumber");
                var state = State(reference);
                var part = ((JObject)state?["parts"])?.Properties().Single().Value;
                if (part == null || (int)state["Code"] != 100 || Text(document, "PackageName") != (string)state["package"] ||
                    Text(document, "FileName") != (string)part["file"] || !(bool)part["received"])
                {
                    answer = Error(400, part == null ? "Nieznany numer referencyjny" : "Zakończenie nie zgadza się z przesłanym pakietem");
                    return 400;
                }
                // As with JPK, the statement session goes straight to done on finish, with no
                // verification stage in between that status could report.
                state["Code"] = 200;
                state["Details"] = "Sprawozdanie przyjęte";
                state["Upo"] = Upo(reference, (string)state["packageHash"], (string)part["sha256"], (string)state["package"], Now(), null, null, null, null, null, "SprFin");
                Keep(reference, state);
                answer = "";
                return 200;
            }
            if (action.StartsWith("status/"))
            {
                var state = State(action.Substring("status/".Length));
                if (state == null || (string)state["kind"] != "sf")
                {
                    answer = Error(300, "Nieprawidłowy numer referencyjny");
                    return 200;
                }
                answer = new JObject { ["Code"] = state["Code"], ["Details"] = state["Details"], ["Upo"] = state["Upo"] ?? "" }.ToString();
                return 200;
            }
            answer = Error(404, "Nieznana operacja " + action);
            return 404;
        }
    }
}
