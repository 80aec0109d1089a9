using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Controls;
using Eden.Src.Sql;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// The scripts' SQL: one current command (SqlSetCommand, SqlAddParameter), run as a query into
    /// numbered result tables (SqlOpenQuery, read row by row through SqlRead/ReadSelect), as a
    /// function (SqlOpenFun, first column of the first row) or as a statement (SqlOpenDml). While
    /// a progress bar runs, the database work runs on a worker thread and the window keeps
    /// painting.
    /// </summary>
    public static class SqlClient
    {
        private static readonly Dictionary<int, IDataTableAdapter> tables = new Dictionary<int, IDataTableAdapter>();
        private static IDbTransaction transaction;

        /// <summary>The command set by the last SetCommand.</summary>
        public static IDbCommand DbCommand { get; private set; }

        /// <summary>
        /// Makes commandText the current command, on the main connection (kod 0) or on the
        /// connection opened under kod with OpenConn. The form's variables named in the text
        /// (":rok", ":ksiegi", ...) are put in by the form's RegexReplace first, so a script need
        /// not pass them as parameters.
        /// </summary>
        public static void SetCommand(string commandText, MyControlPanel controlPanel, object owner, int kod)
        {
            var form = controlPanel?.MyForm ?? (owner as Control)?.FindForm() as MyForm;
            if (controlPanel != null)
            {
                // A report's ":select" is its panel's rows as the grid reads them (filters included), as xxx.
                commandText = System.Text.RegularExpressions.Regex.Replace(commandText, @":select\b", m => "(" + controlPanel.ControlPanelController.GetGridSelect() + ") xxx");
            }
            commandSource = commandText;
            commandForm = form;
            if (form != null)
            {
                // A ":PANEL.column" the text names holds the panel's current row's value, however the row was reached.
                foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(commandText, @"(?<!:):([A-Za-z_][A-Za-z0-9_]*)\.[A-Za-z_]"))
                    form.RegexSaveField(Eden.Src.Gui.DalvofenBuilder.FindBottomControl(form, m.Groups[1].Value) as MyControlPanel, commandText, ":");
                commandText = form.RegexReplace(commandText);
            }

            if (DbCommand != null)
            {
                DbCommand.Dispose();
            }

            if (kod == 0)
            {
                DbCommand = DbFactory.GetCommand(commandText);
                if (transaction != null && transaction.Connection == DbCommand.Connection)
                {
                    DbCommand.Transaction = transaction;
                }
            }
            else
            {
                var connection = DbConnectionManager.GetConnection(kod);
                if (connection == null)
                {
                    throw new InvalidOperationException("Brak otwartego połączenia o kodzie " + kod);
                }
                DbCommand = DbFactory.GetCommand(commandText, connection);
            }
        }

        public static void AddParameter(string name, object value)
        {
            DbCommand.Parameters.Add(DbFactory.GetDataParameter(name, value));
            Rebind();
        }

        private static string commandSource;
        private static MyForm commandForm;

        /// <summary>
        /// A name the script binds as a parameter keeps its placeholder: the form's session value of
        /// the same name (":rok", ":ksiegi") is not put in its place.
        /// </summary>
        private static void Rebind()
        {
            if (commandForm == null) return;
            var bound = new Dictionary<string, object>();
            foreach (IDataParameter parameter in DbCommand.Parameters)
                bound[parameter.ParameterName.TrimStart(':', '@')] = parameter.Value;
            // A query handed on as text ($$...$$, iksys.select_do_baz) gets the bound values written in: no parameter is read inside a string.
            var text = Regex.Replace(commandSource, @"\$\$.*?\$\$", q => Regex.Replace(q.Value, @"(?<![:\w]):(\w+)",
                p => bound.TryGetValue(p.Groups[1].Value, out var value) ? MyForm.ToSqlLiteral(value) : p.Value), RegexOptions.Singleline);
            DbCommand.CommandText = commandForm.RegexReplace(text, null, bound.Keys);
        }

        /// <summary>
        /// The value is converted to T first (a year typed as text goes in as a number).
        /// </summary>
        public static void AddParameter<T>(string name, object value)
        {
            // A text passed before its name (MR01SPEC_kod_kreskowy: SqlAddParameter(TGr[0], "kk")): the name is the one the command holds.
            Func<string, bool> holds = n => n.Length > 0 && Regex.IsMatch(commandSource ?? "", "(?<![:\\w]):" + Regex.Escape(n) + "(?!\\w)");
            if (value is string named && !holds(name) && holds(named))
            {
                value = name;
                name = named;
            }
            if (typeof(T) == typeof(object) || typeof(T) == typeof(DBNull))
            {
                // No type to convert to (an empty field read as dynamic gives T = DBNull): the
                // parameter takes the value's own type, a null with none.
                AddParameter(name, value);
                return;
            }
            if (value is string text && text.Length == 0 && typeof(T) != typeof(string))
            {
                // An empty field (a panel with no row, a blank box) is no value of a number or date type.
                value = DBNull.Value;
            }
            else if (value != null && !(value is DBNull) && !(value is T) && value is IConvertible)
            {
                var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
                // A whole number typed in a number box comes as "42.00" (MyNCTextBox's decimals): it goes in through decimal.
                if (value is string number && (type == typeof(int) || type == typeof(long) || type == typeof(short)) &&
                    decimal.TryParse(number, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var parsed))
                    value = parsed;
                value = Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
            }
            DbCommand.Parameters.Add(DbFactory.GetDataParameter(name, typeof(T), value));
            Rebind();
        }

        private static T Run<T>(bool runInBackground, Func<T> work)
        {
            if (!runInBackground)
            {
                return work();
            }

            T result = default(T);
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { result = work(); }
                catch (Exception ex) { error = ex; }
            }) { IsBackground = true };
            thread.Start();
            while (!thread.Join(50))
            {
                Application.DoEvents();
            }
            if (error != null)
            {
                throw error;
            }
            return result;
        }

        /// <summary>
        /// Runs the current command into result table nrTabeli (replacing what it held). With
        /// tabelaNazw, the script's array of that name gets the column names. False when no row came.
        /// </summary>
        public static bool OpenQuery(IAlgorRuntime runtime, bool runInBackground, int nrTabeli, string tabelaNazw)
        {
            var command = DbCommand;
            var table = Run(runInBackground, () =>
            {
                var dataTable = new DataTable();
                using (var reader = command.ExecuteReader())
                {
                    dataTable.Load(reader);
                }
                return dataTable;
            });

            SetTable(nrTabeli, new DataTableAdapter(table));

            if (!string.IsNullOrEmpty(tabelaNazw))
            {
                runtime.SetVariableValue(tabelaNazw, tables[nrTabeli].GetColumnNames());
            }
            return table.Rows.Count > 0;
        }

        private static void SetTable(int iTable, IDataTableAdapter adapter)
        {
            IDataTableAdapter old;
            if (tables.TryGetValue(iTable, out old) && old != null)
            {
                old.Dispose();
            }
            tables[iTable] = adapter;
        }

        /// <summary>Makes dataTable result table 0, as if a query had read it.</summary>
        public static void SetDataTable(DataTable dataTable)
        {
            SetTable(0, new DataTableAdapter(dataTable));
        }

        /// <summary>The result table, or null when no query filled it.</summary>
        public static IDataTableAdapter GetTable(int iTable)
        {
            IDataTableAdapter adapter;
            return tables.TryGetValue(iTable, out adapter) ? adapter : null;
        }

        /// <summary>The next row of result table iTable, or null when no row remains.</summary>
        public static object[] GetNextRowValues(int iTable)
        {
            var adapter = GetTable(iTable);
            return adapter == null ? null : adapter.GetNextRowValues();
        }

        public static IDictionary<string, object> GetNextRowValuesAsDict(int iTable)
        {
            var adapter = GetTable(iTable);
            return adapter == null ? null : adapter.GetNextRowValuesAsDict();
        }

        public static int TableRowsCount(int iTable)
        {
            var adapter = GetTable(iTable);
            return adapter == null ? 0 : adapter.RowCount;
        }

        /// <summary>Reads result table iTable again from its first row.</summary>
        public static void ResetTableReader(int iTable)
        {
            var adapter = GetTable(iTable);
            if (adapter != null)
            {
                adapter.Reset();
            }
        }

        /// <summary>The first column of the first row of the current command.</summary>
        public static dynamic SqlOpenFun()
        {
            return SqlOpenFun(false, DbCommand);
        }

        public static dynamic SqlOpenFun(bool runInBackground, IDbCommand command)
        {
            return Run(runInBackground, () => command.ExecuteScalar());
        }

        /// <summary>Runs the current command as a statement; the number of rows it touched.</summary>
        public static int SqlOpenDml(bool runInBackground)
        {
            var command = DbCommand;
            return Run(runInBackground, () => command.ExecuteNonQuery());
        }

        public static void ExecuteNonQuery(bool runInBackground)
        {
            SqlOpenDml(runInBackground);
        }

        /// <summary>Opens a transaction on the main connection; commands set after it run in it.</summary>
        public static void BeginTransaction()
        {
            transaction = DbFactory.CurrConn.BeginTransaction();
        }

        public static void CommitTransaction()
        {
            if (transaction == null)
            {
                return;
            }
            try
            {
                transaction.Commit();
            }
            finally
            {
                transaction.Dispose();
                transaction = null;
            }
        }

        /// <summary>Rolls back a transaction that a routine opened and did not commit, so the main connection takes commands again.</summary>
        public static void RollbackTransaction()
        {
            if (transaction == null)
            {
                return;
            }
            try
            {
                transaction.Rollback();
            }
            finally
            {
                transaction.Dispose();
                transaction = null;
            }
        }
    }
}
