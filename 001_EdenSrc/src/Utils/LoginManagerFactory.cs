/*
 * Picks and builds the login strategy for the login screen. One strategy signs in directly to
 * PostgreSQL using locally stored connection strings. The other authenticates through a vault
 * service, which returns a certificate and the server list. The parameterless Create caches its
 * choice in a static field, so later calls reuse that instance; Create(login) asks the database
 * and returns a new instance each time. Both strategies run the same checks, but the vault one
 * splits them: DoLogin ends after the password policy and raises OnLoginStarted, and FinishLogin
 * must follow to run the rest and raise OnLoginCompleted.
 */
using Eden.Src.AlgorEngine;
using Eden.Src.Crypto;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using System;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace Eden.Src.Utils;

public static class LoginManagerFactory
{
    /// <summary>
    /// Name of the PostgreSQL role whose members are sent to the vault strategy by Create(string).
    /// </summary>
    public const string VaultRoleGroup = "vault";

    /// <summary>
    /// Set by the first Create() call and never cleared here, so that first choice holds for the
    /// rest of the process.
    /// </summary>
    private static ILoginManager current;

    public static ILoginManager Create()
    {
        // Any locally stored connection string selects direct PostgreSQL login; with none stored
        // the vault strategy is used, because it gets servers during DoLogin.
        current ??= Cryptograph.DecryptConnStrings().Any() ? new PgLoginManager() : new VaultLoginManager();
        return current;
    }

    public static ILoginManager Create(string login)
    {
        // True only when a role named login is a member of the vault group; a null login is sent
        // as an empty string, which matches no role and so gives PgLoginManager.
        using var cmd = DbFactory.GetCommand(
            $" select exists (select * from  pg_auth_members where roleid = (select oid from pg_roles where rolname = '{VaultRoleGroup}') and member = (select oid from pg_roles where rolname = :login))");
        cmd.Parameters.Add(DbFactory.GetDataParameter("login", login ?? ""));
        return (bool)cmd.ExecuteScalar() ? new VaultLoginManager() : new PgLoginManager();
    }

    internal static string QuoteIdentifier(string name)
    {
        // Lowercases, doubles embedded double quotes and wraps in double quotes, e.g. Ab"c becomes
        // "ab""c"; null becomes an empty quoted identifier.
        return "\"" + (name ?? "").ToLowerInvariant().Replace("\"", "\"\"") + "\"";
    }

    internal static string QuoteLiteral(string value)
    {
        // Doubles single quotes and wraps in single quotes, e.g. it's becomes 'it''s'; null
        // becomes ''.
        return "'" + (value ?? "").Replace("'", "''") + "'";
    }

    /// <summary>
    /// Does the whole login inside DoLogin, so the start event and FinishLogin have nothing to do.
    /// </summary>
    class PgLoginManager : ILoginManager
    {
        public event Action<Connection[]> OnServersChanged;

        public event Action<string> OnLoginCompleted;

        public void Initialize()
        {
            var existingConnections = Cryptograph.DecryptConnStrings();
            OnServersChanged?.Invoke(existingConnections);
        }

        public bool DoLogin(string login, string password)
        {
            if (!DbFactory.AuthenticateUser(login, password, true))
            {
                Messages.ShowMessage("Błędna nazwa użytkownika lub hasło",
                       "Logowanie", MessageBoxButtons.OK);
                return false;
            }

            UserDataProvider.UserLogin = login;
            var ph = new PasswordPolicyHelper(login);

            // Check returns false on cancel or an invalid replacement; a non-empty newPassword
            // replaces the password passed on to OnLoginCompleted.
            if (ph.Check(password, out var newPassword))
            {
                if (!string.IsNullOrEmpty(newPassword))
                    password = newPassword;
            }
            else
                return false;

            if (!AuthorizeHelper.AuthorizeUser(login))
                return false;

            if (!PermissionsHelper.UserLoginSameAsDatabaseUser())
            {
                Messages.ShowError("A. Logowanie poprawne , ale niepoprawny login w bazie postgres",
                    "Logowanie");
                return false;
            }

            UserDataProvider.ReadFromDatabase();

            if (!PermissionsHelper.IsAllowedToCurrentDatabase())
            {
                Messages.ShowMessage("Do wybranej bazy nie masz dostępu, wybierz właściwą dla siebie bazę.",
                    "Logowanie", MessageBoxButtons.OK);
                return false;
            }
            
            if (!EdPrimoHelper.EnsureEdPrimoExists())
            {
                return false;
            }

            // Subscribers get the final password, which is the new one if the policy forced a
            // change.
            OnLoginCompleted?.Invoke(password);
            return true;
        }

