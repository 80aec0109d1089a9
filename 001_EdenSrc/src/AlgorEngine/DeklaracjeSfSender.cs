/*
 * Sends one database record, identified by id, to a remote REST service and stores the outcome in
 * the e_deklaracje table. InitUpload drives the whole send. It writes the record's XML to disk,
 * signs it, and zips the signed copy together with a metrics XML. It then AES-encrypts the zip,
 * announces the package in a signed init request carrying the RSA-wrapped AES key, uploads the
 * encrypted file, calls finish, and reads the status. The test and prod entry points differ only
 * in URL, certificate and the prod flag. GetUpo later re-reads the status using the reference
 * number that InitUpload saved.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;
using Eden.Src.Gui.Controls;
using Eden.Src.Sql;
using Newtonsoft.Json.Linq;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Singleton exposed through Instance. Its private AES instance is shared by every call, so
    /// concurrent sends would regenerate the key and IV under each other.
    /// </summary>
    public class DeklaracjeSfSender : IDeklaracjeSender
    {
        /// <summary>
        /// Created with a key and IV in the constructor, but InitUpload generates a new key and IV
        /// before every upload, so the constructor's values are never sent.
        /// </summary>
        private readonly SymmetricAlgorithm symmetricAlgorithm;
        /// <summary>
        /// Public certificate of the test server. Its key is handed to
        /// DeklaracjeSenderHelper.EncryptKey to wrap the AES key when TestSend runs.
        /// </summary>
        private readonly X509Certificate2 certTest;
        private readonly X509Certificate2 certProd;

        /// <summary>
        /// Base64 of a DER-encoded certificate, turned into certTest by the constructor. It is used
        /// only for the test endpoint.
        /// </summary>
        private const string TestPublicKey =
            "MIIEgDCCA2igAwIBAgICIMAwDQYJKoZIhvcNAQELBQAwgYcxCzAJBgNVBAYTAlBMMR4wHAYDVQQKDBVNaW5pc3RlcnN0d28gRmluYW5zb3cxJzAlBgNVBAsMHktyYWpvd2EgQWRtaW5pc3RyYWNqYSBTa2FyYm93YTEvMC0GA1UEAwwmVEVTVCBDQ0sgTUYgSW5mcmFzdHJ1a3R1cmEgaSBBcGxpa2FjamUwHhcNMTgwOTIxMDk0MTQ1WhcNMjEwOTIxMDgwMDAyWjCBwTElMCMGA1UEAwwcZS1zcHJhd296ZGFuaWEtdHN0Lm1mLmdvdi5wbDEeMBwGA1UECgwVTWluaXN0ZXJzdHdvIEZpbmFuc293MQswCQYDVQQGEwJQTDEUMBIGA1UECAwLbWF6b3dpZWNraWUxETAPBgNVBAcMCFdhcnN6YXdhMSMwIQYDVQQLDBpEZXBhcnRhbWVudCBJbmZvcm1hdHl6YWNqaTEdMBsGCSqGSIb3DQEJARYOZXNwckBtZi5nb3YucGwwggEiMA0GCSqGSIb3DQEBAQUAA4IBDwAwggEKAoIBAQDE3iL7W44bGawJKMBVt4FZWGxUrY3CKY2oxW8iMMsvMdVSBvqqEc2Kpv/Q+MHMNS1syO260iDmM8XRPQ+tyoNLaTzgkGBKOmKv+e9ydRWTlsx7tm80BRFkPdFAbRdz/7pWIpNrid05dF0XtCfbos7dVilVTY2nsZkD6684EhGsNRmkC6V01AIXj/u/5e9UgboA2L9lfV3mYytxuaNBI+St2lAVJjbMs07QBZIXUVvcyPnTURTFiqMGx47m3L3wqDpyqdgUSnz3YYaxcqdjfBsNlAJZk9hzi5CRy9PaHfBbXDLw90sD6uzsPMmQmV54oDBk2TW/fE04ahm1mqoMBdLXAgMBAAGjgbkwgbYwDAYDVR0TAQH/BAIwADAdBgNVHQ4EFgQUszUbQYCdy0irFTMhwkKGtYdLrekwHwYDVR0jBBgwFoAUC9ivMJ4XZXE/KRKTY56WH/5ZjmIwDgYDVR0PAQH/BAQDAgSwMBYGA1UdJQEB/wQMMAoGCCsGAQUFBwMCMD4GA1UdHwQ3MDUwM6AxoC+GLWh0dHBzOi8vcHVlc2MuZ292LnBsL3BraS9jcmwvdGVzdG1maW5mYXBsLmNybDANBgkqhkiG9w0BAQsFAAOCAQEAIvZ8WZC9cqDDA9vAXKXkt4jPwekvcuntf9kQebdGhh2ojUp6IoNZ1FdqbFw2sQtMeYeMA9m4jy3mfF0bQ6nh6jqTMZSyOposR+o6losJe/XOJd6nGGxKbtW8gT1Sh3V/Ffm0Vp3ZQQJ7aHW0SPzDb8V6bEki0ZRhDC0l1AmdmONBQhqtxbeNUCutHK+ebZGhYyHxuYCcTwJu9kd88cxaUzM+Cs25dwfpaxEPlAyQuNj6dZPRHh5ZMqIl6QalruI7voWm5xbqiDMxqGvBMRUO/new8sqIgHz8Skvbu3Q6KFmCp/v11ny1PhxMIGhbqkVwUkLpuYQxhHj27hn+u1KlKQ==";
        /// <summary>
        /// Base64 of a DER-encoded certificate, turned into certProd by the constructor. It is used
        /// only for ProdSend.
        /// </summary>
        private const string ProdPublicKey =
            "MIIEwTCCA6mgAwIBAgIDATi5MA0GCSqGSIb3DQEBCwUAMIGCMQswCQYDVQQGEwJQTDEeMBwGA1UECgwVTWluaXN0ZXJzdHdvIEZpbmFuc293MScwJQYDVQQLDB5LcmFqb3dhIEFkbWluaXN0cmFjamEgU2thcmJvd2ExKjAoBgNVBAMMIUNDSyBNRiBJbmZyYXN0cnVrdHVyYSBpIEFwbGlrYWNqZTAeFw0xODA5MjExMDI4MDdaFw0yMTA5MjEwODAwMDFaMIG9MSEwHwYDVQQDDBhlLXNwcmF3b3pkYW5pYS5tZi5nb3YucGwxHjAcBgNVBAoMFU1pbmlzdGVyc3R3byBGaW5hbnNvdzEjMCEGA1UECwwaRGVwYXJ0YW1lbnQgSW5mb3JtYXR5emFjamkxFDASBgNVBAgMC21hem93aWVja2llMREwDwYDVQQHDAhXYXJzemF3YTELMAkGA1UEBhMCUEwxHTAbBgkqhkiG9w0BCQEWDmVzcHJAbWYuZ292LnBsMIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAxjTycDG+coyKu6wZe89EVa/g8IFqu/DjebMpOpYWv90eXNhCjX/XR2VjT+VfomF5MhTq8rvsn/Ooi4GE7qywxeX6P80/Qr2N3e2KWa+ZmGsQ59y0f+Fe9hd2XK174TIUk7LlSLzWdqMH3nrQwGy5owVRVMMz7a02s/whdk9B53NmvKSNFsr9R/UoUqU7qMgg3p98tm3jHj74qEXwYSgHrXLQ4sLAkjXv0wmi30LHKAC9AQd/CqenBdtP2FcMmJnRmE+aL2g1DchxboMWs3Aathh23U88+VYUYvsVjJjuvCl00KCKsLEzCUZTX1P8u61w0/zzIUZnaMn0ruOJLg4PVwIDAQABo4IBATCB/jAMBgNVHRMBAf8EAjAAMB0GA1UdDgQWBBRXBX6ckmS3jxU1BYu++Z7qqDqpfTAfBgNVHSMEGDAWgBSLS/e7dd+W9vCi58m3lqeU6tsMKTAOBgNVHQ8BAf8EBAMCBLAwFgYDVR0lAQH/BAwwCgYIKwYBBQUHAwIwSgYEVR0gAARCaHR0cHM6Ly9wdWVzYy5nb3YucGwvcGtpL3Jlc291cmNlL1BvbGl0eWthX2NlcnR5ZmlrYWNqaV9DQ0tfTUYucGRmMDoGA1UdHwQzMDEwL6AtoCuGKWh0dHBzOi8vcHVlc2MuZ292LnBsL3BraS9jcmwvbWZpbmZhcGwuY3JsMA0GCSqGSIb3DQEBCwUAA4IBAQBL4QKRkIy42hAbl2fuQOlathmv8+R2qfqY+8Zq1nv6Z79I93Qz3LfV7X2GNpsEROt8p62rAsH2Hwy5NehhjhFpONVaBqewiVvXdrQVv8FsyrnlM7BJMIiZlV4QXwDMOBKSubEP4mc/1Uaik5fJxaRahzptr66U9zgiFPwzPEBcPEIXzHBPO4oXraZEZpE5uqbLfU8zY/I7YhqSrYmVEPwfKigROtRIlS1y8ENEpO+J1kJgAI1yTuEmsvf4gu2rKE02FE7pLUSDEV/FgspGLOSf6dChullIuo5V25139fqrNSbPb8WfxTQmf70/j1zMJ6eREJKwsxrY2XGgH80tsO5K";

        /// <summary>
        /// Built once when the type is first used. An exception in the constructor, for example a
        /// certificate that will not parse, therefore surfaces as a TypeInitializationException.
        /// </summary>
        public static IDeklaracjeSender Instance { get; } = new DeklaracjeSfSender();

        private DeklaracjeSfSender()
        {
            // A 256-bit key is 32 bytes and a 128-bit block is 16 bytes. These match the literals
            // "size 256", "block 16" and "bytes 16" written by BuildInitRequestPayload, so a
            // change here must be mirrored there.
            symmetricAlgorithm = new AesCryptoServiceProvider()
            {
                KeySize = 256,
                BlockSize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7
            };
            symmetricAlgorithm.GenerateKey();
            symmetricAlgorithm.GenerateIV();

            // Convert.FromBase64String throws FormatException on malformed text, which would make
            // the whole singleton unusable.
            certTest = new X509Certificate2(Convert.FromBase64String(TestPublicKey));
            certProd = new X509Certificate2(Convert.FromBase64String(ProdPublicKey));
        }

        /// <summary>
        /// Runs the complete send in a fixed order: sign, zip, hash the zip, encrypt, hash the
        /// encrypted file, init, PUT, finish, status, then the database update. Each hash is taken
        /// only after its file is fully written, and the server's reference number and upload URL
        /// exist only after the init call, so the steps cannot be reordered. Any exception
        /// propagates to the caller after the finally block removes the temporary files.
        /// </summary>
        private static void InitUpload(MyControlPanel panel, long id, string url, X509Certificate2 cert,
            SymmetricAlgorithm symmetricAlgorithm, bool prod)
        {
            // This is a process-wide setting that allows TLS 1.0 and 1.2 for every later HTTP
            // request. It must be set before the first call to DeklaracjeRestHelper.Send.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls12;

            // A fresh key and IV for each package, so two uploads never share key material.
            symmetricAlgorithm.GenerateKey();
            symmetricAlgorithm.GenerateIV();

            // Runs outside the try, so if writing the XML fails there is no path yet and nothing
            // is deleted.
            string xmlFile = DeklaracjeHelper.WriteXmlToDisk(panel, id);
            // With an XML path of a.xml, the package is a.xml.zip and its encrypted form is
            // a.xml.zip.aes. Both names are later sent to the server as plain file names.
            string zipFile = xmlFile + ".zip";
            string zipAesFile = xmlFile + ".zip.aes";

            try
            {
                // HashAlgorithm.ComputeHash reinitializes the algorithm after each call, so one
                // instance of each can hash all six inputs in turn.
                using (var sha256 = new SHA256Managed())
                using (var md5 = new MD5CryptoServiceProvider())
                {
                    // The ZipArchive is disposed when this block ends, which is when it writes its
                    // central directory. The zip on disk is complete only after that point.
                    using (var file = new FileStream(xmlFile, FileMode.Open, FileAccess.Read))
                    using (Stream signedFile = DeklaracjeSenderHelper.SignSf(file, DeklaracjeHelper.SelectSignerCertificate()))
                    using (var zipStream = new FileStream(zipFile, FileMode.Create, FileAccess.ReadWrite))
                    using (var zip = new ZipArchive(zipStream, ZipArchiveMode.Create))
                    {
                        // ComputeHash reads its stream to the end, so each position reset lets the
                        // next hash, and later the zip copy and metrics builder, start at byte 0.
                        // The unsigned and signed digests go into the metrics file, not the init
                        // request.
                        string sfSha256Hash = Convert.ToBase64String(sha256.ComputeHash(file));
                        file.Position = 0;
                        string sfMd5Hash = Convert.ToBase64String(md5.ComputeHash(file));
                        file.Position = 0;
                        string sfSignSha256Hash = Convert.ToBase64String(sha256.ComputeHash(signedFile));
                        signedFile.Position = 0;
                        string sfSignMd5Hash = Convert.ToBase64String(md5.ComputeHash(signedFile));
                        signedFile.Position = 0;

                        // The signed content is stored under the original XML file name.
                        // Path.GetFileName returns null only for a null path, which the ?? turns
                        // into an empty entry name.
                        using (Stream signedStream = zip.CreateEntry(Path.GetFileName(xmlFile) ?? string.Empty).Open())
                        {
                            signedFile.CopyTo(signedStream);
                            signedStream.Close();
                        }
                        // Both streams are passed so the metrics can record each one's Length. The
                        // unsigned stream also feeds DeklaracjeSfMetricsDataProvider.
                        using (Stream metricsData = BuildMetricsFile(file, signedFile, id, Path.GetFileName(xmlFile),
                                   sfSha256Hash,
                                   sfMd5Hash, sfSignSha256Hash, sfSignMd5Hash))
                        {
                            // BuildMetricsFile returns its MemoryStream positioned at the end, so
                            // without this reset CopyTo would write an empty entry.
                            metricsData.Position = 0;
                            using (Stream metricsStream = zip.CreateEntry("eSPR_metrics.xml").Open())
                            {
                                metricsData.CopyTo(metricsStream);
                                metricsStream.Close();
                            }
                        }
                    }

                    // The zip is reopened only after the archive's using block has closed it, so
                    // these digests and this size cover the finished file.
                    string zipSha256Hash;
                    string zipMd5Hash;
                    long zipFileSize;
                    using (var file = File.OpenRead(zipFile))
                    {
                        file.Position = 0;
                        zipSha256Hash = Convert.ToBase64String(sha256.ComputeHash(file));
                        file.Position = 0;
                        zipMd5Hash = Convert.ToBase64String(md5.ComputeHash(file));
                        zipFileSize = file.Length;
                    }

                    // The CryptoStream writes the final PKCS7-padded block when it is disposed, so
                    // the .aes file is complete only after this block ends. Padding always adds 1
                    // to 16 bytes: a 1000-byte zip becomes 1008 bytes, and a 1024-byte zip becomes
                    // 1040.
                    using (var file = File.Open(zipFile, FileMode.Open, FileAccess.Read))
                    using (var zipAesStream = new FileStream(zipAesFile, FileMode.Create, FileAccess.ReadWrite))
                    using (var crypto = symmetricAlgorithm.CreateEncryptor())
                    using (var zipCryptoStream = new CryptoStream(zipAesStream, crypto, CryptoStreamMode.Write))
                    {
                        file.CopyTo(zipCryptoStream);
                    }

                    string zipAesSha256Hash;
                    string zipAesMd5Hash;
                    long zipAesFileSize;
                    // These digests and this size describe the bytes actually uploaded by the PUT
                    // below.
                    using (var file = File.OpenRead(zipAesFile))
                    {
                        file.Position = 0;
                        zipAesSha256Hash = Convert.ToBase64String(sha256.ComputeHash(file));
                        file.Position = 0;
                        zipAesMd5Hash = Convert.ToBase64String(md5.ComputeHash(file));
                        zipAesFileSize = file.Length;
                    }

                    // The AES key goes in wrapped by the server certificate through EncryptKey,
                    // while the IV goes in as plain Base64. The whole init XML is then signed with
                    // the same signer certificate used for the statement. The plain zip's digests
                    // and the encrypted file's digests are listed separately.
                    Stream initReqStream =
                        DeklaracjeSenderHelper.SignSf(
                            BuildInitRequestPayload(
                                DeklaracjeSenderHelper.EncryptKey(cert, symmetricAlgorithm), symmetricAlgorithm.IV,
                                Path.GetFileName(zipFile), zipSha256Hash, zipMd5Hash, zipFileSize,
                                Path.GetFileName(zipAesFile), zipAesSha256Hash, zipAesMd5Hash, zipAesFileSize
                                ),
                            DeklaracjeHelper.SelectSignerCertificate()
                        );
                    // Resets the signed stream so the request body is sent from its start.
                    initReqStream.Position = 0;

                    // Only non-prod init calls get the allowInvalidCert query. The finish and
                    // status URLs never carry it.
                    string query = prod ? string.Empty : "?allowInvalidCert=true";
                    DeklaracjeRestHelper.Send(url + "/init" + query, initReqStream, HttpMethod.Post,
                        new[] { new KeyValuePair<string, string>("Content-Type", "application/xml") },
                        out string reqResponse, null, true);
                    // The JSON reply must contain ReferenceNumber and a nested
                    // PackageSignature.FileSignatureList.FileSignature.URL. A missing key makes
                    // the indexer return null, and the cast or the Value access then throws.
                    JObject initReqResponse = JObject.Parse(reqResponse);
                    string referenceNumber = ((JValue)initReqResponse["ReferenceNumber"]).Value.ToString();
                    string uploadUrl = ((JValue)initReqResponse["PackageSignature"]["FileSignatureList"]["FileSignature"]["URL"])
                        .ToString();

                    // The opened .aes stream is the PUT body. The finish and status calls run
                    // inside the same block, so the file stays open until the database update is
                    // done.
                    using (var file = File.OpenRead(zipAesFile))
                    {
                        DeklaracjeRestHelper.Send(uploadUrl, file, HttpMethod.Put, null, out reqResponse, null, true);
                        // Unlike the init payload, the finish payload is sent without a signature.
                        Stream finishReqStream = BuildFinishRequestPayload(referenceNumber,
                            Path.GetFileName(zipFile), Path.GetFileName(zipAesFile));
                        DeklaracjeRestHelper.Send(url + "/finish", finishReqStream, HttpMethod.Post,
                            new[] { new KeyValuePair<string, string>("Content-Type", "application/xml") },
                            out reqResponse, null, true);
                        // The status is read once, immediately after finish, and whatever code it
                        // returns is stored. Int32.Parse throws FormatException if Code is not an
                        // integer.
                        DeklaracjeRestHelper.Send(url + "/status/" + referenceNumber, null, HttpMethod.Get, null,
                            out reqResponse, null, true);

                        JObject statusReqResponse = JObject.Parse(reqResponse);
                        string code = ((JValue)statusReqResponse["Code"]).Value.ToString();
                        string details = ((JValue)statusReqResponse["Details"]).Value.ToString();
                        // Saves the reference number so GetUpo can query the status later.
                        // serwer_prod records which server received the package.
                        using (IDbCommand cmd = DbFactory.GetCommand(
                            "UPDATE e_deklaracje SET refid=:refid, status=:status, status_opis=:status_opis,serwer_prod=:serwer_prod WHERE id=:id"))
                        {
                            DbFactory.AddDataParameter(cmd, "refid", referenceNumber);
                            DbFactory.AddDataParameter(cmd, "status", Int32.Parse(code));
                            DbFactory.AddDataParameter(cmd, "status_opis", details);
                            DbFactory.AddDataParameter(cmd, "serwer_prod", prod);
                            DbFactory.AddDataParameter(cmd, "id", id);
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
            }
            finally
            {
                // This runs on success and on failure. It removes the plain XML, the zip and the
                // .aes file.
                File.Delete(xmlFile);
                // File.Delete does not throw for a file that does not exist, so a failure before
                // the zip or .aes file was created still reaches the remaining deletes.
                File.Delete(zipFile);
                File.Delete(zipAesFile);
            }
        }

        /// <summary>
        /// Builds the eSPR_metrics.xml entry as an in-memory, unindented XML document. It lists the
        /// entity data from DeklaracjeSfMetricsDataProvider, the SHA-256 and MD5 digests and sizes
        /// of both the unsigned and the signed file, and the signing persons. It returns the stream
        /// with its position at the end.
        /// </summary>
        private static Stream BuildMetricsFile(FileStream fileStream, Stream signedFileStream, long id,
            string fileName, string sfSha256Hash, string sfMd5Hash, string sfSignedSha256Hash, string sfSignedMd5Hash)
        {
            // The list holds a single entry. Its Podpis true and Odmowa false are written later as
            // Tak and Nie.
            var osoby_podpisujace = new List<OsobaPodpisujaca>()
            {
                new OsobaPodpisujaca
                {
                    Name = "Jan Kowalski",
                    Odmowa = false,
                    Podpis = true
                }
            };

            var metricsStream = new MemoryStream();
            // Indent false with empty NewLineChars puts the whole document on one line, so the
            // bytes placed in the zip contain no whitespace between elements.
            var xmlSettings = new XmlWriterSettings()
            {
                Indent = false,
                NewLineChars = string.Empty,
                OmitXmlDeclaration = false
            };

            // Reads the values from the unsigned XML stream and the id. It runs before any element
            // is written, so a failure here leaves nothing half-written.
            var sfData = new DeklaracjeSfMetricsDataProvider(fileStream, id);

            using (var xmlWriter = XmlWriter.Create(metricsStream, xmlSettings))
            {
                xmlWriter.WriteStartDocument();
                string metaNamespace = "http://meta.gtw.espr.apps.akmf.pl/2018/07/31/0001";
                // The prefixes meta and metaTypes are declared explicitly on the root, so every
                // child written in either namespace reuses them instead of getting its own
                // declaration.
                xmlWriter.WriteStartElement("meta", "Metryka", metaNamespace);
                string metaTypesNamespace = "http://types.meta.gtw.espr.apps.akmf.pl/2018/07/31/0001";
                xmlWriter.WriteAttributeString("xmlns", "meta", null, metaNamespace);
                xmlWriter.WriteAttributeString("xmlns", "metaTypes", null, metaTypesNamespace);

                xmlWriter.WriteStartElement("NumerIdentyfikacyjnyNIP", metaNamespace);
                xmlWriter.WriteString(sfData.Nip);
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteStartElement("NazwaPodmiotu", metaNamespace);
                xmlWriter.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                // The xsi:type value is a qualified name inside text, and the writer does not
                // declare prefixes found in attribute values. It relies on metaTypes already being
                // declared on the root.
                xmlWriter.WriteAttributeString("xsi", "type", null, "metaTypes:Firma");
                xmlWriter.WriteStartElement("NazwaFirmy", metaTypesNamespace);
                xmlWriter.WriteString(sfData.NazwaPodmiotu);
                xmlWriter.WriteFullEndElement();
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteStartElement("DataSporzadzenia", metaNamespace);
                // DataSporzadzenia is treated as a date-only string, and midnight is appended to
                // form a date-time. DataWyslania, DataOd and DataDo are written as supplied.
                xmlWriter.WriteString(sfData.DataSporzadzenia + "T00:00:00");
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteStartElement("DataWyslania", metaNamespace);
                xmlWriter.WriteString(sfData.DataWyslania);
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteStartElement("DataOd", metaNamespace);
                xmlWriter.WriteString(sfData.DataOd);
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteStartElement("DataDo", metaNamespace);
                xmlWriter.WriteString(sfData.DataDo);
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteStartElement("ListaPlikow", metaNamespace);
                {
                    // Describes the single file in the list, the signed statement entry, using the
                    // XML-file variant of the file metrics type.
                    xmlWriter.WriteStartElement("MetrykaPliku", metaNamespace);
                    xmlWriter.WriteAttributeString("xmlns", "xsi", null,
                        "http://www.w3.org/2001/XMLSchema-instance");
                    xmlWriter.WriteAttributeString("xsi", "type", null, "meta:MetrykaPlikuXMLType");

                    xmlWriter.WriteStartElement("NazwaPliku", metaNamespace);
                    xmlWriter.WriteString(fileName);
                    xmlWriter.WriteFullEndElement();

                    // Digests and size of the statement before signing. fileStream.Length is the
                    // unsigned file's byte count.
                    xmlWriter.WriteStartElement("SkrotPliku", metaNamespace);
                    {
                        xmlWriter.WriteStartElement("HashSHA", metaTypesNamespace);
                        xmlWriter.WriteString(sfSha256Hash);
                        xmlWriter.WriteFullEndElement();
                        xmlWriter.WriteStartElement("HashMD5", metaTypesNamespace);
                        xmlWriter.WriteString(sfMd5Hash);
                        xmlWriter.WriteFullEndElement();
                        xmlWriter.WriteStartElement("RozmiarPliku", metaTypesNamespace);
                        xmlWriter.WriteString(fileStream.Length.ToString());
                        xmlWriter.WriteFullEndElement();
                    }
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteStartElement("TypDokumentu", metaNamespace);
                    xmlWriter.WriteString("SprawozdanieFinansowe");
                    xmlWriter.WriteFullEndElement();

                    // Digests and size of the signed stream, which is the content actually stored
                    // in the zip entry.
                    xmlWriter.WriteStartElement("SkrotPodpisanegoPliku", metaNamespace);
                    {
                        xmlWriter.WriteStartElement("HashSHA", metaTypesNamespace);
                        xmlWriter.WriteString(sfSignedSha256Hash);
                        xmlWriter.WriteFullEndElement();
                        xmlWriter.WriteStartElement("HashMD5", metaTypesNamespace);
                        xmlWriter.WriteString(sfSignedMd5Hash);
                        xmlWriter.WriteFullEndElement();
                        xmlWriter.WriteStartElement("RozmiarPliku", metaTypesNamespace);
                        xmlWriter.WriteString(signedFileStream.Length.ToString());
                        xmlWriter.WriteFullEndElement();
                    }
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteStartElement("NazwaSchemy", metaNamespace);
                    xmlWriter.WriteString(sfData.NazwaSchemy);
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteStartElement("PrzestrzenNazw", metaNamespace);
                    xmlWriter.WriteString(sfData.PrzestrzenNazw);
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteStartElement("KodSprawozdania", metaNamespace);
                    xmlWriter.WriteString(sfData.KodSprawozdania);
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteStartElement("KodSystemowy", metaNamespace);
                    xmlWriter.WriteString(sfData.KodSystemowy);
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteStartElement("WersjaSchemy", metaNamespace);
                    xmlWriter.WriteString(sfData.WersjaSchemy);
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteStartElement("WariantSprawozdania", metaNamespace);
                    xmlWriter.WriteString(sfData.WariantSprawozdania);
                    xmlWriter.WriteFullEndElement();
                    // This call closes MetrykaPliku. The braces above only group code, so the next
                    // end call closes ListaPlikow.
                    xmlWriter.WriteFullEndElement();
                }
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteStartElement("ListaOsobPodpisujacaych", metaNamespace);
                // Each person becomes one element with Nazwa, Podpis and Odmowa. The booleans are
                // written as Tak when true and Nie when false.
                foreach (var osoba in osoby_podpisujace)
                {
                    xmlWriter.WriteStartElement("OsobaPodpiujaca", metaNamespace);

                    xmlWriter.WriteStartElement("Nazwa", metaNamespace);
                    xmlWriter.WriteString(osoba.Name);
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteStartElement("Podpis", metaNamespace);
                    xmlWriter.WriteString(osoba.Podpis ? "Tak" : "Nie");
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteStartElement("Odmowa", metaNamespace);
                    xmlWriter.WriteString(osoba.Odmowa ? "Tak" : "Nie");
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteFullEndElement();
                }

                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteFullEndElement(); // meta
                xmlWriter.WriteEndDocument();
                xmlWriter.Flush();
                // XmlWriterSettings.CloseOutput defaults to false, so closing the writer flushes
                // it but leaves the MemoryStream open for the caller.
                xmlWriter.Close();
            }

            // The position is left at the end. InitUpload resets it before copying the stream into
            // the zip.
            return metricsStream;
        }

        /// <summary>
        /// Builds the unsigned init request XML. It declares the document type, the RSA-wrapped AES
        /// key, the AES parameters and the IV, then the plain zip's name with its digests and size,
        /// and the encrypted file's name with its digests and size. It returns the stream rewound
        /// to 0, ready for DeklaracjeSenderHelper.SignSf.
        /// </summary>
        private static Stream BuildInitRequestPayload(string encryptionKey, byte[] encryptionInitVector, string zipFileName, string zipSha256Hash, string zipMd5Hash, long zipFileSize,
            string zipAesFileName, string zipAesSha256Hash, string zipAesMd5Hash, long zipAesFileSize)
        {
            var payloadStream = new MemoryStream();

            // Unlike the metrics file, this request is indented with LF line breaks.
            var xmlSettings = new XmlWriterSettings()
            {
                Indent = true,
                NewLineChars = "\n",
                OmitXmlDeclaration = false
            };
            using (var xmlWriter = XmlWriter.Create(payloadStream, xmlSettings))
            {
                xmlWriter.WriteStartDocument();
                string initRequestNamespace = "http://request.init.svc.gtw.espr.apps.akmf.pl/2018/07/31/0001";
                xmlWriter.WriteStartElement("svcInitRequest", "InitRequest", initRequestNamespace);
                string initRequestTypesNamespace = "http://types.svc.gtw.espr.apps.akmf.pl/2018/07/31/0001";
                xmlWriter.WriteAttributeString("xmlns", "svcInitRequest", null, initRequestNamespace);
                xmlWriter.WriteAttributeString("xmlns", "svcTypes", null, initRequestTypesNamespace);
                {
                    xmlWriter.WriteStartElement("svcInitRequest", "DocumentType", initRequestNamespace);
                    xmlWriter.WriteString("eSPR");
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteStartElement("Encryption", initRequestNamespace);
                    {
                        xmlWriter.WriteStartElement("EncryptionKey", initRequestTypesNamespace);
                        // These attributes are fixed literals describing how encryptionKey is
                        // encoded. Nothing here checks them against what EncryptKey actually
                        // produced.
                        xmlWriter.WriteAttributeString("algorithm", "RSA");
                        xmlWriter.WriteAttributeString("encoding", "Base64");
                        xmlWriter.WriteAttributeString("mode", "ECB");
                        xmlWriter.WriteAttributeString("padding", "PKCS#1");
                        xmlWriter.WriteString(encryptionKey);
                        xmlWriter.WriteFullEndElement();

                        xmlWriter.WriteStartElement("EncryptionAlgorithm", initRequestTypesNamespace);
                        // Literal AES parameters. They must stay equal to the settings made in the
                        // constructor, or the server would decrypt with the wrong parameters.
                        xmlWriter.WriteAttributeString("block", "16");
                        xmlWriter.WriteAttributeString("mode", "CBC");
                        xmlWriter.WriteAttributeString("padding", "PKCS#7");
                        xmlWriter.WriteAttributeString("size", "256");
                        // WriteEndElement, unlike the WriteFullEndElement calls elsewhere, lets
                        // this attribute-only element be written in self-closing form.
                        xmlWriter.WriteEndElement();

                        xmlWriter.WriteStartElement("EncryptionInitializationVector", initRequestTypesNamespace);
                        xmlWriter.WriteAttributeString("bytes", "16");
                        xmlWriter.WriteAttributeString("encoding", "Base64");
                        // A 16-byte IV encodes to 24 Base64 characters, including two padding
                        // characters.
                        xmlWriter.WriteString(Convert.ToBase64String(encryptionInitVector));
                        xmlWriter.WriteFullEndElement();
                    }
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteStartElement("PackageSignature", initRequestNamespace);
                    {
                        // Package names the plain zip, while FileSignatureList names the encrypted
                        // file that is actually uploaded. Each gets its own digests and size.
                        xmlWriter.WriteStartElement("Package", initRequestNamespace);
                        xmlWriter.WriteAttributeString("CompressionType", "zip");
                        xmlWriter.WriteAttributeString("PackageType", "single");
                        xmlWriter.WriteString(zipFileName);
                        xmlWriter.WriteFullEndElement();

                        xmlWriter.WriteStartElement("FileHash", initRequestNamespace);
                        {
                            xmlWriter.WriteStartElement("HashSHA", initRequestTypesNamespace);
                            xmlWriter.WriteAttributeString("algorithm", "SHA-256");
                            xmlWriter.WriteAttributeString("encoding", "Base64");
                            xmlWriter.WriteString(zipSha256Hash);
                            xmlWriter.WriteFullEndElement();

                            xmlWriter.WriteStartElement("HashMD5", initRequestTypesNamespace);
                            xmlWriter.WriteAttributeString("algorithm", "MD5");
                            xmlWriter.WriteAttributeString("encoding", "Base64");
                            xmlWriter.WriteString(zipMd5Hash);
                            xmlWriter.WriteFullEndElement();

                            xmlWriter.WriteStartElement("FileSize", initRequestTypesNamespace);
                            xmlWriter.WriteString(zipFileSize.ToString());
                            xmlWriter.WriteFullEndElement();
                        }
                        xmlWriter.WriteFullEndElement();

                        xmlWriter.WriteStartElement("FileSignatureList", initRequestNamespace);
                        {
                            xmlWriter.WriteStartElement("FileSignature", initRequestNamespace);

                            xmlWriter.WriteStartElement("FileName", initRequestNamespace);
                            xmlWriter.WriteString(zipAesFileName);
                            xmlWriter.WriteFullEndElement();

                            xmlWriter.WriteStartElement("FileHash", initRequestNamespace);
                            {
                                xmlWriter.WriteStartElement("HashSHA", initRequestTypesNamespace);
                                xmlWriter.WriteAttributeString("algorithm", "SHA-256");
                                xmlWriter.WriteAttributeString("encoding", "Base64");
                                xmlWriter.WriteString(zipAesSha256Hash);
                                xmlWriter.WriteFullEndElement();

                                xmlWriter.WriteStartElement("HashMD5", initRequestTypesNamespace);
                                xmlWriter.WriteAttributeString("algorithm", "MD5");
                                xmlWriter.WriteAttributeString("encoding", "Base64");
                                xmlWriter.WriteString(zipAesMd5Hash);
                                xmlWriter.WriteFullEndElement();

                                xmlWriter.WriteStartElement("FileSize", initRequestTypesNamespace);
                                xmlWriter.WriteString(zipAesFileSize.ToString());
                                xmlWriter.WriteFullEndElement();
                            }
                            xmlWriter.WriteFullEndElement();

                            xmlWriter.WriteFullEndElement();
                        }
                        xmlWriter.WriteFullEndElement();
                    }
                    xmlWriter.WriteFullEndElement();
                }
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteEndDocument();
                xmlWriter.Flush();
                xmlWriter.Close();
            }

            // Rewound here, so SignSf and any other reader start at the XML declaration.
            payloadStream.Position = 0;
            return payloadStream;
        }

        /// <summary>
        /// Builds the finish request, which repeats the server's reference number and the same two
        /// file names used in the init request. It returns a stream rewound to 0.
        /// </summary>
        private static Stream BuildFinishRequestPayload(string referenceNumber, string zipFileName, string zipAesFileName)
        {
            var payloadStream = new MemoryStream();

            var xmlSettings = new XmlWriterSettings()
            {
                Indent = true,
                NewLineChars = "\n",
                OmitXmlDeclaration = false
            };
            using (var xmlWriter = XmlWriter.Create(payloadStream, xmlSettings))
            {
                xmlWriter.WriteStartDocument();
                string finishRequestNamespace = "http://request.finish.svc.gtw.espr.apps.akmf.pl/2018/07/31/0001";
                xmlWriter.WriteStartElement("svcFinishRequest", "FinishRequest", finishRequestNamespace);
                string finishRequestTypesNamespace = "http://types.svc.gtw.espr.apps.akmf.pl/2018/07/31/0001";
                xmlWriter.WriteAttributeString("xmlns", "svcFinishRequest", null, finishRequestNamespace);
                xmlWriter.WriteAttributeString("xmlns", "svcTypes", null, finishRequestTypesNamespace);
                {
                    xmlWriter.WriteStartElement("ReferenceNumber", finishRequestNamespace);
                    xmlWriter.WriteString(referenceNumber);
                    xmlWriter.WriteFullEndElement();

                    xmlWriter.WriteStartElement("PackageSignature", finishRequestNamespace);
                    {
                        xmlWriter.WriteStartElement("PackageName", finishRequestNamespace);
                        xmlWriter.WriteString(zipFileName);
                        xmlWriter.WriteFullEndElement();

                        xmlWriter.WriteStartElement("FileSignatureList", finishRequestNamespace);
                        {
                            xmlWriter.WriteStartElement("FileSignature", finishRequestNamespace);

                            xmlWriter.WriteStartElement("FileName", finishRequestNamespace);
                            xmlWriter.WriteString(zipAesFileName);
                            xmlWriter.WriteFullEndElement();

                            xmlWriter.WriteFullEndElement();
                        }
                        xmlWriter.WriteFullEndElement();
                    }
                    xmlWriter.WriteFullEndElement();
                }
                xmlWriter.WriteFullEndElement();
                xmlWriter.WriteEndDocument();
                xmlWriter.Flush();
                xmlWriter.Close();
            }

            payloadStream.Position = 0;
            return payloadStream;
        }

        /// <summary>
        /// Sends to the test server with the test certificate and prod false. The ?. passes null to
        /// DeklaracjeSender.Address when no configuration is loaded, rather than throwing.
        /// </summary>
        public void TestSend(MyControlPanel panel, long id)
        {
            InitUpload(panel, id, DeklaracjeSender.Address(Program.EdenConfig?.SfTestUri, "https://e-sprawozdania-tst.mf.gov.pl/dmz/api/espr"), certTest, symmetricAlgorithm,
                false);
        }

        /// <summary>
        /// Refreshes the status of an already-sent record from the test server.
        /// </summary>
        public void TestGetUpo(long id)
        {
            string url = DeklaracjeSender.Address(Program.EdenConfig?.SfTestUri, "https://e-sprawozdania-tst.mf.gov.pl/dmz/api/espr");
            GetUpo(id, url, false);
        }

        /// <summary>
        /// Looks up the reference number that InitUpload stored for id, asks the server at url for
        /// its status, and overwrites status, status_opis and serwer_prod. refid itself is left
        /// unchanged.
        /// </summary>
        private void GetUpo(long id, string url, bool prod)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls12;

            object referenceNumberObj;
            using (IDbCommand selectCmd = DbFactory.GetCommand("SELECT refid FROM e_deklaracje WHERE id = :id"))
            {
                DbFactory.AddDataParameter(selectCmd, "id", id);
                referenceNumberObj = selectCmd.ExecuteScalar();
            }
            // A NULL refid comes back as DBNull, whose ToString is empty. The check below then
            // returns before any request is made.
            string referenceNumber = referenceNumberObj.ToString();

            if (String.IsNullOrEmpty(referenceNumber))
                return;

            // The status response must contain Code and Details. Code must parse as an integer, or
            // Int32.Parse throws before the update runs.
            DeklaracjeRestHelper.Send(url + "/status/" + referenceNumber, null, HttpMethod.Get, null, out string reqResponse, null, true);
            JObject statusReqResponse = JObject.Parse(reqResponse);
            string code = ((JValue)statusReqResponse["Code"]).Value.ToString();
            string details = ((JValue)statusReqResponse["Details"]).Value.ToString();
            using (IDbCommand cmd = DbFactory.GetCommand(
                "UPDATE e_deklaracje SET status=:status, status_opis=:status_opis,serwer_prod=:serwer_prod WHERE id=:id"))
            {
                DbFactory.AddDataParameter(cmd, "status", Int32.Parse(code));
                DbFactory.AddDataParameter(cmd, "status_opis", details);
                DbFactory.AddDataParameter(cmd, "serwer_prod", prod);
                DbFactory.AddDataParameter(cmd, "id", id);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Same flow as TestSend, but uses the prod URI, the prod certificate and serwer_prod true.
        /// </summary>
        public void ProdSend(MyControlPanel panel, long id)
        {
            InitUpload(panel, id, DeklaracjeSender.Address(Program.EdenConfig?.SfProdUri, "https://e-sprawozdania.mf.gov.pl/dmz/api/espr"), certProd, symmetricAlgorithm,
                true);
        }

        /// <summary>
        /// Refreshes the status from the prod server and records serwer_prod as true.
        /// </summary>
        public void ProdGetUpo(long id)
        {
            string url = DeklaracjeSender.Address(Program.EdenConfig?.SfProdUri, "https://e-sprawozdania.mf.gov.pl/dmz/api/espr");
            GetUpo(id, url, true);
        }

        /// <summary>
        /// A single signing person as written into the metrics file by BuildMetricsFile.
        /// </summary>
        private class OsobaPodpisujaca
        {
            public String Name
            {
                get; set; 
            }
            public bool Podpis { get; set; }
            public bool Odmowa { get; set; }
        }
    }
}
