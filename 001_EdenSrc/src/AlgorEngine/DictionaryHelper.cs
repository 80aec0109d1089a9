/*
 * Reads and writes string values in a key–value dictionary table, with null keys and values stored
 * as empty strings.
 */
using Eden.Src.Sql;

namespace Eden.Src.AlgorEngine
{
    public static class DictionaryHelper
    {
        public static string Get(string key)
        {
            using (var cmd = DbFactory.GetCommand("SELECT value FROM dictionary WHERE key = :key"))
            {
                DbFactory.AddDataParameter<string>(cmd, "key", key ?? string.Empty);
                // ExecuteScalar gives null when no row matches, so a missing key returns null.
                return (string)cmd.ExecuteScalar();
            }
        }

        public static void Set(string key, string value)
        {
            // PostgreSQL upsert that inserts a new key or replaces the value of an existing one;
            // it relies on a unique constraint on key.
            using (var cmd = DbFactory.GetCommand(@"INSERT INTO dictionary(key, value) VALUES(:key, :value) ON CONFLICT(key) DO UPDATE SET value = EXCLUDED.value"))
            {
                DbFactory.AddDataParameter<string>(cmd, "key", key ?? string.Empty);
                DbFactory.AddDataParameter<string>(cmd, "value", value ?? string.Empty);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
