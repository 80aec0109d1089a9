/*
 * Holds PostgreSQL connection settings and renders them as a semicolon-separated key=value string
 * for Npgsql. ToString rebuilds that string on every call. It uses the host, port, database, user
 * name and password, plus fixed SSL mode, keepalive, pooling and application name entries. The
 * other settable fields are stored and cloned but are not written into the string. Clone copies
 * the settings into a new instance that has no builder of its own.
 */
using System;
using System.Text;
using Eden.Src.Utils;

namespace Eden.Src.Sql
{
    /// <summary>
    /// Marked serializable, so every field, the builder included, takes part in serialization.
    /// </summary>
    [Serializable]
    public class NpgsqlConnectionString : ICloneable
    {
        public enum NpgsqlEncoding { ASCII = 1, UNICODE = 2 }
        public enum NpgsqlSslMode { Prefer=1, Require=2, Allow=4, Disable=8 }
        string server;
        int port = 5432;
        byte protocol;
        string database;
        string userId;
        string password;
        bool ssl;
        bool pooling = true;
        byte minPoolSize = 1;
        byte maxPoolSize = 20;
        NpgsqlEncoding encoding = NpgsqlEncoding.ASCII;
        int timeout = 0;
        NpgsqlSslMode sslMode = NpgsqlSslMode.Disable;
        DBMSType dBMSType;
        /// <summary>
        /// Scratch buffer for ToString; replaced on each call, and null in a clone until its first
        /// ToString.
        /// </summary>
        StringBuilder connectionString;
        bool preloadReader = true;
        public NpgsqlConnectionString(string server, string database, string userId, string password)
        {
            this.server = server;
            this.database = database;
            this.userId = userId;
            this.password = password;
            connectionString = new StringBuilder();
        }
        public NpgsqlConnectionString()
        {
            connectionString = new StringBuilder();
        }

        /// <summary>
        /// Example: server db, database app, user u, password p gives
        /// Host=db;Port=5432;Database=app;Username=u;Password=p;SSL
        /// Mode=Prefer;Keepalive=15;Pooling=false;Application Name=&lt;eden&gt; - followed by the
        /// version and a trailing semicolon.
        /// </summary>
        public override string ToString()
        {
            // A fresh builder per call keeps repeated calls from appending onto earlier output.
            connectionString = new StringBuilder();

            addParameter("Host", server);
            // Port text is never empty, even for 0, so this entry is always written.
            addParameter("Port", port.ToString());
            addParameter("Database", database);
            addParameter("Username", userId);
            addParameter("Password", password);
            // Written as Prefer whatever the Ssl and SslMode properties hold.
            addParameter("SSL Mode", "Prefer");
            addParameter("Keepalive", "15");
            addParameter("Pooling", "false");//if its false, then new connection will be created when someone use NpgsqlConnection
            // The fixed prefix keeps this value non-empty, so the entry is always written.
            addParameter("Application Name", "<eden> - "+LocalAppPathProvider.EdenFileVersion);
            return connectionString.ToString();
        }

        /// <summary>
        /// Null or empty values are skipped entirely, so a missing password leaves no Password key
        /// at all.
        /// </summary>
        private void addParameter(string key, string value)
        {
            if(!string.IsNullOrEmpty(value))
            {
                connectionString.Append(key);
                connectionString.Append("=");
                connectionString.Append(value);
                connectionString.Append(";");
            }
        }

        public string Server
        {
            get => server;
            set => server = value;
        }

        public int Port
        {
            get => port;
            set => port = value;
        }

        public byte Protocol
        {
            get => protocol;
            set => protocol = value;
        }

        public string Database
        {
            get => database;
            set => database = value;
        }

        public string UserId
        {
            get => userId;
            set => userId = value;
        }

        public string Password
        {
            get => password;
            set => password = value;
        }

        public bool Ssl
        {
            get => ssl;
            set => ssl = value;
        }

        public bool Pooling
        {
            get => pooling;
            set => pooling = value;
        }

        public byte MinPoolSize
        {
            get => minPoolSize;
            set => minPoolSize = value;
        }

        public byte MaxPoolSize
        {
            get => maxPoolSize;
            set => maxPoolSize = value;
        }

        public NpgsqlEncoding Encoding
        {
            get => encoding;
            set => encoding = value;
        }

        public int Timeout
        {
            get => timeout;
            set => timeout = value;
        }

        public NpgsqlSslMode SslMode
        {
            get => sslMode;
            set => sslMode = value;
        }

        public bool PreloadReader
        {
            get => preloadReader;
            set => preloadReader = value;
        }

        public DBMSType DBMSType => dBMSType;

        public object Clone()
        {
            // The constructor allocates a builder, which the initializer then replaces with null;
            // the clone's next ToString makes its own, so it never shares the original's builder.
            var clone = new NpgsqlConnectionString(server, database, userId, password)
            {
                port = port,
                protocol = protocol,
                ssl = ssl,
                pooling = pooling,
                minPoolSize = minPoolSize,
                maxPoolSize = maxPoolSize,
                encoding = encoding,
                timeout = timeout,
                sslMode = sslMode,
                connectionString = null,
                preloadReader = preloadReader,
            };
            return clone;
        }
    }
}
