/*
 * Builds and manages ADO.NET database objects for a WinForms client, mostly against PostgreSQL
 * through Npgsql, with SQL Server branches chosen by the static DbmsType or by the runtime type of
 * a passed object. One shared connection lives in currConn: InitializeDbConnection or
 * AuthenticateUser opens it, every read of CurrConn first runs ConnTest, and ConnTest may reopen
 * it or shut the application down. Commands, adapters, parameters and command builders come from
 * factory overloads that also map .NET and DbType types onto provider types. ProcessException
 * turns PostgreSQL errors into messages that use the panel's column captions, and other helpers
 * read catalog data, cancel this user's other busy backends, and switch or list databases.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Crypto;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;
using Npgsql;
using NpgsqlTypes;
namespace Eden.Src.Sql
{


    /// <summary>
    /// Static, so all state below (the connection, its settings, the certificate and the queue
    /// flag) is shared by every caller in the process.
    /// </summary>
    public static class DbFactory
	{

        /// <summary>
        /// Once false while a main form exists, ConnTest stops probing; ConnTest sets it false just
        /// before closing the application.
        /// </summary>
        public static bool IsNet { get; set; } = true;
        /// <summary>
        /// Gate used by SC_begin and SC_end: true means free, false means a caller is inside the
        /// section.
        /// </summary>
        static bool sc = true;


        /// <summary>
        /// Enters the section: if it is already taken, warns the user and pumps Windows messages
        /// until SC_end frees it, then takes it. Each SC_begin must be followed by SC_end, or the
        /// next SC_begin keeps looping.
        /// </summary>
        public static void SC_begin()
        {
            if (!sc)
            {
                // DoEvents lets the pending UI events run, and the holder's SC_end runs among
                // them; without it the loop would never see sc change on the UI thread.
                DalvofenBuilder.ShowBalloonTip("Uwaga", "Kolejkowanie zdarzeń do bazy danych.", ToolTipIcon.Warning);
                while (!sc) Application.DoEvents();
            }
            sc = false;
        }
        /// <summary>
        /// Frees the section so a waiting SC_begin loop can continue.
        /// </summary>
        public static void SC_end()
        {
            sc = true;
        }
		/// <summary>
		/// ADO.NET CommandTimeout is in seconds, so 300000 is about 83 hours; every command built
		/// here gets it.
		/// </summary>
		private const int CommandTimeout = 300000;
        #region Właściwości
        /// <summary>
        /// Only InitializeDbConnection and AuthenticateUser assign a connection here;
        /// CloseConnection disposes it and sets it back to null.
        /// </summary>
        private static IDbConnection currConn;
        /// <summary>
        /// Every read runs ConnTest first, so code that reads this property may show dialogs,
        /// reopen the connection or exit the application before it gets a value.
        /// </summary>
        public static IDbConnection CurrConn
        {
            get
            {
                ConnTest();
                return currConn;
            }
        }

        /// <summary>
        /// Checks the shared PostgreSQL connection and tries to recover it. Recovery is tried
        /// silently first, then on the user's request; if both fail it sets IsNet to false and
        /// closes the main form and the application.
        /// </summary>
        private static void ConnTest()
        {
            // After a shutdown decision (IsNet false with a main form present) no further checks
            // or dialogs happen.
            if (Program.MainForm != null && !IsNet)
                return;
            if (currConn == null)
                return;
            // SQL Server connections are never probed or repaired here.
            if (DbmsType == DBMSType.PostgreSQL)
            {
                try
                {
                    // Open, Connecting, Executing and Fetching all count as healthy and return at
                    // once, without a round trip to the server.
                    if (currConn.State != ConnectionState.Broken
                        && currConn.State != ConnectionState.Closed)
                        return;

                    // Only a Broken or Closed connection reaches this probe, and any exception
                    // raised in this try sends control to the repair path below.
                    new NpgsqlCommand("select 1 as conn_test", currConn as NpgsqlConnection).ExecuteScalar();
                }
                catch (Exception)
                {
                    // First a silent Close and Open; if that works, the caller gets the same
                    // connection object, now reopened.
                    if (RepairConnection())
                        return;
                    // The silent repair failed, so the user is asked whether to retry; the message
                    // says the system closes without a connection.
                    var dr = Messages.ShowMessage(string.Concat("Połączenie z serwerem zostało zerwane. Czy chcesz spróbować nawiązać połączenie ponownie?",
                                                                "\n Przy braku połączenia system zostanie zamknięty"),
                                                  "Błąd z połączeniem", MessageBoxButtons.YesNo);
                    if (dr == DialogResult.Yes)
                    {
                        // A successful second repair simply falls through, and CurrConn then
                        // returns the reopened connection.
                        if (!RepairConnection())
                        {
                            Messages.ShowMessage("Nie udało się nawiązać połączenia powtórnie - system zostanie zamknięty", "Komunikat");
                            // IsNet is cleared before closing so that any CurrConn read during
                            // shutdown returns at once instead of asking again.
                            IsNet = false;
                            Program.MainForm.Close();
                            Application.Exit();
                        }
                    }
                    else
                    {
                        // The user declined to reconnect, so the application shuts down the same
                        // way as a failed retry.
                        IsNet = false;
                        Program.MainForm.Close();
                        Application.Exit();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the connection could be closed and reopened. For any DBMS other than
        /// PostgreSQL it does nothing and still returns true.
        /// </summary>
        private static bool RepairConnection()
        {
            if (DbmsType == DBMSType.PostgreSQL)
            {
                try
                {
                    // Close comes first because Open needs a closed connection; a Broken
                    // connection has to be closed before it can be opened again.
                    currConn.Close();
                    currConn.Open();
                }
                catch (Exception)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Holds the settings of the active connection; ChangeDatabase and AuthenticateUser change
        /// it, and GetConnection rebuilds connections from its text.
        /// </summary>
        private static NpgsqlConnectionString connString;
        public static NpgsqlConnectionString ConnString
        {
            get { return connString; }
        }
        /// <summary>
        /// Public field defaulting to PostgreSQL; InitializeDbConnection overwrites it from the
        /// connection string, and most factory methods below switch on it.
        /// </summary>
        public static DBMSType DbmsType = DBMSType.PostgreSQL;
        /// <summary>
        /// Server process ID of the active connection, set whenever a new connection becomes
        /// current.
        /// </summary>
        public static int Pid { get; private set; }
        #endregion


        #region Utworzenie instancji obiektu IDbCommand
        /// <summary>
        /// Builds an empty command for the current DBMS, bound to the shared connection when one
        /// exists; any other DBMS value yields null.
        /// </summary>
        public static IDbCommand GetCommand()
        {
            IDbCommand dbCommand;
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    // CurrConn is read twice in this expression, once for the test and once for
                    // the argument, so ConnTest runs twice; with no connection the command is
                    // created unbound.
                    dbCommand = CurrConn != null ? new NpgsqlCommand(string.Empty, CurrConn as NpgsqlConnection) : new NpgsqlCommand();
                    dbCommand.CommandTimeout = CommandTimeout;
                    break;
                case DBMSType.MsSQLServer:
                    dbCommand = CurrConn != null ? new SqlCommand(string.Empty, CurrConn as SqlConnection) : new SqlCommand();
                    dbCommand.CommandTimeout = CommandTimeout;
                    break;
                default:
                    dbCommand = null;
                    break;
            }
            return dbCommand;
        }
        /// <summary>
        /// Same as the parameterless overload, but with the SQL text already set.
        /// </summary>
        public static IDbCommand GetCommand(string cmdText)
        {
            IDbCommand dbCommand;
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    dbCommand = CurrConn != null ? new NpgsqlCommand(cmdText, CurrConn as NpgsqlConnection) : new NpgsqlCommand(cmdText);
                    dbCommand.CommandTimeout = CommandTimeout;
                    break;
                case DBMSType.MsSQLServer:
                    dbCommand = CurrConn != null ? new SqlCommand(cmdText, CurrConn as SqlConnection) : new SqlCommand(cmdText);
                    dbCommand.CommandTimeout = CommandTimeout;
                    break;
                default:
                    dbCommand = null;
                    break;
            }
            return dbCommand;
        }
        /// <summary>
        /// Picks the provider from the runtime type of the connection and ignores DbmsType; a null
        /// connection, or one of any other type, gives a null command with no timeout set.
        /// </summary>
        public static IDbCommand GetCommand(string cmdText, IDbConnection connection)
        {
           
            IDbCommand dbCommand = null;
            if ((connection as NpgsqlConnection) != null)
            {
                dbCommand = new NpgsqlCommand(cmdText, (NpgsqlConnection)connection);
            }

            // The two type tests cannot both match, so at most one of the assignments runs.
            if (connection as SqlConnection != null)
            {
                dbCommand = new SqlCommand(cmdText, (SqlConnection)connection);
            }

            if (dbCommand != null)
            {
                dbCommand.CommandTimeout = CommandTimeout;
            }

            return dbCommand;
        }
        /// <summary>
        /// Chooses the provider by DbmsType; the 'as' casts yield null for a connection or
        /// transaction of the other provider, and those nulls go into the command constructor.
        /// </summary>
        public static IDbCommand GetCommand(string cmdText, IDbConnection connection, IDbTransaction transaction)
        {
            IDbCommand dbCommand = null;
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    dbCommand = new NpgsqlCommand(cmdText, connection as NpgsqlConnection, transaction as NpgsqlTransaction) { CommandTimeout = CommandTimeout };
                    break;
                case DBMSType.MsSQLServer:
                    dbCommand = new SqlCommand(cmdText, connection as SqlConnection, transaction as SqlTransaction) { CommandTimeout = CommandTimeout };
                    break;
            }

            return dbCommand;
        }
        #endregion
        #region Utworzenie instancji obiektu IDbCommandBuilder
        /// <summary>
        /// Returns Component because the two provider builders have no narrower shared type in this
        /// signature; callers must cast to the concrete builder.
        /// </summary>
        public static Component GetCommandBuilder()
        {
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    return new NpgsqlCommandBuilder();
                case DBMSType.MsSQLServer:
                    return new SqlCommandBuilder();
                default:
                    return null;
            }
        }
        /// <summary>
        /// A builder bound to an adapter generates its insert, update and delete commands from the
        /// adapter's select; an adapter of the wrong provider reaches the constructor as null.
        /// </summary>
        public static Component GetCommandBuilder(IDbDataAdapter adapter)
        {
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    return new NpgsqlCommandBuilder(adapter as NpgsqlDataAdapter);
                case DBMSType.MsSQLServer:
                    return new SqlCommandBuilder(adapter as SqlDataAdapter);
                default:
                    return null;
            }
        }
        #endregion
        #region Uzykanie połączenia
        /// <summary>
        /// Creates, without opening, a connection for the given DBMS; for PostgreSQL it also hooks
        /// client certificate supply when a certificate has been set.
        /// </summary>
        public static IDbConnection GetConnection(string connectionString, DBMSType dbmsType)
        {
            switch (dbmsType)
            {
                case DBMSType.PostgreSQL:
                    var conn = new NpgsqlConnection(connectionString);
                    if (cert != null)
                    {
                        // The hook is attached only if cert is set now, but the handler reads the
                        // static field when Npgsql calls it, so a later SetCertificate changes the
                        // certificate that gets added.
                        conn.ProvideClientCertificatesCallback += delegate(X509CertificateCollection certificates)
                            {
                                certificates.Add(cert);
                            };
                    }
                    return conn;
                    
                case DBMSType.MsSQLServer:
                    return new SqlConnection(connectionString);
                default:
                    return null;
            }

        }
        /// <summary>
        /// Uses the process-wide DbmsType, which InitializeDbConnection sets from the connection
        /// string.
        /// </summary>
        public static IDbConnection GetConnection(string connectionString)
        {
            return GetConnection(connectionString, DbFactory.DbmsType);
        }
        #endregion
        #region Uzyskanie instancji obiektu IDbDataAdapter
        /// <summary>
        /// Creates an adapter with no commands for the current DBMS; any other DBMS gives null.
        /// </summary>
        public static DbDataAdapter GetDataAdapter()
        {
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    return new NpgsqlDataAdapter();
                case DBMSType.MsSQLServer:
                    return new SqlDataAdapter();
                default:
                    return null;
            }
        }
        /// <summary>
        /// Chooses the provider from the command's runtime type, not DbmsType; other command types
        /// give null.
        /// </summary>
        public static DbDataAdapter GetDataAdapter(IDbCommand selectCommand)
        {
            NpgsqlCommand npgsqlCommand = selectCommand as NpgsqlCommand;
            if (npgsqlCommand != null)
            {
                // OverwriteChanges makes a Fill replace both the current and original values of
                // rows that already exist, so re-reading a table drops unsaved edits in those
                // rows.
                return new NpgsqlDataAdapter(npgsqlCommand) { FillLoadOption = LoadOption.OverwriteChanges };
            }
            SqlCommand sqlCommand = selectCommand as SqlCommand;
            if (sqlCommand != null)
            {
                return new SqlDataAdapter(sqlCommand) { FillLoadOption = LoadOption.OverwriteChanges  };
            }
            return null;
        }
        /// <summary>
        /// Builds an adapter from SQL text and an existing connection; a connection of the other
        /// provider reaches the constructor as null.
        /// </summary>
        public static DbDataAdapter GetDataAdapter(string selectCommandText, IDbConnection selectConnection)
        {
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    return new NpgsqlDataAdapter(selectCommandText, selectConnection as NpgsqlConnection);
                case DBMSType.MsSQLServer:
                    return new SqlDataAdapter(selectCommandText, selectConnection as SqlConnection);
                default:
                    return null;
            }
        }
        /// <summary>
        /// Here the adapter makes its own connection from the string instead of using the shared
        /// one.
        /// </summary>
        public static DbDataAdapter GetDataAdapter(string selectCommandText, string selectConnectionString)
        {
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    return new NpgsqlDataAdapter(selectCommandText, selectConnectionString);
                case DBMSType.MsSQLServer:
                    return new SqlDataAdapter(selectCommandText, selectConnectionString);
                default:
                    return null;
            }
        }
        #endregion
        #region Utworzenie instancji obiektu IDbDataParameter
        /// <summary>
        /// Creates an untyped, unnamed parameter for the current DBMS.
        /// </summary>
        public static IDbDataParameter GetDataParameter()
        {
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    return new NpgsqlParameter();
                case DBMSType.MsSQLServer:
                    return new SqlParameter();
                default:
                    return null;
            }
        }
        /// <summary>
        /// Only the PostgreSQL branch turns a null value into DBNull.Value; the SQL Server branch
        /// passes the value as given.
        /// </summary>
        public static IDbDataParameter GetDataParameter(string parameterName, object value)
        {
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    return new NpgsqlParameter(parameterName, value == null ? DBNull.Value : value);
                case DBMSType.MsSQLServer:
                    return new SqlParameter(parameterName, value);
                default:
                    return null;
            }
        }
        /// <summary>
        /// Typed parameter with no value; for SQL Server the DbType is first converted, so
        /// DbType.String becomes SqlDbType.NChar.
        /// </summary>
        public static IDbDataParameter GetDataParameter(string parameterName, DbType dbType)
        {
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    return new NpgsqlParameter(parameterName, dbType);
                case DBMSType.MsSQLServer:
                    return new SqlParameter(parameterName, DbType2SqlDbType(dbType));
                default:
                    return null;
            }
        }
        /// <summary>
        /// Like the overload above, but chooses the provider from the command's runtime type; other
        /// commands give null.
        /// </summary>
        public static IDbDataParameter GetDataParameter(IDbCommand dbCommand, string parameterName, DbType dbType)
        {
            if (dbCommand is NpgsqlCommand)
            {

                return new NpgsqlParameter(parameterName, dbType);
            }
            if (dbCommand is SqlCommand)
            {
                return new SqlParameter(parameterName, DbType2SqlDbType(dbType));
            }
            return null;
        }
        /// <summary>
        /// Returns a wrapper around Npgsql's large object manager and a transaction begun on the
        /// shared connection; the caller owns that transaction. Other DBMS values give null.
        /// </summary>
        public static ILargeObjectManager GetLargeObjectManager()
        {
            if (DbmsType == DBMSType.PostgreSQL)
                return new LargeObjectManager(new NpgsqlLargeObjectManager(CurrConn as NpgsqlConnection), currConn.BeginTransaction());
            return null;
        }

        /// <summary>
        /// Adds a named parameter whose type comes from the value. Npgsql commands take
        /// AddWithValue; other commands get a parameter typed through Type2DbType2 and then built
        /// for the current DBMS.
        /// </summary>
        public static void AddDataParameter<T>(IDbCommand dbCommand, string parameterName, T parameterValue)
        {
            NpgsqlCommand npgsqlCommand = dbCommand as NpgsqlCommand;
            if (npgsqlCommand != null)
            {
                // Npgsql infers the database type from the value itself, so Type2DbType2 is never
                // consulted on this path.
                npgsqlCommand.Parameters.AddWithValue(parameterName, parameterValue);
                return;
            }

            // The runtime type is used instead of T, so a value held in an object variable is
            // still typed by what it really is; an int, for example, maps to DbType.Int32.
            IDbDataParameter dataParameter = GetDataParameter<T>(parameterName, parameterValue.GetType(), parameterValue);
            dbCommand.Parameters.Add(dataParameter);
        }

        /// <summary>
        /// For PostgreSQL the type goes through Type2NpgsqlType, so typeof(int) becomes Integer and
        /// unmapped types get the enum's zero value.
        /// </summary>
        public static IDbDataParameter GetDataParameter(string parameterName, Type type)
        {
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    return new NpgsqlParameter(parameterName, Type2NpgsqlType(type));
                case DBMSType.MsSQLServer:
                    return new SqlParameter(parameterName, Type2DbType(type));
                default:
                    return null;
            }
        }
        /// <summary>
        /// Same mapping as the overload above, plus SourceColumn, which lets a data adapter fill
        /// the parameter from that DataRow column during Update.
        /// </summary>
        public static IDbDataParameter GetDataParameter(string parameterName, string sourceColumn, Type type)
        {
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    return new NpgsqlParameter(parameterName, Type2NpgsqlType(type)) { SourceColumn = sourceColumn };
                case DBMSType.MsSQLServer:
                    return new SqlParameter(parameterName, Type2DbType(type)) { SourceColumn = sourceColumn };
                default:
                    return null;
            }
        }
        /// <summary>
        /// PostgreSQL gets DBNull.Value in place of null, while SQL Server receives the value
        /// unchanged.
        /// </summary>
        public static IDbDataParameter GetDataParameter(string parameterName, Type type, object value)
        {
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    
                    return new NpgsqlParameter(parameterName, Type2NpgsqlType(type)) { Value = value ?? DBNull.Value };
                case DBMSType.MsSQLServer:
                    return new SqlParameter(parameterName, Type2DbType(type)) { Value = value };
                default:
                    return null;
            }
        }
        /// <summary>
        /// Maps type through Type2DbType2 rather than Type2DbType, so DateTime gives DbType.Date
        /// and unknown types give DbType.Object; the parameter comes from the DbType overload,
        /// which switches on DbmsType.
        /// </summary>
        public static IDbDataParameter GetDataParameter<T>(string parameterName, Type type, T value)
        {
            DbType db=DbFactory.Type2DbType2(type);
            IDbDataParameter par=DbFactory.GetDataParameter(parameterName, db);
            
             par.Value = value;
            return par;
        }
        #endregion
        #region Pomocnicze metody elementów bazy danych
        /// <summary>
        /// Total mapping from DbType to NpgsqlDbType; several inputs share a result, for example
        /// String, StringFixedLength and Guid all give Varchar, and unlisted values fall to Varchar
        /// too.
        /// </summary>
        public static NpgsqlDbType DbType2NpgsqlDbType(DbType dbType)
        {
            switch (dbType)
            {
                case DbType.AnsiString:
                    return NpgsqlDbType.Text;
                case DbType.AnsiStringFixedLength:
                    return NpgsqlDbType.Varchar;
                case DbType.Binary:
                    return NpgsqlDbType.Bytea;
                case DbType.Boolean:
                    return NpgsqlDbType.Boolean;
                case DbType.Byte:
                    return NpgsqlDbType.Smallint;
                case DbType.Currency:
                    return NpgsqlDbType.Money;
                case DbType.Date:
                    return NpgsqlDbType.Date;
                case DbType.DateTime:
                    return NpgsqlDbType.Timestamp;
                case DbType.Decimal:
                    return NpgsqlDbType.Numeric;
                case DbType.Double:
                    return NpgsqlDbType.Double;
                case DbType.Guid:
                    return NpgsqlDbType.Varchar;
                case DbType.Int16:
                    return NpgsqlDbType.Smallint;
                case DbType.Int32:
                    return NpgsqlDbType.Integer;
                case DbType.Int64:
                    return NpgsqlDbType.Bigint;
                case DbType.Object:
                    // DbType.Object is mapped to a cursor type rather than to a generic value
                    // type.
                    return NpgsqlDbType.Refcursor;
                case DbType.SByte:
                    return NpgsqlDbType.Smallint;
                case DbType.Single:
                    return NpgsqlDbType.Numeric;
                case DbType.String:
                    return NpgsqlDbType.Varchar;
                case DbType.StringFixedLength:
                    return NpgsqlDbType.Varchar;
                case DbType.Time:
                    return NpgsqlDbType.Time;
                case DbType.UInt16:
                    return NpgsqlDbType.Smallint;
                case DbType.UInt32:
                    return NpgsqlDbType.Integer;
                case DbType.UInt64:
                    return NpgsqlDbType.Bigint;
                case DbType.VarNumeric:
                    return NpgsqlDbType.Numeric;
                case DbType.Xml:
                    return NpgsqlDbType.Text;
                default:
                    return NpgsqlDbType.Varchar;
            }
        }
        /// <summary>
        /// Total mapping from DbType to SqlDbType; Date and DateTime both give DateTime, the string
        /// kinds give NChar or VarChar, and unlisted values give NChar.
        /// </summary>
        public static SqlDbType DbType2SqlDbType(DbType dbType)
        {
            switch (dbType)
            {
                case DbType.AnsiString:
                    return SqlDbType.VarChar;
                case DbType.AnsiStringFixedLength:
                    return SqlDbType.VarChar;
                case DbType.Binary:
                    return SqlDbType.Binary;
                case DbType.Boolean:
                    return SqlDbType.Bit;
                case DbType.Byte:
                    return SqlDbType.TinyInt;
                case DbType.Currency:
                    return SqlDbType.Money;
                case DbType.Date:
                    return SqlDbType.DateTime;
                case DbType.DateTime:
                    return SqlDbType.DateTime;
                case DbType.Decimal:
                    return SqlDbType.Decimal;
                case DbType.Double:
                    return SqlDbType.Float;
                case DbType.Guid:
                    return SqlDbType.UniqueIdentifier;
                case DbType.Int16:
                    return SqlDbType.SmallInt;
                case DbType.Int32:
                    return SqlDbType.Int;
                case DbType.Int64:
                    return SqlDbType.BigInt;
                case DbType.Object:
                    return SqlDbType.Variant;
                case DbType.SByte:
                    return SqlDbType.SmallInt;
                case DbType.Single:
                    return SqlDbType.Float;
                case DbType.String:
                    return SqlDbType.NChar;
                case DbType.StringFixedLength:
                    return SqlDbType.NChar;
                case DbType.Time:
                    return SqlDbType.Time;
                case DbType.UInt16:
                    return SqlDbType.SmallInt;
                case DbType.UInt32:
                    return SqlDbType.Int;
                case DbType.UInt64:
                    return SqlDbType.BigInt;
                case DbType.VarNumeric:
                    return SqlDbType.Decimal;
                case DbType.Xml:
                    return SqlDbType.Xml;
                default:
                    return SqlDbType.NChar;
            }
        }
        /// <summary>
        /// Maps eight .NET types onto DbType by exact Type equality, so nullable forms such as int?
        /// do not match and, like every other unlisted type, fall to String.
        /// </summary>
        public static DbType Type2DbType(Type t)
        {
            if (t == typeof(string))
            {
                return DbType.String;
            }

            if (t == typeof(DateTime))
            {
                return DbType.DateTime;
            }

            if (t == typeof(double))
            {
                return DbType.Double;
            }

            if (t == typeof(long))
            {
                return DbType.Int64;
            }

            if (t == typeof(int))
            {
                return DbType.Int32;
            }

            if (t == typeof(short))
            {
                return DbType.Int16;
            }

            if (t == typeof(decimal))
            {
                return DbType.Decimal;
            }

            if (t == typeof(bool))
            {
                return DbType.Boolean;
            }

            // Fallback for types not checked above, such as Guid or byte[].
            return DbType.String;
        }

     
            /// <summary>
            /// Differs from Type2DbType in two results: DateTime maps to DbType.Date, and unknown
            /// types map to DbType.Object instead of String.
            /// </summary>
            public static DbType Type2DbType2(Type t)
            {
                if (t == typeof(string))
                {
                    return DbType.String;
                }

                if (t == typeof(DateTime))
                {
                    return DbType.Date   ;
                }

                if (t == typeof(double))
                {
                    return DbType.Double;
                }

                if (t == typeof(long))
                {
                    return DbType.Int64;
                }

                if (t == typeof(int))
                {
                    return DbType.Int32;
                }

                if (t == typeof(short))
                {
                    return DbType.Int16;
                }

                if (t == typeof(decimal))
                {
                    return DbType.Decimal;
                }

                if (t == typeof(bool))
                {
                    return DbType.Boolean;
                }

                return DbType.Object;
            }
        /// <summary>
        /// Maps .NET types onto NpgsqlDbType by exact equality; besides the basic scalars it covers
        /// TimeSpan as Time and byte[] as Bytea.
        /// </summary>
        public static NpgsqlDbType Type2NpgsqlType(Type t)
        {
            if (t == typeof(string))
            {
                return NpgsqlDbType.Varchar;
            }

            if (t == typeof(DateTime))
            {
                return NpgsqlDbType.Timestamp;
            }

            if (t == typeof(double))
            {
                return NpgsqlDbType.Double;
            }

            if (t == typeof(long))
            {
                return NpgsqlDbType.Bigint;
            }

            if (t == typeof(int))
            {
                return NpgsqlDbType.Integer;
            }

            // A byte (ANALKONTZL2's months) goes as a smallint: PostgreSQL has no one-byte number.
            if (t == typeof(short) || t == typeof(byte))
            {
                return NpgsqlDbType.Smallint;
            }

            if (t == typeof(decimal))
            {
                return NpgsqlDbType.Numeric;
            }

            if (t == typeof(bool))
            {
                return NpgsqlDbType.Boolean;
            }

            if (t == typeof(TimeSpan))
            {
                return NpgsqlDbType.Time;
            }

            if (t == typeof(byte[]))
            {
                return NpgsqlDbType.Bytea;
            }

            // Any other type gets the enum's zero value, so callers receive a valid NpgsqlDbType
            // rather than an error.
            return default(NpgsqlDbType);
        }
        #endregion

        /// <summary>
        /// Entry point for errors raised while saving through a panel; Npgsql errors get specific
        /// messages, and other exceptions show their text and stack trace.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        internal static void ProcessException(Exception ex, MyControlPanel panel)
        {
			// Exceptions for which SqlException.IsKnownSqlException returns true are dropped here
			// with no message.
			if (SqlException.IsKnownSqlException(ex)) return;
            NpgsqlException nex = ex as NpgsqlException;
            if (nex != null)
            {
                ProcessNpgsqlException(nex, panel);
                return;
            }
            Messages.ShowError(ex.Message + "\n" + ex.StackTrace, "Rekord nie może zostać zapisany", true);
        }

        /// <summary>
        /// Reads the SQLSTATE from the start of the message and shows a message for not-null,
        /// foreign key, unique and check violations, mapping column names to the panel's captions
        /// where it can.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private static void ProcessNpgsqlException(NpgsqlException ex, MyControlPanel panel)
        {
            const string commonError = "Bieżąca operacja nie może zostać dokończona";
            // Takes the text before the first colon; for a message such as "23505: duplicate key
            // value violates unique constraint ..." this is "23505", which parses to 23505.
            string codeAndMessage = ex.Message.ToString().Split(':')[0];
            int errorCode;
            // Codes with letters, such as P0001 raised by a procedure, do not parse as numbers and
            // are handled as code 0 below.
            if (!Int32.TryParse(codeAndMessage, out errorCode))
                errorCode = 0;
            if (errorCode == 0)
            {   //brak kodu błędu
                // A P0001 error carries a message written by a database procedure, so it is shown
                // to the user as is instead of as an SQL error.
                if (codeAndMessage.Contains("P0001")) //wyjątek z procedury zwykły
                {
                    Messages.ShowMessage(ex.Message, "Komunikat");
                }
                else if (codeAndMessage == "P0001")//wyjątek SIGNAL
                {
                    Messages.ShowMessage(ex.Message, "Komunikat");
                }
                else Messages.ShowError(commonError, "Błąd SQL", ex.Message + "\n\n" + ex.StackTrace, true);
                return;
            }
            switch (errorCode)
            {
                // Not-null violation: the first double-quoted name in the message is the column,
                // for example "nazwa" in: null value in column "nazwa" violates not-null
                // constraint.
                case 23502: // null value in column violates not-null constraint
                    {
                        int idxStart = ex.Message.IndexOf("\"", StringComparison.Ordinal);
                        int idxStop = ex.Message.IndexOf("\"", idxStart + 1, StringComparison.Ordinal);
                        string columnName = ex.Message.Substring(idxStart + 1, idxStop - idxStart - 1);
                        ColumnParams cp;
                        // When the panel knows the column, its caption (Tekst) replaces the raw
                        // column name in the message.
                        if (panel.PanelParams.Columns.TryGetValue(columnName, out cp))
                            columnName = cp.Tekst;
                        Messages.ShowError("Pole '" + columnName + "' musi zostać wypełnione",
                                           "Rekord nie może zostać zapisany", ex.Message + "\n\n" + ex.StackTrace, true);
                        break;
                    }
                // Foreign key violation: looks up the two tables of the constraint and shows them
                // as "referenced -> referencing".
                case 23503: // foreign key violation
                    {
                        // "constraint " is 11 characters, so adding 11 lands on the opening quote,
                        // and the name starts one character later; the variable relname holds the
                        // constraint name.
                        int idxStart = ex.Message.IndexOf("constraint \"", StringComparison.Ordinal) + 11;
                        int idxStop = ex.Message.IndexOf("\"", idxStart + 1, StringComparison.Ordinal);
                        string relname = ex.Message.Substring(idxStart + 1, idxStop - idxStart - 1);
                        // For each side the table comment from obj_description is used, or the
                        // table name from pg_class when there is no comment; confrelid is the
                        // referenced table and conrelid the referencing one.
                        string cmdText = "select coalesce(obj_description((select confrelid from pg_constraint WHERE conname = @conname limit 1), 'pg_class')," +
                               "( SELECT relname FROM pg_class where oid=(select confrelid from pg_constraint  WHERE conname = @conname limit 1))) || ' -> ' ||coalesce(obj_description((select conrelid from pg_constraint WHERE conname = @conname limit 1), 'pg_class')," +
                               "( SELECT relname FROM pg_class where oid=(select conrelid from pg_constraint WHERE conname = @conname limit 1)))";
                        IDbCommand dbCmdConstraintDef = GetCommand(cmdText);
                        // If the lookup fails or returns nothing, the message falls back to
                        // showing the raw constraint name.
                        string constraintdef = relname;
                        try
                        {
                            AddDataParameter(dbCmdConstraintDef, "conname", relname);
                            object obj = dbCmdConstraintDef.ExecuteScalar();
                            if (obj != null)
                                constraintdef = obj.ToString();
                        }
                        catch (Exception ex2)
                        {

                            // A failed lookup is reported on its own, and the violation message
                            // below is still shown.
                            Messages.ShowError("Blad 23503 w ProcessNpgsqlException", ex2, true);
                        }
                        Messages.ShowMessage("Operacja narusza integralność pomiędzy tabelami\n" + constraintdef,
                                             "Operacja nie może zostać wykonana", ex.Message + "\n\n" + ex.StackTrace);
                        break;
                    }
                // Unique violation: gets the constraint name from the first quoted text, lists its
                // columns and shows their panel captions.
                case 23505: // unique constraint violation
                    {
                        int idxStart = ex.Message.IndexOf("\"", StringComparison.Ordinal);
                        int idxStop = ex.Message.IndexOf("\"", idxStart + 1, StringComparison.Ordinal);
                        string constraintName = ex.Message.Substring(idxStart + 1, idxStop - idxStart - 1);

                        var cmdText = new StringBuilder();
                        // For primary key or unique constraints ('p','u'), generate_series walks
                        // each position of conkey, the matching live attributes are ordered by
                        // attnum, and comma_concat joins them, so the result looks like
                        // "(kod,rok)"; other constraint types give NULL.
                        cmdText.AppendLine("SELECT \tCASE ")

                               .AppendLine("WHEN ct.contype IN ('p','u')THEN ")

                               .AppendLine("'('||\t(SELECT comma_concat(attname) FROM  ")
                               
                               .AppendLine("\t(SELECT (attname) FROM pg_attribute att ")
                               
                               .AppendLine("\t\t\tWHERE attrelid = conrelid ")
                               
                               .AppendLine("\t\t\tAND attnum IN ( ")
                               
                               .AppendLine("\t\t\t\tSELECT s.ar[s.lp] FROM ( ")
                               
                               .AppendLine("\t\t\t\t\tSELECT\tgenerate_series(1, array_upper(conkey, 1)) AS lp, conkey as ar) s ")
                               
                               .AppendLine("\t\t\t) ")
                               
                               .AppendLine("\t\t\tAND attisdropped IS FALSE ")
                               
                               .AppendLine("\t\t\tORDER BY attnum) foo) ")
                               
                               .AppendLine("||')' ")
                               
                               .AppendLine("end as def ")
                               
                               .AppendLine("FROM pg_constraint ct ")
                               
                               .Append("WHERE conname = @conname ");
                        IDbCommand dbCmdConstraintDef = GetCommand(cmdText.ToString());
                        // Starts empty, so if the lookup fails the message names no columns.
                        string constraintdef = "";
                        try
                        {
                            AddDataParameter(dbCmdConstraintDef, "conname", constraintName);
                            object obj = dbCmdConstraintDef.ExecuteScalar();
                            if (obj != null)
                                constraintdef = obj.ToString();
                        }
                        catch (Exception ex2)
                        {

                            Messages.ShowError("Blad 23505 w ProcessNpgsqlException", ex2, true);
                        }
                        // Removing the parentheses and splitting on commas turns "(kod,rok)" into
                        // "kod" and "rok".
                        constraintdef = constraintdef.Replace(")", "").Replace("(", "");
                        var sbColumnNames = new StringBuilder();
                        string[] columnNames = constraintdef.Split(',');
                        foreach (string columnName in columnNames)
                        {
                            ColumnParams cp;
                            // Columns the panel does not define are left out of the list, and the
                            // captions that remain are joined with ", ".
                            if (panel.PanelParams.Columns.TryGetValue(columnName, out cp))
                            {
                                if (sbColumnNames.Length == 0)
                                    sbColumnNames.Append(cp.Tekst);
                                else sbColumnNames.Append(", ").Append(cp.Tekst);
                            }
                        }
                        Messages.ShowError(String.Format("Wartości w następujących polach nie mogą się powtarzać: {0}", sbColumnNames),
                                           "Rekord nie może zostać zapisany", ex.Message + "\n\n" + ex.StackTrace, true);

                        break;
                    }
                // 23514 is PostgreSQL's check constraint violation; the user is told that table
                // constraints block the save, without naming the constraint.
                case 23514:
                    {
                        Messages.ShowError("Ograniczenia nałożone na tabelę nie pozwalają na zapis rekordu", 
                            "Rekord nie może zostać zapisany", ex.Message + "\n\n" + ex.StackTrace, true);
                    } break;
                // Any other numeric SQLSTATE gets the generic message, with the server text and
                // stack trace as details.
                default:
                    Messages.ShowError(commonError, "Błąd SQL", ex.Message + "\n\n" + ex.StackTrace, true);
                    break;
            }
        }

        /// <summary>
        /// Finds another non-idle backend of the same login from the same client address and asks
        /// the server to cancel its running query; only the first row found is cancelled.
        /// </summary>
        public static void TerminateHungQueries()
        {
            if (currConn == null)
                return;
            // The server version string picks between two column layouts of pg_stat_activity.
            string sdata = ((NpgsqlConnection)CurrConn).PostgreSqlVersion.ToString();
            string cmdString;
            // This form uses procpid and current_query, with '<IDLE>' marking an idle session.
            if (sdata.Contains("9.1") || sdata.Contains("8.2") )
            {
                cmdString =
                    @"select procpid, usename::text from pg_stat_activity
                                    where client_addr = (select  client_addr  from pg_stat_activity where procpid = pg_backend_pid())
                                    AND  procpid <> pg_backend_pid()
                                    AND usename = @login
                                    AND current_query <> '<IDLE>'";
            }
            else
            {
                // This form uses pid and state, with 'idle' marking an idle session.
                cmdString =
                    @"select pid, usename::text from pg_stat_activity
                                            where client_addr = (select  client_addr  from pg_stat_activity where pid = pg_backend_pid())
                                            AND  pid <> pg_backend_pid()
                                            AND usename = @login
                                            AND state <> 'idle' ";
            }

            // This local variable hides the static Pid property, so the property is never changed
            // here.
            int Pid = 0;
            using (IDbCommand searchHungQueries = GetCommand(cmdString))
            {
                // A null login becomes an empty string, so the parameter always has a value.
                AddDataParameter(searchHungQueries, "login", UserDataProvider.UserLogin ?? string.Empty);
                using (IDataReader reader = searchHungQueries.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        object temp = reader[0];
                        // Only a positive int is accepted, so a non-int value or a null from the
                        // reader leaves Pid at 0 and nothing is cancelled.
                        if (temp is int && (int)temp > 0)
                        {
                            Pid = (int)temp;
                        }
                    }
                }
            }
            if (Pid > 0)
            {
                // pg_cancel_backend stops the running query but leaves the session open; the pid
                // is an int, so the text becomes, say, "select pg_cancel_backend(4242)".
                using (IDbCommand terminatePgProcess = GetCommand(String.Format(@"select pg_cancel_backend({0})", Pid)))
                {
                    terminatePgProcess.ExecuteNonQuery();
                }
            }
 
        }





        /// <summary>
        /// Returns a column name to type map for a PostgreSQL table given as "schema.table" or
        /// "table", with precision, scale and default expression; SQL Server and other DBMS values
        /// give null.
        /// </summary>
        public static Dictionary<string, ColumnType> GetColumnTypes(string from)
        {
            var dict = new Dictionary<string, ColumnType>();
            string schemaName, tableName;
            switch (DbmsType)
            {
                case DBMSType.PostgreSQL:
                    // Splits at the first dot: "kadry.osoby" gives schema "kadry" and table
                    // "osoby", and a name without a dot is looked up in "public".
                    int i = from.IndexOf('.');
                    if (i > -1)
                    {
                        schemaName = from.Substring(0, i).Trim();
                        tableName = from.Substring(i + 1).Trim();
                    }
                    else
                    {
                        schemaName = "public";
                        tableName = from.Trim();
                    }

                    // Reads each live user column (attnum > 0, not dropped) with its formatted
                    // type, such as "numeric(10,2)", and its default expression only for columns
                    // that are not generated.
                    var cmdGetColsType = new StringBuilder(
                        "SELECT attname, format_type(t.oid, att.atttypmod) AS displaytypname, CASE WHEN att.attgenerated = '' THEN pg_get_expr(def.adbin, def.adrelid) END ")
                        .Append("FROM pg_attribute att ")
                        .Append("JOIN pg_type t ON t.oid=att.atttypid ")
                        .Append("JOIN pg_class c ON c.oid=attrelid ")
                        .Append("JOIN pg_namespace n ON n.oid=relnamespace ")
                        .Append("LEFT OUTER JOIN pg_type b ON b.oid=t.typbasetype ")
                        .Append("LEFT OUTER JOIN pg_attrdef def ON adrelid=attrelid AND adnum=attnum ")
                        .Append("WHERE attnum > 0 AND NOT attisdropped AND ")
                        .Append("n.nspname = @schema AND relname ~* @pattern");


                    using (NpgsqlCommand cmd = new NpgsqlCommand(cmdGetColsType.ToString(),
                        CurrConn as NpgsqlConnection))
                    {
                        cmd.Parameters.AddWithValue("schema", schemaName);
                        // The name is matched as an anchored regular expression with ~*, which
                        // ignores case, so "Osoby" matches the table osoby.
                        cmd.Parameters.AddWithValue("pattern", "^" + tableName + "$");
                        using (var rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                // -1 marks precision or scale as unknown for types handled by none
                                // of the cases below.
                                short p = -1;
                                short s = -1;
                                string type = rdr.GetString(1);
                                switch (type)
                                {
                                    // Integer types get fixed precisions with scale 0: bigint 18,
                                    // integer 9, smallint 4.
                                    case "bigint":
                                        p = 18;
                                        s = 0;
                                        break;
                                    case "integer":
                                        p = 9;
                                        s = 0;
                                        break;
                                    case "smallint":
                                        p = 4;
                                        s = 0;
                                        break;
                                    default:
                                        // Reuses i from the schema split; here it holds the
                                        // position of '(' in the type text.
                                        i = type.IndexOf('(');
                                        if (i > -1)
                                        {
                                            int j = type.IndexOf(')');
                                            // "numeric(10,2)" gives precision 10 and scale 2,
                                            // while "character varying(50)" gives precision 50 and
                                            // leaves scale at -1.
                                            string[] ps = type.Substring(i + 1, j - i - 1).Split(',');
                                            if (ps.Length==2)
                                            {
                                                p = Int16.Parse(ps[0]);
                                                s = Int16.Parse(ps[1]);
                                            }

                                            else p = Int16.Parse(ps[0]);




                                        }
                                        // A plain "numeric" with no modifier is given precision 17
                                        // and scale 2; other types without parentheses keep -1 for
                                        // both.
                                        if (i == -1)
                                            if (type == "numeric")
                                            {
                                                p = 17;
                                                s = 2;
                                            }
                                        break;
                                }
                                var newType = new ColumnType
                                    {
                                        Prec = p,
                                        Scale = s,
                                        Name = type,
                                        Default = rdr.IsDBNull(2) ? null : rdr.GetString(2)
                                    };
                                // The column name from attname is the key.
                                dict.Add(rdr.GetString(0), newType);
                            }
                            rdr.Close();
                        }
                    }
                    break;
                // SQL Server has no lookup here and returns null, as the default case does.
                case DBMSType.MsSQLServer:
                    return null;
                 default:
                    return null;
            }
            return dict;
        }

        /// <summary>
        /// Replaces the shared connection: closes the old one, stores a Clone of the settings,
        /// takes the DBMS type from them, opens the new connection and records its server process
        /// ID.
        /// </summary>
        public static void InitializeDbConnection(NpgsqlConnectionString npgsqlConnectionString)
        {
            CloseConnection();
            // The stored value is a Clone, not the caller's object, so later ChangeDatabase and
            // AuthenticateUser calls change the stored settings only.
            connString = (NpgsqlConnectionString)npgsqlConnectionString.Clone();
            // DbmsType must be set before GetConnection, which reads it to pick the provider.
            DbmsType = connString.DBMSType;
            currConn = GetConnection(connString.ToString());
            currConn.Open();
            // The cast assumes an Npgsql connection, which GetConnection returns when the settings
            // say PostgreSQL.
            Pid = ((NpgsqlConnection)currConn).ProcessID;
        }

        /// <summary>
        /// Closes and disposes the shared connection, then clears the field so CurrConn and
        /// ConnTest see no connection.
        /// </summary>
        public static void CloseConnection()
        {
            CloseConnection(currConn);
            currConn = null;
        }

        /// <summary>
        /// Reads the field directly, so unlike CurrConn it runs no ConnTest and shows no dialogs.
        /// </summary>
        public static bool IsConnectionOpen()
        {
            return currConn != null &&
                   currConn.State == ConnectionState.Open;
        }

        /// <summary>
        /// Closes only an open connection, then always disposes; a null argument is ignored.
        /// </summary>
        private static void CloseConnection(IDbConnection conn)
        {
            if (conn != null)
            {
                if (conn.State == ConnectionState.Open)
                {
                    conn.Close();
                }
                conn.Dispose();
            }
        }

        /// <summary>
        /// Lists PostgreSQL databases with their descriptions into a DataTable, ordered by
        /// description; the name filter depends on Program.Demo.
        /// </summary>
        public static DataTable GetDatabases()
        {
            var data = new DataTable();
            using (IDbCommand cmd = GetCommand())
            {
                if (DbmsType == DBMSType.PostgreSQL)
                {
                    // Demo mode lists databases whose names start with "edend", normal mode those
                    // starting with "edenz".
                    if (Program.Demo)
                        cmd.CommandText = ("SELECT CAST(datname AS varchar) as db, " +
                                           "(select description FROM pg_shdescription WHERE objoid = db.oid) as descr " +
                                           "FROM pg_database db LEFT OUTER JOIN " +
                                           "pg_tablespace ta ON db.dattablespace=ta.OID " +
                                           "WHERE datname LIKE 'edend%' ORDER BY descr ");
                    else cmd.CommandText = ("SELECT CAST(datname AS varchar) as db, " +
                                            "(select description FROM pg_shdescription WHERE objoid = db.oid) as descr " +
                                            "FROM pg_database db LEFT OUTER JOIN " +
                                            "pg_tablespace ta ON db.dattablespace=ta.OID " +
                                            "WHERE datname LIKE 'edenz%' ORDER BY descr ");
                }
                // The adapter's provider comes from the command's runtime type, and Fill opens and
                // closes the connection itself only when it is closed.
                using (DbDataAdapter adapter = GetDataAdapter(cmd))
                {
                    adapter.Fill(data);
                }
            }
            return data;
        }
        /// <summary>
        /// Switches the live connection first and then records the name in connString, so
        /// connections later built from connString, as in AuthenticateUser, use the same database.
        /// </summary>
        public static void ChangeDatabase(string databaseName)
        {
            currConn.ChangeDatabase(databaseName);
            connString.Database = databaseName;
        }
        /// <summary>
        /// Checks a login by opening a new connection with the stored settings; with setActive it
        /// becomes the shared connection, otherwise it is closed at once. Any failure returns
        /// false.
        /// </summary>
        public static bool AuthenticateUser(string user, string password, bool setActive)
        {
            connString.UserId = user;
            // The value sent as the password is Cryptograph.Md5 applied twice, not the text typed,
            // so the server-side password must equal that double hash.
            connString.Password = Cryptograph.Md5(Cryptograph.Md5(password));

            try
            {
                IDbConnection conn = GetConnection(connString.ToString());
                conn.Open();
                // The old shared connection is closed only after the new one has opened, so a
                // failed login leaves it in place, although connString keeps the new user and
                // password either way.
                if (setActive)
                {
                    CloseConnection();
                    currConn = conn;
                    Pid = ((NpgsqlConnection)conn).ProcessID;
                }
                else
                {
                    // A check-only login does not keep its connection.
                    CloseConnection(conn);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Client certificate given to PostgreSQL connections built by GetConnection; null means
        /// none is supplied.
        /// </summary>
        private static X509Certificate2 cert = null;
        /// <summary>
        /// Affects only connections created after this call, through the hook set up in
        /// GetConnection.
        /// </summary>
        public static void SetCertificate(X509Certificate2 certificate)
        {
            cert = certificate;
        }

        /// <summary>
        /// MD5 of "host:port" of the active connection, so host srv on port 5432 hashes "srv:5432";
        /// reading CurrConn twice runs ConnTest twice.
        /// </summary>
        public static string ConnectionHash
        {
            get
            {
                return Cryptograph.Md5(string.Format("{0}:{1}", ((NpgsqlConnection)CurrConn).Host, ((NpgsqlConnection)CurrConn).Port));
            }
        }
	}
}