        public bool CreateUser(string login, string password)
        {
            // Failures are written to debug output and reported as false instead of being thrown.
            using var cmd = DbFactory.GetCommand(
                $"CREATE ROLE {QuoteIdentifier(login)} WITH LOGIN SUPERUSER ENCRYPTED PASSWORD {QuoteLiteral(password)}");

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
                return false;
            }

            return true;
        }

        public void ChangePassword(string login, string newPassword)
        {
            // A null or empty new password leaves the role unchanged.
            if (string.IsNullOrEmpty(newPassword))
                return;

            // The role receives the double Md5 hash string rather than the typed text; unlike
            // CreateUser, exceptions here reach the caller.
            newPassword = Cryptograph.Md5(Cryptograph.Md5(newPassword));
            using var cmd = DbFactory.GetCommand($"ALTER ROLE {QuoteIdentifier(login)} WITH ENCRYPTED PASSWORD '{newPassword}'");
            cmd.ExecuteNonQuery();
        }

        public bool AuthenticateUser(string login, string password)
        {
            return DbFactory.AuthenticateUser(login, password, false);
        }

        public event Action OnLoginStarted
        {
            // Handlers are discarded because this strategy has no separate start phase.
            add { }
            remove { }
        }

        public void FinishLogin()
        {
        }
    }

    class VaultLoginManager : ILoginManager
    {
        /// <summary>
        /// Kept from DoLogin for FinishLogin, which needs both.
        /// </summary>
        private string login;
        private string password;

        public event Action<Connection[]> OnServersChanged;

        public event Action OnLoginStarted;

        public event Action<string> OnLoginCompleted;

        public void Initialize()
        {
            //Nie używane, ponieważ lista serwerów jest pobierana w DoLogin
        }

        public bool DoLogin(string login, string password)
        {
            this.login = login;

            // A null result means the vault rejected the credentials.
            var result = AuthenticateHelper.VaultAuthenticate(login, password);
            if (result == null)
            {
                Messages.ShowMessage("Błędna nazwa użytkownika lub hasło",
                    "Logowanie",
                    MessageBoxButtons.OK);

                return false;
            }

            // Installed before PasswordPolicyHelper is built, because its constructor runs
            // database queries.
            DbFactory.SetCertificate(result.VaultCertificate.Cert);
            OnServersChanged?.Invoke(result.Connections);

            var ph = new PasswordPolicyHelper(login);

            if (ph.Check(password, out var newPassword))
            {
                if (!string.IsNullOrEmpty(newPassword))
                    password = newPassword;
            }

            else
                return false;

            UserDataProvider.UserLogin = login;
            // Stored after any replacement so FinishLogin hands the new password to
            // OnLoginCompleted.
            this.password = password;
            // Signals that the first phase passed; the caller must then call FinishLogin.
            OnLoginStarted?.Invoke();
            return true;
        }

        public bool CreateUser(string login, string password)
        {
            using var cmd = DbFactory.GetCommand(
                $"CREATE ROLE {QuoteIdentifier(login)} WITH LOGIN SUPERUSER ENCRYPTED PASSWORD {QuoteLiteral(password)}");

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                Debug.WriteLine(e);
                return false;
            }

            return true;
        }

        public void ChangePassword(string login, string newPassword)
        {
            if (string.IsNullOrEmpty(newPassword))
                return;

            newPassword = Cryptograph.Md5(Cryptograph.Md5(newPassword));
            using var cmd = DbFactory.GetCommand($"ALTER ROLE {QuoteIdentifier(login)} WITH ENCRYPTED PASSWORD '{newPassword}'");
            cmd.ExecuteNonQuery();
        }

        public bool AuthenticateUser(string login, string password)
        {
            // Succeeds when the vault returns a non-empty token; the login is lowercased, matching
            // the lowercasing QuoteIdentifier applies to role names.
            return !string.IsNullOrEmpty(AuthenticateHelper.Authenticate(login.ToLowerInvariant(), password)
                .Token);
        }

        /// <summary>
        /// Runs the same checks as the end of PgLoginManager.DoLogin, but returns nothing, so
        /// OnLoginCompleted is the only sign of success.
        /// </summary>
        public void FinishLogin()
        {
            if (!AuthorizeHelper.AuthorizeUser(this.login))
                return;

            if (!PermissionsHelper.UserLoginSameAsDatabaseUser())
            {
                Messages.ShowError("A. Logowanie poprawne , ale niepoprawny login w bazie postgres",
                    "Logowanie");
                return;
            }

            UserDataProvider.ReadFromDatabase();

            if (!PermissionsHelper.IsAllowedToCurrentDatabase())
            {
                Messages.ShowMessage("Do wybranej bazy nie masz dostępu, wybierz właściwą dla siebie bazę.",
                    "Logowanie", MessageBoxButtons.OK);
                return;
            }

            if (!EdPrimoHelper.EnsureEdPrimoExists())
            {
                return;
            }

            OnLoginCompleted?.Invoke(password);

        }
    }
}
