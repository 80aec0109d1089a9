// Stand-in for the sign-in services that Eden's vault login reaches: a secrets server (userpass
// login, identity, certificate issuing, catalogue credentials), the service catalogue (its services
// and key/value store) and the web update server. These are outside services, not rebuilt here: this
// is a plain local program written from Eden's calls in VaultHelper, ConsulHelper and WebUpdater, on
// 127.0.0.1 (ports 8200, 8500 and 8095, as eden.cfg's VaultUri, ConsulUri and UpdateUri name them).
// It keeps what it knows in a data folder: users.json (each login's userpass password, as Eden sends
// it, and its domain), ca/ (the issuing keys, made once with openssl), kv/ (the key/value writes) and
// updates/<firm>/ (eden.version and eden.msi that the update server gives).
//
//   mono SignIn.exe <data folder> [host:port/database]        serves until stopped; the catalogue names
//                                                              that PostgreSQL database (127.0.0.1:5432/eden)
//   mono SignIn.exe <data folder> adduser <login> <password> <domain>   keeps a user
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SignIn
{
    /// <summary>
    /// Answers, on one loopback listener, the few secrets-server, catalogue and update-server calls
    /// listed, one request at a time. Unlike the real Vault and Consul services, Vault and Consul
    /// paths are answered on both 8200 and 8500, and login and catalogue tokens never expire. Those
    /// tokens live only in memory, so after a restart the earlier ones get 403.
    /// </summary>
    public static class Program
    {
        private static string data;
        private static string database = "127.0.0.1:5432/eden";
        private static readonly Dictionary<string, string> vaultTokens = new Dictionary<string, string>();
        private static readonly HashSet<string> consulTokens = new HashSet<string>();

        public static int Main(string[] args)
        {
            data = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(data);
            if (args.Length == 5 && args[1] == "adduser")
            {
                var users = Users();
                users[args[2]] = new JObject { ["password"] = UserPassPassword(args[2].ToLowerInvariant(), args[3]), ["domain"] = args[4] };
                File.WriteAllText(Path.Combine(data, "users.json"), users.ToString());
                return 0;
            }
            if (args.Length > 1)
            {
                database = args[1];
            }
            var listener = new HttpListener();
            foreach (var port in new[] { 8200, 8500, 8095 })
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            }
            listener.Start();
            Console.WriteLine("listening");
            while (true)
            {
                var context = listener.GetContext();
                int status;
                string answer;
                try
                {
                    status = Answer(context.Request, out answer);
                }
                catch (Exception e)
                {
                    status = 500;
                    answer = Errors(e.Message);
                }
                Console.WriteLine(context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath + " " + status);
                var bytes = answer == null ? File.ReadAllBytes(UpdateFile(context.Request.Url.AbsolutePath)) : Encoding.UTF8.GetBytes(answer);
                context.Response.StatusCode = status;
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>The userpass password Eden sends for a login and password (AuthenticateHelper.Authenticate).</summary>
        private static string UserPassPassword(string login, string password)
        {
            var hashed = "md5" + Md5(Md5(Md5(password)) + login);
            using (var sha = SHA256.Create())
            {
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(hashed + login)));
            }
        }

        private static string Md5(string text)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        private static JObject Users()
        {
            var file = Path.Combine(data, "users.json");
            return File.Exists(file) ? JObject.Parse(File.ReadAllText(file)) : new JObject();
        }

        private static string Errors(string error) => new JObject { ["errors"] = new JArray(error) }.ToString();

        /// <summary>The answer's status and JSON text; a null text answers with the update file the path names.</summary>
        private static int Answer(HttpListenerRequest request, out string answer)
        {
            var path = request.Url.AbsolutePath;
            var body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
            string user;
            vaultTokens.TryGetValue(request.Headers["X-Vault-Token"] ?? "", out user);
            answer = Errors("permission denied");

            if (request.Url.Port == 8095)
            {
                answer = null;
                return File.Exists(UpdateFile(path)) ? 200 : 404;
            }
            if (path.StartsWith("/v1/auth/userpass/login/") && request.HttpMethod == "POST")
            {
                var login = path.Substring("/v1/auth/userpass/login/".Length);
                var kept = Users()[login];
                if (kept == null || (string)kept["password"] != (string)JObject.Parse(body)["password"])
                {
                    answer = Errors("invalid username or password");
                    return 400;
                }
                var token = Guid.NewGuid().ToString();
                vaultTokens[token] = login;
                // Unlike Vault's login answer, this one carries no lease_duration, renewable flag
                // or accessor, and the entity_id is the login itself rather than a generated id.
                answer = new JObject
                {
                    ["auth"] = new JObject { ["client_token"] = token, ["policies"] = new JArray("default", "eden-" + kept["domain"]), ["entity_id"] = login },
                }.ToString();
                return 200;
            }
            if (path.StartsWith("/v1/identity/entity/id/") && user != null)
            {
                var id = path.Substring("/v1/identity/entity/id/".Length);
                // Any valid token may read any entity here, where Vault limits this by policy. An
                // id with no kept user still gets 200 with a null domain.
                answer = new JObject { ["data"] = new JObject { ["id"] = id, ["metadata"] = new JObject { ["domain"] = Users()[id]?["domain"] } } }.ToString();
                return 200;
            }
            if (path == "/v1/pki/issue/eden-" + Users()[user ?? ""]?["domain"] && request.HttpMethod == "POST")
            {
                // Only common_name is read from the body. Any format, ttl or alt_names asked for
                // is ignored, and the answer is always DER with no serial_number or expiration,
                // whereas Vault's default format is PEM.
                answer = Issue((string)JObject.Parse(body)["common_name"]).ToString();
                return 200;
            }
            if (path == "/v1/consul/creds/eden-" + Users()[user ?? ""]?["domain"])
            {
                var token = Guid.NewGuid().ToString();
                consulTokens.Add(token);
                answer = new JObject { ["data"] = new JObject { ["token"] = token } }.ToString();
                return 200;
            }
            // The catalogue names one service, the PostgreSQL database given at the start.
            var name = database.Substring(database.IndexOf('/') + 1);
            var endPoint = database.Substring(0, database.IndexOf('/')).Split(':');
            if (path == "/v1/catalog/services" && consulTokens.Contains(request.Headers["X-Consul-Token"] ?? ""))
            {
                answer = new JObject { ["consul"] = new JArray(), [name] = new JArray() }.ToString();
                return 200;
            }
            if (path == "/v1/catalog/service/" + name && consulTokens.Contains(request.Headers["X-Consul-Token"] ?? ""))
            {
                answer = new JArray(new JObject
                {
                    ["Node"] = "local", ["Address"] = endPoint[0], ["ServiceAddress"] = endPoint[0], ["ServicePort"] = int.Parse(endPoint[1]),
                    ["ServiceMeta"] = new JObject { ["eden-name"] = name, ["auth-type"] = "pass", ["default-database"] = name },
                }).ToString();
                return 200;
            }
            // Writes are accepted without any X-Consul-Token check. Only PUT is served, so reading
            // a key back through /v1/kv answers 403.
            if (path.StartsWith("/v1/kv/") && request.HttpMethod == "PUT")
            {
                var file = Path.Combine(data, "kv", path.Substring("/v1/kv/".Length).Replace('/', Path.DirectorySeparatorChar));
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, body);
                answer = "true";
                return 200;
            }
            return 403;
        }

        private static string UpdateFile(string path) => Path.Combine(data, "updates", path.Substring("/eden/".Length).Replace('/', Path.DirectorySeparatorChar));

        /// <summary>
        /// A client certificate for the common name, signed by the issuing CA ("Telbetix Vault CA", which
        /// a root CA signs; both made once), with its new key: DER, base64, as the PKI engine gives them.
        /// </summary>
        private static JObject Issue(string commonName)
        {
            var ca = Path.Combine(data, "ca");
            if (!File.Exists(Path.Combine(ca, "issuing.crt")))
            {
                Directory.CreateDirectory(ca);
                File.WriteAllText(Path.Combine(ca, "ca.ext"), "basicConstraints=critical,CA:TRUE\nkeyUsage=critical,keyCertSign,cRLSign\n");
                OpenSsl(ca, "req -x509 -newkey rsa:2048 -nodes -keyout root.key -out root.crt -days 3650 -subj \"/CN=Eden Root CA\"");
                OpenSsl(ca, "req -newkey rsa:2048 -nodes -keyout issuing.key -out issuing.csr -subj \"/CN=Telbetix Vault CA\"");
                OpenSsl(ca, "x509 -req -in issuing.csr -CA root.crt -CAkey root.key -CAcreateserial -out issuing.crt -days 3650 -extfile ca.ext");
            }
            var work = Path.Combine(Path.GetTempPath(), "signin-" + Guid.NewGuid());
            Directory.CreateDirectory(work);
            try
            {
                OpenSsl(work, "req -newkey rsa:2048 -nodes -keyout leaf.key -out leaf.csr -subj \"/CN=" + commonName + "\"");
                OpenSsl(work, "x509 -req -in leaf.csr -CA " + Path.Combine(ca, "issuing.crt") + " -CAkey " + Path.Combine(ca, "issuing.key") +
                    " -CAserial " + Path.Combine(ca, "issuing.srl") + " -CAcreateserial -outform DER -out leaf.der -days 30");
                OpenSsl(work, "rsa -in leaf.key -traditional -outform DER -out leaf.key.der");
                OpenSsl(work, "x509 -in " + Path.Combine(ca, "issuing.crt") + " -outform DER -out issuing.der");
                OpenSsl(work, "x509 -in " + Path.Combine(ca, "root.crt") + " -outform DER -out root.der");
                Func<string, string> der = file => Convert.ToBase64String(File.ReadAllBytes(Path.Combine(work, file)));
                return new JObject
                {
                    ["data"] = new JObject
                    {
                        ["certificate"] = der("leaf.der"), ["issuing_ca"] = der("issuing.der"),
                        ["ca_chain"] = new JArray(der("issuing.der"), der("root.der")), ["private_key"] = der("leaf.key.der"),
                        ["private_key_type"] = "rsa",
                    },
                };
            }
            finally
            {
                Directory.Delete(work, true);
            }
        }

        private static void OpenSsl(string directory, string arguments)
        {
            var start = new ProcessStartInfo("openssl", arguments) { WorkingDirectory = directory, UseShellExecute = false, RedirectStandardError = true };
            using (var process = Process.Start(start))
            {
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException("openssl " + arguments + ": " + error);
                }
            }
        }
    }
}
