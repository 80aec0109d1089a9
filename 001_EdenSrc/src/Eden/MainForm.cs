/*
 * Builds a fixed-size dialog with three labelled rows and a login button, subscribes to the login
 * manager's three events, initialises the manager and starts the plug-in runtime. A click connects
 * to the selected database when the list has entries, then hands the trimmed user name and the
 * password to DoLogin. The manager's OnLoginStarted handler connects and calls FinishLogin. Its
 * OnLoginCompleted handler reads the company data and runs the post-login step. Reset clears the
 * session and re-initialises the same manager before the window shows again.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Eden.Src;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden
{
    /// <summary>
    /// The login window: the database (from the ikcr*.cfg files, or from the service catalogue
    /// after a vault login), the user and the password. After a login the modules form opens
    /// (PostLoginHelper) and this window hides; Reset brings it back after a logout.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Created once in the constructor and reused after each logout, since Reset only calls
        /// Initialize again, so each handler stays subscribed once.
        /// </summary>
        private readonly ILoginManager loginManager;
        private readonly PictureBox background;
        private readonly ComboBox servers;
        private readonly TextBox login;
        private readonly TextBox password;
        private readonly Button loginButton;

        public bool IsClosing { get; private set; }

        public MainForm(SplashForm splash)
        {
            Text = "Eden - logowanie";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(LayoutHelper.ScaleWidth(420), LayoutHelper.ScaleHeight(260));
            // Keeps the form's default icon when GetIcon returns null.
            Icon = DalvofenPar.GetIcon("tree") ?? Icon;

            background = new PictureBox { Dock = DockStyle.Fill };
            servers = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "servers" };
            login = new TextBox { Name = "login" };
            password = new TextBox { Name = "password", UseSystemPasswordChar = true };
            loginButton = new Button { Text = "Zaloguj", Name = "loginButton" };

            // Rows are 40 units apart. For row 2 the label sits at 60+80=140 and the box at 138,
            // before scaling, so the 22-high box lines up with its label.
            AddRow("Baza danych", servers, 0);
            AddRow("Użytkownik", login, 1);
            AddRow("Hasło", password, 2);
            loginButton.SetBounds(LayoutHelper.ScaleWidth(290), LayoutHelper.ScaleHeight(200), LayoutHelper.ScaleWidth(100), LayoutHelper.ScaleHeight(28));
            Controls.Add(loginButton);
            // Controls added later go further back in the z-order, so the docked picture box,
            // added last, lies behind the rows and the button.
            Controls.Add(background);
            // Enter in any field clicks loginButton.
            AcceptButton = loginButton;
            loginButton.Click += LoginButtonClick;

            // The splash is optional; null skips the progress step.
            if (splash != null)
            {
                splash.SplashText = "Przygotowanie logowania";
                splash.MakeProgress();
            }

            // Handlers are attached before Initialize, so any event Initialize raises already
            // reaches this form.
            loginManager = LoginManagerFactory.Create();
            loginManager.OnServersChanged += ServersChanged;
            loginManager.OnLoginStarted += LoginStarted;
            loginManager.OnLoginCompleted += LoginCompleted;
            loginManager.Initialize();
            // The plug-ins beside Eden.exe load in the background during the login;
            // PostLoginHelper waits for them (EnsureInitialisation).
            AlgorRuntimeFactory.Create().Initialise();

            // The background is drawn only once the form is shown, using its client width. A
            // failure is only logged, so the login stays usable.
            Shown += (s, e) =>
            {
                try
                {
                    MainFormBackgroundCreator.Create(background, ClientSize.Width);
                }
                catch (Exception ex)
                {
                    LogHelper.LogException(ex);
                }
                login.Focus();
            };
        }

        private void AddRow(string caption, Control control, int row)
        {
            var label = new Label { Text = caption, BackColor = Color.Transparent, AutoSize = false };
            label.SetBounds(LayoutHelper.ScaleWidth(30), LayoutHelper.ScaleHeight(60 + row * 40), LayoutHelper.ScaleWidth(110), LayoutHelper.ScaleHeight(22));
            control.SetBounds(LayoutHelper.ScaleWidth(150), LayoutHelper.ScaleHeight(58 + row * 40), LayoutHelper.ScaleWidth(240), LayoutHelper.ScaleHeight(22));
            Controls.Add(label);
            Controls.Add(control);
        }

        /// <summary>
        /// Replaces the whole list and preselects the first entry. An empty array leaves no
        /// selection, which LoginButtonClick reads as no database known yet.
        /// </summary>
        private void ServersChanged(Connection[] connections)
        {
            servers.Items.Clear();
            servers.Items.AddRange(connections.Cast<object>().ToArray());
            if (servers.Items.Count > 0)
            {
                servers.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Returns false after showing a message when nothing is selected or the connection throws,
        /// so callers simply stop.
        /// </summary>
        private bool Connect()
        {
            var connection = servers.SelectedItem as Connection;
            if (connection == null)
            {
                Messages.ShowMessage("Brak skonfigurowanej bazy danych", "Logowanie");
                return false;
            }
            try
            {
                DbFactory.InitializeDbConnection(connection.Value);
                return true;
            }
            catch (Exception ex)
            {
                Messages.ShowError("Nie można połączyć się z bazą danych", ex, false);
                return false;
            }
        }

        private void LoginButtonClick(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(login.Text))
            {
                login.Focus();
                return;
            }

            // The button is disabled while the login runs. The finally block re-enables it on
            // every path, including the early return and exceptions.
            Cursor.Current = Cursors.WaitCursor;
            loginButton.Enabled = false;
            try
            {
                // Databases known before the login (ikcr*.cfg) are connected to first; the vault
                // names them during DoLogin and LoginStarted connects.
                if (servers.Items.Count > 0 && !Connect())
                {
                    return;
                }
                // Only the user name is trimmed; the password goes as typed.
                loginManager.DoLogin(login.Text.Trim(), password.Text);
            }
            finally
            {
                loginButton.Enabled = true;
                Cursor.Current = Cursors.Default;
            }
        }

        private void LoginStarted()
        {
            // FinishLogin runs only after a successful connection; otherwise the login stops with
            // Connect's message.
            if (Connect())
            {
                loginManager.FinishLogin();
            }
        }

        private void LoginCompleted(string pass)
        {
            // The password box is cleared before the post-login step, which receives the pass
            // value from the manager.
            password.Text = string.Empty;
            CompanyDataProvider.ReadFromDatabase();
            PostLoginHelper.Execute(pass);
        }

        /// <summary>After a logout: the connection is closed and the login window shows again.</summary>
        public void Reset()
        {
            // The locks, the connection and the company data are cleared before the manager is
            // initialised again. The user name stays, so focus goes to the password.
            Locks.CleadAllLocks();
            DbFactory.CloseConnection();
            CompanyDataProvider.Reset();
            password.Text = string.Empty;
            loginManager.Initialize();
            Show();
            BringToFront();
            password.Focus();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Set before the base handler, so FormClosing handlers already see true. Nothing sets
            // it back if the close is cancelled.
            IsClosing = true;
            base.OnFormClosing(e);
        }
    }
}
