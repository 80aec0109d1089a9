/*
 * Exposes the engine's script-callable operations for printouts, data tables, fiscal receipts, tax
 * declarations and file handling, mostly as one-line forwarders. Most methods pass their arguments
 * to a helper, adding the shared runtime, its MyImage, Owner or ControlPanel as that helper needs.
 * Print gating is the main logic kept here: DruP, DruY and the string/double LineMove overloads
 * return early when runtime.IsDruAlgorDisabled() is true. DruP and DruY also skip any format
 * listed in runtime.DisabledDruFormats, which FormatDruk edits. The dynamic overloads turn their
 * values into strings and then go through the string overloads, so the same gating applies to
 * them.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Algors;
using System.Globalization;
using Eden.Src.Utils;
using QualaTro.Algor;
        ///
        ///{Class to deal with Algor-called structures.}
        ///
namespace Eden.Src.AlgorEngine {
    public partial class AlgorEngine : IAlgorEngine {
        /// <summary>
        /// Forwards the format and dynamic value with the whole runtime; unlike DruP and DruY, it
        /// performs no disabled-print or disabled-format check here.
        /// </summary>
        public void DruTY(string format, dynamic t) {
            MyImageHelper.DruTY(runtime, format, t);
        }
        public void GetReportV() {
            MyImageHelper.GetReportV(runtime.MyImage, runtime.NameReportV);
        }
        public void FontColumn(string format, int column, string fontName, int fontSize, int fontStyle) {
            MyImageHelper.FontColumn(runtime.MyImage, runtime.AName, format, column, fontName, fontSize, fontStyle);
        }
        /// <summary>
        /// Converts each value to text, with null becoming an empty string, then calls the string
        /// overload; for example DruP("F1", 5, null) becomes ["F1", "5", ""], so gating still sees
        /// "F1" as the format.
        /// </summary>
        public void DruP(params dynamic[] values) {
            DruP(values.Select(x => x != null ? ((object)x).ToString() : String.Empty).ToArray());
        }
        public void DruP(params string[] values) {
            // The first element is always the format name; it is read before the gates, so an
            // empty array throws IndexOutOfRangeException even while printing is disabled.
            var format = values[0];
            // The global disable is checked before the per-format set, and either one silently
            // drops the whole call.
            if(runtime.IsDruAlgorDisabled()) {
                return;
            }
            if(runtime.DisabledDruFormats.Contains(format)) {
                return;
            }
            MyImageHelper.DruP(runtime, values);
        }
        public int DruY(params dynamic[] values) {
            // Same null-to-empty conversion as DruP, so the dynamic form returns whatever the
            // string overload returns.
            return DruY(values.Select(x => x != null ? ((object)x).ToString() : String.Empty).ToArray());
        }
        /// <summary>
        /// Returns 0 when printing is disabled globally or for this format; otherwise it returns
        /// the helper's integer result unchanged.
        /// </summary>
        public int DruY(params string[] values) {
            var format = values[0];
            if(runtime.IsDruAlgorDisabled()) {
                return 0;
            }
            if(runtime.DisabledDruFormats.Contains(format)) {
                return 0;
            }
            return MyImageHelper.DruY(runtime, values);
        }
        public void Header(string algorName, int number) {
            // Builds a new Header from the name, number and runtime and stores it on the runtime,
            // replacing any header set by an earlier call; Footer does the same for the footer.
            runtime.HeaderElement = new Header(algorName, number, runtime);
        }
        public void Footer(string algorName, int number) {
            runtime.FooterElement = new Footer(algorName, number, runtime);
        }
        /// <summary>
        /// The int and string overloads of LineMin and LineMinAdd pass the second argument through
        /// unchanged, with the runtime, to the matching helper overload.
        /// </summary>
        public void LineMin(int i, int j) {
            MyImageHelper.LineMin(runtime, i, j);
        }
        public void LineMin(int i, string s) {
            MyImageHelper.LineMin(runtime, i, s);
        }
        public void LineMinAdd(int i, int j) {
            MyImageHelper.LineMinAdd(runtime, i, j);
        }
        public void LineMinAdd(int i, string s) {
            MyImageHelper.LineMinAdd(runtime, i, s);
        }
        public decimal ReadWeight(string portName) {
            return ControlPanelHelper.ReadWeight(portName);
        }
        public void DTVDru(string keyT, string format, string tableKol) {
            DtvHelper.DtvDru(runtime, keyT, format, tableKol);
        }
        public void DTVDru(string keyT, string format, dynamic d, string tableKol) {
            DtvHelper.DtvDru(runtime, keyT, format, d, tableKol);
        }
        public void DTVDru(string keyT, string format, string s, int i, string o, dynamic v) {
            DtvHelper.DtvDru(runtime, keyT, format, s, i, o, v);
        }
        public void DTVDru2(string keyT, string format1, string tableKol1, string format2, string tableKol2) {
            DtvHelper.DTVDru2(runtime, keyT, format1, tableKol1, format2, tableKol2);
        }
        /// <summary>
        /// Reads the data table from the runtime on every call and writes the value through the
        /// helper; this method adds no validation of the key or verification arguments.
        /// </summary>
        public void DTVWrite(string keyT, string keyV, int k_weryf, string o_weryf, dynamic value) {
            DtvHelper.DTVWrite(runtime.ReadDtv(), keyT, keyV, k_weryf, o_weryf, value);
        }
        /// <summary>
        /// Formats y with the invariant culture and calls the helper directly, so this overload is
        /// not stopped by IsDruAlgorDisabled.
        /// </summary>
        public void LineMove(int x, int y) {
            MyImageHelper.LineMove(runtime, x, y.ToString(CultureInfo.InvariantCulture));
        }
        /// <summary>
        /// Formats y with the current culture, so the text depends on the machine locale; 1.5
        /// becomes "1,5" under a comma-decimal culture. Like the int overload, it skips the disable
        /// check.
        /// </summary>
        public void LineMove(int x, decimal y) {
            MyImageHelper.LineMove(runtime, x, y.ToString(CultureInfo.CurrentCulture));
        }
        /// <summary>
        /// Only the string and double-x overloads check IsDruAlgorDisabled before moving the line.
        /// </summary>
        public void LineMove(int x, string format) {
            if(runtime.IsDruAlgorDisabled()) {
                return;
            }
            MyImageHelper.LineMove(runtime, x, format);
        }
        public void LineMove(double x, string format) {
            if(runtime.IsDruAlgorDisabled()) {
                return;
            }
            MyImageHelper.LineMove(runtime, x, format);
        }
        /// <summary>
        /// The t argument is not used; this overload always passes table index 0, while the
        /// two-argument overload passes iTable.
        /// </summary>
        public dynamic SqlZerujT(object t) {
            return VariableHelper.SqlZerujT(0);
        }
        public dynamic SqlZerujT(int iTable, object t) {
            return VariableHelper.SqlZerujT(iTable);
        }
        public void ColumnHide(string format, int kolumna) {
            MyPrinterHelper.ColumnHide(runtime.MyImage, format, kolumna);
        }
        public void ColumnHide(string format, string kolumna, bool hide) {
            // Casts runtime.Owner to MyPrinter, which throws InvalidCastException if the owner is
            // any other type; the int-column overload needs no owner.
            MyPrinterHelper.ColumnHide((MyPrinter)runtime.Owner, runtime.MyImage, format, kolumna, hide);
        }
        public void NowaStrona() {
            MyImageHelper.NowaStrona(runtime);
        }
        public void NowaStronaF() {
            MyImageHelper.NowaStronaF(runtime);
        }
        public void NowaStrona(bool b) {
            MyImageHelper.NowaStrona(runtime, b);
        }
        public void FormatDruk(string format, bool drukuj) {
            // When drukuj is true the format is removed from the disabled set, and when false it
            // is added. The Contains checks keep each format in the set at most once, so repeated
            // calls change nothing. DruP and DruY consult this set.
            if(drukuj) { if(runtime.DisabledDruFormats.Contains(format)) { runtime.DisabledDruFormats.Remove(format); } } else { if(!runtime.DisabledDruFormats.Contains(format)) { runtime.DisabledDruFormats.Add(format); } }
        }
        public int GetLine() {
            return MyImageHelper.GetLine(runtime.MyImage);
        }
        public void ComboRok(bool comboRok) {
            runtime.comboRok = comboRok;
        }
        /// <summary>
        /// Same as PartAdd(true).
        /// </summary>
        public void PartAdd() {
            MyImageHelper.PartAdd(runtime.MyImage, true);
        }
        public void PartAdd(bool b) {
            MyImageHelper.PartAdd(runtime.MyImage, b);
        }
        public void EndOfOriginal() {
            MyImageHelper.EndOfOriginal(runtime.MyImage);
        }
        public int SetOrientation(string format) {
            return MyImageHelper.SetOrientation(runtime, format);
        }
        public void RtfToSpoolStream(string pathRtf, string nameStream, string odText, string doText) {
            RtfHelper.RtfToSpoolStream(runtime.MyImage, pathRtf, nameStream, odText, doText);
        }
        public bool RtfToSpoolStream(string select, long id, string nameStream, string xxxyyy) {
            return RtfHelper.RtfToSpoolStream(runtime.MyImage, select, id, nameStream, xxxyyy);
        }
        public string Slownie(decimal d) {
            // Creates a new Slowniezl on every call, so no state carries over between Slownie or
            // SlownieW calls; the overloads differ only in the optional currency names and
            // language they forward.
            return (new Slowniezl()).Slownie(d);
        }
        public string Slownie(decimal d, string lang) {
            return (new Slowniezl()).Slownie(d, lang);
        }
        public string SlownieW(decimal d) {
            return (new Slowniezl()).SlownieW(d);
        }
        public string SlownieW(decimal d, string waluta1, string waluta2) {
            return (new Slowniezl()).SlownieW(d, waluta1, waluta2);
        }
        public string SlownieW(decimal d, string waluta1, string waluta2, string lang) {
            return (new Slowniezl()).SlownieW(d, waluta1, waluta2, lang);
        }
        public void ColumnLeft(string format1, string format2) {
            // Same as the three-argument overload with y set to 0.
            MyImageHelper.ColumnLeft(runtime.MyImage, format1, format2, 0);
        }
        public void ColumnLeft(string format1, string format2, int y) {
            MyImageHelper.ColumnLeft(runtime.MyImage, format1, format2, y);
        }
        public int NumerStrony() {
            // Reads the page counter straight from the image instead of going through a helper.
            return runtime.MyImage.nrStronyR;
        }
        public int GetPosY() {
            return MyImageHelper.GetPosY(runtime.MyImage);
        }
        public void Rtf(string format, string iksy) {
            MyImageHelper.Rtf(runtime.MyImage, runtime.AName, format, iksy);
        }
        public void LoadPathPit11() {
            PitHelper.LoadPathPit11(runtime.ControlPanel);
        }
        public void SavePathPit11() {
            PitHelper.SavePathPit11(runtime.ControlPanel, runtime);
        }
        public string GridMasterSelRow() {
            return ControlPanelHelper.GridMasterSelRow(runtime.ControlPanel);
        }
        public void DocOpen() {
            DocHelper.DocOpen();
        }
        public void DocReplaceSelect(string select) {
            DocHelper.DocReplaceSelect(select);
        }
        public void DocRead(string fileName) {
            DocHelper.DocRead(fileName);
        }
        public void TxtSaveD(int numerPliku, string path, string fileName, string extension, string filter) {
            TxtHelper.TxtSaveD(numerPliku, path, fileName, extension, filter);
        }
        public void TxtSaveD(int numerPliku, string path, string fileName, string extension, string filter, int encoding) {
            TxtHelper.TxtSaveD(numerPliku, path, fileName, extension, filter, encoding);
        }
        public void WordOpen(string file) {
            DocHelper.WordOpen(file);
        }
        /// <summary>
        /// The four-argument overload adds x_ksiegi; both pass the runtime's Owner as the first
        /// argument.
        /// </summary>
        public bool RMArchiw2(string modul, int x_rok, int x_mc) {
            return RokMcHelper.RMArchiw2(runtime.Owner, modul, x_rok, x_mc);
        }
        public bool RMArchiw2(string modul, int x_rok, int x_mc, int x_ksiegi) {
            return RokMcHelper.RMArchiw2(runtime.Owner, modul, x_rok, x_mc, x_ksiegi);
        }
        public void PanelFocus(string panelName) {
            ControlPanelHelper.PanelFocus(runtime.Owner, panelName);
        }
        public int ParagInit(string nip) {
            // The no-argument ParagInit passes null as the NIP; only ParagInit receives the
            // runtime, and the other Parag and cash methods pass just their own arguments.
            return FiscalHelper.ParagInit(runtime, nip);
        }
        public int ParagInit() {
            return FiscalHelper.ParagInit(runtime, null);
        }
        public int ParagBeg(int i) {
            return FiscalHelper.ParagBeg(i);
        }
        public int ParagBeg(int i, string nr_faktury) {
            return FiscalHelper.ParagBeg(i, nr_faktury);
        }
        /// <summary>
        /// The two ParagLin overloads differ only in whether rabat is an int or a decimal; each
        /// returns the helper's integer result as is.
        /// </summary>
        public int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, int rabat) {
            return FiscalHelper.ParagLin(linia, nazwa, ilosc, vat, cenaJednBrutto, cenaBrutto, jMiar, rabat);
        }
        public int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat) {
            return FiscalHelper.ParagLin(linia, nazwa, ilosc, vat, cenaJednBrutto, cenaBrutto, jMiar, rabat);
        }
        public int ParagEnd(decimal razem, decimal rabat) {
            return FiscalHelper.ParagEnd(razem, rabat);
        }
        public int ParagNo() {
            return FiscalHelper.ParagNo();
        }
        public int StanKasy() {
            return FiscalHelper.StanKasy();
        }
        /// <summary>
        /// WplataDoKasy and WyplataZKasy forward the amount unchanged and return the helper's
        /// integer result.
        /// </summary>
        public int WplataDoKasy(decimal d) {
            return FiscalHelper.WplataDoKasy(d);
        }
        public int WyplataZKasy(decimal d) {
            return FiscalHelper.WyplataZKasy(d);
        }
        public int ParagFormaPlat(decimal kwota, int typ) {
            return FiscalHelper.ParagFormaPlat(kwota, typ);
        }
        public void MySchedule(long id, bool demo) {
            ControlPanelHelper.MySchedule(runtime.ControlPanel, id, demo);
        }
        public void CopyFile(string filePath1, string filePath2) {
            IOHelper.CopyFile(filePath1, filePath2);
        }
        public void MyPathMyFile(string filePath) {
            IOHelper.MyPathMyFile(runtime, filePath);
        }
        public int DTVCount(string key, int i, string s1, string s2) {
            // The helper takes the comparison value before the index and column, so DTVCount("k",
            // 2, "col", "x") calls DTVCount(dtv, "k", "x", 2, "col"); the double and int overloads
            // reorder their arguments the same way.
            return DtvHelper.DTVCount(runtime.ReadDtv(), key, s2, i, s1);
        }
        public int DTVCount(string key, int i, string s1, double d) {
            return DtvHelper.DTVCount(runtime.ReadDtv(), key, d, i, s1);
        }
        public int DTVCount(string key, int i, string s1, int i2) {
            return DtvHelper.DTVCount(runtime.ReadDtv(), key, i2, i, s1);
        }
        /// <summary>
        /// This two-argument form forwards the dynamic value with the key, with no index or column.
        /// </summary>
        public int DTVCount(string key, dynamic d) {
            return DtvHelper.DTVCount(runtime.ReadDtv(), key, d);
        }
        public void ShowCerts() {
            CertForm.ShowCerts();
        }
        public void ShowSigns(long id) {
            SignForm.ShowSigns(id, runtime.ControlPanel);
        }
        public void DeklPit8C(string xsdFilePath) {
            // Each PIT declaration method has a form with an XSD path and one without it; only
            // these forms receive the runtime.
            DeklHelper.DeklPit8C(runtime, xsdFilePath);
        }
        public void DeklPit8C() {
            DeklHelper.DeklPit8C(runtime);
        }
        public void DeklPit11() {
            DeklHelper.DeklPit11(runtime);
        }
        public void DeklPit11(string xsdFilePath) {
            DeklHelper.DeklPit11(runtime, xsdFilePath);
        }
        public void DeklXsd(string xsdFilePath) {
            DeklHelper.DeklXsd(xsdFilePath);
        }
        /// <summary>
        /// Three DeklNaglowek overloads take the period as a year, as two strings or as two
        /// DateTimes; each also forwards the purpose and office code.
        /// </summary>
        public void DeklNaglowek(int cel, int r, string kodUrzedu) {
            DeklHelper.DeklNaglowek(cel, r, kodUrzedu);
        }
        public void DeklNaglowek(int cel, string okresOd, string okresDo, string kodUrzedu) {
            DeklHelper.DeklNaglowek(cel, okresOd, okresDo, kodUrzedu);
        }
        public void DeklNaglowek(int cel, DateTime okresOd, DateTime okresDo, string kodUrzedu) {
            DeklHelper.DeklNaglowek(cel, okresOd, okresDo, kodUrzedu);
        }
        public void DeklOkresOd(DateTime okresOd) {
            DeklHelper.DeklOkresOd(okresOd);
        }
        public void DeklOkresDo(DateTime okresDo) {
            DeklHelper.DeklOkresDo(okresDo);
        }
        public void DeklCel(int cel) {
            DeklHelper.DeklCel(cel);
        }
        public void DeklRok(int r) {
            DeklHelper.DeklRok(r);
        }
        public void DeklKodUrzedu(string kodUrzedu) {
            DeklHelper.DeklKodUrzedu(kodUrzedu);
        }
        public void DeklPodmiotOsFiz(int numerPodmiotu, int typ, string pesel, string imiePierwsze, string nazwisko, string dataUrodzenia) {
            DeklHelper.DeklPodmiotOsFiz(numerPodmiotu, typ, pesel, imiePierwsze, nazwisko, dataUrodzenia);
        }
        /// <summary>
        /// This overload takes nip in the third position and adds pesel at the end, whereas the
        /// six-argument form takes pesel in the third position.
        /// </summary>
        public void DeklPodmiotOsFiz(int numerPodmiotu, int typ, string nip, string imiePierwsze, string nazwisko, string dataUrodzenia, string pesel) {
            DeklHelper.DeklPodmiotOsFiz(numerPodmiotu, typ, nip, imiePierwsze, nazwisko, dataUrodzenia, pesel);
        }
    }
}
