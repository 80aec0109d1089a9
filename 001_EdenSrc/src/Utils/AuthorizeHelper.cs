/*
 * Decides at login whether the current session may go on, using the PostgreSQL session view
 * iksys.v_user_stats. AuthorizeUser first clears hung queries and skips all checks in dev mode. It
 * then runs CheckDoubleLogin and CheckUserCountExceeded in that order, and a true from either, or
 * any exception, blocks the login. CheckDoubleLogin finds the same login connected from another
 * client address and can terminate those sessions. CheckUserCountExceeded compares other connected
 * application users against the workstation limit. Both checks bind the login through
 * AddLoginParameter.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;

// ReSharper disable CheckNamespace

namespace Eden.Src.Utils
{
    /// <summary>
    /// Klasa zapewniająca metody sprawdzunku autoryzacji
    /// </summary>
    public static class AuthorizeHelper
    {
        /// <summary>
        /// Funkcja sprawdza czy użytkownicne drugi raz się zalogowuje
        /// </summary>
        /// <param name="login">Login użytkownika</param>
        /// <returns>true - wszystko ok, false - przerwano działanie funkcji</returns>
        public static bool AuthorizeUser(string login)
        {
            // Hung queries are cleared before the dev-mode shortcut, so this runs on every call.
            DbFactory.TerminateHungQueries();

            // In dev mode the method returns true without querying sessions or limits.
            if (Program.EdenConfig.Dev)
            	return true;

            try
            {
                // Both checks use UserDataProvider.UserLogin. The double-login check runs first,
                // so a user who terminated their other sessions is then counted without them.
                if (CheckDoubleLogin(UserDataProvider.UserLogin)) return false;
                if (CheckUserCountExceeded(UserDataProvider.UserLogin)) return false;
            }
            catch (Exception ex)
            {
                // CheckUserCountExceeded does not catch errors from its first query, so a failure
                // there ends up here and blocks the login.
                Messages.ShowError("Błąd autoryzacji", ex, true);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Funkcja sprawdza czy użytkownik drugi raz się zalogowuje i pyta się czy ma zakończyć ewentualne inne połączenia
        /// </summary>
        /// <param name="login">Login użytkownika</param>
        /// <returns>true - istnieje inne połączenia od usera, false - nie istnieje inne połączenia od usera</returns>
        public static bool CheckDoubleLogin(string login)
        {
            // Yields one row per stats entry for this database and login with open connections.
            // The first column is true when that entry's address differs, as text, from the
            // address of the current connection.
            string sql =
                "SELECT inet_client_addr()::text<>client_addr,client_addr "
                + "FROM iksys.v_user_stats "
                + "WHERE datname = current_database() "
                + "AND usename = @login AND conn_count > 0";

            bool duplicate = false;

            try
            {
                using (IDbCommand cmd = DbFactory.GetCommand(sql))
                {
                    AddLoginParameter(cmd, login);
                    // Each row with a differing address shows its own message, so two other
                    // machines produce two messages.
                    using (IDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                            if ((bool)reader[0])
                            {
                                Messages.ShowMessage(String.Format("Użytkownik {0} jest już zalogowany na komputerze {1}", login, reader[1]), "Podwójne logowanie", MessageBoxButtons.OK);
                                duplicate = true;
                            }
                }
            }
            catch (Exception)
            {
                
            }

            // Answering Yes and terminating the other sessions returns false, meaning no duplicate
            // remains. Answering No, or a failure while terminating, returns true and blocks the
            // login.
            if (duplicate)
            {
                if (Messages.ShowMessage("Czy chcesz zakończyć inne rozpocząte połączenie ?", "Komunikat", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Terminates every backend of this login except the current one
                    // (pg_backend_pid), including sessions from the same address.
                    string sql1 =
                   "select pg_terminate_backend(procpid::integer)from iksys.v_user_stats  where usename =  @login and  "
                 + "procpid <> pg_backend_pid()";
                    try
                    {
                        using (IDbCommand cmd = DbFactory.GetCommand(sql1))
                        {
                            AddLoginParameter(cmd, login);
                            cmd.ExecuteNonQuery();
                        }
                        return false;
                    }
                    catch (Exception)
                    {
                        
                    }                

                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Dodaje do polecenia parametr z loginem użytkownika
        /// </summary>
        /// <param name="cmd">Polecenie SQL</param>
        /// <param name="login">Login użytkownika</param>
        private static void AddLoginParameter(IDbCommand cmd, string login)
        {
            // The name matches the @login placeholder in both queries. A null login is bound as an
            // empty string.
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "login";
            param.DbType = DbType.String;
            param.Value = login ?? string.Empty;
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Funkcja sprawdza czy liczba połączonych użytkowników nie jest za duża
        /// </summary>
        /// <param name="login">Login użytkownika</param>
        /// <returns>true - liczba połączonych użytkowników jest za duża, false - liczba połączonych użytkowników nie jest za duża</returns>
        public static bool CheckUserCountExceeded(string login)
        {
            object result;

            // Counts sessions in the current database whose user appears in iksys.users, excluding
            // the listed service accounts and current_user. It adds one for this session and
            // compares the total with workstation_count from the newest iksys.nf_cnf row. Example:
            // with a limit of 5, four others give 5<=5 (accepted) and five others give 6<=5
            // (rejected). With no config row the limit is 0, so the result is always false.
            using (IDbCommand cmd = DbFactory.GetCommand(new System.Text.StringBuilder()
                .Append("SELECT\t")
                .Append("COALESCE(count(1), 0) + 1 <= COALESCE((SELECT workstation_count FROM iksys.nf_cnf order by id desc limit 1  ), 0) ")
                .Append("AS accept_user FROM iksys.v_user_stats stats ")
                .Append("WHERE\tEXISTS (SELECT user_name FROM iksys.users WHERE user_name = stats.usename) ")
                .Append("AND\tdatname = current_database()")
                .Append("and   usename<>'serwis1' and usename<>'serwis2' and usename<>'serwis3' and usename<>'postgres' and usename<>'postgres1' and usename<>'serwis4' and usename<>'serwis5' ")
                .Append("AND\tusename <> current_user")
                .ToString()))
                result = cmd.ExecuteScalar();


            // A rejected count blocks only logins outside the listed account names; those accounts
            // always pass.
            if (!((bool)result) && (login != "serwis1" && login != "serwis2" && login != "serwis3" && login != "postgres"
                                                         && login != "postgres1" && login != "serwis4" && login != "serwis5" && login != "serwis6"))
            {


                Messages.ShowMessage("Dopuszczalna liczba użytkowników systemu została przekroczona", "Logowanie niemożliwe",
                        MessageBoxButtons.OK);

                string strMessage = "";
                {
                    // Builds one line per other connected application user, with name, address and
                    // phone number; null parts become empty strings.
                    using (IDbCommand cmd = DbFactory.GetCommand(new System.Text.StringBuilder()

                    .Append("SELECT\t")
                    .Append(" coalesce(usename,'')||'  '||coalesce(client_addr,'')||'  '||coalesce(nr_tel,'') ||'\n' ")
                    .Append(" FROM iksys.v_user_stats stats ")
                    .Append(" WHERE\tEXISTS (SELECT user_name FROM iksys.users WHERE user_name = stats.usename) ")
                    .Append(" and datname = current_database() ")
                    .Append(" and usename<>'serwis1' and usename<>'serwis2' and usename<>'serwis7' and usename<>'serwis4' and usename<>'serwis5' ")
                    .Append(" and usename <> current_user ")
                    .ToString()))
                    {
                        try
                        {
                            using (IDataReader reader = cmd.ExecuteReader())
                                while (reader.Read())
                                    strMessage += reader[0].ToString();

                            Messages.ShowMessage(strMessage, "Komunikat", MessageBoxButtons.OK);
                        }
                        catch (Exception ex)
                        {
                            // A failed read only reports the error; the main form is still closed
                            // below.
                            Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.v_user_stats stats", true);
                        }
                    }
                }
                // Closing the main form and returning true makes AuthorizeUser return false.
                Program.MainForm.Close();
                return true;
            }
            else
                return false;
        }
    }
}
