/*
 * Streams the result of a report query out in batches through a PostgreSQL cursor named after the
 * user login. Build first works out the SELECT text. It either takes the text it is given or loads
 * the stored text of the panel's current report row, running any earlier semicolon-separated
 * statements first. It then opens a transaction and declares the cursor over that text.
 * StartExport then fetches ThresHold rows at a time, raising Export for each non-empty batch, or
 * NoRows once if the very first fetch is empty. Dispose commits, which ends the transaction, so
 * the order must be Build, then StartExport, then Dispose.
 */
using System;
using System.Data;
using Eden.Src.Gui.Controls;
using Eden.Src.Sql;
using Npgsql;

namespace Eden.Src.Utils.Export
{
    public class ReportExport : IDisposable
    {
        /// <summary>
        /// Raised once per non-empty batch, with a batch number that starts at 1; the reader is
        /// disposed as soon as the handler returns, so the handler must consume the rows inside the
        /// call.
        /// </summary>
        public event Action<object, IDataReader, int> Export;

        /// <summary>
        /// Raised only when the first fetch returns nothing; the handler still gets the empty
        /// reader, so it can read the column names.
        /// </summary>
        public event Action<object, IDataReader> NoRows;

        /// <summary>
        /// Final statement the cursor is declared over; after PrepareSelect it is the last
        /// semicolon-separated piece of the report text.
        /// </summary>
        public string Select { get; private set; } = string.Empty;

        private MyStatusStrip statusStrip;

        private string fetch = "";

        /// <summary>
        /// Rows per FETCH, and also the step by which the status counter grows.
        /// </summary>
        public const int ThresHold = 10000;

        /// <summary>
        /// Grows by ThresHold on every fetch, so it counts fetches times batch size, not exact
        /// rows.
        /// </summary>
        private int rowCount;

        private IDbCommand cmd;

        private IDataReader dr;

        /// <summary>
        /// With the default empty select, PrepareSelect loads the stored SELECT of the panel's
        /// current report.
        /// </summary>
        public void Build(MyControlPanel panel, string select = "")
        {
            // The cursor name in FETCH must match the one used in DECLARE, so both are built from
            // the same login.
            this.fetch = $"FETCH {ThresHold} FROM {UserDataProvider.UserLogin}_REPORT";

            statusStrip = panel.MyForm.StatusStip;
            PrepareReader(panel, select);
        }

        /// <summary>
        /// Uses select as given, with no statement splitting or execute handling, and binds new
        /// parameters copied by name and value from the list.
        /// </summary>
        public void Build(MyControlPanel panel, string select, System.Collections.Generic.List<IDbDataParameter> parameters)
        {
            this.fetch = $"FETCH {ThresHold} FROM {UserDataProvider.UserLogin}_REPORT";

            statusStrip = panel.MyForm.StatusStip;

            statusStrip.CustomText.Text = "Przygotowywanie do ekportu...";
            statusStrip.Refresh();

            this.Select = select;
            
            // In PostgreSQL a cursor declared without HOLD exists only inside its transaction, so
            // BEGIN WORK is sent with DECLARE and the transaction stays open until Dispose
            // commits.
            using (var cmd = DbFactory.GetCommand("BEGIN WORK; DECLARE " + UserDataProvider.UserLogin + "_REPORT CURSOR FOR " + select))
            {
                foreach (var parameter in parameters)
                {
                    var p = DbFactory.GetDataParameter(parameter.ParameterName, parameter.Value);
                    cmd.Parameters.Add(p);
                }

                cmd.CommandText = panel.MyForm.RegexReplace(cmd.CommandText);

                // Inicjalizacja obiektu raportu
                cmd.ExecuteNonQuery();
            }
        }
        

        /// <summary>
        /// Each pass runs a fresh FETCH command and reader, and the loop stops at the first empty
        /// result.
        /// </summary>
        public void StartExport(object exporter)
        {
            int numberOfExports = 0;
            bool isFirst = true;

            while (true)
            {
                using (var cmd = DbFactory.GetCommand(fetch))
                using (var dr = cmd.ExecuteReader())
                {
                    // The counter is bumped before the empty check, so the final empty fetch adds
                    // too: 25000 rows give fetches of 10000, 10000, 5000 and 0, and the counter
                    // ends at 40000.
                    RefreshStatusStrip();

                    // HasRows is not on IDataReader, so the reader is cast to the Npgsql type;
                    // DbFactory commands must therefore yield Npgsql readers.
                    if (!((NpgsqlDataReader)dr).HasRows)
                    {
                        if (isFirst)
                        {
                            this.NoRows?.Invoke(exporter, dr);
                        }
                        break;
                    }

                    isFirst = false;
                    // The pre-increment makes the first batch number 1.
                    this.Export?.Invoke(exporter, dr, ++numberOfExports);
                }
            }
        }

