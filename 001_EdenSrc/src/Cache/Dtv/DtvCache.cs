/*
 * Keeps a local SQLite copy of server tables so lookups can be answered without a round trip to
 * the server. ReadDtv opens a per-company file and creates the `tables` catalog. LoadDt pulls a
 * table through DbFactory: in full on first load, or later only the ids the server's
 * `<table>_arch` marks as changed since the catalog timestamp. GetDt, GetRow and the query helpers
 * then read only the local file. All members share one static connection that ReadDtv opens and
 * SaveDtv or RefreshDtvRun close; EnsureConnection runs only via HasTable, so most readers expect
 * ReadDtv to have run first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dict;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.Cache.Dtv
{
    /// <summary>
    ///     Pamięć Podręczna Danych Wyszukiwania
    /// </summary>
    public static class DtvCache
    {
        #region Zmiene czlonkowskie

        /// <summary>
        /// The single connection shared by every member; null means not opened yet or already
        /// closed by SaveDtv or RefreshDtvRun.
        /// </summary>
        private static SQLiteConnection connection;

        #endregion

        #region Sql

        /// <summary>
        /// Builds a unified counterparty list on top of the cached tables: 'K' rows take data from
        /// kontr, while 'P' and 'Z' rows take it from ka_perso with a kind-specific number. nip
        /// falls back in order, e.g. a 'P' row with null nip gets nr_pridep. In SQLite `||` with
        /// NULL yields NULL, so the coalesces drop missing name parts: nazwisko 'A' and imie 'B'
        /// give 'A B', and imie NULL gives just 'A' after trim.
        /// </summary>
        private const string KontrPersoView = @" CREATE VIEW IF NOT EXISTS v_kontr_perso AS 
                        select  k_p.id, k_p.kp as zlepr , coalesce(k.nip, k.nr_kontr, k.skrot) as nip, k.nr_kontr as nr_kp, k.skrot
                        from kontr_perso k_p
                        inner join kontr k on (k.id = k_p.id_kontr)
                        where k_p.kp = 'K' 
                        union
                        select  k_p.id, k_p.kp as zlepr, case when k_p.kp='P' then coalesce(p.nip,p.nr_pridep)
            								  when k_p.kp='Z' then coalesce(p.nip,p.nr_pridez)
            								  end as nip,
            								  case when k_p.kp='P' then p.nr_pridep
            									  when k_p.kp='Z' then p.nr_pridez
            								  end as nr_kp,
            				trim(coalesce(p.nazwisko || ' ','') || coalesce(p.imie || ' ','')) as skrot
                        from kontr_perso k_p
                        inner join ka_perso p on (p.id = k_p.id_perso)
                        where (k_p.kp = 'P' or k_p.kp = 'Z') 
                        order by zlepr,skrot
                       ";

        #endregion

        /// <summary>
        /// True only while LoadDt is between its start and its finally block; the early return for
        /// skipped tables never sets it.
        /// </summary>
        public static bool IsBusy { get; private set; }

        /// <summary>
        /// Builds one cache file per IdFirm, Oddzial, Oid and connection hash, so caches for
        /// different companies or servers never share tables. For example, a local path P gives
        /// P\db\eden_1_2_3_H.db. If the provider returns null, the "db" folder is resolved relative
        /// to the working directory.
        /// </summary>
        private static string GetFileName()
        {
            var localAppPath = LocalAppPathProvider.GetLocalPath();
            var dbPath = Path.Combine(localAppPath ?? String.Empty, "db");
            // CreateDirectory does nothing when the folder already exists, so this is harmless on
            // every call.
            Directory.CreateDirectory(dbPath);
            var fileName =
                String.Format("{0}\\eden_{1}_{2}_{3}_{4}.db", dbPath, CompanyDataProvider.IdFirm,
                              CompanyDataProvider.Oddzial, CompanyDataProvider.Oid, DbFactory.ConnectionHash);

            return fileName;
        }

        /// <summary>
        ///     Uruchomienie pamięci podręcznej danych wyszukiwania
        /// </summary>
        public static void ReadDtv()
        {
            try
            {
                // SQLite creates the file if it is missing, so a first run starts with an empty
                // cache.
                connection =
                   new SQLiteConnection("Data Source=" + GetFileName() + ";Version=3;");
                connection.Open();

                // `tables` holds one row per cached table: the symbol column used by GetDt(string)
                // and the time of the last load, which drives the delta load in LoadDt.
                using (
                    var cmd =
                        new SQLiteCommand(
                            @"CREATE TABLE IF NOT EXISTS tables (
	                            name text PRIMARY KEY,
                                pole_sl text,
	                            timestamp datetime NOT NULL
                              ) WITHOUT ROWID;", connection))
                {
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception exc)
            {
                // On failure the error is shown to the user instead of being thrown, so callers
                // keep running without a cache.
                connection?.Close();
                connection?.Dispose();
                Messages.ShowError("Błąd DTV.ReadDtv", exc);
            }
        }

        /// <summary>
        /// Opens the cache lazily, but only when the field is still null.
        /// </summary>
        private static void EnsureConnection()
        {
            if (connection == null)
            {
                ReadDtv();
            }
        }

        /// <summary>
        ///     Sprawdza czy istnieje tablica w pamięci podęcznej
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public static bool HasTable(string tableName)
        {
            EnsureConnection();
            try
            {
                using (
                    var cmd =
                        new SQLiteCommand(
                            "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = $name;",
                            connection))
                {
                    cmd.Parameters.AddWithValue("name", tableName);
                    var value = (long) cmd.ExecuteScalar();
                    return (value == 1);
                }
            }
            catch (Exception exc)
            {
                Messages.ShowError("Błąd DTV.HasTable (" + tableName + ")", exc);
            }
            return false;
        }

        /// <summary>
        /// Returns the last load time stored for the table. If there is no catalog row, unboxing
        /// the null scalar throws, the error is shown, and DateTime.MinValue comes back, so the
        /// delta covers every archived change.
        /// </summary>
        private static DateTime TableTimestamp(string tableName)
        {
            try
            {
                using (
                    var cmd =
                        new SQLiteCommand("SELECT timestamp FROM tables WHERE name = $name;", connection))
                {
                    cmd.Parameters.AddWithValue("name", tableName);
                    return (DateTime)cmd.ExecuteScalar();
                }
            }
            catch (Exception exc)
            {
                Messages.ShowError("Błąd DTV.TableTimeStamp (" + tableName + ")", exc);
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// A stored NULL comes back as DBNull, whose ToString is the empty string. A missing
        /// catalog row makes ToString throw, so the error is shown and the result is also empty,
        /// which LoadDt reads as no symbol index.
        /// </summary>
        private static string TablePoleSl(string tableName)
        {
            try
            {
                using (
                    var cmd =
                        new SQLiteCommand("SELECT pole_sl FROM tables WHERE name = $name;", connection))
                {
                    cmd.Parameters.AddWithValue("name", tableName);
                    return cmd.ExecuteScalar().ToString();
                }
            }
            catch (Exception exc)
            {
                Messages.ShowError("Błąd DTV.TableTimeStamp (" + tableName + ")", exc);
            }
            return String.Empty;
        }

        /// <summary>
        /// These tables are loaded even when the user has switched the cache off.
        /// </summary>
        private static readonly HashSet<string> alwaysLoadTables = new HashSet<string> {"sl_vat", "mg_rejestry", "mg_magazyny"};

        /// <summary>
        ///     Ładuje (lub odświerza) tablicę dla aktualnych połączeń
        /// </summary>
        /// <param name="tabela">Tablica do załadowania</param>
        /// <param name="poleSl">Symboliczny wskaźnik do rekordu</param>
        /// <param name="indices"></param>
        public static void LoadDt(string tabela, string poleSl, string[] indices = null)
        {
            if (!UserDataProvider.UseCache && !alwaysLoadTables.Contains(tabela))
            {
                return;
            }
            IsBusy = true;

            // Null filters mean a full load: DeleteRows returns at once and LoadRows selects every
            // row.
            string where = null;
            string whereDeleted = null;
            // Wykonywane tzw. deltaload, czyli ładowanie/odświerzenie tylko części niezbednych danych
            if (HasTable(tabela))
            {
                // The ::timestamp cast is server syntax, so both filters are run through DbFactory
                // and never against SQLite. For example, with lastLoaded T, an archive row for id
                // 5 with startdate after T and enddate NULL reloads id 5, and if its operation is
                // 'D' the local id 5 is deleted.
                DateTime lastLoaded = TableTimestamp(tabela);
                where = String.Format("WHERE id IN (SELECT DISTINCT id FROM {0}_arch WHERE startdate > '{1}'::timestamp AND enddate IS NULL)", tabela, lastLoaded);
                whereDeleted = String.Format("SELECT DISTINCT id FROM {0}_arch WHERE startdate > '{1}'::timestamp AND operation = 'D' AND enddate IS NULL", tabela, lastLoaded);
            }

            SQLiteTransaction tran = null;
            try
            {
                tran = connection.BeginTransaction();
                using (
                    var cmd =
                        new SQLiteCommand(
                            "INSERT OR REPLACE INTO tables (name, pole_sl, timestamp) VALUES ($name, $pole_sl, $timestamp)",
                            connection))
                {
                    cmd.Parameters.AddWithValue("name", tabela);
                    cmd.Parameters.AddWithValue("pole_sl", poleSl);
                    // The load time comes from GridHelper.GetCurrentTimeFromDb rather than the
                    // local clock, the same source the archive filter later compares against.
                    cmd.Parameters.AddWithValue("timestamp", GridHelper.GetCurrentTimeFromDb());
                    cmd.ExecuteNonQuery();
                }
                // Deletions run before loading, so a row that is both changed and deleted in the
                // window ends up as whatever the server table still returns.
                DeleteRows(tabela, whereDeleted);
                LoadRows(tabela, indices, where);
        
                // The unique index is named after the column alone. If the column holds duplicate
                // values, SQLite refuses to create the index and the whole load is rolled back.
                if (!String.IsNullOrEmpty(poleSl))
                {    
                    using (
                            var cmd =
                                new SQLiteCommand(
                                    "CREATE UNIQUE INDEX IF NOT EXISTS "+ poleSl+"_idx ON "+ tabela + "("+poleSl+")",
                                    connection))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
               
                tran.Commit();

                // The view is created only after commit and only for kontr_perso; IF NOT EXISTS
                // keeps an existing view unchanged.
                if (tabela == "kontr_perso")
                {
                    using (
                        var cmd =
                            new SQLiteCommand(KontrPersoView, connection))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception exc)
            {
                // Proba wycofania transakcji
                if (tran != null)
                {
                    // DeleteRows and LoadRows already show their own error and rethrow, so the
                    // exception ends up here to undo the transaction, with a second message naming
                    // the transaction.
                    tran.Rollback();
                }
                Messages.ShowError("Błąd DTV.LoadDt.Transaction ("+tabela+")", exc);
            }
            finally
            {
                IsBusy = false;
            }
        }

        
        /// <summary>
        /// Removes from the local table every id that the server-side query returns. The count
        /// comes first so the progress text can show done and total, and the window is shown only
        /// when there are more than 100 rows. The single DELETE command is reused, with its
        /// parameter replaced on each row.
        /// </summary>
        private static void DeleteRows(string tabela, string query)
        {
            if (String.IsNullOrEmpty(query))
            {
                return;
            }
            try
            {
                // Ilość pobranych rekordów
                long counter = 0;

                long recordsCount;
                // Wrapping the query as a subquery lets the same id query be counted without
                // changing it.
                using (System.Data.IDbCommand pgCommand = DbFactory.GetCommand("SELECT count(*) FROM (" + query + ") AS x"))
                {
                    recordsCount = (long)pgCommand.ExecuteScalar();
                }

                using (
                    var progress =
                        new ProgressForm { ProgressText = String.Format("Kompaktowanie danych ({0}/{1} - {2})", counter, recordsCount, tabela) })
                {                    
                    if (recordsCount > 100)
                    {
                        progress.Show();
                    }
                    using (System.Data.IDbCommand pgCommand = DbFactory.GetCommand(query ?? ""))
                    {
                        using (var dr = pgCommand.ExecuteReader())
                        {
                            if (dr.GetSchemaTable() == null)
                            {
                                throw new NullReferenceException("SchemaTable is empty");
                            }
                            using (
                                                var cmd =
                                                    new SQLiteCommand("DELETE FROM " + tabela + " WHERE id = $id", connection))
                            {
                                while (dr.Read())
                                {
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("id", dr[0]);
                                    cmd.ExecuteNonQuery();
                                    counter += 1;
                                    progress.ProgressText = String.Format("Kompaktowanie danych ({0}/{1} - {2})", counter, recordsCount, tabela);
                                    if (counter%100 == 0)
                                    {
                                        // warunek dla przyśpieszenia kompaktowania
                                        // bez niego mozna czekac jakies 4 min zamiast 1.5 min
                                        Application.DoEvents();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Messages.ShowError("Błąd DTV.DeleteDT (" + tabela + ")", exc);
                // Rethrows after showing the message so that LoadDt rolls back its transaction.
                throw;
            }
        }

        /// <summary>
        /// Mirrors the server table's shape into SQLite and then copies rows. Column names and CLR
        /// types come from the reader's schema table, and names are lowercased so they match the
        /// local columns. Because CREATE TABLE uses IF NOT EXISTS, the local column set is fixed at
        /// first creation, while each later load still names every column the server returns.
        /// </summary>
        private static void LoadRows(string tabela, string[] indices, string where = null)
        {
            try
            {
                // Ilość pobranych rekordów
                long counter = 0;

                long recordsCount;
                // With a null filter, concatenation leaves just "SELECT count(*) FROM tabela ",
                // i.e. the whole table.
                using (System.Data.IDbCommand pgCommand = DbFactory.GetCommand("SELECT count(*) FROM " + tabela + " " + where))
                {
                    recordsCount = (long)pgCommand.ExecuteScalar();
                }

                using (
                    var progress =
                        new ProgressForm { ProgressText = String.Format("Ładowanie danych ({0}/{1} - {2})", counter, recordsCount, tabela) })
                {                    
                    if (recordsCount > 100)
                    {
                        progress.Show();
                    }
                    using (System.Data.IDbCommand pgCommand = DbFactory.GetCommand("SELECT * FROM " + tabela + " " + where))
                    {
                        using (var dr = pgCommand.ExecuteReader())
                        {
                            var schemaTable = dr.GetSchemaTable();
                            if (schemaTable == null)
                            {
                                throw new NullReferenceException("SchemaTable is empty");
                            }
                            // Keyed by lowercased name, so two server columns that differ only in
                            // case collapse into one, and the later one's type wins.
                            var cols = new Dictionary<string, Type>();
                            for (int i = 0; i < schemaTable.Rows.Count; i++)
                            {
                                DataRow row = schemaTable.Rows[i];

                                // ColumnName
                                string colName = ((string)row["ColumnName"]).ToLowerInvariant();

                                // DataType
                                var dataType = (Type)row["DataType"];
                                cols[colName] = dataType;
                            }

                            // WITHOUT ROWID tables must declare a primary key in SQLite, so the
                            // server table needs an id column; it is declared integer primary key.
                            // For example, columns id, nazwa (string) and kwota (decimal) become
                            // "id integer primary key, nazwa text, kwota numeric".
                            using (
                                var cmd =
                                    new SQLiteCommand(
                                        "CREATE TABLE IF NOT EXISTS " + tabela + " (" + Environment.NewLine + "\t" +
                                        String.Join("," + Environment.NewLine + "\t",
                                                    cols.Select(
                                                        x => x.Key == "id" ? "id integer primary key" : (x.Key + " " + Type2SqliteType(x.Value))).ToList())
                                        + Environment.NewLine + ") WITHOUT ROWID;", connection))
                            {
                                cmd.ExecuteNonQuery();
                            }
                            // Extra non-unique indexes are named table_column_idx; IF NOT EXISTS
                            // makes repeat loads skip existing ones.
                            if (indices != null && indices.Any())
                            {
                                foreach (var index in indices)
                                {
                                    using (
                                            var cmd =
                                                new SQLiteCommand(
                                                    "CREATE INDEX IF NOT EXISTS \"" + tabela + "_" + index + "_idx\"  ON " + tabela + " ("+index +")",
                                                    connection))
                                    {
                                        cmd.ExecuteNonQuery();
                                    }
                                }
                            }
                            // INSERT OR REPLACE keyed on id lets delta loads overwrite a changed
                            // row: a server row with id 7 replaces the local row 7 instead of
                            // failing on the primary key. Parameters are named after the columns,
                            // e.g. "$id, $nazwa".
                            using (
                                var cmd =
                                    new SQLiteCommand(
                                        "INSERT OR REPLACE INTO " + tabela + " (" + String.Join(", ", cols.Keys) + ") VALUES ($" +
                                        String.Join(", $", cols.Keys) + ")", connection))
                            {
                                while (dr.Read())
                                {
                                   
                                    // The command is reused for every row, so the previous row's
                                    // parameters must be cleared before the new ones are added.
                                    cmd.Parameters.Clear();
                                    foreach (var col in cols.Keys)
                                    {
                                        cmd.Parameters.AddWithValue(col, dr[col]);
                                    }
                                    cmd.ExecuteNonQuery();
                                    counter += 1;
                                    progress.ProgressText = String.Format("Ładowanie danych ({0}/{1} - {2})", counter, recordsCount, tabela);
                                    if (counter%100 == 0)
                                    {
                                       // warunek dla przyśpieszenia ładowania danych
                                        // bez niego mozna czekac ponad 20 min na zakonczenie a nie 5
                                        Application.DoEvents();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Messages.ShowError("Błąd DTV.LoadDT (" + tabela + ")", exc);
                // Rethrows so that LoadDt rolls back the catalog row and any deletions made in the
                // same transaction.
                throw;
            }
        }

        /// <summary>
        /// Maps CLR types to declared SQLite column types; any type not listed, such as float or
        /// byte[], becomes text. SQLite only uses the declared name for type affinity, so
        /// "datetime" and "boolean" both get NUMERIC affinity.
        /// </summary>
        private static string Type2SqliteType(Type t)
        {
            if (t == typeof(String))
            {
                return "text";
            }
            if (t == typeof(DateTime))
            {
                return "datetime";
            }
            if (t == typeof(double))
            {
                return "real";
            }
            if (t == typeof(long))
            {
                return "integer";
            }
            if (t == typeof(int))
            {
                return "integer";
            }
            if (t == typeof(short))
            {
                return "integer";
            }
            if (t == typeof(decimal))
            {
                return "numeric";
            }
            if (t == typeof(bool))
            {
                return "boolean";
            }
            return "text";
        }

        /// <summary>
        ///     Ponowne załadowanie lub odświerzenie tabeli i jej zależności.
        /// </summary>
        /// <param name="tabela">Nazwa tabeli do załadowania </param>
        public static void ReLoadDt(string tabela)
        {
            // The table keeps its symbol column, so GetDt by symbol still finds its rows.
            LoadDt(tabela, TablePoleSl(tabela));
            if (tabela == "kontr" || tabela == "ka_perso")
            {
                LoadDt("kontr_perso", null);
            }
        }

        /// <summary>
        /// Zwraca okno dialogowe danych wyszukiwania
        /// </summary>
        /// <param name="query"></param>
        /// <param name="panel"> </param>
        /// <returns></returns>
        public static IMyDictionary GetMyDictionary(string query, MyControlPanel panel)
        {
            // Builds a new dialog object on every call; nothing is kept here.
            return new MyDtvDictionary(query, panel);
        }

        /// <summary>
        ///     Zwraca rekord danych wyszukiwania
        /// </summary>
        /// <param name="tabela">Tabela</param>
        /// <param name="poleId">Id rekordu</param>
        /// <param name="mappingName"> Tablica z nazwami pól do zawartości zmiennej </param>
        /// <returns></returns>
        public static object[] GetDt(string tabela, long poleId, params string[] mappingName)
        {
            // Looks a record up by primary key; see GetRow for how a missing row is reported.
            return GetRow(tabela, mappingName, "WHERE id=$id", "id", poleId);
        }

        /// <summary>
        ///     Zwraca rekord danych wyszukiwania
        /// </summary>
        /// <param name="tabela">Tabela</param>
        /// <param name="poleSl"> pole_sl </param>
        /// <param name="mappingName"> Tablica z nazwami pól do zawartości zmiennej </param>
        /// <returns></returns>
        public static object[] GetDt(string tabela, string poleSl, params string[] mappingName)
        {
            // The column name is read from the catalog and joined into the SQL. When no symbol
            // column is stored, the empty string produces "WHERE =$pole_sl", which SQLite rejects.
            return GetRow(tabela, mappingName, "WHERE " + TablePoleSl(tabela) + "=$pole_sl", "pole_sl", poleSl);
        }

        /// <summary>
        ///     Zwraca pojedynczy rekord danych wyszukiwania
        /// </summary>
        /// <param name="tabela">Tabela</param>
        /// <param name="columns">Kolumny</param>
        /// <param name="where">Fragment where z parametrem</param>
        /// <param name="paramName">Nazwa parametru</param>
        /// <param name="paramValue">Wartość parametru</param>
        /// <returns>Tablica z zawartościami wskazanych pół</returns>
        private static object[] GetRow(string tabela, string[] columns, string where, string paramName, object paramValue)
        {
            using (
                var cmd =
                    new SQLiteCommand(
                        "SELECT " + String.Join(",", columns) + " FROM " + tabela + " " + where, connection))
            {
                cmd.Parameters.AddWithValue(paramName, paramValue);
                using (var rd = cmd.ExecuteReader())
                {
                    var row = new object[columns.Length];
                    if (rd.Read())
                    {
                        rd.GetValues(row);
                    }
                    return row;
                }
            }
        }

        /// <summary>
        ///     Całkowite odświeżenie DTV
        /// </summary>
        public static void RefreshDtvRun()
        {
            // Zamyka połączenie z bazą Sqlite
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }   
            System.IO.File.Delete(DtvCache.GetFileName());

            DtvCache.ReadDtv();
        }

        /// <summary>
        ///     Zamknięcie pamięci podręcznej danych wyszukiwania
        /// </summary>
        public static void SaveDtv()
        {
            // Zamyka połączenie z bazą Sqlite
            if (connection != null)
            {
                connection.Close();
                connection.Dispose();
                connection = null;
            }
        }

        /// <summary>
        /// Refreshes only tables that are already cached, so a save never starts a first full load
        /// of an unused table.
        /// </summary>
        public static void AddDataSave(string tableName)
        {
            if (DtvCache.HasTable(tableName))
            {
                DtvCache.ReLoadDt(tableName);
            }
        }

        /// <summary>
        /// Zwraca listę nazw kolumń dla danego zapytania SQL.
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        public static IList<string> GetColumnList(string query)
        {
            var list = new List<string>();
            using (
                var cmd =
                    new SQLiteCommand(query, connection))
            {
                using (var rd = cmd.ExecuteReader())
                {
                    var schemaTable = rd.GetSchemaTable();
                    if (schemaTable != null)
                    {
                        for (int i = 0; i < schemaTable.Rows.Count; i++)
                        {
                            string colName = (string) schemaTable.Rows[i]["ColumnName"];
                            list.Add(colName);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns null when no connection is open, which callers cannot tell apart from a query
        /// that returned no row. Parameter names are passed as given to AddWithValue.
        /// </summary>
        public static object ExecuteScalar(string query, IDictionary<string, object> parameters = null)
        {
            if (connection == null)
            {
                return null;
            }
            using (
                var cmd =
                    new SQLiteCommand(query, connection))
            {
                if (parameters != null && parameters.Any())
                {
                    foreach (var parameter in parameters)
                    {
                        cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);
                    }
                }

                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Collects only the first column of each row, in reader order; an empty result gives an
        /// empty list.
        /// </summary>
        public static IEnumerable<object> ExecuteScalars(string query, IDictionary<string, object> parameters = null)
        {
            var list = new List<object>();
            using (
                var cmd =
                    new SQLiteCommand(query, connection))
            {
                if (parameters != null && parameters.Any())
                {
                    foreach (var parameter in parameters)
                    {
                        cmd.Parameters.AddWithValue(parameter.Key, parameter.Value);
                    }
                }

                using (var rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        list.Add(rd[0]);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Zwraca okno dialogowe danych wyszukiwania kontrahent perso
        /// </summary>
        /// <param name="panel"> </param>
        /// <returns></returns>
        public static IMyDictionary GetKontrPersoDictionary(MyControlPanel panel)
        {
            // Creates a new dialog bound to the given panel on every call.
            return new MyDtvKontrPersoDictionary(panel);
        }
    }
}
