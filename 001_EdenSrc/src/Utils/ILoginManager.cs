using System;
using Eden.Src.Sql;

namespace Eden.Src.Utils
{
    /// <summary>
    /// One database server the login window offers: from an ikcr*.cfg file beside Eden.exe
    /// (Cryptograph.DecryptConnStrings) or from the service catalogue (AuthenticateHelper).
    /// </summary>
    public class Connection
    {
        public string Name { get; set; }
        public NpgsqlConnectionString Value { get; set; }
        public AuthType AuthType { get; set; }
        public string FileName { get; set; }
        /// <summary>The ikcr*.cfg file's bytes, Base64.</summary>
        public string Content { get; set; }

        public override string ToString() => Name;
    }

    /// <summary>
    /// The login steps, made by LoginManagerFactory: plain PostgreSQL roles or the vault.
    /// </summary>
    public interface ILoginManager
    {
        event Action<Connection[]> OnServersChanged;
        event Action OnLoginStarted;
        event Action<string> OnLoginCompleted;

        void Initialize();
        bool DoLogin(string login, string password);
        void FinishLogin();
        bool CreateUser(string login, string password);
        void ChangePassword(string login, string newPassword);
        bool AuthenticateUser(string login, string password);
    }
}
