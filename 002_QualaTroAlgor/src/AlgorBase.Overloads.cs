/*
 * Adds the short and older call forms that scripts use, and passes each one on to a fuller form on
 * AlgorBase or straight to algorEngine. The dynamic properties at the top hold no state of their
 * own. Each get or set goes to the engine under a fixed name, so values live in the engine and are
 * shared with anything else that reads that name. The other members fill in default arguments,
 * drop arguments the full forms have no place for, and convert arguments. Enum arguments
 * (MessageBoxButtons, MessageBoxIcon, ToolTipIcon) become the engine's integer codes. Numbers
 * given as double, long or byte become int. Loosely typed values go through Convert before the
 * full form sees them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QualaTro.Algor.Core;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        //--------------------------------
        // Short and older call forms that scripts use, passed on to the full forms
        //--------------------------------

        public dynamic il1 { get { return algorEngine.GetVariable("il1"); } set { algorEngine.SetVariable("il1", value); } }
        /// <summary>
        /// Every property in this block calls the engine on each access, with its own name written
        /// out as the key, and caches nothing. Renaming a property alone would leave its string
        /// unchanged, so scripts using the new name would still reach the old engine variable.
        /// </summary>
        public dynamic il_rek { get { return algorEngine.GetVariable("il_rek"); } set { algorEngine.SetVariable("il_rek", value); } }
        public dynamic il_prz { get { return algorEngine.GetVariable("il_prz"); } set { algorEngine.SetVariable("il_prz", value); } }
        public dynamic il_mc { get { return algorEngine.GetVariable("il_mc"); } set { algorEngine.SetVariable("il_mc", value); } }
        public dynamic il_ob { get { return algorEngine.GetVariable("il_ob"); } set { algorEngine.SetVariable("il_ob", value); } }
        public dynamic ist { get { return algorEngine.GetVariable("ist"); } set { algorEngine.SetVariable("ist", value); } }
        public dynamic ile { get { return algorEngine.GetVariable("ile"); } set { algorEngine.SetVariable("ile", value); } }
        public dynamic zsor { get { return algorEngine.GetVariable("zsor"); } set { algorEngine.SetVariable("zsor", value); } }
        public dynamic il_linii { get { return algorEngine.GetVariable("il_linii"); } set { algorEngine.SetVariable("il_linii", value); } }
        public dynamic il_poz { get { return algorEngine.GetVariable("il_poz"); } set { algorEngine.SetVariable("il_poz", value); } }
        public dynamic il_kw { get { return algorEngine.GetVariable("il_kw"); } set { algorEngine.SetVariable("il_kw", value); } }
        public dynamic il_kp { get { return algorEngine.GetVariable("il_kp"); } set { algorEngine.SetVariable("il_kp", value); } }
        public dynamic il_syn { get { return algorEngine.GetVariable("il_syn"); } set { algorEngine.SetVariable("il_syn", value); } }
        public dynamic il_s { get { return algorEngine.GetVariable("il_s"); } set { algorEngine.SetVariable("il_s", value); } }
        public dynamic il_petli { get { return algorEngine.GetVariable("il_petli"); } set { algorEngine.SetVariable("il_petli", value); } }
        public dynamic inicjalizacja { get { return algorEngine.GetVariable("inicjalizacja"); } set { algorEngine.SetVariable("inicjalizacja", value); } }
        public dynamic il_rek_poza_vat { get { return algorEngine.GetVariable("il_rek_poza_vat"); } set { algorEngine.SetVariable("il_rek_poza_vat", value); } }
        public dynamic POZ_KONTR_DRU_N { get { return algorEngine.GetVariable("POZ_KONTR_DRU_N"); } set { algorEngine.SetVariable("POZ_KONTR_DRU_N", value); } }
        public dynamic Q { get { return algorEngine.GetVariable("Q"); } set { algorEngine.SetVariable("Q", value); } }
        public dynamic kw_fakt_limit_przeter { get { return algorEngine.GetVariable("kw_fakt_limit_przeter"); } set { algorEngine.SetVariable("kw_fakt_limit_przeter", value); } }
        public dynamic IL2 { get { return algorEngine.GetVariable("IL2"); } set { algorEngine.SetVariable("IL2", value); } }
        public dynamic NameT { get { return algorEngine.GetVariable("NameT"); } set { algorEngine.SetVariable("NameT", value); } }
        public dynamic BT_KW { get { return algorEngine.GetVariable("BT_KW"); } set { algorEngine.SetVariable("BT_KW", value); } }
        public dynamic BT_KZ { get { return algorEngine.GetVariable("BT_KZ"); } set { algorEngine.SetVariable("BT_KZ", value); } }
        public dynamic BT_SW { get { return algorEngine.GetVariable("BT_SW"); } set { algorEngine.SetVariable("BT_SW", value); } }
        public dynamic BT_SZ { get { return algorEngine.GetVariable("BT_SZ"); } set { algorEngine.SetVariable("BT_SZ", value); } }
        public dynamic BT_RK { get { return algorEngine.GetVariable("BT_RK"); } set { algorEngine.SetVariable("BT_RK", value); } }
        public dynamic BT_XX { get { return algorEngine.GetVariable("BT_XX"); } set { algorEngine.SetVariable("BT_XX", value); } }
        public dynamic app_id { get { return algorEngine.GetVariable("app_id"); } set { algorEngine.SetVariable("app_id", value); } }
        public dynamic gg { get { return algorEngine.GetVariable("gg"); } set { algorEngine.SetVariable("gg", value); } }

        /// <summary>
        /// The current row of query table 0.
        /// </summary>
        public dynamic[] ReadSelect() => ReadSelect(0);

        /// <summary>
        /// Passes 0 as the trailing argument, so the two calls DrawString(s, f, c, x, y) and
        /// DrawString(s, f, c, x, y, 0) behave the same.
        /// </summary>
        public void DrawString(string s, string tfont, string color, int x, int y) => DrawString(s, tfont, color, x, y, 0);

        /// <summary>
        /// Fills an empty title and button code 0. For example, ShowM("Saved") becomes
        /// ShowM("Saved", "", 0), and the same three-argument form handles ShowM(message, title).
        /// </summary>
        public int ShowM(string message) => ShowM(message, "", 0);
        public int ShowM(string message, string title) => ShowM(message, title, 0);

        /// <summary>
        /// The engine's button codes are the values of MessageBoxButtons.
        /// </summary>
        public int ShowM(string message, string title, MessageBoxButtons buttons) => ShowM(message, title, (int)buttons);
        /// <summary>
        /// The buttons are cast to their enum value and the icon goes through EngineIcon. For
        /// example, (OKCancel, Warning) reaches the engine as button 1 and icon 2.
        /// </summary>
        public int ShowM(string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon) => ShowM(message, title, (int)buttons, EngineIcon(icon));
        /// <summary>
        /// This is the same call with icon and buttons swapped. The two enum types differ, so
        /// scripts may give them in either order and still bind.
        /// </summary>
        public int ShowM(string message, string title, MessageBoxIcon icon, MessageBoxButtons buttons) => ShowM(message, title, (int)buttons, EngineIcon(icon));
        /// <summary>
        /// The button is already an engine code and passes through unchanged; only the icon is
        /// translated.
        /// </summary>
        public int ShowM(string message, string title, int button, MessageBoxIcon icon) => ShowM(message, title, button, EngineIcon(icon));
        /// <summary>
        /// The leading AlgorBase is never read, so the message box is shown through this instance
        /// whatever object is passed.
        /// </summary>
        public int ShowM(AlgorBase algor, string message, string title, int button, int icon) => ShowM(message, title, button, icon);

        /// <summary>
        /// The engine's icon codes: 0 information, 1 question, 2 warning, 3 error, -1 chosen from
        /// the buttons.
        /// </summary>
        private static int EngineIcon(MessageBoxIcon icon)
        {
            // MessageBoxIcon has aliases with the same values: Asterisk equals Information,
            // Exclamation equals Warning, and Hand and Stop equal Error. Those aliases therefore
            // map to 0, 2 and 3 as well.
            switch (icon)
            {
                case MessageBoxIcon.Question: return 1;
                case MessageBoxIcon.Warning: return 2;
                case MessageBoxIcon.Error: return 3;
                case MessageBoxIcon.Information: return 0;
                // MessageBoxIcon.None and any value not listed fall here. The engine then picks
                // the icon from the buttons.
                default: return -1;
            }
        }

        /// <summary>
        /// Joins the parts with single spaces through string concatenation. A null part becomes
        /// empty text, so Show(null, 5) shows " 5".
        /// </summary>
        public void Show(object a, object b) => Show(a + " " + b);
        public void Show(object a, object b, object c) => Show(a + " " + b + " " + c);
        /// <summary>
        /// Only the exception reaches ExceptionMessage. The module, method and gl arguments are
        /// dropped, so they do not show up in the message.
        /// </summary>
        public void ExceptionS(string module, string method, object gl, Exception e) => ExceptionMessage(e);

        /// <summary>
        /// "Domyślne parametry wydruku": the page size and scale ReportBase.Initialise starts from
        /// (90 rows, columns 0, scale 1 and 1); Rozmiar(rows) keeps columns at 0.
        /// </summary>
        public void Rozmiar() => Rozmiar(90, 0);
        /// <summary>
        /// Sets the row count and passes 0 for the columns, the same value the parameterless form
        /// uses.
        /// </summary>
        public void Rozmiar(int rowsPerPage) => Rozmiar(rowsPerPage, 0);
        /// <summary>
        /// Both scale factors are set back to 1, matching the defaults named above.
        /// </summary>
        public void Skala() => Skala(1, 1);

        /// <summary>No column list: every column of the panel, as the engine reads an empty list.</summary>
        public void ReadOnlyColumnPanel(string panelName, bool readOnly) => ReadOnlyColumnPanel(panelName, readOnly, "");

        /// <summary>
        /// Runs the named algorithm with item 0.
        /// </summary>
        public void RunAlgor(string aName) => RunAlgor(aName, 0);
        /// <summary>
        /// The AlgorBase argument is never read. The run is started on this instance with the same
        /// name and item.
        /// </summary>
        public void RunAlgor(AlgorBase algor, string aName, int aItem) => RunAlgor(aName, aItem);
        public void DruP(AlgorBase algor, params object[] values) => DruP(values);
        /// <summary>One height unit a line, as the same scripts write LineMove(5, 1); no count is one line.</summary>
        public void LineMove(int x) => LineMove(x, 1);
        /// <summary>
        /// Chains twice: LineMove() becomes LineMove(1), which becomes LineMove(1, 1).
        /// </summary>
        public void LineMove() => LineMove(1);
        public void Draw(AlgorBase algor, params object[] values) => Draw(values);
        public int DruY(AlgorBase algor, params object[] values) => DruY(values);
        /// <summary>
        /// Takes the same arguments as the form above in a different order, and the algor argument
        /// is likewise ignored.
        /// </summary>
        public void RunAlgor(string aName, AlgorBase algor, int aItem) => RunAlgor(aName, aItem);

        /// <summary>
        /// Text (a toolbar's combo value) is read as ToInt(string) reads it: empty or not a number gives 0.
        /// </summary>
        public int ToInt(object value) => value is string s ? ToInt(s) : value == null || value is DBNull ? 0 : NumericExtensions.ToInt(value);
        /// <summary>
        /// Uses the ToDate string extension from the imported namespaces, so the parsing rules are
        /// the ones that extension applies.
        /// </summary>
        public DateTime ToDate(string s) => s.ToDate();
        /// <summary>
        /// DateTime.Today is the local date with its time set to midnight, so comparisons against
        /// it ignore the time of day.
        /// </summary>
        public DateTime Data() => DateTime.Today;

        /// <summary>
        /// Hiding is the default. To show a column again, call the full form with false.
        /// </summary>
        public void HideColumn(string mappingName) => HideColumn(mappingName, true);
        /// <summary>
        /// Takes the panel-qualified form of the call above, also defaulting to hide.
        /// </summary>
        public void HideColumn(string panelName, string mappingName) => HideColumn(panelName, mappingName, true);
        public void GridRefresh(string gridName, object id)
        {
            // Dispatches on the runtime type. A string id goes to the string overload; anything
            // else goes through Convert.ToInt64. That means null becomes 0, a decimal 12.5 rounds
            // to 12 (to even), and DBNull or non-numeric objects throw.
            if (id is string ids) GridRefresh(gridName, ids);
            else GridRefresh(gridName, Convert.ToInt64(id));
        }
        /// <summary>
        /// Convert.ToString turns null into empty text and formats numbers in the current culture,
        /// so 1.5 can arrive as "1,5".
        /// </summary>
        public void SetValue(string field, object value) => SetValue(field, Convert.ToString(value));

        /// <summary>
        /// The table number and the type code that older scripts pass do not change the parameter.
        /// </summary>
        public void SqlAddParameter(int tab, string parameterName, object value) => algorEngine.SqlAddParameter(parameterName, value);
        /// <summary>
        /// The type code is dropped, so the parameter's type comes from the value alone.
        /// </summary>
        public void SqlAddParameter(string parameterName, int type, object value) => algorEngine.SqlAddParameter(parameterName, value);
        /// <summary>
        /// The value first, as MR01SPEC_kod_kreskowy passes a field read (a key, an empty one). The flag no caller gives
        /// ranks it after SqlAddParameter(name, value) where both would take the arguments (a null value).
        /// </summary>
        public void SqlAddParameter(object value, string parameterName, bool valueFirst = true) => algorEngine.SqlAddParameter(parameterName, value);
        /// <summary>
        /// Same as SqlAddParameter(name, value). The T suffix alone does not convert anything here.
        /// </summary>
        public void SqlAddParameterT(string parameterName, object value) => algorEngine.SqlAddParameter(parameterName, value);
        /// <summary>
        /// The value is converted to the given type first; for example, "42" with typeof(int)
        /// becomes the int 42, parsed in the current culture. Null and DBNull skip the conversion
        /// because Convert.ChangeType would throw on them for value types.
        /// </summary>
        public void SqlAddParameterT(string parameterName, Type type, object value) =>
            algorEngine.SqlAddParameter(parameterName, value == null || value is DBNull ? value : Convert.ChangeType(value, type));
        /// <summary>
        /// The bool is ignored and the command code is 0.
        /// </summary>
        public void SqlSetCommand(string command, bool b) => SqlSetCommand(command, 0);
        /// <summary>
        /// The command code is kept and the bool is ignored.
        /// </summary>
        public void SqlSetCommand(string command, int kod, bool b) => SqlSetCommand(command, kod);
        /// <summary>
        /// A null code becomes 0, the same code the forms without one use.
        /// </summary>
        public void SqlSetCommand(string command, int? kod) => SqlSetCommand(command, kod ?? 0);

        /// <summary>
        /// Default text and select are empty, so the box starts blank with no lookup.
        /// </summary>
        public string MyInputBox(string className, string prompt) => MyInputBox(className, prompt, "", "");
        /// <summary>
        /// Only the select is left empty here.
        /// </summary>
        public string MyInputBox(string className, string prompt, string defaultValue) => MyInputBox(className, prompt, defaultValue, "");
        /// <summary>
        /// The leading AlgorBase is dropped; the four texts keep their order.
        /// </summary>
        public string MyInputBox(AlgorBase algor, string className, string prompt, string defaultValue, string select) => MyInputBox(className, prompt, defaultValue, select);
        /// <summary>
        /// Shows the panel with an empty second argument.
        /// </summary>
        public void ShowPanel(string panelName) => ShowPanel(panelName, "");
        /// <summary>
        /// Opens the path with empty second text and both flags false.
        /// </summary>
        public bool RunUrl(string pathfile) => RunUrl(pathfile, "", false, false);
        /// <summary>
        /// Position 0 with empty texts and trailing 0. SetCursor(i) below only replaces the first
        /// number.
        /// </summary>
        public void SetCursor() => SetCursor(0, "", "", 0);
        public void SetCursor(int i) => SetCursor(i, "", "", 0);

        /// <summary>
        /// In this group the leading AlgorBase is never read, and every other argument passes on in
        /// the same order.
        /// </summary>
        public void GridSetComboSelect(AlgorBase algor, string mappingName, string select) => GridSetComboSelect(mappingName, select);
        public void SaveView(AlgorBase algor, string name, object value) => SaveView(name, value);
        public void GridSelect(AlgorBase algor, string select, string from, string where, string groupBy, string having, string union, string orderBy) =>
            GridSelect(select, from, where, groupBy, having, union, orderBy);
        public void GridSelect(AlgorBase algor, string panelName, string select, string from, string where, string groupBy, string having, string union, string orderBy) =>
            GridSelect(panelName, select, from, where, groupBy, having, union, orderBy);
        public void DtvToCsv(AlgorBase algor, string filename, string separator, string keyT, string formatdat, int encoding) =>
            DtvToCsv(filename, separator, keyT, formatdat, encoding);

        /// <summary>
        /// The cpa argument defaults to empty text. The four-argument form below adds it back when
        /// a caller has one.
        /// </summary>
        public decimal ZSO(string opzd, string wzkon) => ZSO(opzd, wzkon, "");
        public decimal ZSO(AlgorBase algor, string opzd, string wzkon, string cpa) => ZSO(opzd, wzkon, cpa);
        /// <summary>
        /// The two decimals are passed on unchanged.
        /// </summary>
        public decimal ZSWSP(AlgorBase algor, decimal sll, decimal slm) => ZSWSP(sll, slm);
        /// <summary>
        /// Both ZSINITO forms drop the algor argument and keep the id as a long.
        /// </summary>
        public void ZSINITO(AlgorBase algor, long id) => ZSINITO(id);
        public void ZSINITO(AlgorBase algor, string pole, object value, long id) => ZSINITO(pole, value, id);
        /// <summary>
        /// Both flags default to false. The eight-argument form below sets only fl_zer.
        /// </summary>
        public void ZSN(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2) => ZSN(opz, nkon, cpa, _o1, ko1, _o2, ko2, false, false);
        public void ZSN(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2, bool fl_zer) => ZSN(opz, nkon, cpa, _o1, ko1, _o2, ko2, fl_zer, false);
        /// <summary>
        /// The (int) casts cut doubles toward zero, so 2.9 becomes 2 and -1.5 becomes -1. A value
        /// outside the int range gives an unspecified result, because the cast is unchecked.
        /// </summary>
        public void ZSN(string opz, string nkon, string cpa, double _o1, string ko1, double _o2, string ko2, bool fl_zer, bool fl_zao) =>
            ZSN(opz, nkon, cpa, (int)_o1, ko1, (int)_o2, ko2, fl_zer, fl_zao);
        /// <summary>
        /// The int percentage becomes a decimal exactly; only the call shape changes.
        /// </summary>
        public void ZSPBBPROC(string opz, string nkon, string cpa, bool pk_par1, bool pk_par2, int proc, int _o1, string ko1, int _o2, string ko2) =>
            ZSPBBPROC(opz, nkon, cpa, pk_par1, pk_par2, (decimal)proc, _o1, ko1, _o2, ko2);

        /// <summary>
        /// The algor argument is dropped and the twenty other arguments keep their positions. The
        /// bounds pass as dynamic, so their runtime types reach the full form unchanged.
        /// </summary>
        public void WARS(AlgorBase algor, string cellType, int maxLength, int numLength, int dotLength, string choiceList, int dropDownStyle, string maskEdit,
            string varName, string fieldName, string parName, int widocznosc, string tytul, string foreColor, string backColor1, string backColor2,
            int gradientStyle, string oper, dynamic equal, dynamic lessThen, dynamic greaterThen) =>
            WARS(cellType, maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, varName, fieldName, parName, widocznosc,
                tytul, foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

        /// <summary>
        /// Same as the form above, plus the availableOperators text as the last argument.
        /// </summary>
        public void WARS(AlgorBase algor, string cellType, int maxLength, int numLength, int dotLength, string choiceList, int dropDownStyle, string maskEdit,
            string varName, string fieldName, string parName, int widocznosc, string tytul, string foreColor, string backColor1, string backColor2,
            int gradientStyle, string oper, dynamic equal, dynamic lessThen, dynamic greaterThen, string availableOperators) =>
            WARS(cellType, maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, varName, fieldName, parName, widocznosc,
                tytul, foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen, availableOperators);

        /// <summary>
        /// This goes through the object-id GridRefresh above, so the same string-or-Int64 dispatch
        /// applies.
        /// </summary>
        public void GridRefresh(AlgorBase algor, string gridName, object id) => GridRefresh(gridName, id);
        public int LengthText(AlgorBase algor, string s, string fontName, int fontSize, int fontStyle) => LengthText(s, fontName, fontSize, fontStyle);
        public void EmfToSpoolStream(AlgorBase algor, string pathEmf, string nameStream) => EmfToSpoolStream(pathEmf, nameStream);
        /// <summary>
        /// The algor argument is dropped; the table index and sort arguments keep their order.
        /// </summary>
        public void SqlSorti(AlgorBase algor, int iTable, string tabl, object fieldOrderBy, object stepKumul, int startAlg) =>
            SqlSorti(iTable, tabl, fieldOrderBy, stepKumul, startAlg);

        /// <summary>
        /// Both counters read table 0, the table that ReadSelect() also uses.
        /// </summary>
        public int PosCP() => PosCP(0);
        public int CountCP() => CountCP(0);

        /// <summary>
        /// The engine's defaults: table 0, pt -1, pv 0.
        /// </summary>
        public void DTVSqlLoad(string keyT) => DTVSqlLoad(0, keyT, -1, 0);
        /// <summary>
        /// Same defaults as the one-argument form, but the caller picks the table.
        /// </summary>
        public void DTVSqlLoad(int iTable, string keyT) => DTVSqlLoad(iTable, keyT, -1, 0);

        /// <summary>
        /// Only a second name for Replace; the arguments are unchanged.
        /// </summary>
        public string ReplaceA(string s, string oldValue, string newValue) => Replace(s, oldValue, newValue);
        /// <summary>
        /// Hiding is the default, as with HideColumn.
        /// </summary>
        public void ColumnHide(string format, string kolumna) => ColumnHide(format, kolumna, true);
        /// <summary>The rows' first column (DZIENDOWOD's version 1, "bez LP dziennika", leaves out the journal's Lp).</summary>
        public void ColumnHide(string format) => ColumnHide(format, 0);
        /// <summary>
        /// Same trailing 0 as DrawString, here with the panel named first.
        /// </summary>
        public void DrawStringPanel(string panelName, string s, string tfont, string color, int x, int y) => DrawStringPanel(panelName, s, tfont, color, x, y, 0);

        /// <summary>
        /// Every spacing argument after the border is 0.
        /// </summary>
        public void FormatRow(string format, int rowBorder) => FormatRow(format, rowBorder, 0, 0, 0, 0);
        /// <summary>
        /// Only the bottom padding defaults to 0.
        /// </summary>
        public void FormatRow(string format, int rowBorder, int ejectPageAfter, int rowIdent, int topPadding) => FormatRow(format, rowBorder, ejectPageAfter, rowIdent, topPadding, 0);
        /// <summary>
        /// The font color defaults to KnownColor.Black when only a font is given.
        /// </summary>
        public void FormatRow(string format, int rowBorder, int ejectPageAfter, int rowIdent, int topPadding, int bottomPadding, Font font) =>
            FormatRow(format, rowBorder, ejectPageAfter, rowIdent, topPadding, bottomPadding, font, KnownColor.Black);
        /// <summary>
        /// All four numbers default to 0, and the form below keeps the column range.
        /// </summary>
        public void TopBorder(string format) => TopBorder(format, 0, 0, 0, 0);
        public void TopBorder(string format, int borderFromColumn, int borderToColumn) => TopBorder(format, borderFromColumn, borderToColumn, 0, 0);
        /// <summary>
        /// The BottomBorder forms default to 0 the same way the TopBorder forms do.
        /// </summary>
        public void BottomBorder(string format) => BottomBorder(format, 0, 0, 0, 0);
        public void BottomBorder(string format, int borderFromColumn, int borderToColumn) => BottomBorder(format, borderFromColumn, borderToColumn, 0, 0);

        /// <summary>
        /// The buttons are cast to their enum value, and the icon is taken as an engine code as it
        /// stands, with no translation.
        /// </summary>
        public int ShowM(string message, string title, MessageBoxButtons buttons, int icon) => ShowM(message, title, (int)buttons, icon);
        /// <summary>
        /// The bytes widen to int without change, so (byte)1 and (byte)3 are button 1 and icon 3.
        /// </summary>
        public int ShowM(string message, string title, byte button, byte icon) => ShowM(message, title, (int)button, (int)icon);
        /// <summary>
        /// The algor argument is dropped; the key pair and the values array are handed on.
        /// </summary>
        public void DTVAdd(AlgorBase algor, string keyT, string keyV, params dynamic[] values) => DTVAdd(keyT, keyV, values);

        /// <summary>
        /// Sheet 0, the first sheet; XlsSheet() is asked for the sheet count.
        /// </summary>
        public int XlsOpen() => XlsOpen(0);
        /// <summary>
        /// Passes 0 as the argument; the comment above describes the result.
        /// </summary>
        public int XlsSheet() => XlsSheet(0);
        /// <summary>
        /// GetPath() passes 0.
        /// </summary>
        public string GetPath() => GetPath(0);
        /// <summary>
        /// The flag defaults to false.
        /// </summary>
        public void SaveView(string name) => SaveView(name, false);
        public void LineMove(AlgorBase algor, int x, string format) => LineMove(x, format);
        /// <summary>
        /// Convert.ToInt32 accepts strings such as "3", turns null into 0, and rounds doubles to
        /// even, so 2.5 becomes 2.
        /// </summary>
        public string MiesiacRok(object mc, object rok) => MiesiacRok(Convert.ToInt32(mc), Convert.ToInt32(rok));
        /// <summary>
        /// Font style 0.
        /// </summary>
        public void FontColumn(string format, int column, string fontName, int fontSize) => FontColumn(format, column, fontName, fontSize, 0);
        /// <summary>
        /// Font style 0, the same default FontColumn uses.
        /// </summary>
        public int LengthText(string s, string fontName, int fontSize) => LengthText(s, fontName, fontSize, 0);
        /// <summary>
        /// The algor argument is dropped and the command code is 0.
        /// </summary>
        public void SqlSetCommand(AlgorBase algor, string command) => SqlSetCommand(command, 0);
        /// <summary>
        /// Goes to the engine directly, bypassing this class's two-argument SqlAddParameter.
        /// </summary>
        public void SqlAddParameter(AlgorBase algor, string parameterName, object value) => algorEngine.SqlAddParameter(parameterName, value);
        /// <summary>
        /// The algor argument is dropped; the three sort arguments keep their order.
        /// </summary>
        public void SqlSorti(AlgorBase algor, string tabl, object fieldOrderBy, object stepKumul, int startAlg) => SqlSorti(tabl, fieldOrderBy, stepKumul, startAlg);
        /// <summary>
        /// Each double is cut toward zero, so a topPadding of 2.7 is 2. The font and color pass
        /// through.
        /// </summary>
        public void FormatRow(string format, int rowBorder, double ejectPageAfter, double rowIdent, double topPadding, double bottomPadding, Font font, KnownColor color) =>
            FormatRow(format, rowBorder, (int)ejectPageAfter, (int)rowIdent, (int)topPadding, (int)bottomPadding, font, color);
        /// <summary>
        /// Adds 0 in the sixth position before the color.
        /// </summary>
        public void BottomBorder(string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding, KnownColor color) =>
            BottomBorder(format, borderFromColumn, borderToColumn, borderHeight, rowPadding, 0, color);

        /// <summary>
        /// The cost scripts (Koszty) keep their settlements in module F1.
        /// </summary>
        public bool RMArchiw(int x_rok, int x_mc) => RMArchiw("F1", x_rok, x_mc);
        /// <summary>
        /// The third text defaults to empty.
        /// </summary>
        public void ZSNTABWSP(string wzk1, string pk1) => ZSNTABWSP(wzk1, pk1, "");
        /// <summary>
        /// Truncates both double codes toward zero, as the ZSN double form does.
        /// </summary>
        public void ZSP(string opz, string nkon, string cpa, double _o1, string ko1, double _o2, string ko2) => ZSP(opz, nkon, cpa, (int)_o1, ko1, (int)_o2, ko2);

        /// <summary>
        /// In all three generic forms the table number, type code or algor argument is ignored, and
        /// only T decides the engine's conversion.
        /// </summary>
        public void SqlAddParameterT<T>(int iTable, string parameterName, object value) => algorEngine.SqlAddParameterT<T>(parameterName, value);
        public void SqlAddParameterT<T>(string parameterName, int? type, object value) => algorEngine.SqlAddParameterT<T>(parameterName, value);
        public void SqlAddParameterT<T>(AlgorBase algor, string parameterName, object value) => algorEngine.SqlAddParameterT<T>(parameterName, value);
        /// <summary>
        /// The table number is ignored and the command code is 0.
        /// </summary>
        public void SqlSetCommand(int iTable, string command) => SqlSetCommand(command, 0);
        /// <summary>
        /// Translates ToolTipIcon to the same codes EngineIcon gives: Info 0, Warning 2, Error 3.
        /// ToolTipIcon.None gives -1, so the engine picks the icon from the buttons.
        /// </summary>
        public int ShowM(string message, string title, MessageBoxButtons buttons, ToolTipIcon icon) =>
            ShowM(message, title, (int)buttons, icon == ToolTipIcon.Info ? 0 : icon == ToolTipIcon.Warning ? 2 : icon == ToolTipIcon.Error ? 3 : -1);
        /// <summary>
        /// Button code 0, with the icon translated as in the other enum forms.
        /// </summary>
        public int ShowM(string message, string title, MessageBoxIcon icon) => ShowM(message, title, 0, EngineIcon(icon));
        /// <summary>
        /// The long icon is narrowed with an unchecked cast. Small codes such as 3 pass unchanged.
        /// </summary>
        public int ShowM(string message, string title, int button, long icon) => ShowM(message, title, button, (int)icon);
        /// <summary>
        /// Goes to the engine directly with button 0, the details text, and 0 for both position
        /// arguments.
        /// </summary>
        public int ShowS(string message, string title, MessageBoxIcon icon, string details) => algorEngine.ShowS(message, title, 0, details, 0, 0, EngineIcon(icon));
        /// <summary>
        /// Only a second name for Coalesce.
        /// </summary>
        public dynamic CoalesceT(object value, object defaultValue) => Coalesce(value, defaultValue);
        /// <summary>
        /// Convert.ToString turns a null into empty text before the ASCII replacement.
        /// </summary>
        public string ReplaceAsci(object s, int oldAsci, int newAsci) => ReplaceAsci(Convert.ToString(s), oldAsci, newAsci);
        /// <summary>
        /// The argument is turned into text with Convert.ToString before it reaches the engine, so
        /// a number 12 arrives as "12".
        /// </summary>
        public void OpenSpec(object par) => algorEngine.OpenSpec(Convert.ToString(par));
        /// <summary>
        /// Convert.ToInt64 gives 0 for null and throws for DBNull or for text that is not a number.
        /// </summary>
        public void GridRefreshMyForm(string name, object id) => algorEngine.GridRefreshMyForm(name, Convert.ToInt64(id));

        /// <summary>
        /// In these forms the algor argument is dropped and the rest pass through in order.
        /// </summary>
        public bool RMKalArchiw(AlgorBase algor, string modul, int x_rok, int x_mc) => RMKalArchiw(modul, x_rok, x_mc);
        public string MiesiacRok(AlgorBase algor, int mc, int rok) => MiesiacRok(mc, rok);
        public int ShowS(AlgorBase algor, string message, string title, int button, string tekst, int left, int top, int icon) =>
            ShowS(message, title, button, tekst, left, top, icon);

        /// <summary>
        /// An OK box; MessageBoxIcon.None leaves the icon to the engine code that follows it.
        /// </summary>
        public int ShowM(string message, string title, MessageBoxIcon icon, int engineIcon) =>
            ShowM(message, title, 0, icon == MessageBoxIcon.None ? engineIcon : EngineIcon(icon));
        /// <summary>
        /// This form has no startAlg argument. It goes to the four-argument SqlSorti, not the one
        /// that takes startAlg.
        /// </summary>
        public void SqlSorti(AlgorBase algor, string tabl, object fieldOrderBy, object stepKumul) => SqlSorti(tabl, fieldOrderBy, stepKumul);

        /// <summary>The first text repeats the panel's name, which the 5-argument form takes fourth.</summary>
        public void WordReplaceShow(string panel, string fullPath, string select, long id, string panelName, string parRaport) =>
            WordReplaceShow(fullPath, select, id, panelName, parRaport);
        /// <summary>
        /// Passes empty text as the single argument.
        /// </summary>
        public void KratyPolaczDBLink() => KratyPolaczDBLink("");
        /// <summary>
        /// The third argument is never read.
        /// </summary>
        public void ZSDELSD(long _iduser, string _sd, object o) => ZSDELSD(_iduser, _sd);
        /// <summary>An OK box with no title; zL1 is the icon code (3 error), as (message, "", 0, 3).</summary>
        public int ShowM(string message, int zL1) => ShowM(message, "", 0, zL1);
        /// <summary>The button code before the title; the two zero codes are the OK box at its default place.</summary>
        public int ShowM(string message, int button, string title, int left, int icon) => ShowM(message, title, button, icon, left, 0);
        /// <summary>KS01DRUB passes an empty text before the select; the engine's box has no place for it.</summary>
        public string MyInputBox(string className, string prompt, string defaultValue, string empty, string select) => MyInputBox(className, prompt, defaultValue, select);
        /// <summary>ANALKONTZL2 passes its parameter name before the cell type; the form has no place for it.</summary>
        public void WARS(string parName, string cellType, int maxLength, int numLength, int dotLength, string choiceList, int dropDownStyle, string maskEdit,
            string varName, string fieldName, string parName2, int widocznosc, string tytul, string foreColor, string backColor1, string backColor2,
            int gradientStyle, string oper, dynamic equal, dynamic lessThen, dynamic greaterThen) =>
            WARS(cellType, maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, varName, fieldName, parName2, widocznosc,
                tytul, foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
        /// <summary>The type the bounds are given in (ZESTWYSFAZ: string, with texts); they are passed as they are.</summary>
        public void WARS(Type type, string cellType, int maxLength, int numLength, int dotLength, string choiceList, int dropDownStyle, string maskEdit,
            string varName, string fieldName, string parName, int widocznosc, string tytul, string foreColor, string backColor1, string backColor2,
            int gradientStyle, string oper, dynamic equal, dynamic lessThen, dynamic greaterThen) =>
            WARS(cellType, maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, varName, fieldName, parName, widocznosc,
                tytul, foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

        // The names some reports give the row template's arguments (ZOISZL2, RAPORTA7, D.Rodziny,
        // BHS22DRU), each onto the parameter its built siblings pass by position. C# does not
        // overload on names: the arguments these callers name are declared in another order here,
        // only to keep the signatures apart.
        public void FormatRow(string format, Font font, KnownColor color, int spaceBeforeRow, int spaceAfterRow, int rowHeight, int spaceBeforeColumn, int spaceAfterColumn) =>
            FormatRow(format, spaceBeforeRow, spaceAfterRow, rowHeight, spaceBeforeColumn, spaceAfterColumn, font, color);
        /// <summary>
        /// The arguments map by position. id becomes the format, the six ints fill the spacing
        /// positions in the order given, and font and color go last.
        /// </summary>
        public void FormatRow(Font czc, KnownColor czk, string id, int l0, int lx, int l, int r0, int rx) => FormatRow(id, l0, lx, l, r0, rx, czc, czk);
        /// <summary>
        /// LParam is the row border. A 0 fills ejectPageAfter, then RepetK, LineK and ColumnK fill
        /// rowIdent, topPadding and bottomPadding, and the font and color go last.
        /// </summary>
        public void FormatRow(string Row, int LParam, KnownColor TFontColor, Font TFont, int RepetK, int LineK, int ColumnK) =>
            FormatRow(Row, LParam, 0, RepetK, LineK, ColumnK, TFont, TFontColor);
        /// <summary>
        /// The color moves last. beginColumn and lineWidth fill the borderFromColumn and
        /// borderToColumn positions, and the other two fill the next two places.
        /// </summary>
        public void TopBorder(string format, KnownColor color, int beginColumn, int lineWidth, int lineHeight, int spaceBeforeColumn) =>
            TopBorder(format, beginColumn, lineWidth, lineHeight, spaceBeforeColumn, color);
        /// <summary>
        /// left and right become the column range and cellSpacing and pionowy follow, with the
        /// color moved after them.
        /// </summary>
        public void TopBorder(string format, int left, KnownColor color, int right, int cellSpacing, int pionowy) => TopBorder(format, left, right, cellSpacing, pionowy, color);
        /// <summary>
        /// The leading color moves to the end and the four ints keep their order.
        /// </summary>
        public void TopBorder(KnownColor TColor, string Row, int LParam, int WidthParam, int LineK, int ColumnK) => TopBorder(Row, LParam, WidthParam, LineK, ColumnK, TColor);
        /// <summary>
        /// The five ints fill BottomBorder's number positions in order: beginColumn, lineWidth,
        /// lineHeight, spaceBeforeColumn, then spaceAfterRow. spaceAfterRow fills the sixth
        /// position, where the shorter forms pass 0.
        /// </summary>
        public void BottomBorder(string format, KnownColor color, int beginColumn, int lineWidth, int lineHeight, int spaceBeforeColumn, int spaceAfterRow) =>
            BottomBorder(format, beginColumn, lineWidth, lineHeight, spaceBeforeColumn, spaceAfterRow, color);
        /// <summary>
        /// The color moves last, and typ fills the last number position.
        /// </summary>
        public void BottomBorder(string format, int left, KnownColor color, int right, int cellSpacing, int pionowy, int typ) =>
            BottomBorder(format, left, right, cellSpacing, pionowy, typ, color);
        /// <summary>
        /// The leading color moves to the end and the five ints keep their order.
        /// </summary>
        public void BottomBorder(KnownColor TColor, string Row, int LParam, int WidthParam, int LineK, int SpaceAfter, int ColumnK) =>
            BottomBorder(Row, LParam, WidthParam, LineK, SpaceAfter, ColumnK, TColor);
    }
}
