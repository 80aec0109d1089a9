/*
 * Reads rows from the current SqlClient result and inserts each one through a parameterized
 * command built from the given SQL text. The other methods pass thin calls through to the static
 * SqlClient, adding the runtime's control panel, owner and progress flag. SqlReadKratyImport
 * returns the first-column values of the rows it read as one semicolon-separated string.
 */
using System;
using Npgsql;
using System.Data;
using System.Data.Odbc;
using Eden.Src.Gui.Dialogs;
using System.Data.SqlTypes;
using Syncfusion.Windows.Forms;
using System.Text;
using Eden.Src.Sql;
using Eden.Src.AlgorRuntime;

namespace Eden.Src.AlgorEngine
{
    public class KratySqlHelper : IKratySqlHelper
    {
        
        /// <summary>
        /// Supplies the control panel, owner and progress flag that the command-setting and opening
        /// methods pass to SqlClient.
        /// </summary>
        readonly IAlgorRuntime runtime;
        public KratySqlHelper(IAlgorRuntime runtime)
        {
            this.runtime = runtime;
        }
        public void SqlAddParameter(string name, string value)
        {
            
            SqlClient.AddParameter(name, value);
            return;
        }
        public void SqlSetCommand(string commandText)
        {
            // Passes 0 as the code; the overload below passes the caller's value instead.
            SqlClient.SetCommand(commandText, runtime.ControlPanel, runtime.Owner, 0);
        }
        public int SqlOpenDml()
        {
            return SqlClient.SqlOpenDml(runtime.IsProgressRunning);
        }
        public object SqlOpenFun()
        {
            return SqlClient.SqlOpenFun(runtime.IsProgressRunning, SqlClient.DbCommand);
        }
        public void SqlSetCommand(string commandText, int kod)
        {
            SqlClient.SetCommand(commandText, runtime.ControlPanel,  runtime.Owner, kod);
        }
        public bool SqlOpenQuery()
        {
            SqlClient.OpenQuery( runtime, runtime.IsProgressRunning, 0, null);
            return true;
        }
        public  string SqlReadKratyImport(string sImport)
        {
            // Holds the first column of each row, each followed by ';'; rows whose first values
            // are 5 and 7 give "5;7;".
            StringBuilder kwerenda = new StringBuilder();
            dynamic[] oparr;
            // These are reused across rows, and TryParse sets them to their default when parsing
            // fails, so an unparseable date becomes DateTime.MinValue and an unparseable number
            // becomes 0.
            DateTime op = default(DateTime);
            long op3 = default(long);
            int op4 = default(int);
            // Loops until GetNextRowValues returns null; each row must have at least 17 columns,
            // because indexes 0 to 16 are read.
            while ((oparr = SqlClient.GetNextRowValues(0)) != null)
            {
                // Each row gets its own command from the same SQL text, disposed when that row is
                // done.
                using (var sqlExec = DbFactory.GetCommand(sImport))
                {
                    // The key is appended before the insert runs, so it appears in the result even
                    // when that insert fails.
                    kwerenda.Append(oparr[0].ToString() + ";");
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("owner", oparr[1].ToString()));
                    DateTime.TryParse(oparr[2].ToString(), out op);
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("data", op));
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("tabela", oparr[3].ToString()));
                    long.TryParse(oparr[4].ToString(), out op3);
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("id_extra", op3));
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("operation", oparr[5].ToString()));
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("rek", oparr[6].ToString()));
                    int.TryParse(oparr[7].ToString(), out op4);
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("ident", op4));
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("unique_xc_new", oparr[8].ToString()));
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("unique_yc_new", oparr[9].ToString()));
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("unique_xc_old", oparr[10].ToString()));
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("unique_yc_old", oparr[11].ToString()));

                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("update_xc", oparr[12].ToString()));
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("update_yc", oparr[13].ToString()));

                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("naz_bytea", oparr[14].ToString()));

                    // Column 15 is bound as bytes only when it already holds a byte array; any
                    // other value is sent as DBNull.
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("war_bytea", oparr[15] as byte[] ?? (object)DBNull.Value));
                    sqlExec.Parameters.Add(DbFactory.GetDataParameter("opis", oparr[16].ToString()));

                    // A failed insert shows an error and the loop moves on to the next row instead
                    // of stopping.
                    try
                    {
                        sqlExec.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy dodawaniu rekordu file_annex.", true);
                    }
                    finally
                    {
                        sqlExec.Parameters.Clear();
                    }
                }
                
              
            }
            return kwerenda.ToString();
        }
            

    }
}