        private void RefreshStatusStrip()
        {
            // The compound assignment inside the interpolation updates rowCount as a side effect
            // of building the text.
            statusStrip.CustomText.Text = $" {OsInfoHelper.MemoryAvailable()} / Rekord {rowCount += ThresHold}";
            statusStrip.Refresh();
        }

        /// <summary>
        /// Works out Select, then declares the cursor over it inside a new transaction.
        /// </summary>
        private void PrepareReader(MyControlPanel panel, string select)
        {
            statusStrip.CustomText.Text = "Przygotowywanie do ekportu...";
            statusStrip.Refresh();
            PrepareSelect(panel, select);

            using (var cmd = DbFactory.GetCommand(
                "BEGIN WORK; DECLARE " + UserDataProvider.UserLogin + "_REPORT " + "CURSOR FOR " + Select))
            {
                // Every :par prefix left in the text is qualified with the panel name before the
                // form's RegexReplace runs over the whole command.
                cmd.CommandText = cmd.CommandText.Replace(":par", ":" + panel.Name + ".par");
                cmd.CommandText = panel.MyForm.RegexReplace(cmd.CommandText);

                // Inicjalizacja obiektu raportu
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// With an empty select, the text comes from raporty.selekt for the panel's current id.
        /// Trailing spaces, semicolons and line breaks are cut, so a final ';' does not leave an
        /// empty last piece. Each piece except the last is run at once; the last becomes Select.
        /// For example, "CREATE TEMP TABLE t AS ...; SELECT * FROM t" runs the CREATE and keeps
        /// "SELECT * FROM t".
        /// </summary>
        private void PrepareSelect(MyControlPanel panel, string select)
        {
            if (select == "")
            {
                var id = panel.ControlPanelController.GetCellValue("id");

                using (var exesqlCommand = DbFactory.GetCommand("SELECT selekt FROM raporty WHERE id = :id"))
                {
                    exesqlCommand.Parameters.Add(DbFactory.GetDataParameter(":id", id));
                    // If no raporty row matches, ExecuteScalar returns null and ToString throws.
                    select = exesqlCommand.ExecuteScalar().ToString();
                    select = select.TrimEnd(new[] { ' ', ';', '\r', '\n' });
                }
            }

            var commands = select.Split(';');

            for (int c = 0; c < commands.Length; c++)
            {
                string com = commands[c].TrimStart(new[] { '\n', '\r', ' ' });

                if (com.StartsWith("<execute>"))
                {
                    // Substring(9) drops the nine-character <execute> marker; the rest is a query
                    // whose scalar result is SQL text.
                    using (var cmd = DbFactory.GetCommand(com.Substring(9)))
                    {
                        AddParameters(cmd, panel);
                        // The generated text replaces the piece, so it then goes through the same
                        // run-or-keep step below.
                        com = cmd.ExecuteScalar().ToString();
                    }
                }

                // Only pieces before the last are run here; the last is kept for the cursor.
                if (c < commands.Length - 1)
                {
                    using (var cmd = DbFactory.GetCommand(com))
                    {
                        AddParameters(cmd, panel);
                        cmd.ExecuteNonQuery();
                    }
                }

                Select = com;
            }
        }

        /// <summary>
        /// Replaces :par1 to :par9, except :par6, with escaped literals built from the panel's
        /// current cells of the same names.
        /// </summary>
        private void AddParameters(IDbCommand command, MyControlPanel panel)
        {
            for (int i = 1; i <= 9; i++)
            {
                if (i != 6)
                {
                    var val = panel.ControlPanelController.GetCellValue($"par{i}").ToString();
                    command.CommandText = command.CommandText.Replace($":par{i}", ToEscapedLiteral(val));
                }
            }
        }

        /// <summary>
        /// Builds a PostgreSQL E'' string, with backslashes and then single quotes doubled;
        /// O'Brien\x becomes E'O''Brien\\x'.
        /// </summary>
        private static string ToEscapedLiteral(string val)
        {
            return "E'" + val.Replace("\\", "\\\\").Replace("'", "''") + "'";
        }

        /// <summary>
        /// The commit ends the transaction opened in Build, and with it the cursor. statusStrip is
        /// only set by Build, so Build must run before Dispose.
        /// </summary>
        public void Dispose()
        {
            dr?.Dispose();
            cmd?.Dispose();

            statusStrip.CustomText.Text = " " + OsInfoHelper.MemoryAvailable();

            using (var cmd = DbFactory.GetCommand("COMMIT WORK"))
            {
                cmd.ExecuteNonQuery();
            }
        }
    }
}
