/*
 * Sends a declaration file to a remote storage gateway as encrypted parts, and later asks the
 * gateway for its status and receipt. InitUpload drives a send. It hashes and zips the XML written
 * to disk, then splits the zip into parts that all share one AES key and IV. It describes those
 * parts in a signed InitUpload XML built by BuildInitUploadData, PUTs each part, calls
 * FinishUpload and Status, and stores the result in the e_deklaracje row. GetUpo reads the stored
 * reference number back and polls Status again. The Test and Prod entry points differ only in base
 * address, key-wrapping certificate and the prod flag written to the row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// Shape of the JSON answer to InitUploadSigned, filled by JavaScriptSerializer, so property
    /// names must match the JSON keys.
    /// </summary>
    public class DeklaracjeJpkInitUploadResponse
    {
        /// <summary>
        /// Identifies the upload session; it is sent back in FinishUpload, used in the Status path
        /// and stored as refid.
        /// </summary>
        public string ReferenceNumber { get; set; }
        public int TimeoutInSec { get; set; }
        /// <summary>
        /// One entry per part the gateway expects; each is PUT in list order, and its BlobName
        /// later goes into FinishUpload.
        /// </summary>
        public List<DeklaracjeJpkFileToUpload> RequestToUploadFileList { get; set; }
    }

    /// <summary>
    /// Describes one part upload as returned by the gateway; InitUpload uses FileName, Url,
    /// HeaderList and BlobName.
    /// </summary>
    public class DeklaracjeJpkFileToUpload
    {
        public string BlobName { get; set; }
        public string FileName { get; set; }
        public int ContentLength { get; set; }
        public string Url { get; set; }
        public string Method { get; set; }
        /// <summary>
        /// Copied verbatim as request headers on the PUT for this part.
        /// </summary>
        public List<DeklaracjeJpkFileUploadRequestHeader> HeaderList { get; set; }
    }

    public class DeklaracjeJpkFileUploadRequestHeader
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Serialized to JSON as the FinishUpload request body.
    /// </summary>
    public class DeklaracjeJpkFinishUploadRequest
    {
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// Blob names in the same order as RequestToUploadFileList.
        /// </summary>
        public List<string> AzureBlobNameList { get; set; }
    }

    /// <summary>
    /// JSON answer of the Status call, read both right after a send and by GetUpo.
    /// </summary>
    public class DeklaracjeJpkStatusResponse
    {
        /// <summary>
        /// Stored in the status column; GetUpo treats 200 as the case where Upo holds a receipt to
        /// process.
        /// </summary>
        public int Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
        /// <summary>
        /// Receipt content, passed to DeklaracjeSender.ProcessUpo only when Code is 200.
        /// </summary>
        public string Upo { get; set; }
        public DateTime Timestamp { get; set; }
    }

    /// <summary>
    /// Singleton sender for the upload gateway; its AES state is shared by InitUpload,
    /// SplitToChunks, Encrypt and the IV written into the request.
    /// </summary>
    public class DeklaracjeJpkSender : IDeklaracjeSender
    {
        /// <summary>
        /// Holds the key and IV used to encrypt every part of the current send; InitUpload
        /// regenerates them, and they must stay unchanged until the request carrying the IV has
        /// been built.
        /// </summary>
        private readonly SymmetricAlgorithm symmetricAlgorithm;

        /// <summary>
        /// Certificates parsed once in the constructor from the Base64 constants below; certTest
        /// serves test sends and certProd production sends.
        /// </summary>
        private readonly X509Certificate2 certTest;
        private readonly X509Certificate2 certProd;

        /// <summary>
        /// Base64 DER certificate data, decoded by Convert.FromBase64String into certTest.
        /// </summary>
        private const string TestPublicKey =
            "MIIFjjCCBHagAwIBAgIQWnLHOepkZ2NDwpgQ5lP+rzANBgkqhkiG9w0BAQsFADCBijELMAkGA1UEBhMCUEwxIjAgBgNVBAoMGVVuaXpldG8gVGVjaG5vbG9naWVzIFMuQS4xJzAlBgNVBAsMHkNlcnR1bSBDZXJ0aWZpY2F0aW9uIEF1dGhvcml0eTEuMCwGA1UEAwwlQ2VydHVtIERpZ2l0YWwgSWRlbnRpZmljYXRpb24gQ0EgU0hBMjAeFw0xOTA4MjIxMjIxMjFaFw0yMjA4MjExMjIxMjFaMIG+MSMwIQYDVQQDDBp0ZXN0LWUtZG9rdW1lbnR5Lm1mLmdvdi5wbDEeMBwGA1UECgwVTWluaXN0ZXJzdHdvIEZpbmFuc293MSMwIQYDVQQLDBpEZXBhcnRhbWVudCBJbmZvcm1hdHl6YWNqaTERMA8GA1UEBwwIV2Fyc3phd2ExFDASBgNVBAgMC21hem93aWVja2llMQswCQYDVQQGEwJQTDEcMBoGCSqGSIb3DQEJARYNanBrQG1mLmdvdi5wbDCCASIwDQYJKoZIhvcNAQEBBQADggEPADCCAQoCggEBANl7cQ9HbqEJuGY73xXO1wmxulGwT0zls5wDUCh57d+K71OywcjQJy56SKO3zeMg4m2juRycvSx+dZx6B6SOtzHPmDFy3BaP6zrtGfvHZYjCHrepMs5NuYDzojq4S0TWlbHy9Hldh4Sqv76PxNqU5XU1EEluyGfMHpk7rKbyQ8LAjF/HdrjFfaBTcf9x+lUj4csGpj9Lu/82cUQnJMkicV/5SZj8HFXS+LoVKe39ujsVtampSRsv4/EUMQDOtwPFQqoFWWWYPBxmK1QqEeHQ0+m2gLPXmsPB7kvh8YzVBRRuC+iI0RKjO3bzjm9VZcHyiojkWlwVxvcWvqPxlQ47GD0CAwEAAaOCAbgwggG0MAwGA1UdEwEB/wQCMAAwMgYDVR0fBCswKTAnoCWgI4YhaHR0cDovL2NybC5jZXJ0dW0ucGwvZGljYXNoYTIuY3JsMHEGCCsGAQUFBwEBBGUwYzArBggrBgEFBQcwAYYfaHR0cDovL2RpY2FzaGEyLm9jc3AtY2VydHVtLmNvbTA0BggrBgEFBQcwAoYoaHR0cDovL3JlcG9zaXRvcnkuY2VydHVtLnBsL2RpY2FzaGEyLmNlcjAfBgNVHSMEGDAWgBQ/yljq8ckJfm4zwSOtTq0+PWxFpzAdBgNVHQ4EFgQU/VLPm/d2Ba18ITOWvKRCUd18v+cwHQYDVR0SBBYwFIESZGljYXNoYTJAY2VydHVtLnBsMA4GA1UdDwEB/wQEAwIE8DBCBgNVHSAEOzA5MDcGDCqEaAGG9ncCBQEGDjAnMCUGCCsGAQUFBwIBFhlodHRwczovL3d3dy5jZXJ0dW0ucGwvQ1BTMB0GA1UdJQQWMBQGCCsGAQUFBwMCBggrBgEFBQcDBDARBglghkgBhvhCAQEEBAMCBaAwGAYDVR0RBBEwD4ENanBrQG1mLmdvdi5wbDANBgkqhkiG9w0BAQsFAAOCAQEAZTafUqA5IAv0vmcjYLyfTB5F0O15cEcEHGEcPDcWPz4zgp00vXMofe26H6VqYmXz3Vh2J4eO+nqvgn2iMAOZkDr9w9SLtIMTK5ALBj+SVCgYMbdthlk3EdQ0gF8ep0i7D56lRFnoorkKGZwodHRD+EltpKUdYeR+R6telyDRpirMZA2CuZF9/tJ5GrkWVtJh4HVJ1L9AeOt3fgnFjn6C4c5aNVVduQD5HIKhh9hdIHb/DT+NGydq7DGaypxfohSFF/BZW2GYaprPv0Zk3W77LR3Bcggh79PEAw9OswW75OjZzBnruTXsMkQzoyGzErVt36QZnBXs36k0o7zcgjlYuw==";

        private const string ProdPublicKey =
            "MIIFdDCCBFygAwIBAgIQCiVfqZqHu8aZTyn2bCbfpDANBgkqhkiG9w0BAQsFADCBijELMAkGA1UEBhMCUEwxIjAgBgNVBAoMGVVuaXpldG8gVGVjaG5vbG9naWVzIFMuQS4xJzAlBgNVBAsMHkNlcnR1bSBDZXJ0aWZpY2F0aW9uIEF1dGhvcml0eTEuMCwGA1UEAwwlQ2VydHVtIERpZ2l0YWwgSWRlbnRpZmljYXRpb24gQ0EgU0hBMjAeFw0xOTA4MjIwNzM0NDdaFw0yMjA3MjgxMDQ3MDVaMIGkMQwwCgYDVQQDDANKUEsxHzAdBgNVBAoMFk1pbmlzdGVyc3R3byBGaW5hbnPDs3cxHzAdBgNVBAsMFk1pbmlzdGVyc3R3byBGaW5hbnPDs3cxETAPBgNVBAcMCFdhcnN6YXdhMRQwEgYDVQQIDAttYXpvd2llY2tpZTELMAkGA1UEBhMCUEwxHDAaBgkqhkiG9w0BCQEWDWpwa0BtZi5nb3YucGwwggEiMA0GCSqGSIb3DQEBAQUAA4IBDwAwggEKAoIBAQDIXS6datw11cZ+xfM+ATFhH2MfvjcKVljXAwjWBX34jJ7rJx16Iwr3zRAU5NEkLWNlpr1PUOhffRlt8gtpO5HJCsvYyxBGj1VjEcwbWBOGtsHk07lzouFuZogBqSVdh0UhElrBiB2V74B9lS7cLSb5PHu9MCa93OOt+PgmKnrv5K8Keio1hfDhcREjOHNA4lJQ9ivBdsBLWwWjBLklaVa9sft+ekCigIC5V7szQ0Mp90HcTGxXmwcwY2z6AwrjAQNRz0ubEvgjUZPdXEcU6XWBZjnWhXYyFCSgGBtlL29XWMaVEJXsnORdYcpxGl4I/+Zl5zNG9OhgNrVr9ffQovopAgMBAAGjggG4MIIBtDAMBgNVHRMBAf8EAjAAMDIGA1UdHwQrMCkwJ6AloCOGIWh0dHA6Ly9jcmwuY2VydHVtLnBsL2RpY2FzaGEyLmNybDBxBggrBgEFBQcBAQRlMGMwKwYIKwYBBQUHMAGGH2h0dHA6Ly9kaWNhc2hhMi5vY3NwLWNlcnR1bS5jb20wNAYIKwYBBQUHMAKGKGh0dHA6Ly9yZXBvc2l0b3J5LmNlcnR1bS5wbC9kaWNhc2hhMi5jZXIwHwYDVR0jBBgwFoAUP8pY6vHJCX5uM8EjrU6tPj1sRacwHQYDVR0OBBYEFAOTfRG5FvinhKPDE/a2U5aXP9/aMB0GA1UdEgQWMBSBEmRpY2FzaGEyQGNlcnR1bS5wbDAOBgNVHQ8BAf8EBAMCBPAwQgYDVR0gBDswOTA3BgwqhGgBhvZ3AgUBBg4wJzAlBggrBgEFBQcCARYZaHR0cHM6Ly93d3cuY2VydHVtLnBsL0NQUzAdBgNVHSUEFjAUBggrBgEFBQcDAgYIKwYBBQUHAwQwEQYJYIZIAYb4QgEBBAQDAgWgMBgGA1UdEQQRMA+BDWpwa0BtZi5nb3YucGwwDQYJKoZIhvcNAQELBQADggEBALICE2I3dUKP+GbufqyBwhMBeCT6oVMgN7eZ1Z+o2u0dpwmw8YH4LFWM6XlCIi5Ss8Qg2WadGWyBPeOTRrMxM1RT0rFO3Ay8V9xOdw6NJwZpIc2znRgteCvOuV/2mGXNWfkU3dxovLYedTs1X8Q0rXpO2gEUYZ7ckl7x7veKR6Guba1/9PgGdz1FnpqfC7XIpk4TBTElQSkUShYrtujPK7bZy7ZxoydgcgG0UkEN1KdT1lIJv5Lgu1qnnfLx98ZtXnF4s+6EWDYjcE6sxMVhhZayACNdZkWUJzHXPkgIuiLUCfzd1t2uA97pG3X7wgyQHq6w+OC/sEOqDUl60bStNAI=";

        /// <summary>
        /// The constructor is private and runs once here, so the handler and certificates below are
        /// set up a single time per process.
        /// </summary>
        public static IDeklaracjeSender Instance { get; } = new DeklaracjeJpkSender();

        /// <summary>
        /// Registers TLS validation, configures AES and loads both certificates.
        /// </summary>
        private DeklaracjeJpkSender()
        {
            // Accepts a server certificate only when the platform reported no SSL policy errors at
            // all.
            ServicePointManager.ServerCertificateValidationCallback +=
                (sender, cert, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
            // The settings here must match the values InitUpload advertises in the Encryption
            // element: 256-bit key, 128-bit (16-byte) block, CBC, PKCS#7.
            symmetricAlgorithm = new AesCryptoServiceProvider
            {
                KeySize = 256,
                BlockSize = 128,
                Mode = CipherMode.CBC,
                Padding = PaddingMode.PKCS7
            }; // FIPS compliant
            // Gives the instance a key and IV from the start, though each send replaces them
            // before encrypting.
            symmetricAlgorithm.GenerateKey();
            symmetricAlgorithm.GenerateIV();
            // Either constructor call throws if its Base64 text or certificate data is malformed,
            // which would make Instance unusable.
            certTest = new X509Certificate2(Convert.FromBase64String(TestPublicKey));
            certProd = new X509Certificate2(Convert.FromBase64String(ProdPublicKey));
        }

        /// <summary>
        /// Sends to the test gateway, using the configured test address or the built-in default,
        /// and then resets the progress bar.
        /// </summary>
        public void TestSend(MyControlPanel panel, long id)
        {
            InitUpload(panel, id, DeklaracjeSender.Address(Program.EdenConfig?.JpkTestUri, "https://test-e-dokumenty.mf.gov.pl/api/Storage"), certTest, false);
            // Resets the progress bar after InitUpload returns, whether the send succeeded, failed
            // or stopped early.
            ProgressBarHelper.ProgressSet(DeklaracjeHelper.MyControlPanel, 0, string.Empty);
        }

        /// <summary>
        /// Runs one full send for declaration id. It returns silently on a gateway failure, so the
        /// caller learns the outcome only from the e_deklaracje row.
        /// </summary>
        private void InitUpload(MyControlPanel panel, long id, string url, X509Certificate2 cert, bool prod)
        {
            // Restricts later requests from this process to TLS 1.2 before any call is made.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Despite the name, folder is the path of the written XML file; the zip and parts are
            // named after it.
            var folder = DeklaracjeHelper.WriteXmlToDisk(panel, id);
            // For example, "x.xml" gives "x.xml.zip", then parts "x.xml.zip.0",
            // "x.xml.zip.0.encrypted" and so on.
            var compressedFileName = folder + ".zip";
            // Starts empty, so the finally block can run its cleanup loop even if an exception
            // occurs before SplitToChunks.
            var chunks = new List<string>();

            try
            {
                string sha256;
                using (var fileStreamIn = new FileStream(folder, FileMode.Open, FileAccess.Read))
                {
                    using (var fileStreamOut = new FileStream(compressedFileName, FileMode.Create, FileAccess.ReadWrite))
                    {
                        using (var algorithm = new SHA256Managed())
                        {
                            using (var zip = new ZipArchive(fileStreamOut, ZipArchiveMode.Create))
                            {
                                // The SHA-256 is taken over the uncompressed XML, matching the
                                // uncompressed length sent as ContentLength.
                                sha256 = Convert.ToBase64String(algorithm.ComputeHash(fileStreamIn));
                                // Rewinds after hashing; without this the copy would start at end
                                // of stream and the zip entry would be empty.
                                fileStreamIn.Position = 0;
                                // The zip holds a single entry named after the XML file; the
                                // archive is finished when zip is disposed, before the zip file is
                                // split.
                                using (var writer = zip.CreateEntry(Path.GetFileName(folder) ?? string.Empty).Open())
                                {
                                    fileStreamIn.CopyTo(writer);
                                    writer.Close();
                                }
                            }
                        }
                    }
                }

                symmetricAlgorithm.GenerateKey();
                symmetricAlgorithm.GenerateIV();
                chunks = SplitToChunks(compressedFileName);

                // A fresh AES key and IV are made for each send just before the split. Every part
                // of one send is encrypted with the same key and IV.
                // The key goes into the request wrapped with the gateway certificate passed in
                // here.
                var initUploadData = BuildInitUploadData(id,
                    DeklaracjeSenderHelper.EncryptKey(cert, symmetricAlgorithm),
                    Path.GetFileName(folder),
                    new FileInfo(folder).Length,
                    sha256,
                    chunks,
                    ComputeDigests(chunks),
                    symmetricAlgorithm.IV);


                // Signer selection happens after the files are prepared, so cancelling here still
                // goes through the finally cleanup.
                var certificate = DeklaracjeHelper.SelectSignerCertificate();
                if (certificate == null)
                {
                    Messages.ShowMessage("Nie wybrano certyfikatu", "Komunikat");
                    return;
                }

                // The InitUpload stream from BuildInitUploadData is rewound to 0, so signing reads
                // it from the start.
                var xmlData = DeklaracjeSenderHelper.Sign(initUploadData, certificate);

                string output;
                // The signed XML opens the session; output receives the response body that is
                // deserialized below.
                var initUploadResult = DeklaracjeRestHelper.Send(url + "/InitUploadSigned",
                    xmlData,
                    HttpMethod.Post,
                    new[]
                    {
                        new KeyValuePair<string, string>("Content-Type", "application/xml")
                    },
                    out output);
                // Any failed call stops the send here without an error message; later steps and
                // the database update are skipped.
                if (initUploadResult)
                {
                    var s = new JavaScriptSerializer();
                    var uploadResponse = s.Deserialize<DeklaracjeJpkInitUploadResponse>(output);
                    var uploadResult = true;
                    // Each PUT reads the file that DeklaracjeHelper.BuildFileName maps from the
                    // name the gateway returned.
                    foreach (var request in uploadResponse.RequestToUploadFileList)
                    {
                        using (var stream = File.OpenRead(DeklaracjeHelper.BuildFileName(request.FileName)))
                        {
                            // Because of the &&, once one PUT fails the later Send calls are
                            // skipped, though each file is still opened.
                            uploadResult = uploadResult &&
                                           DeklaracjeRestHelper.Send(request.Url, stream, HttpMethod.Put,
                                               request.HeaderList.Select(x => new KeyValuePair<string, string>(x.Key, x.Value)), out output);
                        }
                    }

                    // FinishUpload runs only when every part was PUT successfully.
                    if (uploadResult)
                    {
                        // Lists every blob name the gateway assigned, in the order it returned
                        // them.
                        var finishRequest = new DeklaracjeJpkFinishUploadRequest
                        {
                            ReferenceNumber = uploadResponse.ReferenceNumber,
                            AzureBlobNameList = uploadResponse.RequestToUploadFileList.Select(x => x.BlobName).ToList()
                        };
                        // The body is JSON, while InitUpload was signed XML.
                        var s2 = s.Serialize(finishRequest);
                        using (var input = new MemoryStream(Encoding.UTF8.GetBytes(s2)))
                        {
                            input.Position = 0;
                            var result = DeklaracjeRestHelper.Send(url + "/FinishUpload", input, HttpMethod.Post,
                                new[]
                                {
                                    new KeyValuePair<string, string>("Content-Type", "application/json")
                                },
                                out output);
                            if (result)
                            {
                                // If the status call fails, only the reference number is stored.
                                // Otherwise the body in output is deserialized, and its Code and
                                // Description are stored too.
                                var statusResult = DeklaracjeRestHelper.Send(url + "/Status/" + uploadResponse.ReferenceNumber, null,
                                    HttpMethod.Get, null, out output);
                                // The status is read once, right after FinishUpload; later changes
                                // are fetched by GetUpo.
                                var statusResponse = statusResult ? s.Deserialize<DeklaracjeJpkStatusResponse>(output) : null;
                                // serwer_prod records which gateway holds the reference number, so
                                // the receipt can later be requested from the same one.
                                using (var cmd =
                                    DbFactory.GetCommand(statusResponse != null
                                        ? $"UPDATE e_deklaracje SET refid=:refid, status=:status, status_opis=:status_opis,serwer_prod={prod} WHERE id={id}"
                                        : $"UPDATE e_deklaracje SET refid=:refid, serwer_prod={prod} WHERE id={id}"))
                                {
                                    DbFactory.AddDataParameter(cmd, "refid", uploadResponse.ReferenceNumber);
                                    if (statusResponse != null)
                                    {
                                        DbFactory.AddDataParameter(cmd, "status", statusResponse.Code);
                                        DbFactory.AddDataParameter(cmd, "status_opis", statusResponse.Description);
                                    }
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // Removes the XML, the zip, each plain part and its encrypted copy, including
                // after an early return or exception.
                File.Delete(folder);
                File.Delete(compressedFileName);
                chunks.ForEach(file =>
                {
                    File.Delete(file);
                    File.Delete(file + ".encrypted");
                });
            }
        }

        /// <summary>
        /// Cuts the zip into files of at most 60 MB and encrypts each one. It returns the plain
        /// part paths in order; callers append ".encrypted" to reach the uploaded files.
        /// </summary>
        private List<string> SplitToChunks(string zippedFileName)
        {
            // 62914560 = 60 × 1024 × 1024 bytes; remain never exceeds it, so the cast to int below
            // cannot overflow.
            const long chunk = 62914560; // 60 MB per chunk
            const int blockSize = 20480;
            var buffer = new byte[blockSize];
            var chunks = new List<string>();
            using (var input = File.OpenRead(zippedFileName))
            {
                var index = 0;
                // Each pass writes one part. A 130 MB zip gives parts 0, 1 and 2 of 60, 60 and 10
                // MB.
                while (input.Position < input.Length)
                {
                    // Suffix index starts at 0; the 1-based OrdinalNumber in the request is
                    // derived separately by position.
                    var outfile = string.Format("{0}.{1}", zippedFileName, index);
                    chunks.Add(outfile);
                    using (var output = File.Create(outfile))
                    {
                        var remain = chunk;
                        int read;
                        // Copies 20480-byte blocks until the part is full or the input ends; the
                        // last block of a part is shortened so it ends exactly at 60 MB.
                        while (remain > 0 && (read = input.Read(buffer, 0, Math.Min((int)remain, blockSize))) > 0)
                        {
                            output.Write(buffer, 0, read);
                            remain -= read;
                        }
                    }

                    index++;
                }
            }

            // Encryption runs after all splitting, so every part uses the key and IV set in
            // InitUpload.
            chunks.ForEach(Encrypt);

            return chunks;
        }

        /// <summary>
        /// Writes fileName + ".encrypted" with AES-CBC under the shared key and IV. Each part is
        /// encrypted on its own from the same IV, and PKCS#7 adds 1 to 16 bytes. A full
        /// 62914560-byte part becomes 62914576 bytes.
        /// </summary>
        private void Encrypt(string fileName)
        {
            using (var input = File.Open(fileName, FileMode.Open, FileAccess.Read))
            {
                using (var output = File.Create(fileName + ".encrypted"))
                {
                    using (var encryptor = symmetricAlgorithm.CreateEncryptor())
                    {
                        // Disposing the CryptoStream writes the final padded block before the
                        // output file is closed.
                        using (var crypto = new CryptoStream(output, encryptor, CryptoStreamMode.Write))
                        {
                            input.CopyTo(crypto);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the Base64 MD5 of each encrypted part, in the same order as chunks, so
        /// WriteFileSignatures can pair them by index.
        /// </summary>
        private IList<string> ComputeDigests(IEnumerable<string> chunks)
        {
            var result = new List<string>();
            using (var algorithm = new MD5CryptoServiceProvider())
            {
                foreach (var chunk in chunks)
                {
                    using (var file = File.Open(chunk + ".encrypted", FileMode.Open, FileAccess.Read))
                    {
                        // Hashes the encrypted bytes, the ones actually uploaded, not the plain
                        // part.
                        result.Add(Convert.ToBase64String(algorithm.ComputeHash(file)));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Refreshes the status of a test-gateway send; it must use the same gateway the send went
        /// to.
        /// </summary>
        public void TestGetUpo(long id)
        {
            var url = DeklaracjeSender.Address(Program.EdenConfig?.JpkTestUri, "https://test-e-dokumenty.mf.gov.pl/api/Storage");
            GetUpo(id, url, false);
        }

        /// <summary>
        /// Looks up the stored reference number, fetches the status and stores it. When the code is
        /// 200 it hands the receipt on. A missing refid or a failed call returns without changes.
        /// </summary>
        private void GetUpo(long id, string url, bool prod)
        {
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            string refid;
            // refid is empty for rows that were never successfully finished, which ends the method
            // below.
            using (var cmd = DbFactory.GetCommand(string.Format(
                "SELECT refid FROM e_deklaracje WHERE id = {0}", id)))
            {
                refid = cmd.ExecuteScalar().ToString();
            }
            if (string.IsNullOrEmpty(refid))
            {
                return;
            }

            var s = new JavaScriptSerializer();
            string output;
            // A failed status call leaves the row as it was.
            if (!DeklaracjeRestHelper.Send(url + "/Status/" + refid,
                null,
                HttpMethod.Get,
                null,
                out output))
            {
                return;
            }
            // Status and description are stored for every answer, not only on success.
            var statusResponse = s.Deserialize<DeklaracjeJpkStatusResponse>(output);
            using (var cmd2 =
                DbFactory.GetCommand(
                    $"UPDATE e_deklaracje SET status=:status, status_opis=:status_opis,serwer_prod={prod} WHERE id={id}"))
            {
                DbFactory.AddDataParameter(cmd2, "status", statusResponse.Code);
                DbFactory.AddDataParameter(cmd2, "status_opis", statusResponse.Description);
                cmd2.ExecuteNonQuery();
            }
            // Only code 200 is treated as having a receipt to process.
            if (statusResponse.Code == 200)
            {
                DeklaracjeSender.ProcessUpo(id, statusResponse.Upo);
            }
        }

        /// <summary>
        /// Same as TestSend but against the production address with certProd, and stores true in
        /// serwer_prod.
        /// </summary>
        public void ProdSend(MyControlPanel panel, long id)
        {
            InitUpload(panel, id, DeklaracjeSender.Address(Program.EdenConfig?.JpkProdUri, "https://e-dokumenty.mf.gov.pl/api/Storage"), certProd, true);
            ProgressBarHelper.ProgressSet(DeklaracjeHelper.MyControlPanel, 0, string.Empty);
        }

        /// <summary>
        /// Polls the production gateway; use it for rows whose send went to production.
        /// </summary>
        public void ProdGetUpo(long id)
        {
            var url = DeklaracjeSender.Address(Program.EdenConfig?.JpkProdUri, "https://e-dokumenty.mf.gov.pl/api/Storage");
            GetUpo(id, url, true);
        }

        /// <summary>
        /// Builds the unsigned InitUpload XML in a rewound MemoryStream. FileSignatureList entries
        /// come from chunks and digests, which must have equal length and order. The encrypted part
        /// files must still exist on disk when this runs.
        /// </summary>
        public static Stream BuildInitUploadData(long id, string encryptionKey, string fileName, long contentLength,
            string hashValue, IList<string> chunks, IList<string> digests, byte[] initializationVector)
        {
            // Fixed value written into the Version element.
            var version = "01.02.01.20160617";
            // Loads the schema for this row's configuration and finds the type TNaglowek. It
            // follows its sequence to the first element and reads the attributes of that element's
            // simple-content extension. Any other schema shape throws on a cast. ToDictionary
            // throws if two loaded schemas share a type name.
            var attributes = ((XmlSchemaSimpleContentExtension) ((XmlSchemaComplexType)
                                ((XmlSchemaElement) ((XmlSchemaSequence) ((XmlSchemaComplexType)
                                    DeklaracjeHelper.GetSchema((long) DbFactory
                                            .GetCommand(
                                                string.Format(
                                                    "SELECT id_e_deklaracje_conf FROM e_deklaracje WHERE id = {0}",
                                                    id))
                                            .ExecuteScalar())
                                        .Schemas().Cast<XmlSchema>().ToList().SelectMany(x =>
                                            x.SchemaTypes.Values.Cast<XmlSchemaType>()).ToDictionary(x => x.QualifiedName, x => x).First(
                                            x => x.Key.Name == "TNaglowek").Value).Particle).Items[0])
                            .SchemaType).ContentModel.Content).Attributes.Cast<XmlSchemaAttribute>().ToDictionary(
                x => x.Name, x => x);
            // The fixed values of wersjaSchemy and kodSystemowy become FormCode's schemaVersion
            // and systemCode; a missing attribute throws KeyNotFoundException.
            var scVersion = attributes["wersjaSchemy"].FixedValue;
            var scCode = attributes["kodSystemowy"].FixedValue;
            // FormCode is therefore written with empty text.
            var scName = string.Empty;

            // Left open for the caller. XmlWriter does not close it, because CloseOutput defaults
            // to false.
            var result = new MemoryStream();
            // Indented with "\n" line breaks and with an XML declaration; the signer receives
            // these bytes as written.
            var settings = new XmlWriterSettings
            {
                Indent = true,
                NewLineChars = "\n",
                OmitXmlDeclaration = false
            };
            using (var xmlWriter = XmlWriter.Create(result, settings))
            {
                xmlWriter.WriteStartDocument();
                // Only the root carries the namespace; child elements written without one inherit
                // it as default.
                xmlWriter.WriteStartElement("InitUpload", "http://e-dokumenty.mf.gov.pl");

                xmlWriter.WriteStartElement("DocumentType");
                xmlWriter.WriteString("JPKAH");
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteStartElement("Version");
                xmlWriter.WriteString(version);
                xmlWriter.WriteFullEndElement();

                // Describes how the AES key passed in as encryptionKey was wrapped; the text is
                // the Base64 string produced by EncryptKey.
                xmlWriter.WriteStartElement("EncryptionKey");
                xmlWriter.WriteAttributeString("algorithm", "RSA");
                xmlWriter.WriteAttributeString("encoding", "Base64");
                xmlWriter.WriteAttributeString("mode", "ECB");
                xmlWriter.WriteAttributeString("padding", "PKCS#1");
                xmlWriter.WriteString(encryptionKey);
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteStartElement("DocumentList");
                xmlWriter.WriteStartElement("Document");
                xmlWriter.WriteStartElement("FormCode");
                // Both values come from the schema lookup above, so they follow the configured
                // form version.
                xmlWriter.WriteAttributeString("schemaVersion", scVersion);
                xmlWriter.WriteAttributeString("systemCode", scCode);
                xmlWriter.WriteString(scName);
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteStartElement("FileName");
                xmlWriter.WriteString(fileName);
                xmlWriter.WriteFullEndElement();

                // The uncompressed XML length, matching the SHA-256 in HashValue; part sizes are
                // given per FileSignature.
                xmlWriter.WriteStartElement("ContentLength");
                xmlWriter.WriteValue(contentLength);
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteStartElement("HashValue");
                xmlWriter.WriteAttributeString("algorithm", "SHA-256");
                xmlWriter.WriteAttributeString("encoding", "Base64");
                xmlWriter.WriteString(hashValue);
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteStartElement("FileSignatureList");
                // Part count in invariant culture; it must equal the number of FileSignature
                // entries written below.
                xmlWriter.WriteAttributeString("filesNumber", chunks.Count.ToString(CultureInfo.InvariantCulture));

                xmlWriter.WriteStartElement("Packaging");
                xmlWriter.WriteStartElement("SplitZip");
                xmlWriter.WriteAttributeString("type", "split");
                xmlWriter.WriteAttributeString("mode", "zip");
                xmlWriter.WriteFullEndElement();
                xmlWriter.WriteFullEndElement();

                // These hard-coded values must match symmetricAlgorithm; changing the AES setup
                // without them would describe the parts wrongly.
                xmlWriter.WriteStartElement("Encryption");
                xmlWriter.WriteStartElement("AES");
                xmlWriter.WriteAttributeString("block", "16");
                xmlWriter.WriteAttributeString("mode", "CBC");
                xmlWriter.WriteAttributeString("padding", "PKCS#7");
                xmlWriter.WriteAttributeString("size", "256");
                xmlWriter.WriteStartElement("IV");
                xmlWriter.WriteAttributeString("bytes", "16");
                xmlWriter.WriteAttributeString("encoding", "Base64");
                xmlWriter.WriteString(Convert.ToBase64String(initializationVector));
                xmlWriter.WriteFullEndElement();
                xmlWriter.WriteFullEndElement();
                xmlWriter.WriteFullEndElement();

                // Written inside FileSignatureList, after Packaging and Encryption.
                WriteFileSignatures(xmlWriter, chunks, digests);

                // Closes FileSignatureList, Document and DocumentList, then InitUpload on the next
                // line.
                xmlWriter.WriteFullEndElement();
                xmlWriter.WriteFullEndElement();
                xmlWriter.WriteFullEndElement();

                xmlWriter.WriteFullEndElement();
                xmlWriter.WriteEndDocument();
                xmlWriter.Flush();
                xmlWriter.Close();
            }

            // Rewinds so the signer reads from the start.
            result.Position = 0;
            return result;
        }

        /// <summary>
        /// Writes one FileSignature per part, taking the name and size from the encrypted file on
        /// disk and the hash from digests at the same index.
        /// </summary>
        public static void WriteFileSignatures(XmlWriter writer, IList<string> chunks, IList<string> digests)
        {
            for (var i = 0; i < chunks.Count; i++)
            {
                writer.WriteStartElement("FileSignature");
                writer.WriteStartElement("OrdinalNumber");
                // Numbers parts from 1, so part ".0" becomes ordinal 1.
                writer.WriteValue(i + 1);
                writer.WriteFullEndElement();
                writer.WriteStartElement("FileName");
                // Only the file name is kept: "C:\t\x.xml.zip.0" gives "x.xml.zip.0.encrypted".
                writer.WriteValue(Path.GetFileName(chunks[i] + ".encrypted"));
                writer.WriteFullEndElement();
                writer.WriteStartElement("ContentLength");
                // Size of the encrypted file, padding included, not of the plain part.
                writer.WriteValue(new FileInfo(chunks[i] + ".encrypted").Length);
                writer.WriteFullEndElement();
                writer.WriteStartElement("HashValue");
                writer.WriteAttributeString("algorithm", "MD5");
                writer.WriteAttributeString("encoding", "Base64");
                // digests[i] must belong to chunks[i]; ComputeDigests keeps that order.
                writer.WriteValue(digests[i]);
                writer.WriteFullEndElement();
                writer.WriteFullEndElement();
            }
        }
    }
}
