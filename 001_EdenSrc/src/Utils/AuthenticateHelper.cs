/*
 * Logs a user in to Vault with a hash derived from login and password. It then fetches a PKI
 * certificate and Consul credentials for the user's domain and turns every Consul catalog service
 * into a PostgreSQL connection description. CheckNewLogin opens each of those connections, grants
 * the vault role to certificate users, and deletes local ikcr*.cfg files when a connection ran as
 * the login name. Errors are reported to Consul and swallowed, so callers see at most a null
 * result. The Certificate region reads and adds certificates in the X509 stores.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Eden.Src.Crypto;
using Eden.Src.Sql;
using Npgsql;

namespace Eden.Src.Utils
{
    // ReSharper disable once InconsistentNaming
    public static class AuthenticateHelper
    {
        /// <summary>
        /// Sprawdza czy zaszły zmiany w użytkownikach do baz
        /// i synchronizuję
        /// </summary>
        public static void CheckNewLogin(string userName, string password)
        {
            try
            {
                // A null result means authentication failed or an error was already reported, and
                // nothing is changed.
                var res = VaultAuthenticate(userName, password);
                if (res == null) return;

                var any = false;
                foreach (var conn in res.Connections)
                {
                    conn.Value.UserId = userName;
                    // The user and password are overwritten with the login as passed and the same
                    // double MD5 hash GetConnection uses, even for certificate services where
                    // GetConnection left the password null.
                    conn.Value.Password = Cryptograph.Md5(Cryptograph.Md5(password));
                    try
                    {
                        using (var ncon = new NpgsqlConnection(conn.Value.ToString()))
                        {
                            // The callback must be attached before Open so the Vault-issued client
                            // certificate is offered when the connection is established.
                            ncon.ProvideClientCertificatesCallback += certificates => certificates.Add(res.VaultCertificate.Cert);
                            ncon.Open();
                            using (var cmd = DbFactory.GetCommand("SELECT session_user;", ncon))
                            {
                                var myUser = cmd.ExecuteScalar().ToString();
                                var sameAsBefore = myUser == userName;
                                // jak użytkownik używający certyfikatu to trza mu granta dać
                                if (conn.AuthType == AuthType.Cert)
                                {
                                    // The role name is quoted as an SQL identifier with embedded
                                    // double quotes doubled; for example, a"b becomes "a""b".
                                    cmd.CommandText = "GRANT vault TO \"" + myUser.Replace("\"", "\"\"") + "\"";
                                    cmd.ExecuteNonQuery();
                                }
                                // any becomes true once one connection's session_user equals the
                                // login name exactly, case included.
                                any |= sameAsBefore;
                            }
                            ncon.Close();
                        }
                    }
                    catch (Exception exc)
                    {
                        try
                        {
                            ConsulHelper.SendErrorToConsul(@"vault", CompanyDataProvider.IdFirm, UserDataProvider.UserLogin, exc);
                        }
                        catch { }
                    }
                    
                }
                if (any)
                {
                    // usuń wszystkie certyfikaty
                    (Directory.GetFiles(LocalAppPathProvider.GetExecutableDirectory() ?? string.Empty, "ikcr*.cfg")).ToList().ForEach(File.Delete);
                }
            }
            catch (Exception exc)
            {
                try
                {
                    ConsulHelper.SendErrorToConsul(@"vault", CompanyDataProvider.IdFirm, UserDataProvider.UserLogin, exc);
                }
                catch { }
            }
        }

        public static VaultAuthenticateResult VaultAuthenticate(string userName, string password)
        {
            try
            {
                // autentykowanie w Vault'cie
                var userToken = Authenticate(userName.ToLowerInvariant(), password);
                // An empty token falls through to the null return without reporting an error.
                if (!string.IsNullOrEmpty(userToken.Token))
                {
                    var domain = userToken.Entity.Metadata["domain"];

                    // pobranie certyfikatu i tokenu.
                    var usCertificate = VaultHelper.PkiIssue(domain ?? "", userName, userToken.Token);
                    // The domain from the token's entity metadata selects both the PKI issue and
                    // the Consul role eden-<domain>.
                    var usConsulToken = VaultHelper.ConsulCreds(userToken.Token, @"eden-"+domain);

                    // pobranie listy usług
                    var availablesServices = ConsulHelper.CatalogServices(usConsulToken);

                    var result = new VaultAuthenticateResult
                        {
                            VaultToken = userToken,
                            VaultCertificate = usCertificate,
                            ConsulToken = usConsulToken,
                            Connections = availablesServices.Select(service => GetConnection(userName, usConsulToken, service, password)).ToArray()
                        };
                    return result;
                }
            }
            catch (Exception exc)
            {
                try
                {
                    ConsulHelper.SendErrorToConsul(@"vault", CompanyDataProvider.IdFirm, UserDataProvider.UserLogin, exc);
                }
                catch { }
            }
            return null;
        }

        private static Connection GetConnection(string userName, string consulToken, string consulServiceName, string password)
        {
            // pobranie połączenie do bazy danych
            var usService = ConsulHelper.CatalogService(consulToken, consulServiceName);
            // Despite its name, the constant is the metadata key of the database name.
            const string keyInConsulMetadataForAuthType = "default-database";
            // Only an auth-type of cert, in any letter case, selects certificate login. Any other
            // value selects password login, which gets the double MD5 hash below.
            var authType = (usService.Metadata["auth-type"].ToLowerInvariant() == "cert" ? AuthType.Cert : AuthType.Pass);
            var connstring = new NpgsqlConnectionString
            {
                Database = usService.Metadata[keyInConsulMetadataForAuthType],
                Server = usService.EndPoint.Address.ToString(),
                UserId = userName,
                Port = usService.EndPoint.Port,
                Password = authType == AuthType.Cert ? null : Cryptograph.Md5(Cryptograph.Md5(password))
            };
            return new Connection
            {
                Name = usService.Metadata["eden-name"],
                Value = connstring,
                AuthType = authType
            };
        }

        public static VaultToken Authenticate(string login, string password)
        {
            // The hash is built in two steps: passwordd is md5 followed by the MD5 of
            // (MD5(MD5(password)) + login), and userPass is the SHA-256 of passwordd + login.
            // VaultAuthenticate passes the login lower-cased, so the typed case of the name does
            // not change the hash.
            var passwordd = @"md5" + Cryptograph.Md5(Cryptograph.Md5(Cryptograph.Md5(password)) + login);
            var userName = login;
            var userPass = Cryptograph.Sha256(passwordd + userName);
            return VaultHelper.UserPassLogin(userName, userPass);
        }

        #region Certificate

        /// <summary>
        /// Adds cert only when no certificate in the store has the same thumbprint; hasCert being
        /// true means it is still missing.
        /// </summary>
        private static void AddCert(StoreName storeName, StoreLocation storeLocation, X509Certificate2 cert)
        {

            var store = new X509Store(storeName, storeLocation);
            store.Open(OpenFlags.ReadWrite);

            var hasCert = true;
            var certs = store.Certificates.GetEnumerator();
            while (certs.MoveNext())
            {
                if (certs.Current.Thumbprint == cert.Thumbprint)
                {
                    hasCert = false;
                    break;
                }
            }

            if (hasCert)
                store.Add(cert);

            store.Close();
        }

        private static bool ShouldRefreshCert()
        {
            var certs = GetLoginCerts();

            if (certs == null || certs.Count == 0)
                return true;

            // True when every login certificate expires within 30 days. For example, one expiring
            // in 10 days and another in 90 gives false. An empty list also gives true.
            return certs.All(cert => cert.NotAfter - DateTime.Now < new TimeSpan(30, 0, 0, 0)); // last certificate is dieing
        }

        private static List<X509Certificate2> GetLoginCerts()
        {
            var certs = new List<X509Certificate2>();
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);

            var certificates = store.Certificates.GetEnumerator();
            while (certificates.MoveNext())
            {
                var current = certificates.Current;
                // Matches on the issuer's simple name (the true argument selects the issuer) and
                // requires a private key.
                if (current.GetNameInfo(X509NameType.SimpleName, true) == "Telbetix Vault CA" && current.HasPrivateKey)
                {
                    certs.Add(current);
                }
            }

            store.Close();

            return certs;
        }

        /// <summary>
        /// Returns the value of a SAN entry tagged 1.2.3= when one is present, and the subject's
        /// simple name otherwise.
        /// </summary>
        private static string ReadFriendlyNameFromSan(X509Certificate2 certificate)
        {
            var extensions = certificate.Extensions.GetEnumerator();
            while (extensions.MoveNext())
            {
                var current = extensions.Current;
                if (current.Oid.Value == @"2.5.29.17")
                {
                    var slectedExtension = new AsnEncodedData(current.Oid, current.RawData).Format(false);
                    // najlepszy sposób na parsowanie otrzymanych danych 
                    if (slectedExtension.Contains(@"1.2.3="))
                    {
                        // Everything after the first = in the formatted text is read as
                        // space-separated hex bytes. For example, 41 42 becomes the bytes 0x41
                        // 0x42, which decode as UTF-8 to AB.
                        var hex = slectedExtension.Substring(slectedExtension.IndexOf('=') + 1).Replace(@" ", @"");
                        var bytes = Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
                        var utf8Encoded = Encoding.UTF8.GetString(bytes).Trim().Replace("\u001F",""); // the \u001F is something encoded by VAULT :(
                        return utf8Encoded;
                    }
                }
            }
            return certificate.GetNameInfo(X509NameType.SimpleName, false);
        }

        #endregion
    }
    /// <summary>
    /// Everything VaultAuthenticate gathers for one login: the Vault token, the issued certificate,
    /// the Consul token and one connection per Consul service.
    /// </summary>
    public class VaultAuthenticateResult
    {
        public VaultToken VaultToken { get; set; }
        public string ConsulToken { get; set; }
        public VaultCertificate VaultCertificate { get; set; }
        public Connection[] Connections { get; set; }
    }
}
