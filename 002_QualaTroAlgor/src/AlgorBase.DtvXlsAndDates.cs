/*
 * Exposes a flat set of helper members to algorithm classes deriving from this type: table (DTV)
 * operations, CSV, XLS and DBF import and export, form and panel control, and declaration
 * building. Nearly all of them forward their arguments unchanged to the shared algorEngine
 * instance and return its result, so the behaviour and any state live in the engine rather than
 * here. The date, time-span and string helpers call extension methods from the imported namespaces
 * instead. Calls that take a dynamic argument are bound at run time through the C# runtime binder,
 * so which engine overload runs depends on the actual argument types.
 */
using System;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
using QualaTro.Algor.Core;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Tworzy słownik do kolumn sortujących w hierarchii pozycji w tabeli
        /// </summary>
        /// <param name="tabl">Tablica z plikami (np. tmpakpoz0.kod)</param>
        /// <param name="fieldOrderBy">Pole, po którym sortowany jest slownik</param>
        /// <param name="stepKumul">Jednocyfrowa wartość kumulacji segmentów (pomiędzy kropkami)</param>
        public void SqlSortiDict(string tabl, dynamic fieldOrderBy, dynamic stepKumul)
        {
            // fieldOrderBy and stepKumul are dynamic, so this call is bound at run time; a value
            // of a type the engine has no matching overload for fails with a
            // RuntimeBinderException when the call runs, not when it compiles.
            algorEngine.SqlSortiDict(tabl, fieldOrderBy, stepKumul);
        }

        public void ComboRokMc(bool comboRokMc)
        {
            algorEngine.ComboRokMc(comboRokMc);
        }

        /// <summary>
        /// Each ComboRokMc2 overload maps to the engine overload with the same arity; only the
        /// two-argument form passes a delta on.
        /// </summary>
        public void ComboRokMc2(bool comboRokMc)
        {
            algorEngine.ComboRokMc2(comboRokMc);
        }

        public void ComboRokMc2(bool comboRokMc, Int32 comboRokMcDelta)
        {
            algorEngine.ComboRokMc2(comboRokMc, comboRokMcDelta);
        }

        /// <summary>
        /// Read-only pass-through: the name is read from the engine on every access and never
        /// cached here, so it reflects whatever panel the engine currently holds.
        /// </summary>
        public string SpecPanelName
        {
            get
            {
                return algorEngine.SpecPanelName;
            }
        }

        /// <summary>
        /// algorEngine.GetDTP("Nazwa grida", "Plytka jako obiekt", pola jako string dla kolumn);
        /// algorEngine.GetDTP("Nazwa grida", "Plytka jako obiekt");
        /// Uwaga wszystkie kolumny muszą być String
        /// </summary>
        public dynamic GetDTP(string tabela, dynamic pole, params string[] mappingNames)
        {
            // mappingNames is handed on as one array; calling with no mapping names passes an
            // empty array, not null. Because pole is dynamic, both the engine call and its dynamic
            // result are resolved at run time.
            return algorEngine.GetDTP(tabela, pole, mappingNames);
        }

        public dynamic DTVTabl(string keyT, string keyV)
        {
            return algorEngine.DTVTabl(keyT, keyV);
        }

        public dynamic DTVTabl2(string keyT, string keyV)
        {
            return algorEngine.DTVTabl2(keyT, keyV);
        }

        /// <summary>
        /// The three DtvToCsv overloads each forward exactly the arguments they receive; the
        /// shorter forms leave encoding and numeric separator handling to the matching engine
        /// overload.
        /// </summary>
        public void DtvToCsv(string filename, string separator, string keyT, string formatdat, int encoding)
        {
            algorEngine.DtvToCsv(filename, separator, keyT, formatdat, encoding);
        }

        public void DtvToCsv(string filename, string separator, string keyT, string formatdat, int encoding, string sep_numeric)
        {
            algorEngine.DtvToCsv(filename, separator, keyT, formatdat, encoding, sep_numeric);
        }

        public void DtvToCsv(string filename, string separator, string keyT, string formatdat)
        {
            algorEngine.DtvToCsv(filename, separator, keyT, formatdat);

        }

        /// <summary>
        /// DTVSum overloads differ only in arity; each one reaches the engine overload with the
        /// same parameter list, so adding a form here needs a matching one on the engine.
        /// </summary>
        public void DTVSum(string keyT1, string keyT2, string keyV2)
        {
            algorEngine.DTVSum(keyT1, keyT2, keyV2);
        }

        public void DTVSum(string keyT1, string keyT2, string keyV2, string s)
        {
            algorEngine.DTVSum(keyT1, keyT2, keyV2, s);
        }

        public void DTVSum(string keyT1, string keyT2, string keyV2, int i1, string s, int i2)
        {
            algorEngine.DTVSum(keyT1, keyT2, keyV2, i1, s, i2);
        }

        public void DTVAddTabl(string keyT1, string keyT2, string keyV2)
        {
            algorEngine.DTVAddTabl(keyT1, keyT2, keyV2);
        }

        public int DTVCount(string name)
        {
            return algorEngine.DTVCount(name);
        }

        /// <summary>
        /// The two DTVReadKeyV forms forward to different engine overloads; this one passes only
        /// the table key and an index.
        /// </summary>
        public string DTVReadKeyV(string keyT, int i)
        {
            return algorEngine.DTVReadKeyV(keyT, i);
        }

        /// <summary>
        /// d and v are dynamic, so the engine call is bound at run time. Assigning its result to
        /// the string local performs a run-time conversion, which fails if the engine returns
        /// something not convertible to string.
        /// </summary>
        public string DTVReadKeyV(string keyT, dynamic d, int i, string o, dynamic v)
        {
            string s = algorEngine.DTVReadKeyV(keyT, d, i, o, v);
            return s;
        }

        public void RunAlgorAv(string name, int number)
        {
            algorEngine.RunAlgorAv(name, number);
        }

        public void DrawStringMaster(string s, string tfont, string color, int x, int y, int align)
        {
            algorEngine.DrawStringMaster(s, tfont, color, x, y, align);
        }

        /// <summary>
        /// values is passed on as a single array, so any number of column values travel in one
        /// argument; DTVAddC below forwards the same shape to a different engine member.
        /// </summary>
        public void DTVAdd(string keyT, string keyV, params dynamic[] values)
        {
            algorEngine.DTVAdd(keyT, keyV, values);
        }

        public void DTVAddC(string keyT, string keyV, params dynamic[] values)
        {
            algorEngine.DTVAddC(keyT, keyV, values);
        }

        /// <summary>
        /// Uses the string extension ToInt from the imported namespaces rather than the engine, so
        /// it needs no engine state.
        /// </summary>
        public int ToInt(string s)
        {
            return s.ToInt();
        }

        /// <summary>
        /// The CsvToDtv overloads add optional encoding and a flag in turn; each forwards to the
        /// engine overload with the same parameters.
        /// </summary>
        public void CsvToDtv(string filename, string separator, string keyT, string formatdat)
        {
            algorEngine.CsvToDtv(filename, separator, keyT, formatdat);
        }

        public void CsvToDtv(string filename, string separator, string keyT, string formatdat, int encoding)
        {
            algorEngine.CsvToDtv(filename, separator, keyT, formatdat, encoding);
        }

        public void CsvToDtv(string filename, string separator, string keyT, string formatdat, int encoding, bool b)
        {
            algorEngine.CsvToDtv(filename, separator, keyT, formatdat, encoding, b);
        }

        public void CsvToDtvTyp(string filename, string separator, string keyT, string formatdat, int encoding, bool changeName, string nameTyp)
        {
            algorEngine.CsvToDtvTyp(filename, separator, keyT, formatdat, encoding, changeName, nameTyp);
        }

        public void SetCursor(int i, string title, string text, int icon)
        {
            algorEngine.SetCursor(i, title, text, icon);
        }

        public void MoveObiectPanel(string s1, string s2, string s3)
        {
            algorEngine.MoveObiectPanel(s1, s2, s3);
        }

        public void DTVCopy(string keyT1, string keyT2, int i)
        {
            algorEngine.DTVCopy(keyT1, keyT2, i);
        }

        public void DTVSort(string key)
        {
            algorEngine.DTVSort(key);
        }

        public void SetProperty(string objectName, string nameProperty, string valueProperty)
        {
            algorEngine.SetProperty(objectName, nameProperty, valueProperty);
        }

        /// <summary>
        /// Builds the date through the int extension Data on year, not through the DateTime
        /// constructor directly.
        /// </summary>
        public DateTime Data(int year, int month, int day)
        {
            return year.Data(month, day);
        }

        public bool insertKropki
        {
            get
            {
                return algorEngine.insertKropki;
            }
        }

        /// <summary>
        /// Days has a DateTime form and a string form; the string form leaves parsing of both
        /// values to the string extension.
        /// </summary>
        public int Days(DateTime dateTime1, DateTime dateTime2)
        {
            return dateTime1.Days(dateTime2);
        }

        public int Days(string s1, string s2)
        {
            return s1.Days(s2);
        }

        public void RefreshRecordKorekta(Int64 id)
        {
            algorEngine.RefreshRecordKorekta(id);
        }

        public void ReloadComboDataSel(string name, string select)
        {
            algorEngine.ReloadComboDataSel(name, select);
        }

        public void ReloadPermissions(string objectName)
        {
            algorEngine.ReloadPermissions(objectName);
        }

        public TimeSpan Time2Span(string cd1, string cd2)
        {
            return cd1.Time2Span(cd2);
        }

        public decimal SpanTotal(TimeSpan span, string s)
        {
            return span.SpanTotal(s);
        }

        /// <summary>
        /// The parameterless form calls the same Span extension as Span(string), passing an empty
        /// string, so both share that extension's handling.
        /// </summary>
        public System.TimeSpan Span()
        {
            return "".Span();
        }

        public System.TimeSpan Span(string sp)
        {
            return sp.Span();
        }

        /// <summary>
        /// Giving Span a TimeSpan overload lets a caller pass either text or a span; with a dynamic
        /// argument the runtime picks this form when the value is already a TimeSpan.
        /// </summary>
        public System.TimeSpan Span(System.TimeSpan sp)
        {
            // A database interval arrives as a TimeSpan already.
            return sp;
        }


        /// <summary>
        /// Adding two spans is delegated to the Span2Add extension on the first argument.
        /// </summary>
        public TimeSpan Span2Add(TimeSpan ts1, TimeSpan ts2)
        {
            return ts1.Span2Add(ts2);
        }

        public string ReplSelect(int iTable, string tabl, string mypole)
        {
            return algorEngine.ReplSelect(iTable, tabl, mypole);
        }

        /// <summary>
        /// The Xls members keep no workbook state in this class; opening, sheet selection, reading,
        /// counting and closing all act on whatever the engine tracks.
        /// </summary>
        public void XlsClose()
        {
            algorEngine.XlsClose();
        }

        public dynamic XlsRead(int row, int col)
        {
            return algorEngine.XlsRead(row, col);
        }

        public void ShowSolar(dynamic d)
        {
            algorEngine.ShowSolar(d);
        }

        public int XlsColumnCount()
        {
            return algorEngine.XlsColumnCount();
        }

        public int XlsRowCount()
        {
            return algorEngine.XlsRowCount();
        }

        public void XlsSetNumberColumns(string columns)
        {
            algorEngine.XlsSetNumberColumns(columns);
        }

        public void Stop(bool b)
        {
            algorEngine.Stop(b);
        }

        public int XlsSheet(int noSheet)
        {
            return algorEngine.XlsSheet(noSheet);
        }

        public void XlsSetDateColumns(string columns)
        {
            algorEngine.XlsSetDateColumns(columns);
        }

        /// <summary>
        /// d is dynamic, so the StringExtensions overload for Upper or Lower is chosen at run time
        /// from the argument's actual type, and the result is converted to string on return.
        /// </summary>
        public string Upper(dynamic d)
        {
            return StringExtensions.Upper(d);
        }

        public string Lower(dynamic d)
        {
            return StringExtensions.Lower(d);
        }

        /// <summary>
        /// Read from the engine on every access, like the other pass-through properties in this
        /// class.
        /// </summary>
        public string TYTUL_ZAKLADKI
        {
            get
            {
                return algorEngine.TYTUL_ZAKLADKI;
            }
        }

        public string XlsSheetName(int noSheet)
        {
            return algorEngine.XlsSheetName(noSheet);
        }

        public int PathXlsOpenOpcje(string path)
        {
            return algorEngine.PathXlsOpenOpcje(path);
        }

        public int PathXlsOpen(string path)
        {
            return algorEngine.PathXlsOpen(path);
        }

        /// <summary>
        /// Forwards the sheet number, target key and naming options unchanged to the engine's XLS
        /// import.
        /// </summary>
        public void XlsToPg(string filename, int sheetNo, string keyT, string formatdat, int encoding, bool changeName, string nameTyp)
        {
            algorEngine.XlsToPg(filename, sheetNo, keyT, formatdat, encoding, changeName, nameTyp);
        }

        public void RefreshDTV()
        {
            algorEngine.RefreshDTV();
        }

        /// <summary>
        /// The optional poleSL and indices default to null and are forwarded as null when a caller
        /// omits them.
        /// </summary>
        public void LoadDT(string tabela, string poleSL = null, string[] indices = null)
        {
            algorEngine.LoadDT(tabela, poleSL, indices);
        }

        public bool PanelFind(string panelName)
        {
            return algorEngine.PanelFind(panelName);
        }

        public string GetValueC(string objectName)
        {
            return algorEngine.GetValueC(objectName);
        }

        public void KadryPrzegl()
        {
            algorEngine.KadryPrzegl();
        }

        public DateTime ToDate(DateTime dateTime)
        {
            return dateTime.ToDate();
        }

        public dynamic ReadCombo(string name)
        {
            return algorEngine.ReadCombo(name);
        }

        /// <summary>
        /// The string form relies on the Day extension to read a day number from the text.
        /// </summary>
        public int Day(string s)
        {
            return s.Day();
        }

        /// <summary>
        /// Returns the DateTime.Day property directly, the day of the month, so the 15th of any
        /// month yields 15.
        /// </summary>
        public int Day(DateTime dateTime)
        {
            return dateTime.Day;
        }

        public void KratyPolacz(string s)
        {
            algorEngine.KratyPolacz(s);
        }

        /// <summary>
        /// The integer result comes straight from the engine; PathDbfToDtv below takes the same
        /// arguments plus a path and a changeName flag.
        /// </summary>
        public int DbfToDtv(string pathfile, string keyT, int rodzaj_tabeli, int encoding, string formatdat, string rrmmDbf, string orderBy, string where)
        {
            return algorEngine.DbfToDtv(pathfile, keyT, rodzaj_tabeli, encoding, formatdat, rrmmDbf, orderBy, where);
        }

        public bool ExportDBF(string tName, string filePath)
        {
            return algorEngine.ExportDBF(tName, filePath);
        }

        /// <summary>
        /// Delegates to the int extension DaysInMonth on year rather than to the DateTime static
        /// method.
        /// </summary>
        public int DaysInMonth(int year, int month)
        {
            return year.DaysInMonth(month);
        }

        public int PathDbfToDtv(string path, string keyT, int rodzaj_tabeli, int encoding, string formatdat, string rrmmDbf, string orderBy, string where, bool changeName)
        {
            return algorEngine.PathDbfToDtv(path, keyT, rodzaj_tabeli, encoding, formatdat, rrmmDbf, orderBy, where, changeName);
        }

        public void CloseForm()
        {
            algorEngine.CloseForm();
        }

        /// <summary>
        /// DataTo and DataAdd select the unit through the type string, which the DateTime
        /// extensions interpret.
        /// </summary>
        public int DataTo(DateTime dt, string type)
        {
            return dt.DataTo(type);
        }

        public DateTime DataAdd(DateTime dt, string type, int delta)
        {
            return dt.DataAdd(type, delta);
        }

        /// <summary>
        /// Six-argument form of Data that also carries the time of day through the same int
        /// extension.
        /// </summary>
        public DateTime Data(int year, int month, int day, int hour, int minute, int second)
        {
            return year.Data(month, day, hour, minute, second);
        }

        public string real_name
        {
            get
            {
                return algorEngine.real_name;
            }
        }


        /// <summary>
        /// ZSINIT has an id form and a name-plus-dynamic-value form; the dynamic form is bound to
        /// the engine overload at run time.
        /// </summary>
        public void ZSINIT(Int64 id)
        {
            algorEngine.ZSINIT(id);
        }

        public void ZSINIT(string s, dynamic d)
        {
            algorEngine.ZSINIT(s, d);
        }

        public decimal ZSO(string opzd, string wzkon, string cpa)
        {
            return algorEngine.ZSO(opzd, wzkon, cpa);
        }

        public void ZSINITO(Int64 id)
        {
            algorEngine.ZSINITO(id);
        }

        /// <summary>
        /// The ZSINITO overloads taking a dynamic value are resolved at run time; the
        /// three-argument form additionally passes the record id.
        /// </summary>
        public void ZSINITO(string pole, dynamic value)
        {
            algorEngine.ZSINITO(pole, value);
        }

        public void ZSINITO(string pole, dynamic value, Int64 id)
        {
            algorEngine.ZSINITO(pole, value, id);
        }

        /// <summary>
        /// The boolean result is the engine's, returned unchanged to the caller.
        /// </summary>
        public bool OpenDialog(string filter)
        {
            return algorEngine.OpenDialog(filter);
        }

        public void MyCalendar(Int64 id_terminarz)
        {
            algorEngine.MyCalendar(id_terminarz);
        }

        public void RapGrid(string rap)
        {
            algorEngine.RapGrid(rap);
        }

        public void ReadNBPRateTable(string table)
        {
            algorEngine.ReadNBPRateTable(table);
        }

        public void ReadNBPRateTableMc(string table, int mc)
        {
            algorEngine.ReadNBPRateTableMc(table, mc);
        }

        public void SetControlFocus(string name)
        {
            algorEngine.SetControlFocus(name);
        }

        /// <summary>
        /// rok_next, rokkal_next, mc_next and mckal_next share one signature and each forwards the
        /// module name, year, month and move step to the engine member of the same name.
        /// </summary>
        public int rok_next(string modul, int x_rok, int x_mc, int move)
        {
            return algorEngine.rok_next(modul, x_rok, x_mc, move);
        }

        public int rokkal_next(string modul, int x_rok, int x_mc, int move)
        {
            return algorEngine.rokkal_next(modul, x_rok, x_mc, move);
        }

        public int mc_next(string modul, int x_rok, int x_mc, int move)
        {
            return algorEngine.mc_next(modul, x_rok, x_mc, move);
        }

        public int mckal_next(string modul, int x_rok, int x_mc, int move)
        {
            return algorEngine.mckal_next(modul, x_rok, x_mc, move);
        }

        public void OnlyString(bool b)
        {
            algorEngine.OnlyString(b);
        }

        /// <summary>
        /// tabl is an out parameter filled by the engine call; the engine's boolean result is
        /// returned unchanged.
        /// </summary>
        public bool SqlReadRTF(int iTable, out dynamic tabl)
        {
            return algorEngine.SqlReadRTF(iTable, out tabl);
        }

        public string Rtf2Txt(string rtf)
        {
            return algorEngine.Rtf2Txt(rtf);
        }

        public void GridSetComboSelectMaster(string mappingName, string select)
        {
            algorEngine.GridSetComboSelectMaster(mappingName, select);
        }

        public void GetCurrentRec()
        {
            algorEngine.GetCurrentRec();
        }

        public void Kalkulacja_OBLKM(Int64 id, bool b)
        {
            algorEngine.Kalkulacja_OBLKM(id, b);
        }

        public void KratyPaletyInit(string s)
        {
            algorEngine.KratyPaletyInit(s);
        }

        public void KratyPaletyOpen()
        {
            algorEngine.KratyPaletyOpen();
        }

        /// <summary>
        /// The integer selects which path the engine returns.
        /// </summary>
        public string GetPath(int i)
        {
            return algorEngine.GetPath(i);
        }

        /// <summary>
        /// The Dekl members forward declaration settings one by one to the engine, which keeps the
        /// declaration being built.
        /// </summary>
        public void DeklPit8C(string xsdFilePath)
        {
            algorEngine.DeklPit8C(xsdFilePath);
        }

        public void DeklXsd(string xsdFilePath)
        {
            algorEngine.DeklXsd(xsdFilePath);
        }

        public void DeklPit11(string xsdFilePath)
        {
            algorEngine.DeklPit11(xsdFilePath);
        }

        /// <summary>
        /// Parameterless DeklPit11 reaches a different engine overload from the one taking an XSD
        /// path.
        /// </summary>
        public void DeklPit11()
        {
            algorEngine.DeklPit11();
        }

        /// <summary>
        /// DeklNaglowek comes in three forms, taking the period as a year, as two strings, or as
        /// two DateTime values.
        /// </summary>
        public void DeklNaglowek(int cel, int rok, string kodUrzedu)
        {
            algorEngine.DeklNaglowek(cel, rok, kodUrzedu);
        }

        public void DeklNaglowek(int cel, string okresOd, string okresDo, string kodUrzedu)
        {
            algorEngine.DeklNaglowek(cel, okresOd, okresDo, kodUrzedu);
        }

        public void DeklNaglowek(int cel, DateTime okresOd, DateTime okresDo, string kodUrzedu)
        {
            algorEngine.DeklNaglowek(cel, okresOd, okresDo, kodUrzedu);
        }

        public void DeklOkresOd(DateTime okresOd)
        {
            algorEngine.DeklOkresOd(okresOd);
        }

        public void DeklOkresDo(DateTime okresDo)
        {
            algorEngine.DeklOkresDo(okresDo);
        }

        public void DeklCel(int cel)
        {
            algorEngine.DeklCel(cel);
        }

        public void DeklRok(int rok)
        {
            algorEngine.DeklRok(rok);
        }

        public void DeklKodUrzedu(string kodUrzedu)
        {
            algorEngine.DeklKodUrzedu(kodUrzedu);
        }

        public void DeklPodmiotOsFiz(int numerPodmiotu, int typ, string pesel, string imiePierwsze, string nazwisko, string dataUrodzenia)
        {
            algorEngine.DeklPodmiotOsFiz(numerPodmiotu, typ, pesel, imiePierwsze, nazwisko, dataUrodzenia);
        }

        /// <summary>
        /// The seven-argument form takes nip third and pesel last, unlike the six-argument form
        /// where pesel is third; both are strings, so swapped arguments compile without error and
        /// reach the wrong slots.
        /// </summary>
        public void DeklPodmiotOsFiz(int numerPodmiotu, int typ, string nip, string imiePierwsze, string nazwisko, string dataUrodzenia, string pesel)
        {
            algorEngine.DeklPodmiotOsFiz(numerPodmiotu, typ, nip, imiePierwsze, nazwisko, dataUrodzenia, pesel);
        }
    }
}
