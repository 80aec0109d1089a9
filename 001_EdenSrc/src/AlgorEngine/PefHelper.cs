/*
 * Calls a document broker's REST API. Each public operation first resolves a base URL from the
 * broker type and the production flag. It then fetches a fresh OAuth2 client-credentials token and
 * sends one request through DeklaracjeRestHelper.Send with a bearer header. The operations send a
 * document's XML, fetch a document's content as a typed object, confirm a read, take one event
 * from the queue, and delete a queue message by id. Failed or unauthenticated calls return null,
 * false or default(T) rather than throwing. The serializer cache is static, shared by all calls,
 * and guarded by a lock.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;
using QualaTro.Algor.EFaktura;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Eden.Src.AlgorEngine {
    public static class PefHelper {
        private const String authUrl = "/oauth2/token";
        private const String documentsUrl = "/api/v1/documents";
        private const String eventsQueueUrl = "/api/v1/events-queue/messages";
        /// <summary>
        /// XmlSerializer instances built with a custom root attribute are not reused by the
        /// framework, and each one generates a new assembly that stays loaded. Caching them by
        /// type, root name and namespace creates each one only once.
        /// </summary>
        private static readonly Dictionary<String, XmlSerializer> serializerCache = new Dictionary<String, XmlSerializer>();

        #region URLs
        /// <summary>
        /// The default broker type selects the second pair of hosts and any other value selects the
        /// first; prodServer chooses between the two hosts in each pair. Each has its eden.cfg setting.
        /// </summary>
        private static String GetBrokerUrl(PefBrokerType pefBrokerType, bool prodServer) {
            var config = Program.EdenConfig;
            if (pefBrokerType != default(PefBrokerType)) {
                // When no configuration is loaded, config?. passes null for the configured value
                // alongside the built-in host.
                return prodServer ? DeklaracjeSender.Address(config?.PefExpertUri, "https://api.brokerpefexpert.efaktura.gov.pl") : DeklaracjeSender.Address(config?.PefExpertTestUri, "https://api.int-brokerpefexpert.efaktura.gov.pl");
            } else {
                return prodServer ? DeklaracjeSender.Address(config?.PefInfiniteUri, "https://api-int.brokerinfinite.efaktura.gov.pl") : DeklaracjeSender.Address(config?.PefInfiniteTestUri, "https://api-int-integrator.lab.brokerinfinite.efaktura.gov.pl");
            }
        }
        #endregion

        #region Get/Obtain token
        private static String Authenticate(String url, String clientId, String clientSecret) {
            // This sets a process-wide setting on every call, so it also affects every later
            // HttpWebRequest in the process. It allows TLS 1.0, 1.1 and 1.2.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls
                | SecurityProtocolType.Tls11
                | SecurityProtocolType.Tls12;
            // Client credentials go in a Basic header as base64 of "clientId:clientSecret". For
            // example, id "a" and secret "b" give "Basic YTpi".
            var authorizationHeader = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(clientId + ":" + clientSecret));
            var requestHeaders = new Dictionary<String, String> {
                { "Authorization", authorizationHeader},
                { "Content-Type", "application/x-www-form-urlencoded" }
            };
            // The form-encoded body asks for the client_credentials grant.
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes("grant_type=client_credentials"))) {
                // On success the token is read from the JSON access_token field. A failed send
                // returns null, which every caller checks with IsNullOrEmpty before going on.
                if (DeklaracjeRestHelper.Send(url + authUrl, ms, HttpMethod.Post, requestHeaders, out var result, null, true)) {
                    var jo = JObject.Parse(result);
                    return ((JValue)jo["access_token"]).Value.ToString();
                }
            }
            return null;
        }
        #endregion

        #region Dokumenty - PEF_SEND
        /// <summary>
        /// Posts the XML with the document type and format sent as enum names in custom headers. It
        /// returns the response's documentId and status under the keys "documentId" and
        /// "sentDocumentStatus", or null if the send fails.
        /// </summary>
        private static Dictionary<String, String> SendDocument(String token, String url, PefDocumentType type, PefDocumentFormat format, Stream document) {
            var authorizationHeader = "Bearer " + token;
            var requestHeaders = new Dictionary<String, String> {
                { "Authorization", authorizationHeader},
                { "Content-Type", "application/xml" },
                { "X-PEF-DocumentType", type.ToString() },
                { "X-PEF-DocumentFormat", format.ToString() }
            };
            if (DeklaracjeRestHelper.Send(url + documentsUrl, document, HttpMethod.Post, requestHeaders, out var result, null, true)) {
                var jo = JObject.Parse(result);
                var documentId = ((JValue)jo["documentId"]).Value.ToString();
                var sentDocumentStatus = ((JValue)jo["status"]).Value.ToString();
                return
                    new Dictionary<String, String> {
                        { "documentId", documentId },
                        { "sentDocumentStatus", sentDocumentStatus }
                    };
            }
            return null;
        }

        public static Dictionary<String, String> PefDocumentSend<T>(PefBrokerType pefBrokerType, String clientId, String clientSecret, Boolean prodServer, T document) where T : PefDocumentBase {
            return PefDocumentSend(GetBrokerUrl(pefBrokerType, prodServer), clientId, clientSecret, document);
        }

        /// <summary>
        /// The token is fetched before the document is serialised. The stream from ToStream is
        /// disposed as soon as the send returns.
        /// </summary>
        private static Dictionary<String, String> PefDocumentSend<T>(String url, String clientId, String clientSecret, T document) where T : PefDocumentBase {
            String token = Authenticate(url, clientId, clientSecret);
            if (string.IsNullOrEmpty(token)) {
                return null;
            }
            using (var ms = document.ToStream()) {
                return SendDocument(token, url, document.PefDocumentType, document.PefDocumentFormat, ms);
            }
        }
        #endregion

        #region Dokumenty - PEF_GET
        public static T PefDocumentGet<T>(PefBrokerType pefBrokerType, String clientId, String clientSecret, Boolean prodServer, String documentId) where T : PefDocumentBase {
            return PefDocumentGet<T>(GetBrokerUrl(pefBrokerType, prodServer), clientId, clientSecret, documentId);
        }

        /// <summary>
        /// Downloads a document's content and deserialises it into T. It returns default(T) when
        /// there is no token or the request fails.
        /// </summary>
        private static T PefDocumentGet<T>(String url, String clientId, String clientSecret, String documentId) where T : PefDocumentBase {
            String token = Authenticate(url, clientId, clientSecret);
            if (!string.IsNullOrEmpty(token)) {
                var authorizationHeader = "Bearer " + token;
                var requestHeaders = new Dictionary<String, String> {
                    { "Authorization", authorizationHeader}
                };
                if (DeklaracjeRestHelper.Send(url + "/api/v1/documents/" + documentId + "/content", null, HttpMethod.Get, requestHeaders, out var document, null, true)) {
                    return DocumentFromXml<T>(document);
                }
            }
            return default(T);
        }
        #endregion

        #region Dokumenty - PEF_READ_CONFIRMATION
        public static Boolean PefDocumentReadConfirmation(PefBrokerType pefBrokerType, String clientId, String clientSecret, Boolean prodServer, String documentId) {
            return PefDocumentReadConfirmation(GetBrokerUrl(pefBrokerType, prodServer), clientId, clientSecret, documentId);
        }

        private static Boolean PefDocumentReadConfirmation(String url, String clientId, String clientSecret, String documentId) {
            String token = Authenticate(url, clientId, clientSecret);
            if (!string.IsNullOrEmpty(token)) {
                var authorizationHeader = "Bearer " + token;
                var requestHeaders = new Dictionary<String, String> {
                    { "Authorization", authorizationHeader}
                };

                // The confirmation is a POST with an empty body. The result is just whether Send
                // succeeded.
                return DeklaracjeRestHelper.Send(url + "/api/v1/documents/" + documentId + "/read-confirmation", new MemoryStream(), HttpMethod.Post, requestHeaders, out var _, null, false);
            }
            return false;
        }
        #endregion

        #region Komunikaty - PEF_GET_MESSAGES
        public static Dictionary<String, String> PefGetMessages(PefBrokerType pefBrokerType, String clientId, String clientSecret, Boolean prodServer) {
            return PefGetMessages(GetBrokerUrl(pefBrokerType, prodServer), clientId, clientSecret);
        }

        /// <summary>
        /// Reads one event from the queue and returns it as a flat dictionary, or null on failure
        /// or an empty body. The event's type is the name of the JSON's first property. For
        /// example, {"sentDocumentStatusChangedMessage": {"messageId": "m1", "documentId": "d1",
        /// "status": "s"}} gives messageType "sentDocumentStatusChangedMessage" plus messageId,
        /// documentId, queueLength and status.
        /// </summary>
        private static Dictionary<String, String> PefGetMessages(String url, String clientId, String clientSecret) {
            String token = Authenticate(url, clientId, clientSecret);
            if (!string.IsNullOrEmpty(token)) {
                var authorizationHeader = "Bearer " + token;
                var requestHeaders = new Dictionary<String, String>
                {
                    { "Authorization", authorizationHeader }
                };
                String message;
                Dictionary<String, String> headers = new Dictionary<String, String>();
                // Send fills the headers dictionary, which supplies the queue-length value below.
                if (DeklaracjeRestHelper.Send(url + "/api/v1/events-queue/messages", null, HttpMethod.Get, requestHeaders, out message, headers, true) 
                    && !string.IsNullOrEmpty(message)) {
                    JObject jo = JObject.Parse(message);
                    var messageType = ((JProperty)jo.First).Name;
                    var messageId = ((JValue)jo[messageType]["messageId"]).Value.ToString();
                    var documentId = ((JValue)jo[messageType]["documentId"]).Value.ToString();
                    // The header name is looked up first in lowercase and then in mixed case.
                    var queueLength = headers.ContainsKey("x-pef-queuelength")
                        ? headers["x-pef-queuelength"]
                        : headers["X-Pef-Queuelength"];

                    var result = new Dictionary<String, String> {
                        { "messageType", messageType },
                        { "messageId", messageId },
                        { "documentId", documentId },
                        { "queueLength", queueLength }
                    };
                    // Some event types add fields. Status-change events add "status", and document
                    // events add "documentType".
                    switch (messageType) {
                        case "receivedDocumentStatusChangedMessage":
                        case "sentDocumentStatusChangedMessage":
                            var documentStatus = ((JValue)jo[messageType]["status"]).Value.ToString();
                            result["status"] = documentStatus;
                            break;
                        case "sentDocumentErrorMessage":
                            // Each error object's first property becomes error_code_i and its last
                            // becomes error_message_i. For example, two errors give error_code_0,
                            // error_message_0, error_code_1 and error_message_1. This relies on
                            // the order of properties in the JSON.
                            var errors = (JArray)jo[messageType]["errors"];
                            for (var i = 0; i < errors.Count; i++) {
                                result[String.Format("error_code_{0}", i)] = ((JProperty)((JObject)errors[i]).First).Value.ToString();
                                result[String.Format("error_message_{0}", i)] = ((JProperty)((JObject)errors[i]).Last).Value.ToString();
                            }
                            break;
                        case "documentReceivedMessage":
                        case "documentSentFromOtherSourceMessage":
                            var documentType = ((JValue)jo[messageType]["documentType"]).Value.ToString();
                            result["documentType"] = documentType;
                            break;
                    }
                    return result;
                }
            }
            return null;
        }
        #endregion

        #region Komunikaty - PEF_DELETE_MESSAGE
        public static Boolean PefDeleteMessage(PefBrokerType pefBrokerType, String clientId, String clientSecret, Boolean prodServer, String messageId) {
            return PefDeleteMessage(GetBrokerUrl(pefBrokerType, prodServer), clientId, clientSecret, messageId);
        }

        /// <summary>
        /// Deletes one queue message by the messageId that PefGetMessages reports. It sends a
        /// DELETE with an empty body and returns true only when Send succeeds.
        /// </summary>
        private static Boolean PefDeleteMessage(String url, String clientId, String clientSecret, String messageId) {
            String token = Authenticate(url, clientId, clientSecret);
            if (!string.IsNullOrEmpty(token)) {
                var authorizationHeader = "Bearer " + token;
                var requestHeaders = new Dictionary<String, String> {
                    { "Authorization", authorizationHeader}
                };

                return DeklaracjeRestHelper.Send(url + "/api/v1/events-queue/messages/" + messageId, new MemoryStream(), HttpMethod.Delete, requestHeaders, out var _, null, false);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Builds a throwaway T through Activator to read its RootElementName and DefaultNamespace,
        /// so T needs a parameterless constructor. The serializer for that root and namespace is
        /// then taken from the cache or created.
        /// </summary>
        private static T DocumentFromXml<T>(String xml) where T : PefDocumentBase {
            try {
                using (var sReader = new StringReader(xml)) {
                    using (var reader = XmlReader.Create(sReader)) {
                        T doc = (T)Activator.CreateInstance(typeof(T));
                        String key = typeof(T).AssemblyQualifiedName + "|" + doc.RootElementName + "|" + doc.DefaultNamespace;
                        XmlSerializer ser;
                        // The lock makes the lookup and the insert one step, because the static
                        // dictionary is shared by every caller.
                        lock (serializerCache) {
                            if (!serializerCache.TryGetValue(key, out ser)) {
                                ser = new XmlSerializer(typeof(T), 
                                    null, 
                                    null, 
                                    new XmlRootAttribute(doc.RootElementName), 
                                    doc.DefaultNamespace);
                                serializerCache[key] = ser;
                            }
                        }
                        return (T)ser.Deserialize(reader);
                    }
                }
            } catch (Exception exc) {
                throw exc;
            }
        }
    }
}
