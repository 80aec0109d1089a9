using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Eden;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.MyGraphics;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Tests
{
    /// <summary>
    /// Eden as it stands after a login, for tests of jobs: eden.cfg read from beside Eden.exe, the
    /// connection file ikcreden.cfg (local database 127.0.0.1, database eden) written there with
    /// the program's Cryptograph, the login window (MainForm, which starts loading the plug-ins
    /// from bin/ by AlgorDefinitionLoader), DbFactory connected, the login made by the program's
    /// own login manager (users, password policy, licence check, company data), and the script
    /// runtime. Dialogs the program opens meanwhile are closed and their text kept in
    /// <see cref="Dialogs"/>.
    /// </summary>
    public static class EdenHost
    {
        public const string ConnectionFile = "ikcreden.cfg";

        private static MainForm mainForm;

        /// <summary>Texts of the dialogs the program opened (title, then message), closed by the host.</summary>
        public static List<string> Dialogs { get; } = new List<string>();

        public static string Host => Environment.GetEnvironmentVariable("PGHOST") ?? "127.0.0.1";

        public static int Port => int.TryParse(Environment.GetEnvironmentVariable("PGPORT"), out var port) ? port : 5432;

        /// <summary>Reads eden.cfg into Program.EdenConfig and sets the culture, as Program.Main does.</summary>
        public static EdenConfig LoadConfig()
        {
            EdenConfig config;
            using (var stream = File.OpenRead(Path.Combine(LocalAppPathProvider.GetExecutableDirectory(), "eden.cfg")))
            {
                config = (EdenConfig)new XmlSerializer(typeof(EdenConfig)).Deserialize(stream);
            }
            if (string.IsNullOrEmpty(config.EdPrimoPath))
            {
                config.EdPrimoPath = LocalAppPathProvider.GetExecutableDirectory() + Path.DirectorySeparatorChar;
            }
            typeof(EdenConfig).Assembly.GetType("Eden.Program").GetField("EdenConfig").SetValue(null, config);

            var culture = new CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
            culture.NumberFormat.NumberDecimalSeparator = ".";
            culture.NumberFormat.NumberGroupSeparator = " ";
            culture.DateTimeFormat.LongDatePattern = "d MMMM yyyy";
            culture.DateTimeFormat.ShortDatePattern = "yyyy-MM-dd";
            culture.DateTimeFormat.LongTimePattern = "HH:mm:ss";
            culture.TextInfo.ListSeparator = ";";
            Thread.CurrentThread.CurrentCulture = culture;
            return config;
        }

        public static NpgsqlConnectionString ConnectionString(string user, string password = null)
        {
            return new NpgsqlConnectionString(Host, "eden", user, password) { Port = Port };
        }

        /// <summary>
        /// The connection file the login window offers, in the program's own format (the
        /// NpgsqlConnectionString as XML, encrypted by Cryptograph.Encrypt).
        /// </summary>
        public static void WriteConnectionFile(string directory)
        {
            var xml = new MemoryStream();
            using (var writer = System.Xml.XmlWriter.Create(xml, new System.Xml.XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false), Indent = true }))
            {
                new XmlSerializer(typeof(NpgsqlConnectionString)).Serialize(writer, ConnectionString("postgres"));
            }
            Eden.Src.Crypto.Cryptograph.Encrypt(System.Text.Encoding.UTF8.GetString(xml.ToArray()), Path.Combine(directory, ConnectionFile));
        }

        /// <summary>
        /// The program up to its login window, once per test run: eden.cfg, the connection file,
        /// Program.MainForm (not shown).
        /// </summary>
        public static MainForm Start()
        {
            LoadConfig();
            if (mainForm == null)
            {
                WriteConnectionFile(LocalAppPathProvider.GetExecutableDirectory());
                // The panel definitions are written anew from the loaded iksys tables at the login.
                File.Delete(DalvofenBuilder.GetEdprimoFileName());
                mainForm = new MainForm(null);
                typeof(EdenConfig).Assembly.GetType("Eden.Program").GetField("MainForm").SetValue(null, mainForm);
            }
            // The program ends when its last form closes (MyForm.OnFormClosed closes this window, and no
            // message shows after that): a test whose last form the program closed does not end it for the next.
            typeof(MainForm).GetProperty("IsClosing").SetValue(mainForm, false);
            return mainForm;
        }

        /// <summary>Connects Eden (DbFactory) to the local database, as the login window does before a login.</summary>
        public static void Connect(string user = "postgres")
        {
            Start();
            DbFactory.InitializeDbConnection(ConnectionString(user));
        }

        public static IDbCommand Command(string sql, params object[] nameValuePairs)
        {
            var cmd = DbFactory.GetCommand(sql);
            for (var i = 0; i + 1 < nameValuePairs.Length; i += 2)
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter((string)nameValuePairs[i], nameValuePairs[i + 1]));
            }
            return cmd;
        }

        public static int Execute(string sql, params object[] nameValuePairs)
        {
            using (var cmd = Command(sql, nameValuePairs))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params object[] nameValuePairs)
        {
            using (var cmd = Command(sql, nameValuePairs))
            {
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// A user of the program: the PostgreSQL role (made by the login manager's CreateUser) and
        /// its iksys.users row, its password changed now so the password policy lets it in.
        /// </summary>
        public static void AddUser(string login, string realName, string password)
        {
            LoginManagerFactory.Create(login).CreateUser(login, password);
            Execute("INSERT INTO iksys.users (user_name, real_name, is_service, haslo_data_zmiany) VALUES (:login, :real_name, true, now()) ON CONFLICT (user_name) DO NOTHING",
                "login", login, "real_name", realName);
            if (Convert.ToInt64(Scalar("SELECT count(*) FROM firma")) == 0)
            {
                Execute("INSERT INTO firma (haslo_il_dni_wazne) VALUES (:days)", "days", 30);
            }
        }

        /// <summary>
        /// Logs in as the login window does (LoginManagerFactory, DoLogin: authentication, password
        /// policy, double login and licensed user count, permissions, edprimo.dat), then reads the
        /// company data as MainForm.LoginCompleted does. False when the program refused the login.
        /// </summary>
        public static bool LogIn(string login, string password)
        {
            var manager = LoginManagerFactory.Create(login);
            var completed = false;
            manager.OnLoginCompleted += _ => completed = true;
            var accepted = WithDialogsClosed(() => manager.DoLogin(login, password));
            if (accepted && completed)
            {
                CompanyDataProvider.ReadFromDatabase();
            }
            return accepted && completed;
        }

        /// <summary>
        /// A test's login: Eden connected, the user added, the licence row (iksys.nf_cnf: company
        /// name, town, firm id, workstation count) inserted, and the program's login made; fails
        /// the test with the dialogs' texts when the program refused it.
        /// </summary>
        public static void LogInNewUser(string login, string realName, string password, string company, string poczta, string idfirm, int workstations)
        {
            Connect();
            AddUser(login, realName, password);
            if (poczta == null)
            {
                Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, idfirm, workstation_count) VALUES (:n1, :idfirm, :stanowiska)",
                    "n1", company, "idfirm", idfirm, "stanowiska", workstations);
            }
            else
            {
                Execute("INSERT INTO iksys.nf_cnf (nazwa_linia_1, poczta, idfirm, workstation_count) VALUES (:n1, :poczta, :idfirm, :stanowiska)",
                    "n1", company, "poczta", poczta, "idfirm", idfirm, "stanowiska", workstations);
            }
            Dialogs.Clear();
            Xunit.Assert.True(LogIn(login, password), string.Join(" | ", Dialogs));
        }

        /// <summary>
        /// The script runtime as PostLoginHelper takes it: the plug-ins that the login window
        /// started loading are awaited (EnsureInitialisation).
        /// </summary>
        public static IAlgorRuntime Runtime(object owner = null)
        {
            Start();
            var runtime = AlgorRuntimeFactory.Create(owner);
            AlgorDefinitionHolder.Join();
            if (AlgorDefinitionHolder.Count == 0)
            {
                throw new InvalidOperationException("No script plug-ins found in " + LocalAppPathProvider.GetExecutableDirectory());
            }
            runtime.EnsureInitialisation();
            return runtime;
        }

        /// <summary>Runs routine n of a script as a menu or panel does (RunAlgor "NAME|n").</summary>
        public static void RunAlgor(IAlgorRuntime runtime, string name, int number)
        {
            WithDialogsClosed(() => { runtime.RunAlgor(name, number); return true; });
        }

        /// <summary>
        /// Runs a report as MyPrinter does: a printer on a form of the logged user (opened from the
        /// module's form ":modul;MODUL" when modul is given, the session values ":PANEL.field" that a
        /// panel of that form keeps put on it), its runtime and page image (runtimeOf gives another
        /// runtime, e.g. that of the panel whose report button runs it), MyReport(name, -1) to
        /// prepare it, MyReport(name, 99) for its parameter form, WarSelekt cleared and the
        /// parameter answers (variables) set as MyPrinter does when the parameter form is confirmed,
        /// the page laid out, RunReport(name, 0) and the last page spooled. Dialogs are closed by
        /// WithDialogsClosed, or by dialogs when given. Returns the printer; its myImage.Spooler
        /// holds the pages, each a list of drawing lines "REPORT;KIND;...".
        /// </summary>
        public static MyPrinter RunReport(string name, IDictionary<string, object> variables = null, string modul = null,
            IDictionary<string, object> session = null, Func<MyForm, IAlgorRuntime> runtimeOf = null, Func<Func<bool>, bool> dialogs = null)
        {
            Runtime();
            var parent = modul == null ? null : new MyForm("Moduł " + modul + "|:modul;" + modul, null, "MM" + modul);
            var form = new MyForm("Raport " + name, parent, "MMRAPORT");
            foreach (var value in session ?? new Dictionary<string, object>())
            {
                form.SaveView(value.Key, value.Value);
            }
            // Laid out as ControlPanelHelper lays out a report window: the printer in a splitter beside a status strip.
            var split = new MySplitContainer() { Orientation = Orientation.Horizontal, Name = "SPLITTER" };
            var printer = new MyPrinter(new ColumnParams(), split) { Name = "PRINTER", Panel = split };
            split.Panel1.Controls.Add(printer);
            form.Controls.Add(new MyStatusStrip(""));
            form.Controls.Add(split);
            if (runtimeOf != null)
            {
                printer.myAlgor = runtimeOf(form);
            }
            var runtime = printer.myAlgor;
            var image = printer.myImage;
            Func<Func<bool>, bool> run = dialogs ?? WithDialogsClosed<bool>;
            run(() =>
            {
                runtime.MyPrinter = printer;
                runtime.RunAbort = false;
                printer.DodajZmienna("raportShort", name);
                printer.DodajZmienna("raportPar", "");
                runtime.MyReport(printer, name, -1, image);
                runtime.cpSelTextBox = new Dictionary<string, ColumnParams>();
                runtime.LinieSelekcji = new List<LiniaSelekcji>();
                runtime.MyReport(printer, name, 99, image);
                printer.DodajZmienna("WarSelekt", "");
                foreach (var variable in variables ?? new Dictionary<string, object>())
                {
                    printer.DodajZmienna(variable.Key, variable.Value);
                }
                printer.prnImage();
                image.docReport();
                runtime.RunReport(runtime.AName, 0);
                if (!runtime.RunAbort && image.ListStronaR.Count > 0)
                {
                    image.Spooler.Add(image.nrStronyR, image.ListStronaR);
                }
                return true;
            });
            return printer;
        }

        /// <summary>Runs the action; a dialog that opens meanwhile is recorded and closed (answer Cancel).</summary>
        public static T WithDialogsClosed<T>(Func<T> action)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        Dialogs.Add(form.Text + ": " + string.Join(" ", AllControls(form).Select(c => c is Label ? c.Text : c.Tag as string).Where(t => !string.IsNullOrEmpty(t))));
                        form.Close();
                    }
                };
                timer.Start();
                return action();
            }
        }

        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in AllControls(control))
                {
                    yield return child;
                }
            }
        }
    }
}
