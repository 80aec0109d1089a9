using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Controls.Edit;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms.Tools;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Window of the program. par is "title|:key;value;:key;value|mode|dalvofen|...": the title,
    /// session values for the Interview, "2" for a maximized window, the dalvofen of its menu bar
    /// (MyMenuStrip; its items open the form's tabs and windows). A form opened from another one
    /// takes over its session values (Interview.CopyInterView); the first form reads them for the
    /// logged-in user. parform, the name of the control that opened it, becomes the form's Name (the
    /// key of its ControlPermissions).
    /// </summary>
    public partial class MyForm : Form, IEdenControl
    {
        /// <summary>Every MyForm not yet closed, in opening order.</summary>
        public static List<MyForm> OpenedForms { get; } = new List<MyForm>();

        /// <summary>The user's branch (iksys.users.oddzial), shown with the login.</summary>
        public static string MyOddz { get; set; }

        /// <summary>The session values of the form (":rok", ":modul", ":PANEL.field", ...).</summary>
        public Interview Interview { get; } = new Interview();

        /// <summary>The par the form was opened with; OpenForm reuses a form with the same one.</summary>
        public string ParForm { get; }
        public MyTabControlAdv TabControl { get; set; }
        public MyStatusStrip StatusStip { get; set; }
        public MyInputBox MyIB { get; set; }
        public IAlgorRuntime Algor { get; set; }
        public List<MyControlPanel> ListControlPanel { get; } = new List<MyControlPanel>();
        /// <summary>The tab page whose dalvofen is being built (set by OpenTab around the build).</summary>
        public MyTabPageAdv OpenTabTabPageAdv { get; set; }
        /// <summary>The tab page a panel is building its tabs in.</summary>
        public Control CurrentTabPageAdv { get; set; }

        /// <summary>The form's shared popups for date, time and list fields.</summary>
        public EditCalendar MyMonthCalendar { get; } = new EditCalendar();
        public MyTimePicker MyTimePicker { get; } = new MyTimePicker();
        public MyListBox MyListBox { get; } = new MyListBox();

        /// <summary>Set while a window or popup is being built or edits a field: validation and
        /// focus handling of the panels stay off.</summary>
        public bool NoValidMyControl { get; set; }
        /// <summary>Set while a report runs on the form.</summary>
        public bool IsRaport { get; set; }
        /// <summary>Set once the form is closing.</summary>
        public bool CloseForma { get; private set; }
        /// <summary>The form holds the focus (barcode scanner).</summary>
        public bool MyActive { get; set; }
        /// <summary>The last key message was taken by the input device.</summary>
        public bool MyHandle { get; set; }
        public string OldReportName { get; set; }
        /// <summary>Mark drawn beside a field whose value is not valid.</summary>
        public Image ImageError { get; } = SystemIcons.Error.ToBitmap();

        /// <summary>A barcode read by the scanner while this form is active.</summary>
        public event EventHandler<BarCodeScannedEventArgs> BarCodeScanned;
        private readonly System.Text.StringBuilder barCodeBuffer = new System.Text.StringBuilder();
        private bool scannerHooked;

        /// <summary>The user works with a barcode scanner (iksys.users); false while that cannot be read.</summary>
        private static bool ScannerConnected()
        {
            try
            {
                return BarcodeScannerHelper.HasInputDevice && BarcodeScannerHelper.BarcodeScannerConnected;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public MyForm(string par, MyForm parentForm, string parform)
        {
            OpenedForms.Add(this);
            ParForm = par;
            Name = parform ?? string.Empty;
            Font = DalvofenPar.EdenFont;
            StartPosition = FormStartPosition.CenterScreen;
            Size = LayoutHelper.Scale(new Size(1024, 700));

            if (parentForm != null)
            {
                Interview.CopyInterView(parentForm);
                Owner = parentForm;
            }
            else
            {
                ReadUserSession();
            }

            var p = (par ?? string.Empty).Split('|');
            Text = p[0];
            if (p.Length > 1 && !string.IsNullOrEmpty(p[1].Trim()))
            {
                Interview.SaveView(p[1].Trim(), ';');
            }
            if (Interview.ContainsKey(":modul") && (parentForm == null || !Equals(parentForm.ReadView(":modul", null), ReadView(":modul", null))))
            {
                ReadModulSession(ReadView(":modul").ToString());
            }
            if (p.Length > 2 && p[2].Trim() == "2")
            {
                WindowState = FormWindowState.Maximized;
            }

            StatusStip = new MyStatusStrip(Interview.ContainsKey(":rokKal") ? "Rok " + ReadView(":rokKal", "") + "  Mc " + ReadView(":mcKal", "") : string.Empty);
            Controls.Add(StatusStip);

            if (p.Length > 3 && !string.IsNullOrEmpty(p[3].Trim()))
            {
                // The dalvofen of the form is its menu bar; its items open the form's tabs and windows.
                SuspendLayout();
                MainMenuStrip = new MyMenuStrip { Name = p[3].Trim() };
                Controls.Add(MainMenuStrip);
                DalvofenBuilder.GetInstance.BuildDalvofen(this, p[3].Trim(), (MyMenuStrip)MainMenuStrip);
                ResumeLayout();
            }

            // A module's form (its par names the template number ":nrFormatki", as MyTest's module forms) loads,
            // as it is entered, the lookup tables its panels read: FORMATKA's routine of that number.
            if (p.Length > 1 && p[1].Contains(":nrFormatki"))
            {
                AlgorRuntimeFactory.Create(this).RunAlgor("FORMATKA", Convert.ToInt32(ReadView(":nrFormatki")));
            }

            if (ScannerConnected())
            {
                scannerHooked = true;
                HandleCreated += (s, e) => BarcodeScannerHelper.Register(Handle);
                HandleDestroyed += (s, e) => BarcodeScannerHelper.Deregister(Handle);
                BarcodeScannerHelper.KeyPressed += OnScannerKey;
            }
        }

        /// <summary>Shows the form in front of the others.</summary>
        public void MyShow()
        {
            Show();
            BringToFront();
            Activate();
        }

        /// <summary>After the login: brings the first form (the modules form) to the front.</summary>
        public static void FirstForm()
        {
            if (OpenedForms.Count == 0) return;
            var f = OpenedForms[0];
            if (!f.Visible) f.Show();
            f.BringToFront();
            f.Activate();
        }

        #region IEdenControl
        /// <summary>Children of the dalvofen's root; each is put in front, so a strip built later docks
        /// below the earlier ones and a filling child takes the rest.</summary>
        public void AddChild(IEdenControl child, int tryb)
        {
            var c = (Control)child;
            Controls.Add(c);
            c.BringToFront();
            if (c is MenuStrip ms && MainMenuStrip == null)
                MainMenuStrip = ms;
        }

        MyForm IEdenControl.MyForm => this;
        string IEdenControl.Name { get { return Name; } set { Name = value; } }
        bool IEdenControl.Enabled { get { return Enabled; } set { Enabled = value; } }
        bool IEdenControl.Visible { get { return Visible; } set { Visible = value; } }
        #endregion

        #region Interview
        public object ReadView(string key)
        {
            return Interview.ReadView(key, null);
        }

        public object ReadView(string key, object def)
        {
            return Interview.ReadView(key, def);
        }

        public void SaveView(string key, object value)
        {
            Interview.SaveView(key, value);
        }

        /// <summary>The module of the form (":modul").</summary>
        public string Modul => ReadView(":modul", string.Empty).ToString();

        /// <summary>The user's row in iksys.users_mc for the form's module.</summary>
        public long Id_users_mc => Convert.ToInt64(ReadView(":id_users_mc", 0L));

        /// <summary>The form works on a closed (archived) period.</summary>
        public bool ArchiveMc => ReadView(":rm_archiw", false) is bool b && b;

        // ":name" or ":PANEL.field", not the second colon of a "::type" cast.
        private static readonly Regex placeholder = new Regex(@"(?<!:):([A-Za-z_][A-Za-z0-9_]*(?:\.[A-Za-z_][A-Za-z0-9_]*)?)", RegexOptions.Compiled);

        /// <summary>
        /// Puts the form's session values into SQL text: each ":name" held in the Interview becomes
        /// its SQL literal ('text', 12.5, true, NULL), or its bare text inside a quoted string
        /// (where_oddzial(oddzial::text, ':oddzial')). Other placeholders stay (they are command
        /// parameters), or become missingValue when one is given.
        /// </summary>
        public string RegexReplace(string text)
        {
            return RegexReplace(text, null);
        }

        public string RegexReplace(string text, string missingValue)
        {
            return RegexReplace(text, missingValue, null);
        }

        /// <summary>As above; a name in bound is a parameter the caller binds itself and stays.</summary>
        public string RegexReplace(string text, string missingValue, ICollection<string> bound)
        {
            if (string.IsNullOrEmpty(text)) return text;
            return placeholder.Replace(text, m =>
            {
                string key = m.Value;
                if (bound != null && bound.Contains(m.Groups[1].Value))
                    return m.Value;
                if (!Interview.ContainsKey(key) && !Interview.ContainsKey(key + "_DEF"))
                    return missingValue ?? m.Value;
                object value = Interview.ReadView(key, null);
                string literal = ToSqlLiteral(value);
                if (!InsideQuotes(text, m.Index)) return literal;
                if (literal == "NULL") return string.Empty;
                return literal.StartsWith("'") ? literal.Substring(1, literal.Length - 2) : literal;
            });
        }

        /// <summary>Whether position index of sql lies within a '...' string.</summary>
        private static bool InsideQuotes(string sql, int index)
        {
            int quotes = 0;
            for (int i = 0; i < index; i++)
                if (sql[i] == '\'') quotes++;
            return quotes % 2 == 1;
        }

        private static readonly Regex quotedLiteral = new Regex("^'(?:[^']|'')*'$", RegexOptions.Compiled);

        internal static string ToSqlLiteral(object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    return "NULL";
                case bool b:
                    return b ? "true" : "false";
                case DateTime d:
                    return "'" + d.ToString(d.TimeOfDay == TimeSpan.Zero ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                case string s when quotedLiteral.IsMatch(s):
                    // already an SQL string (SaveView(":CBRAP", "''"))
                    return s;
                case string s:
                    return "'" + s.Replace("'", "''") + "'";
                case sbyte _: case byte _: case short _: case ushort _: case int _: case uint _:
                case long _: case ulong _: case float _: case double _: case decimal _:
                    return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
                default:
                    return "'" + value.ToString().Replace("'", "''") + "'";
            }
        }

        /// <summary>
        /// Saves, for each ":PANEL.field" of panel named in text (prefix ":"), the value of field in
        /// panel's current row, so RegexReplace can put it in.
        /// </summary>
        public void RegexSaveField(MyControlPanel panel, string text, string prefix)
        {
            if (panel == null || string.IsNullOrEmpty(text)) return;
            string start = prefix + panel.Name + ".";
            foreach (Match m in placeholder.Matches(text))
            {
                if (!m.Value.StartsWith(start, StringComparison.Ordinal)) continue;
                string field = m.Value.Substring(start.Length);
                if (panel.ControlPanelController.HasColumn(field))
                    SaveView(m.Value, panel.ControlPanelController.GetCellValue(field));
            }
        }

        /// <summary>
        /// Saves the columns of panel's current row as ":PANEL.column" (the host reads ":ZR01.rok",
        /// ":FR04.rodz_faktur" so, the scripts their ids and other fields).
        /// </summary>
        public void RegexSaveAllIdFields(MyControlPanel panel)
        {
            if (panel == null) return;
            var names = new List<string> { "id" };
            names.AddRange(panel.PanelParams.Columns.Keys);
            foreach (var field in names.Distinct())
            {
                if (panel.ControlPanelController.HasColumn(field))
                    SaveView(":" + panel.Name + "." + field, panel.ControlPanelController.GetCellValue(field));
            }
        }
        #endregion

        #region Session
        /// <summary>The first form's session: the logged-in user and firm.</summary>
        private void ReadUserSession()
        {
            MyOddz = UserDataProvider.Oddzial?.ToString() ?? string.Empty;
            SaveView(":user", UserDataProvider.UserLogin);
            SaveView(":real_name", UserDataProvider.UserRealName);
            SaveView(":oddzial", UserDataProvider.Oddzial.HasValue ? (object)UserDataProvider.Oddzial.Value : string.Empty);
            SaveView(":myoddz", MyOddz);
            SaveView(":idfirm", CompanyDataProvider.IdFirm);
            SaveView(":version", LocalAppPathProvider.EdenFileVersion);
            try
            {
                using (var cmd = DbFactory.GetCommand("SELECT id, osoba, drugie_haslo FROM iksys.users WHERE user_name = :user_name"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("user_name", UserDataProvider.UserLogin));
                    using (var rdr = cmd.ExecuteReader())
                    {
                        if (rdr.Read())
                        {
                            SaveView(":id_users", Convert.ToInt64(rdr[0]));
                            SaveView(":osoba", rdr[1] is DBNull ? string.Empty : rdr[1].ToString());
                            SaveView(":drugie_haslo", rdr[2] is DBNull ? string.Empty : rdr[2].ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.users");
            }
        }

        /// <summary>
        /// The module's session: its settings from iksys.moduly and the user's working period from
        /// iksys.users_mc, whose row is made on first use with the module's current period.
        /// </summary>
        private void ReadModulSession(string modul)
        {
            foreach (var kv in ReadModul(modul))
                SaveView(kv.Key, kv.Value);
            int rokKalM = Convert.ToInt32(ReadView(":rokKalM")), mcKalM = Convert.ToInt32(ReadView(":mcKalM"));

            try
            {
                using (var cmd = DbFactory.GetCommand("SELECT id, rok, mc, rok_kal, mc_kal, ksiegi, archiw FROM iksys.users_mc WHERE user_name = :user_name AND modul = :modul"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("user_name", UserDataProvider.UserLogin));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("modul", modul));
                    using (var rdr = cmd.ExecuteReader())
                    {
                        if (rdr.Read())
                        {
                            SaveView(":id_users_mc", Convert.ToInt64(rdr[0]));
                            SaveView(":rok", rdr[1] is DBNull ? ReadView(":rokM") : Convert.ToInt32(rdr[1]));
                            SaveView(":mc", rdr[2] is DBNull ? ReadView(":mcM") : Convert.ToInt32(rdr[2]));
                            SaveView(":rokKal", rdr[3] is DBNull ? rokKalM : Convert.ToInt32(rdr[3]));
                            SaveView(":mcKal", rdr[4] is DBNull ? mcKalM : Convert.ToInt32(rdr[4]));
                            SaveView(":ksiegi", int.TryParse(rdr[5].ToString(), out int k) ? k : ReadView(":ksiegiM"));
                            SaveView(":rm_archiw", rdr[6] is bool a && a);
                        }
                    }
                }
                if (!Interview.ContainsKey(":id_users_mc"))
                {
                    SaveView(":rok", ReadView(":rokM"));
                    SaveView(":mc", ReadView(":mcM"));
                    SaveView(":rokKal", rokKalM);
                    SaveView(":mcKal", mcKalM);
                    SaveView(":ksiegi", ReadView(":ksiegiM"));
                    SaveView(":rm_archiw", false);
                    using (var cmd = DbFactory.GetCommand("INSERT INTO iksys.users_mc (user_name, modul, rok, mc, rok_kal, mc_kal, ksiegi, archiw) VALUES (:user_name, :modul, :rok, :mc, :rok_kal, :mc_kal, :ksiegi, false) RETURNING id"))
                    {
                        cmd.Parameters.Add(DbFactory.GetDataParameter("user_name", UserDataProvider.UserLogin));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("modul", modul));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("rok", ReadView(":rok")));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("mc", ReadView(":mc")));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("rok_kal", rokKalM));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("mc_kal", mcKalM));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("ksiegi", Convert.ToInt32(ReadView(":ksiegi"))));
                        SaveView(":id_users_mc", Convert.ToInt64(cmd.ExecuteScalar()));
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.users_mc");
            }
            SaveView(":mcKal_s", ReadView(":mcKal").ToString().PadLeft(4, '0'));
            SaveView(":mc_s", ReadView(":mc").ToString().PadLeft(4, '0'));
            SaveView(":mcKalM_s", ReadView(":mcKalM").ToString().PadLeft(4, '0'));
            SaveView(":mcM_s", ReadView(":mcM").ToString().PadLeft(4, '0'));
        }

        /// <summary>
        /// A module's settings as session keys: the row of iksys.moduly, each column under the key of
        /// its name (rok_kal, mc_kal, rok, mc, ksiegi as the module's current period ":rokKalM",
        /// ":mcKalM", ":rokM", ":mcM", ":ksiegiM"). What the row lacks: the current month, a
        /// 12-month year from January, no closing months, the books from the year before the
        /// current one to the end of the next one.
        /// </summary>
        private static Dictionary<string, object> ReadModul(string modul)
        {
            var now = DateTime.Now;
            var r = new Dictionary<string, object>
            {
                [":modul"] = modul, [":rokKalM"] = now.Year, [":mcKalM"] = now.Month, [":rokM"] = now.Year, [":mcM"] = now.Month,
                [":ksiegiM"] = 0, [":i_mc_rok"] = 12, [":i_mc_edycja"] = 0, [":il_mc_dod_kal"] = 0, [":il_mc_dod_obr"] = 0,
                [":ksiegi_start"] = 0, [":mc_startowy"] = 1
            };
            try
            {
                using (var cmd = DbFactory.GetCommand("SELECT * FROM iksys.moduly WHERE modul = :modul"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("modul", modul));
                    using (var rdr = cmd.ExecuteReader())
                    {
                        if (rdr.Read())
                        {
                            for (int i = 0; i < rdr.FieldCount; i++)
                            {
                                if (rdr[i] is DBNull) continue;
                                string col = rdr.GetName(i);
                                // whole numbers as int, as the period controls read them (MyComboBoxMc)
                                object v = rdr[i] is short || rdr[i] is byte || (rdr[i] is long l && l >= int.MinValue && l <= int.MaxValue && col != "id") ? Convert.ToInt32(rdr[i]) : rdr[i];
                                switch (col)
                                {
                                    case "id": r[":id_moduly"] = v; break;
                                    case "nazwa": r[":nazModul"] = v; break;
                                    case "rok_kal": r[":rokKalM"] = v; break;
                                    case "mc_kal": r[":mcKalM"] = v; break;
                                    case "rok": r[":rokM"] = v; break;
                                    case "mc": r[":mcM"] = v; break;
                                    case "ksiegi": r[":ksiegiM"] = v; break;
                                    case "modul": break;
                                    default: r[":" + col] = v; break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.moduly");
            }
            int rokKalM = Convert.ToInt32(r[":rokKalM"]);
            if (!r.ContainsKey(":rok_start")) r[":rok_start"] = rokKalM - 1;
            if (!r.ContainsKey(":mc_start")) r[":mc_start"] = Convert.ToInt32(r[":mc_startowy"]);
            if (!r.ContainsKey(":rok_end")) r[":rok_end"] = rokKalM + 1;
            if (!r.ContainsKey(":mc_end")) r[":mc_end"] = 12;
            return r;
        }
        #endregion

        #region Periods
        /// <summary>
        /// Periods of each module read so far (RKM_KsiegiModul), in time order. An entry is
        /// { calendar year, calendar month, accounting year, accounting month, closed 1/0, first month
        /// of the accounting year 1/0, books }. Month 0 is the opening balance before the first month
        /// of an accounting year; a closing period after its last month has month code 100 + month
        /// (calendar closing) or -(100 + month) (accounting closing).
        /// </summary>
        public Dictionary<string, List<int[]>> TotalRKM { get; } = new Dictionary<string, List<int[]>>();

        /// <summary>
        /// Puts the periods of modul into TotalRKM (once): every calendar month from the module's
        /// start (":rok_start", ":mc_start") to its end (":rok_end", ":mc_end"); the accounting year
        /// begins in month ":mc_startowy" and has ":i_mc_rok" months, followed by one calendar and
        /// one accounting closing period when ":il_mc_dod_kal" / ":il_mc_dod_obr" are above 0. A
        /// period before the module's current one (":rokKalM", ":mcKalM") is closed.
        /// </summary>
        public void RKM_KsiegiModul(string modul)
        {
            if (TotalRKM.ContainsKey(modul)) return;
            var m = ReadModul(modul);
            int I(string k) => Convert.ToInt32(m[k]);
            int mcStart = Math.Max(1, Math.Min(12, I(":mc_startowy"))), months = Math.Max(1, I(":i_mc_rok"));
            int ksiegi = I(":ksiegiM"), current = I(":rokKalM") * 12 + I(":mcKalM") - 1;
            int from = I(":rok_start") * 12 + I(":mc_start") - 1, to = I(":rok_end") * 12 + I(":mc_end") - 1;
            var list = new List<int[]>();
            // the accounting year holding the first month
            int yearStart = from - ((from % 12 - (mcStart - 1) + 12) % 12);
            for (int k = from; k <= to; k++)
            {
                if (k - yearStart >= months) yearStart += months;
                int rokKal = k / 12, mcKal = k % 12 + 1, rok = yearStart / 12, mc = k - yearStart + 1;
                int closed = k < current ? 1 : 0;
                if (mc == 1) list.Add(new[] { rokKal, 0, rok, 0, closed, 0, ksiegi });
                list.Add(new[] { rokKal, mcKal, rok, mc, closed, mc == 1 ? 1 : 0, ksiegi });
                if (mc == months)
                {
                    if (I(":il_mc_dod_kal") > 0) list.Add(new[] { rokKal, 100 + mcKal, rok, 100 + mc, closed, 0, ksiegi });
                    if (I(":il_mc_dod_obr") > 0) list.Add(new[] { rokKal, -(100 + mcKal), rok, -(100 + mc), closed, 0, ksiegi });
                }
            }
            TotalRKM[modul] = list;
        }

        private static int FindRkm(List<int[]> list, int a, int b, int year, int month, int? ksiegi)
        {
            return list.FindIndex(e => e[a] == year && e[b] == month && (ksiegi == null || e[6] == ksiegi));
        }

        /// <summary>Whether the accounting period (rok, mc) is closed; false for a period not listed.</summary>
        public bool rm_archiw(List<int[]> list, int rok, int mc) => rm_archiw(list, rok, mc, null);
        public bool rm_archiw(List<int[]> list, int rok, int mc, int? ksiegi)
        {
            int i = FindRkm(list, 2, 3, rok, mc, ksiegi);
            return i >= 0 && list[i][4] == 1;
        }

        /// <summary>Whether the calendar period (rokKal, mcKal) is closed; false for a period not listed.</summary>
        public bool rmKal_archiw(List<int[]> list, int rokKal, int mcKal) => rmKal_archiw(list, rokKal, mcKal, null);
        public bool rmKal_archiw(List<int[]> list, int rokKal, int mcKal, int? ksiegi)
        {
            int i = FindRkm(list, 0, 1, rokKal, mcKal, ksiegi);
            return i >= 0 && list[i][4] == 1;
        }

        /// <summary>
        /// The calendar period move periods before (rokKal, mcKal) (after, for move below 0), kept
        /// within the list; 0, 0 when (rokKal, mcKal) is not listed. MyComboBoxMc lists the periods
        /// from the one i_mc_edycja before the current one, stepping once more when that is an
        /// opening balance (month 0).
        /// </summary>
        public void rmKal_next(List<int[]> list, int rokKal, int mcKal, int move, out int xRok, out int xMc)
        {
            Next(list, 0, 1, rokKal, mcKal, move, out xRok, out xMc);
        }

        /// <summary>As rmKal_next, on accounting periods.</summary>
        public void rm_next(List<int[]> list, int rok, int mc, int move, out int xRok, out int xMc)
        {
            Next(list, 2, 3, rok, mc, move, out xRok, out xMc);
        }

        private static void Next(List<int[]> list, int a, int b, int year, int month, int move, out int xYear, out int xMonth)
        {
            xYear = 0;
            xMonth = 0;
            int i = FindRkm(list, a, b, year, month, null);
            if (i < 0) return;
            i = Math.Max(0, Math.Min(list.Count - 1, i - move));
            xYear = list[i][a];
            xMonth = list[i][b];
        }
        #endregion

        #region Events
        /// <summary>
        /// Keys of the scanner while this form is active gather in a buffer; Enter ends a barcode.
        /// </summary>
        private void OnScannerKey(object sender, InputDevice.KeyControlEventArgs e)
        {
            if (!MyActive || !e.KeyDown) return;
            if (e.Key == Keys.Enter || e.Key == Keys.Return)
            {
                string code = barCodeBuffer.ToString();
                barCodeBuffer.Clear();
                if (code.Length > 0)
                    BarCodeScanned?.Invoke(this, new BarCodeScannedEventArgs(code));
            }
            else if (e.Key >= Keys.D0 && e.Key <= Keys.D9)
                barCodeBuffer.Append((char)('0' + (e.Key - Keys.D0)));
            else if (e.Key >= Keys.NumPad0 && e.Key <= Keys.NumPad9)
                barCodeBuffer.Append((char)('0' + (e.Key - Keys.NumPad0)));
            else if (e.Key >= Keys.A && e.Key <= Keys.Z)
                barCodeBuffer.Append((char)e.Key);
            else if (e.Key == Keys.OemMinus || e.Key == Keys.Subtract)
                barCodeBuffer.Append('-');
        }

        protected override void WndProc(ref Message m)
        {
            // WM_INPUT: raw input of the scanner.
            if (m.Msg == 0x00FF && BarcodeScannerHelper.HasInputDevice)
                BarcodeScannerHelper.ProcessMessage(m);
            base.WndProc(ref m);
        }

        /// <summary>
        /// Whether a MouseDown handler of target is subscribed to this form.
        /// </summary>
        public bool IsSubscribedForMouseDown(object target)
        {
            object key = null;
            foreach (var name in new[] { "EventMouseDown", "MouseDownEvent" })
            {
                var fi = typeof(Control).GetField(name, BindingFlags.Static | BindingFlags.NonPublic);
                if (fi != null) { key = fi.GetValue(null); break; }
            }
            if (key == null) return false;
            var handler = Events[key];
            return handler != null && handler.GetInvocationList().Any(d => d.Target == target);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            CloseForma = true;
            base.OnFormClosing(e);
            if (e.Cancel) CloseForma = false;
        }

        /// <summary>
        /// The form leaves OpenedForms; when the last one is closed (not by a logout), the program
        /// ends.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            OpenedForms.Remove(this);
            if (scannerHooked)
                BarcodeScannerHelper.KeyPressed -= OnScannerKey;
            base.OnFormClosed(e);
            if (OpenedForms.Count == 0 && !EdenControlsEventMethods.IsLogOut && Program.MainForm != null && !Program.MainForm.IsDisposed)
                Program.MainForm.Close();
            // The form that opened this one (the modules form for a module's) is active again, as Windows makes an
            // owner when its owned window closes (its menu acts only in the active form; under X the window manager
            // activates what is asked).
            else if (!EdenControlsEventMethods.IsLogOut && Owner is MyForm owner && owner.Visible)
                owner.Activate();
        }

        protected override void Dispose(bool disposing)
        {
            // A form closed before it was shown is disposed without FormClosed.
            OpenedForms.Remove(this);
            base.Dispose(disposing);
        }
        #endregion
    }
}
