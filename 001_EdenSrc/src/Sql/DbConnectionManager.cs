/*
 * Keeps one open database connection per integer key in a static map. Opening a key first closes
 * whatever it held. A connection is stored only after Open succeeds.
 */
using System.Collections.Generic;
using System.Data;
using Eden.Src.Crypto;

namespace Eden.Src.Sql
{
	public static class DbConnectionManager
	{
		private static readonly Dictionary<int, IDbConnection> dbConnections = new Dictionary<int, IDbConnection>();

		public static IDbConnection GetConnection(int key)
		{
			IDbConnection connection;
			if (!dbConnections.TryGetValue(key, out connection))
			{
				return null;
			}
			return connection;
		}

		public static void OpenConnectionString(int key, string type, string connectionString)
		{
			CloseConnection(key);

			// Only "MS" selects SQL Server; any other type, including null, means PostgreSQL.
			DBMSType dbType = DBMSType.PostgreSQL;
			if (type == "MS")
			{
				dbType = DBMSType.MsSQLServer;
			}
			IDbConnection dbConnection = DbFactory.GetConnection(connectionString, dbType);
			try
			{
				dbConnection.Open();
			}
			catch
			{
				// The key stays absent after a failed open, because CloseConnection already
				// removed it.
				dbConnection.Dispose();
				throw;
			}
			dbConnections[key] = dbConnection;
		}

		public static void OpenConnection(int key, string type)
		{
			CloseConnection(key);

			DBMSType dbType = DBMSType.PostgreSQL;
			if (type == "MS")
			{
				dbType = DBMSType.MsSQLServer;
			}
			var query = $"select connect_string from iksys.my_connect where kod={key}";
			var cmd = DbFactory.GetCommand(query);
			// The stored connection string is hex-encoded ciphertext looked up by the key.
			var connectString = Cryptograph.DecryptFromHex((string)cmd.ExecuteScalar());
			IDbConnection dbConnection = DbFactory.GetConnection(connectString, dbType);
			try
			{
				dbConnection.Open();
			}
			catch
			{
				dbConnection.Dispose();
				throw;
			}
			dbConnections[key] = dbConnection;
		}

		public static void CloseConnection(int key)
		{
			IDbConnection connection;
			if (dbConnections.TryGetValue(key, out connection))
			{
				// Removed before Close, so the entry is gone even if closing throws.
				dbConnections.Remove(key);
				connection.Close();
				connection.Dispose();
			}
		}
	}
}
