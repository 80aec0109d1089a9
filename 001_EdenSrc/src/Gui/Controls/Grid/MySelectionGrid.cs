using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.Grid;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Gui.Dict;
using Eden.Src.Sql;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Controls
{
    /// <summary>
    /// Selection (filter) grid: one row per condition, with the caption in the row header, the
    /// operator in column 1 and the value in column 2. Column 6 (hidden) names the row: the
    /// compared field, or "VAR_" + variable name for a line that only sets a variable.
    /// A report's grid is filled from the script's selection lines (SetColumnParams) and gives the
    /// WHERE text, the variables and the printed parameter table; a panel's grid (built from the
    /// panel's columns with LpSelekcja) filters the panel's rows.
    /// </summary>
    public class MySelectionGrid : GridControl, IEdenControl, IMyEdenGrid
    {
        public const string BETWEEN_OPERATOR_VALUE = "<=>";
        private const int OperCol = 1, ValueCol = 2, NameCol = 6, VarPrefixLength = 4;
        private const string VarPrefix = "VAR_";

        private static readonly string[] AllOperators = { "=", "<>", "<", ">", "<=", ">=", BETWEEN_OPERATOR_VALUE, "~*^", "~*", "~^", "~", "!~*^", "!~*", "!~^", "!~" };
        private static readonly Dictionary<string, string> OperatorTexts = new Dictionary<string, string>
        {
            { "=", "równe" }, { "<>", "różne" }, { "<", "mniejsze" }, { ">", "większe" }, { "<=", "mniejsze lub równe" },
            { ">=", "większe lub równe" }, { BETWEEN_OPERATOR_VALUE, "od | do" }, { "~*^", "zaczyna się od" }, { "~*", "zawiera" },
            { "~^", "zaczyna się od (wielkość liter)" }, { "~", "zawiera (wielkość liter)" }, { "!~*^", "nie zaczyna się od" },
            { "!~*", "nie zawiera" }, { "!~^", "nie zaczyna się od (wielkość liter)" }, { "!~", "nie zawiera (wielkość liter)" }
        };

        private readonly IEdenControl parentControl;
        private List<LiniaSelekcji> linie = new List<LiniaSelekcji>();

        /// <summary>Grid of a report or of a form definition (class 12).</summary>
        public MySelectionGrid(ControlParams par, IEdenControl parent)
        {
            parentControl = parent;
            Name = string.IsNullOrEmpty(par.ObjectName) ? "SelectionGrid" : par.ObjectName;
            // Placed like a panel: the given dock (Fill when none), and the given area when it has one.
            Dock = string.IsNullOrEmpty(par.Dock) ? DockStyle.Fill : (DockStyle)Enum.Parse(typeof(DockStyle), par.Dock);
            if (par.Width > 0 && par.Height > 0)
                Bounds = par.Bounds;
            Init(new MyGridKontrPersoSelectionReportCellModel(Model));
        }

        /// <summary>Grid beside a panel's data grid (MyDockPanel): one row per column with LpSelekcja.</summary>
        public MySelectionGrid(MyControlPanel panel)
        {
            MyControlPanel = panel;
            Name = "SelectionGrid";
            Init(new MyGridKontrPersoSelectionCellModel(Model));
            var columns = panel.PanelParams.Columns.Values.Where(c => c.LpSelekcja > 0).ToList();
            RowCount = columns.Count == 0 ? 0 : columns.Max(c => (int)c.LpSelekcja);
            // Numbers left out by the columns give hidden empty rows.
            for (int r = 1; r <= RowCount; r++)
            {
                this[r, OperCol].CellValue = "";
                this[r, ValueCol].CellValue = "";
                this[r, NameCol].CellValue = "";
                Model.HideRows[r] = columns.All(c => c.LpSelekcja != r);
            }
            foreach (var col in columns)
            {
                int row = col.LpSelekcja;
                this[row, 0].CellValue = col.Tekst;
                this[row, NameCol].CellValue = col.MappingName;
                SetOperatorCell(row, WidocznoscType.Wszystko, null, "");
                var value = this[row, ValueCol];
                value.CellType = CellTypeOfColumn(col.ClassName);
                value.CellValue = "";
                if (value.CellType == "MyMaskEdit") value.MaskEdit.Mask = col.Mask?.Trim() ?? "";
                if (value.CellType == "MyCheckBox") value.TriState = true;
                if (value.CellType == "MyCurrency" && col.Scale > -1) value.CurrencyEdit.CurrencyDecimalDigits = col.Scale;
                if (value.CellType == "MyComboBox" || value.CellType == "MyKontrPerso")
                    SetSelectionDropDownDataSource(col);
            }
        }

        private void Init(GridCellModelBase kontrPersoModel)
        {
            Model.CellModels["MyTextBox"] = new MyGridTextBoxCellModel(Model);
            Model.CellModels["MyCheckBox"] = new MyGridCheckBoxCellModel(Model);
            Model.CellModels["MyComboBox"] = new MyGridComboBoxCellModel(Model);
            Model.CellModels["MyCurrency"] = new MyGridCurrencyCellModel(Model);
            Model.CellModels["MyDateTimePicker"] = new MyGridSelDateTimePickerCellModel(Model);
            Model.CellModels["MyBetweenDateTimePicker"] = new MyGridBetweenSelDateTimePickerCellModel(Model);
            Model.CellModels["MyBetweenTextBox"] = new MyGridBetweenTextBoxCellModel(Model);
            Model.CellModels["MyBetweenCurrency"] = new MyGridBetweenCurrencyCellModel(Model);
            Model.CellModels["MyMaskEdit"] = new MyGridMaskEditCellModel(Model);
            Model.CellModels["MyKonto"] = new KontoCellModel(Model);
            Model.CellModels["MyKontrPerso"] = kontrPersoModel;
            ColCount = NameCol;
            for (int c = 3; c <= NameCol; c++) Model.HideCols[c] = true;
            Model.ColWidths[0] = 220;
            Model.ColWidths[OperCol] = 45;
            Model.ColWidths[ValueCol] = 240;
            this[0, 0].CellValue = "Parametr";
            this[0, OperCol].CellValue = "O";
            this[0, ValueCol].CellValue = "Wartość";
            ActivateCurrentCellBehavior = GridCellActivateAction.ClickOnCell;
            AllowSelection = GridSelectionFlags.None;
            MyValid = true;
        }

        #region IEdenControl

        public void AddChild(IEdenControl child, int tryb)
        {
            Controls.Add((Control)child);
        }

        public MyForm MyForm => FindForm() as MyForm ?? MyControlPanel?.MyForm ?? parentControl?.MyForm;

        /// <summary>Tool tip text of a cell: its text as shown.</summary>
        public string GetCellTextHint(int rowIndex, int colIndex) => this[rowIndex, colIndex].FormattedText;

        string IEdenControl.Name { get => Name; set => Name = value; }
        bool IEdenControl.Enabled { get => Enabled; set => Enabled = value; }
        bool IEdenControl.Visible { get => Visible; set => Visible = value; }

        #endregion

        /// <summary>Panel whose rows this grid filters; null for a report's grid.</summary>
        public MyControlPanel MyControlPanel { get; }

        /// <summary>Set true before reading WhereCondition; false afterwards when a value did not parse.</summary>
        public bool MyValid { get; set; }

        /// <summary>Variables of the last WhereCondition: name, name+"O" (operator), name+"1"/"2" (between bounds).</summary>
        public Dictionary<string, object> ZmienneSelekcji { get; private set; } = new Dictionary<string, object>();

        /// <summary>Printed parameter table of the last WhereCondition: type code, caption, operator, value.</summary>
        public List<List<object>> TabelkaSelekcji { get; private set; } = new List<List<object>>();

        /// <summary>The filled values of the last WhereCondition as parameters named after their variables.</summary>
        public List<IDbDataParameter> DbDataParams { get; private set; } = new List<IDbDataParameter>();

        /// <summary>Fills the grid with one row per selection line of the report's script.</summary>
        public void SetColumnParams(List<LiniaSelekcji> linieSelekcji)
        {
            linie = linieSelekcji ?? new List<LiniaSelekcji>();
            BeginUpdate();
            RowCount = linie.Count;
            for (int i = 0; i < linie.Count; i++)
            {
                var l = linie[i];
                int row = i + 1;
                this[row, 0].CellValue = l.Tytul;
                this[row, NameCol].CellValue = string.IsNullOrEmpty(l.FieldName) ? VarPrefix + l.VarName : l.FieldName;
                SetOperatorCell(row, l.Widocznosc, l.AvailableOperators, l.Oper ?? "");

                var value = this[row, ValueCol];
                // The grid may have shown another report's lines: every setting is given anew.
                value.CellType = l.CellType ?? "MyTextBox";
                value.DataSource = null;
                value.TextColor = System.Drawing.SystemColors.WindowText;
                value.Interior = BrushInfo.Empty;
                value.MaxLength = Math.Max(0, l.MaxLength);
                value.MaskEdit.Mask = l.MaskEdit ?? "";
                value.DropDownStyle = l.DropDownStyle;
                if (value.CellType == "MyCurrency" && l.DotLength >= 0) value.CurrencyEdit.CurrencyDecimalDigits = l.DotLength;
                if (value.CellType == "MyCurrency" && l.NumLength > 0) value.CurrencyEdit.CurrencyNumberDigits = l.NumLength;
                if (!l.ForeColor.IsEmpty) value.TextColor = l.ForeColor;
                if (!l.BackColor1.IsEmpty)
                    value.Interior = l.GradientStyle == GradientStyle.None || l.BackColor2.IsEmpty
                        ? new BrushInfo(l.BackColor1) : new BrushInfo(l.GradientStyle, l.BackColor1, l.BackColor2);
                if (value.CellType == "MyComboBox" && !string.IsNullOrEmpty(l.ChoiceList))
                    value.DataSource = ChoiceList(l.ChoiceList);

                object first = l.Equal;
                if (l.Oper == BETWEEN_OPERATOR_VALUE && IsBlank(first) && (!IsBlank(l.GreaterThen) || !IsBlank(l.LessThen)))
                    first = Text(l.GreaterThen) + "|" + Text(l.LessThen);
                value.CellValue = value.CellType == "MyCheckBox" ? (object)ToBool(first) : first is DBNull ? "" : Text(first);
                // A list's starting value is given by its text (WARS "Adresu zamieszkania"): the cell holds its key.
                if (value.DataSource is IMyDictionary list && list.FindStringExact(Text(value.CellValue)) is string key)
                    value.CellValue = key;
            }
            EndUpdate();
            // The current cell is taken up anew, its edit of the last lines dropped: no edit box shows (nor saves) their text.
            CurrentCell.Deactivate(true);
            CurrentCell.Activate(CurrentCell.RowIndex, CurrentCell.ColIndex, GridSetCurrentCellOptions.None);
        }

        /// <summary>
        /// The list of a combo line: the script's query ("v" key, "k" text, optional "o"
        /// description), with the form's placeholders filled in; null when the query fails.
        /// </summary>
        private IMyDictionary ChoiceList(string select)
        {
            var form = MyForm;
            if (form != null) select = form.RegexReplace(select);
            try
            {
                using (IDbCommand command = DbFactory.GetCommand(select))
                using (var adapter = DbFactory.GetDataAdapter(command))
                {
                    var table = new DataTable("Selekcja");
                    adapter.Fill(table);
                    return new MyNotFilteredDictionary(table, MyControlPanel);
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError("Błąd listy wyboru selekcji\n" + select, ex);
                return null;
            }
        }

        /// <summary>Puts the list of the operators a row offers into its operator cell.</summary>
        private void SetOperatorCell(int row, WidocznoscType widocznosc, string availableOperators, string oper)
        {
            IEnumerable<string> ops;
            if (!string.IsNullOrEmpty(availableOperators))
                ops = availableOperators.Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            else if (widocznosc == WidocznoscType.TylkoRowne)
                ops = new[] { "=", "<>" };
            else if (widocznosc == WidocznoscType.TylkoWiekszeMniejsze)
                ops = new[] { "<", ">", "<=", ">=", BETWEEN_OPERATOR_VALUE };
            else
                ops = AllOperators;
            var dict = new MyNotFilteredDictionary(MyControlPanel);
            foreach (var op in ops)
                dict.MyAdd(new KeyValuePair<string, string>(op, op), OperatorTexts.TryGetValue(op, out var t) ? t : "");
            var style = this[row, OperCol];
            style.CellType = "MyComboBox";
            style.DataSource = dict;
            style.CellValue = oper;
            // A line without operator lines keeps the operator the script gave it.
            style.ReadOnly = widocznosc == WidocznoscType.BrakLinii;
        }

        /// <summary>A value cell of a row whose operator is "&lt;=&gt;" edits a pair "from|to".</summary>
        protected override void OnPrepareViewStyleInfo(GridPrepareViewStyleInfoEventArgs e)
        {
            if (e.ColIndex == ValueCol && e.RowIndex > 0 && Text(Model[e.RowIndex, OperCol].CellValue) == BETWEEN_OPERATOR_VALUE)
            {
                switch (e.Style.CellType)
                {
                    case "MyTextBox": e.Style.CellType = "MyBetweenTextBox"; break;
                    case "MyCurrency": e.Style.CellType = "MyBetweenCurrency"; break;
                    case "MyDateTimePicker": e.Style.CellType = "MyBetweenDateTimePicker"; break;
                }
            }
            base.OnPrepareViewStyleInfo(e);
        }

        /// <summary>Fills the value cell of a panel column's row with the column's list.</summary>
        public void SetSelectionDropDownDataSource(ColumnParams col)
        {
            if (col == null || col.LpSelekcja <= 0 || col.LpSelekcja > RowCount || string.IsNullOrEmpty(col.CbSelect))
                return;
            SetDataColHelper.SetDataCol(col.CbSelect, MyControlPanel, this[col.LpSelekcja, ValueCol], col.MappingName, MyControlPanel?.Name);
        }

        /// <summary>Kind of the person picked in the zlepr row: K (contractor), P (employee) or Z (order).</summary>
        public string GetZleprValue()
        {
            for (int i = 1; i <= RowCount; i++)
            {
                var name = Text(this[i, NameCol].CellValue);
                if (name == "zlepr" || name == VarPrefix + "zlepr")
                {
                    var v = Text(this[i, ValueCol].CellValue).Trim();
                    return v.Length > 0 ? v.Substring(0, 1).ToUpper() : "K";
                }
            }
            return "K";
        }

        #region Warunek

        /// <summary>
        /// The filled rows as a WHERE text, conditions joined by "\nAND " and each starting with
        /// its field (or "(" and the field), as SubWarSelekt reads them. Also refreshes
        /// ZmienneSelekcji, TabelkaSelekcji and DbDataParams.
        /// </summary>
        public string WhereCondition
        {
            get
            {
                if (CurrentCell.IsEditing) CurrentCell.EndEdit();
                var conditions = new List<string>();
                var zmienne = new Dictionary<string, object>();
                var tabelka = new List<List<object>>();
                var pars = new List<IDbDataParameter>();
                for (int row = 1; row <= RowCount; row++)
                {
                    var line = row - 1 < linie.Count ? linie[row - 1] : null;
                    string name = Text(this[row, NameCol].CellValue);
                    string op = Text(this[row, OperCol].CellValue).Trim();
                    string cellType = this[row, ValueCol].CellType;
                    object raw = this[row, ValueCol].CellValue;
                    // A list's entry, picked (the cell then holds its text) or typed, hands its key on.
                    if (this[row, ValueCol].DataSource is IMyDictionary list && list.FindStringExact(Text(raw)) is string key)
                        raw = key;
                    string text = Text(raw).Trim();
                    // A date range cell always holds "from|to", whatever the operator says.
                    string rangeOp = cellType == "MyBetweenDateTimePicker" ? BETWEEN_OPERATOR_VALUE : op;
                    object value = TypedValue(cellType, raw, text, rangeOp);
                    string varName = line?.VarName ?? (name.StartsWith(VarPrefix) ? name.Substring(VarPrefixLength) : name);

                    if (!string.IsNullOrEmpty(varName))
                    {
                        zmienne[varName] = value;
                        zmienne[varName + "O"] = op;
                        if (rangeOp == BETWEEN_OPERATOR_VALUE)
                        {
                            var pair = SplitPair(text);
                            zmienne[varName + "1"] = TypedValue(cellType == "MyBetweenDateTimePicker" ? "MyDateTimePicker" : cellType, pair[0], pair[0], "");
                            zmienne[varName + "2"] = TypedValue(cellType == "MyBetweenDateTimePicker" ? "MyDateTimePicker" : cellType, pair[1], pair[1], "");
                        }
                        if (value != null)
                            pars.Add(DbFactory.GetDataParameter(varName, value));
                    }
                    // The caption is kept as the script gave it: scripts look lines up by it.
                    tabelka.Add(new List<object> { TypeCode(cellType).ToString(CultureInfo.InvariantCulture), line?.Tytul ?? Text(this[row, 0].CellValue), op, PrintValue(row, cellType, value, text) });

                    if (cellType == "MyCheckBox" || text.Length == 0 || name.Length == 0 || name.StartsWith(VarPrefix))
                        continue;
                    var condition = Condition(name, rangeOp, cellType, text);
                    if (condition != null) conditions.Add(condition);
                }
                ZmienneSelekcji = zmienne;
                TabelkaSelekcji = tabelka;
                DbDataParams = pars;
                return string.Join("\nAND ", conditions);
            }
        }

        /// <summary>One row's condition with its values as quoted literals, null when it cannot be made.</summary>
        private string Condition(string field, string op, string cellType, string text)
        {
            if (op.Length == 0) op = "=";
            if (op == BETWEEN_OPERATOR_VALUE)
            {
                var pair = SplitPair(text);
                string from = Literal(cellType, pair[0]), to = Literal(cellType, pair[1]);
                if (from == null || to == null) return null;
                if (pair[0].Length == 0) return pair[1].Length == 0 ? null : field + " <= " + to;
                if (pair[1].Length == 0) return field + " >= " + from;
                return "(" + field + " >= " + from + " AND " + field + " <= " + to + ")";
            }
            // A date matched by a pattern (MELDZIEN's "~*^" year) is matched as its text: the server has no date ~ text.
            if (op.Contains("~") && cellType == "MyDateTimePicker") field += "::text";
            if (op.EndsWith("^"))
                return field + " " + op.TrimEnd('^') + " " + Quote("^" + text);
            if (op.Contains("~"))
                return field + " " + op + " " + Quote(text);
            if ((op == "=" || op == "<>") && text.Contains("|"))
            {
                var items = text.Split('|').Select(s => Literal(cellType, s.Trim())).ToList();
                if (items.Any(s => s == null)) return null;
                return field + (op == "=" ? " IN (" : " NOT IN (") + string.Join(", ", items) + ")";
            }
            var literal = Literal(cellType, text);
            return literal == null ? null : field + " " + op + " " + literal;
        }

        /// <summary>The text as an SQL literal of the cell's type; null (and MyValid false) when it does not parse.</summary>
        private string Literal(string cellType, string text)
        {
            if (text.Length == 0) return "NULL";
            if (cellType == "MyCurrency")
            {
                if (!TryDecimal(text, out var d)) { MyValid = false; return null; }
                return d.ToString(CultureInfo.InvariantCulture);
            }
            if (cellType == "MyDateTimePicker" || cellType == "MyBetweenDateTimePicker")
            {
                if (!TryDate(text, out var dt)) { MyValid = false; return null; }
                return Quote(dt.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            }
            return Quote(text);
        }

        private static string Quote(string s) => "'" + s.Replace("'", "''") + "'";

        private static string[] SplitPair(string text)
        {
            int i = text.IndexOf('|');
            return i < 0 ? new[] { text.Trim(), "" } : new[] { text.Substring(0, i).Trim(), text.Substring(i + 1).Replace("|", "").Trim() };
        }

        /// <summary>The value as the script gets it: bool, decimal, DateTime or text; null when empty.</summary>
        private object TypedValue(string cellType, object raw, string text, string op)
        {
            if (cellType == "MyCheckBox") return ToBool(raw);
            // A pattern (~ operators) stays text.
            if (text.Length == 0 || op == BETWEEN_OPERATOR_VALUE || text.Contains("|") || op.Contains("~")) return text.Length == 0 ? null : text;
            if (raw is long || raw is int || raw is short) return raw;
            if (cellType == "MyCurrency")
            {
                if (raw is decimal) return raw;
                if (TryDecimal(text, out var d)) return d;
                MyValid = false;
                return text;
            }
            if (cellType == "MyDateTimePicker")
            {
                if (raw is DateTime) return raw;
                if (TryDate(text, out var dt)) return dt;
                MyValid = false;
                return text;
            }
            return text;
        }

        /// <summary>What the printed parameter table shows: a combo's display text, else the value.</summary>
        private object PrintValue(int row, string cellType, object value, string text)
        {
            if (cellType == "MyComboBox" && this[row, ValueCol].DataSource is IMyDictionary dict && dict.GetItem(text, out var item))
                return item.Value;
            return value ?? "";
        }

        /// <summary>Number of the value cell's type, printed as the first field of the parameter table (6: mask edit).</summary>
        private static int TypeCode(string cellType)
        {
            switch (cellType)
            {
                case "MyTextBox": case "MyBetweenTextBox": return 0;
                case "MyCheckBox": return 1;
                case "MyComboBox": return 2;
                case "MyCurrency": case "MyBetweenCurrency": return 3;
                case "MyDateTimePicker": return 4;
                case "MyBetweenDateTimePicker": return 5;
                case "MyMaskEdit": return 6;
                case "MyKontrPerso": return 7;
                case "MyKonto": return 8;
                default: return 0;
            }
        }

        /// <summary>A date as typed, as yyyyMMdd, or a year alone (a report's default, STKONTA's rok) as its first day.</summary>
        private static bool TryDate(string text, out DateTime d)
        {
            if (DateTime.TryParse(text, out d)) return true;
            // A script's date as DataNowS("yyyyMMdd") gives it (ROZRACHVAT's default).
            if (DateTime.TryParseExact(text, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return true;
            if (text.Length != 4 || !int.TryParse(text, out var year) || year < 1) return false;
            d = new DateTime(year, 1, 1);
            return true;
        }

        /// <summary>A number typed with a comma or a dot as the decimal mark, spaces between thousands allowed.</summary>
        private static bool TryDecimal(string text, out decimal d)
        {
            var s = text.Replace(" ", "").Replace("\u00a0", "");
            s = s.Contains(",") && !s.Contains(".") ? s.Replace(',', '.') : s.Replace(",", "");
            return decimal.TryParse(s, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out d);
        }

        private static bool ToBool(object v)
        {
            if (v is bool b) return b;
            var s = Text(v).Trim().ToUpperInvariant();
            return s == "1" || s == "TRUE" || s == "T" || s == "TAK";
        }

        private static bool IsBlank(object v) => v == null || v is DBNull || v.ToString().Length == 0;

        private static string Text(object v) => v == null || v is DBNull ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);

        private static string CellTypeOfColumn(string className)
        {
            switch (className)
            {
                case "CheckBox": return "MyCheckBox";
                case "DateTimePicker": return "MyDateTimePicker";
                case "Currency": return "MyCurrency";
                case "ComboBox": return "MyComboBox";
                case "KontrPerso": return "MyKontrPerso";
                case "Konto": return "MyKonto";
                case "MaskEdit": return "MyMaskEdit";
                default: return "MyTextBox";
            }
        }

        #endregion

        #region Selekcja panelu

        /// <summary>"Oblicz F7": filters the panel's rows by the filled rows.</summary>
        public void SelectionStart()
        {
            if (MyControlPanel == null) return;
            if (CurrentCell.IsEditing) CurrentCell.EndEdit();
            var names = new List<string>();
            var ops = new List<string>();
            var values = new List<object>();
            MyValid = true;
            for (int row = 1; row <= RowCount; row++)
            {
                string name = Text(this[row, NameCol].CellValue);
                string op = Text(this[row, OperCol].CellValue).Trim();
                string cellType = this[row, ValueCol].CellType;
                object raw = this[row, ValueCol].CellValue;
                string text = Text(raw).Trim();
                if (name.Length == 0 || (text.Length == 0 && !(raw is bool)) || (cellType == "MyCheckBox" && raw == null)) continue;
                if (op.Length == 0) op = "=";
                if (cellType == "MyCheckBox")
                {
                    names.Add(name); ops.Add(op == "<>" ? "<>" : "="); values.Add(ToBool(raw) ? (object)new SqlText("true") : new SqlText("false"));
                }
                else if (op == BETWEEN_OPERATOR_VALUE)
                {
                    var pair = SplitPair(text);
                    if (pair[0].Length > 0 && Literal(cellType, pair[0]) is string from) { names.Add(name); ops.Add(">="); values.Add(new SqlText(from)); }
                    if (pair[1].Length > 0 && Literal(cellType, pair[1]) is string to) { names.Add(name); ops.Add("<="); values.Add(new SqlText(to)); }
                }
                else if (op.Contains("~"))
                {
                    names.Add(name); ops.Add(op.TrimEnd('^')); values.Add(op.EndsWith("^") ? "^" + text : text);
                }
                else if ((op == "=" || op == "<>") && text.Contains("|"))
                {
                    var items = text.Split('|').Select(s => Literal(cellType, s.Trim())).ToList();
                    if (items.Any(s => s == null)) continue;
                    names.Add(name); ops.Add(op == "=" ? "IN" : "NOT IN"); values.Add(new SqlText("(" + string.Join(", ", items) + ")"));
                }
                else if (Literal(cellType, text) is string literal)
                {
                    names.Add(name); ops.Add(op); values.Add(new SqlText(literal));
                }
            }
            if (!MyValid)
            {
                Messages.ShowMessage("Wartość selekcji jest błędna.", "Selekcja", MessageBoxButtons.OK);
                return;
            }
            var controller = MyControlPanel.ControlPanelController;
            controller.ResetWhereConditions();
            controller.AddSelectionWhereConditions(names, ops, values);
            controller.ReloadData(true, false);
            MyControlPanel.MyDockPanel?.SetRecCount();
        }

        /// <summary>"Nowa selekcja F8": empties the rows and shows all the panel's rows again.</summary>
        public void SelectionNew()
        {
            if (CurrentCell.IsEditing) CurrentCell.CancelEdit();
            for (int row = 1; row <= RowCount; row++)
            {
                this[row, OperCol].CellValue = "";
                this[row, ValueCol].CellValue = this[row, ValueCol].CellType == "MyCheckBox" ? null : "";
            }
            Refresh();
            if (MyControlPanel == null) return;
            MyControlPanel.ControlPanelController.ResetWhereConditions();
            MyControlPanel.ControlPanelController.ReloadData(true, false);
            MyControlPanel.MyDockPanel?.SetRecCount();
        }

        /// <summary>"Szukaj rekordu F3": moves the panel to the next row (after the current) that meets the filled rows.</summary>
        public void GoToNext()
        {
            if (MyControlPanel == null) return;
            if (CurrentCell.IsEditing) CurrentCell.EndEdit();
            var controller = MyControlPanel.ControlPanelController;
            for (int pos = controller.Position + 1; pos < controller.Count; pos++)
            {
                bool all = true;
                for (int row = 1; row <= RowCount && all; row++)
                {
                    string name = Text(this[row, NameCol].CellValue);
                    object raw = this[row, ValueCol].CellValue;
                    if (name.Length == 0 || Text(raw).Trim().Length == 0 || !controller.HasColumn(name)) continue;
                    all = Matches(controller.GetCellValue(pos, name), Text(this[row, OperCol].CellValue).Trim(), Text(raw).Trim());
                }
                if (all)
                {
                    controller.Position = pos;
                    return;
                }
            }
            Messages.ShowMessage("Nie znaleziono kolejnego rekordu.", "Selekcja", MessageBoxButtons.OK);
        }

        /// <summary>"Tylko zaznaczone": shows only the rows selected in the panel's grid.</summary>
        public void ShowOnlySelected()
        {
            if (MyControlPanel?.Grid == null) return;
            var ids = MyControlPanel.Grid.GridSelRowField("id").Split(',')
                .Select(s => long.TryParse(s, out var id) ? (long?)id : null).Where(id => id != null).Select(id => id.Value.ToString(CultureInfo.InvariantCulture)).ToList();
            if (ids.Count == 0)
            {
                Messages.ShowMessage("Brak zaznaczonych rekordów.", "Selekcja", MessageBoxButtons.OK);
                return;
            }
            var controller = MyControlPanel.ControlPanelController;
            controller.ResetWhereConditions();
            controller.AddSelectionWhereConditions(new List<string> { "id" }, new List<string> { "IN" }, new List<object> { new SqlText("(" + string.Join(", ", ids) + ")") });
            controller.ReloadData(true, false);
            MyControlPanel.MyDockPanel?.SetRecCount();
        }

        /// <summary>Whether a row's value meets an operator, compared as numbers, dates or text as both sides allow.</summary>
        private static bool Matches(object cell, string op, string text)
        {
            string s = Text(cell);
            if (op.Length == 0) op = "=";
            if (op == BETWEEN_OPERATOR_VALUE)
            {
                var pair = SplitPair(text);
                return (pair[0].Length == 0 || Compare(cell, s, pair[0]) >= 0) && (pair[1].Length == 0 || Compare(cell, s, pair[1]) <= 0);
            }
            if (op.Contains("~"))
            {
                var options = op.Contains("*") ? System.Text.RegularExpressions.RegexOptions.IgnoreCase : System.Text.RegularExpressions.RegexOptions.None;
                bool m;
                try { m = System.Text.RegularExpressions.Regex.IsMatch(s, (op.EndsWith("^") ? "^" : "") + text, options); }
                catch (ArgumentException) { m = s.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0; }
                return op.StartsWith("!") ? !m : m;
            }
            if ((op == "=" || op == "<>") && text.Contains("|"))
            {
                bool any = text.Split('|').Any(t => Compare(cell, s, t.Trim()) == 0);
                return op == "=" ? any : !any;
            }
            int c = Compare(cell, s, text);
            switch (op)
            {
                case "=": return c == 0;
                case "<>": return c != 0;
                case "<": return c < 0;
                case ">": return c > 0;
                case "<=": return c <= 0;
                case ">=": return c >= 0;
                default: return false;
            }
        }

        private static int Compare(object cell, string s, string text)
        {
            if ((cell is decimal || cell is double || cell is int || cell is long || cell is short || cell is float) && TryDecimal(text, out var d))
                return Convert.ToDecimal(cell).CompareTo(d);
            if (cell is DateTime dt && DateTime.TryParse(text, out var t))
                return dt.Date.CompareTo(t.Date);
            if (cell is bool b)
                return b == ToBool(text) ? 0 : 1;
            return string.Compare(s.Trim(), text, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>A value that SelectQuery puts into the WHERE text as it is (it quotes only strings).</summary>
        private sealed class SqlText
        {
            private readonly string sql;
            public SqlText(string sql) { this.sql = sql; }
            public override string ToString() => sql;
        }

        #endregion

        #region Zapis parametrow

        /// <summary>
        /// Saves the rows under the name typed in the form's CBRAPORTPARAM list, for the user and
        /// the report picked in CBRAPORT (iksys.raporty_param, read back by MyPrinter.cmdRapCBParam).
        /// Does nothing on a form without those lists or with no name typed.
        /// </summary>
        public void DodajRaportParam_Click(object sender, EventArgs e)
        {
            var form = MyForm;
            if (form?.Interview == null || !form.Interview.ContainsKey(":id_users") || !form.Interview.ContainsKey(":CBRAPORT"))
                return;
            var combo = FindToolStripItem(form, "CBRAPORTPARAM") as ToolStripComboBox;
            string selName = combo?.Text?.Trim();
            if (string.IsNullOrEmpty(selName))
                return;
            if (CurrentCell.IsEditing) CurrentCell.EndEdit();
            long idUsers, idRaport;
            if (!long.TryParse(Text(form.Interview[":id_users"]), out idUsers) || !long.TryParse(Text(form.Interview[":CBRAPORT"]), out idRaport))
                return;
            try
            {
                using (IDbCommand cmd = DbFactory.GetCommand("delete from iksys.raporty_param where id_users=:id_users and id_raport=:id_raport and param_sel_nazwa=:param_sel_nazwa"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_users", idUsers));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_raport", idRaport));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("param_sel_nazwa", selName));
                    cmd.ExecuteNonQuery();
                }
                for (int row = 1; row <= RowCount; row++)
                {
                    using (IDbCommand cmd = DbFactory.GetCommand("insert into iksys.raporty_param (id_users, id_raport, param_sel_nazwa, param_name, param_operator, param_value) " +
                                                                 "values (:id_users, :id_raport, :param_sel_nazwa, :param_name, :param_operator, :param_value)"))
                    {
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id_users", idUsers));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id_raport", idRaport));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("param_sel_nazwa", selName));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("param_name", Text(this[row, 0].CellValue)));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("param_operator", Text(this[row, OperCol].CellValue)));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("param_value", Text(this[row, ValueCol].CellValue)));
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowError(ex.Message, "Błąd przy zapisie iksys.raporty_param ");
            }
        }

        private static ToolStripItem FindToolStripItem(Control parent, string name)
        {
            if (parent is System.Windows.Forms.ToolStrip ts && ts.Items.ContainsKey(name))
                return ts.Items[name];
            foreach (Control child in parent.Controls)
            {
                var found = FindToolStripItem(child, name);
                if (found != null) return found;
            }
            return null;
        }

        #endregion
    }
}
