using Eden.Src.AlgorRuntime;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using QualaTro.Algor;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Eden.Src.AlgorEngine
{
    public partial class AlgorEngine : IAlgorEngine
    {
        //Sprawdza czy podana zmienna jest pusta
        public bool IsVarNoEmpty(string zm)
        {
            // A null value counts as empty; otherwise the value's text form is tested, so zero or
            // false count as non-empty while an empty string does not.
            dynamic val = runtime.GetVariableValue(zm);
            if (val == null)
                return false;
            // The result is true only when the variable has a non-null value whose text is not
            // empty.
            return !string.IsNullOrEmpty(val.ToString());
        }
        //Wyświetla panel dash
        public void ShowPanel(string panelName, string destField)
        {
            ControlPanelHelper.ShowPanel(runtime.ControlPanel, panelName, destField);
        }
        //Pobiera wartości podanych w tablicy pól z panelu kontrolnego
        public string[] ReadFieldToString(params string[] fields)
        {
            return ControlPanelHelper.ReadFieldToString(runtime.ControlPanel, fields);
        }


        //Odświeża gridy na formatkach
        public void GridRefreshForm(string formText, string gridName)
        {
            GridHelper.GridRefreshForm(formText, gridName);
        }
        //Ustal nazwę aktualnego panelu
        public string PanelName()
        {
            return ControlPanelHelper.PanelName(runtime.ControlPanel);
        }
        //Import z pliku do pg txt wg parametrow id_bank
        public bool BankImportTxt(string filePath, long idSlBank)
        {
            return BankImportHelper.BankImportTxt(filePath, idSlBank);
        }

        //Import z pliku do pg txt wg parametrow id_bank
        public bool BankImportTxt(string filePath, long id_sl_bank, int encoding)
        {
            // Unlike the two-argument overload, this one also passes the runtime and an encoding.
            return BankImportHelper.BankImportTxt(runtime, filePath, id_sl_bank, encoding);
        }

        /// <summary>
        /// Imports a CSV file; the work and the returned int both come from DtvHelper.
        /// </summary>
        public int CsvToPg(string filename, string separator, string keyT, string formatdat, int encoding, bool changeName,
            string nameTyp)
        {
            return DtvHelper.CsvToPg(runtime, filename, separator, keyT, formatdat, encoding, changeName, nameTyp);
        }

        /// <summary>
        /// Works like CsvToPg, but the work is done by XlsHelper.CsvToPgLine.
        /// </summary>
        public int CsvToPgLine(string filename, string separator, string keyT, string formatdat, int encoding, bool changeName,
            string nameTyp)
        {
            return XlsHelper.CsvToPgLine(runtime, filename, separator, keyT, formatdat, encoding, changeName, nameTyp);
        }

        //Ustaia wybranij wartosc w kontrolce typu COOMBODATACP
        public void SelectedTextComboData(string panelName, string name, string text)
        {
            // The panel is looked up by name through runtime.Owner instead of the current control
            // panel.
            ControlPanelHelper.SelectedTextComboData(runtime.Owner, panelName, name, text);
        }

        //Ustala parameter dla napisu wyswietlanego na obrazie
        //format = [left|right|center]
        //fontName = nazwa czcjonki
        //fontSize = wielkosc w mm
        //fontStyle = [regular|bold|italic|strikeout|underline]
        public void FontRow(string format, string fontName, int fontSize, int fontStyle)
        {
            MyImageHelper.FontRow(runtime, format, fontName, fontSize, fontStyle);
        }

        //Zapisuje lini tekstu w nieaktyw
        public void TxtWriteLn(string line)
        {
            TxtHelper.TxtWriteLn(line);
        }
        //zapisuje zawartosc nieakt TxtBuildera do pliku tekstowego z nazwami podanymi w rejestrze
        //i z podanym rozszerzeniem
        public void TxtSave(string path, string fileName)
        {
            TxtHelper.TxtSave(path, fileName);
        }

        //zapisuje zawartosc nieakt TxtBuildera do pliku tekstowego z nazwami podanymi w rejestrze
        //i z podanym rozszerzeniem
        //Ustawia zmienna MyOpenFile z nazwa otwartego plikY
        public void TxtSave(int nrPliku, string path, string fileName, string extension, int encoding)
        {
            // Builds the full path as path\fileName.extension; an empty extension still gets a
            // trailing dot, e.g. "out" and "" give "out.".
            var fn = Path.Combine(path, fileName);
            fn = fn + "." + extension;
            // An existing file is deleted before the helper writes, so MyOpenFile can only end up
            // naming a file that this call produced.
            if (File.Exists(fn))
            {
                File.Delete(fn);
                // MyOpenFile is cleared as soon as the old file is gone, so a failed write never
                // leaves it pointing at a deleted file.
                runtime.DodajZmienna("MyOpenFile", "");
            }
            TxtHelper.TxtSave(nrPliku, path, fileName, extension, encoding);
            // The file is checked again after the write; MyOpenFile is set only when the file
            // actually exists, otherwise it keeps whatever value it already had.
            if (File.Exists(fn))
            {
                runtime.DodajZmienna("MyOpenFile", fn);
            }
        }

        //Tworzy typ tekstowy TxtBuildera dla wskazanego pliku
        public void TxtWrite(string text)
        {
            TxtHelper.TxtWrite(text);
        }

        //Tworzy typ tekstowy TxtBuildera dla wskazanego pliku
        public void TxtWrite(int nrPliku, string text, string sub1, string sub2)
        {
            TxtHelper.TxtWrite(nrPliku, text, sub1, sub2);
        }


        //najpierw wywolanie TxtWrite lub TxtWritew
        public void TxtOpen()
        {
            // Always opens file number 0; TxtWrite must be called first.
            TxtHelper.TxtOpen(0);
        }


        //Włączenie/wyłączenie edycji do panelu wskazanego w pierwszym parametrze
        public void PanelEdycja(string panelName, bool insert, bool update, bool delete)
        {
            ControlPanelHelper.PanelEdycja(runtime.ControlPanel, panelName, insert, update, delete);
        }

        //Włączenie/wyłączenie edycji do panelu bieżącego
        public void Edycja(bool insert, bool update, bool delete)
        {
            ControlPanelHelper.Edycja(runtime.ControlPanel, insert, update, delete);
        }

        //Odświeżenie pictureboxa z panelu wskazanego w parametrze
        public void RefreshPictureBox(string panelName)
        {
            ControlPanelHelper.RefreshPictureBox(runtime.ControlPanel, panelName);
        }

        public void GridSelect(string select, string from, string where, string groupBy, string having, string union, string orderBy)
        {
            ControlPanelHelper.GridSelect(runtime.ControlPanel, select, from, where, groupBy, having, union, orderBy);
        }

        public void GridSelect(string panelName, string select, string from, string where, string groupBy, string having, string union, string orderBy)
        {
            // With a panel name the lookup goes through runtime.Owner; without one, as in the
            // overload above, the current control panel is used.
            ControlPanelHelper.GridSelect(runtime.Owner, panelName, select, from, where, groupBy, having, union, orderBy);
        }

        public int CountCP(int master)
        {
            return ControlPanelHelper.CountCP(runtime.ControlPanel, master);
        }


        //Kropki w Slowniku Kont.
        public void OpenKropki()
        {
            // Opens the list of the panel's current cell as the user's F4 there does, once the routine
            // asking for it has returned (Mono's SendKeys typed F4 as "s", its key code 0x73).
            var grid = runtime.ControlPanel?.Grid;
            grid?.BeginInvoke((System.Action)(() => grid.CurrentCell.ShowDropDown()));
        }

        //Sprawdzanie czy panel jest nowy
        public bool IsNew()
        {
            return ControlPanelHelper.IsNew(runtime.ControlPanel);
        }

        public void S_WRITE(int _rok, int _mc, int idKaUmowy, int idPlListy, int lpMax)
        {
            PlaceHelper.S_WRITE(runtime, _rok, _mc, idKaUmowy, idPlListy, lpMax);
        }
        public void AB_READ(int _rok, int _mc, int idKaUmowy, int idPlListy, int lpMax)
        {
            // Passes false as the last argument; the other read/write variants have no such flag.
            PlaceHelper.AB_READ(runtime, _rok, _mc, idKaUmowy, idPlListy, lpMax, false);
        }
        public void AB_READ_WRITE(int _rok, int _mc, int idKaUmowy, int idPlListy, int lpMax)
        {
            PlaceHelper.AB_READ_WRITE(runtime, _rok, _mc, idKaUmowy, idPlListy, lpMax);
        }
        public void PainterParamsClear()
        {
            PictureBoxHelper.PainterParamsClear(runtime.PictureBox);
        }

        //otwarcie szczegolow
        public void OpenSpec(string par)
        {
            Eden.Src.Gui.EdenControlsEventMethods.OpenSpec(runtime.ControlPanel, par);
        }

        public void SetControlText(string name, string text)
        {
            ControlPanelHelper.SetControlText(runtime.ControlPanel, name, text);
        }

        public bool IsPanelLocked()
        {
            return ControlPanelHelper.IsPanelLocked(runtime.ControlPanel);
        }

        public void DrawRectangle(string color, int width, int x1, int y1, int x2, int y2)
        {
            PictureBoxHelper.DrawRectangle(runtime, color, width, x1, y1, x2, y2);
        }

        public void FocusPanel(string panelName)
        {
            ControlPanelHelper.FocusPanel(runtime.ControlPanel, panelName);
        }

        public void ReadOnlyColumn(string fieldName, bool readOnly)
        {
            ControlPanelHelper.ReadOnlyColumn(runtime.ControlPanel, fieldName, readOnly);
        }

        public void HideColumnET(string[] columns, bool[] hide)
        {
            ControlPanelHelper.HideColumnET(runtime.ControlPanel, columns, hide);
        }

        public void GridRefreshMyForm(string name)
        {
            ControlPanelHelper.GridRefreshMyForm(runtime.ControlPanel, name);
        }

        public void GridRefreshMyForm(string name, long id)
        {
            ControlPanelHelper.GridRefreshMyForm(runtime.ControlPanel, name, id);
        }

        public void PictureSize(int width, int height)
        {
            PictureBoxHelper.PictureSize(runtime, width, height);
        }

        public void MyMapsOblicz()
        {
            MapsHelper.MyMapsOblicz(runtime.ControlPanel);
        }

        public void MyMapsDruk()
        {
            MapsHelper.MyMapsDruk(runtime.ControlPanel);
        }

        public void ObliczZgrzewane(bool b)
        {
            KratyHelper.ObliczZgrzewane(runtime.ControlPanel, b);
        }

        public void ObliczKrateMate(bool b)
        {
            KratyHelper.ObliczKrateMate(runtime.ControlPanel, b);
        }

        public void MyMapsView()
        {
            MapsHelper.MyMapsView(runtime.ControlPanel);
        }

        public void MyMapsInit(bool oferta)
        {
            MapsHelper.MyMapsInit(runtime.ControlPanel, oferta);
        }

        public void MyMapsViewSpec()
        {
            MapsHelper.MyMapsViewSpec(runtime.ControlPanel);
        }

        public void PanelPrzepiszPole(string field1, string field2)
        {
            ControlPanelHelper.PanelPrzepiszPole(runtime.ControlPanel, field1, field2);
        }

        public bool IsEdit()
        {
            return ControlPanelHelper.IsEdit(runtime.ControlPanel);
        }

        public object ReadFieldText(params string[] fields)
        {
            return ControlPanelHelper.ReadFieldText(runtime.ControlPanel, fields);
        }

        /// <summary>
        /// Does nothing with its argument.
        /// </summary>
        public void ShowT<T>(T value)
        {
        }

        public void PanelSetCurrentCell(string panelName, string mappingName)
        {
            // The panel is resolved by name through runtime.Owner.
            ControlPanelHelper.PanelSetCurrentCell(runtime.Owner, panelName, mappingName);
        }

        public void PanelSetCurrentCell(string mappingName)
        {
            ControlPanelHelper.PanelSetCurrentCell(runtime.ControlPanel, mappingName);
        }

        public void MyPictureBox()
        {
            PictureBoxHelper.MyPictureBox(runtime);
        }

        public void SqlBegin()
        {
            // Starts a transaction in SqlClient; this facade does not track whether one is already
            // open.
            SqlClient.BeginTransaction();
        }

        public void SqlCommit()
        {
            // Commits the transaction opened by SqlBegin; calls should be paired and made in that
            // order.
            SqlClient.CommitTransaction();
        }

        public void GradRectangle(string color1, string color2, int x1, int y1, int x2, int y2, int mode, int style)
        {
            PictureBoxHelper.GradRectangle(runtime, color1, color2, x1, y1, x2, y2, mode, style);
        }

        public void Harm_Refresh()
        {
            ControlPanelHelper.Harm_Refresh(runtime.ControlPanel);
        }

        public bool RMKalArchiw(string modul, int x_rok, int x_mc)
        {
            // Archive checks go through runtime.Owner; the four-argument overloads also pass
            // x_ksiegi.
            return RokMcHelper.RMKalArchiw(runtime.Owner, modul, x_rok, x_mc);
        }

        public bool RMArchiw(string modul, int x_rok, int x_mc)
        {
            return RokMcHelper.RMArchiw(runtime.Owner, modul, x_rok, x_mc);
        }

        public bool RMKalArchiw(string modul, int x_rok, int x_mc, int x_ksiegi)
        {
            return RokMcHelper.RMKalArchiw(runtime.Owner, modul, x_rok, x_mc, x_ksiegi);
        }

        public bool RMArchiw(string modul, int x_rok, int x_mc, int x_ksiegi)
        {
            return RokMcHelper.RMArchiw(runtime.Owner, modul, x_rok, x_mc, x_ksiegi);
        }

        public void ReloadComboData(string panelName, string name)
        {
            ControlPanelHelper.ReloadComboData(runtime.Owner, panelName, name);
        }

        public void ReloadComboData(string name)
        {
            ControlPanelHelper.ReloadComboData(runtime.ControlPanel, name);
        }

        public void DTVRemove(string name)
        {
            // Runs on the data view that runtime.ReadDtv returns.
            DtvHelper.DTVRemove(runtime.ReadDtv(), name);
        }

        public void DTVRemove(string name, string s)
        {
            DtvHelper.DTVRemove(runtime.ReadDtv(), name, s);
        }

        public void ObjectText(string objectName, string text)
        {
            ControlPanelHelper.ObjectText(runtime.ControlPanel, objectName, text);
        }

        public void ObjectText(string objectName, string text, string dataType, int prec, int scale)
        {
            ControlPanelHelper.ObjectText(runtime.ControlPanel, objectName, text, dataType, prec, scale);
        }

        public void ObjectText(string panelName, string objectName, string text, string dataType, int prec, int scale)
        {
            // Targets a named panel through runtime.Owner; the shorter overloads work on the
            // current control panel.
            ControlPanelHelper.ObjectText(runtime.Owner, panelName, objectName, text, dataType, prec, scale);
        }

        public void ObjectVisible(string objectName, bool visible)
        {
            ControlPanelHelper.ObjectVisible(runtime.ControlPanel, objectName, visible);
        }

        public void ObjectVisible(string panelName, string objectName, bool visible)
        {
            ControlPanelHelper.ObjectVisible(runtime.Owner, panelName, objectName, visible);
        }

        public void RefreshPcBox()
        {
            ControlPanelHelper.RefreshPcBox(runtime.ControlPanel);
        }

        public object ReadCP(int i, int j, params string[] fields)
        {
            return ControlPanelHelper.ReadCP(runtime.ControlPanel, i, j, fields);
        }

        public int PosCP(int i)
        {
            return ControlPanelHelper.PosCP(runtime.ControlPanel, i);
        }

        //Ustawienie parametrów dla wskazanej kontrolki np EDIT
        /*
         * cellType dopuszczalne wartosci CP, BOOL, TXT, NUM, PLACE, COMBO, DATE, EDIT
         * maxLength max ilosc cyfr/liter
         * numLength ilosc wyswietlanych cyfr w formacie NUM
         * dotLength ilosc wyswietlanych po przecinku w formacie NUM
         * choiceList lista wyboru dla formatu COMBO
         * dropDownStyle funkcja COMBO [0 DropDown, 1 DropDownLis]
         * maskEdit maska edycji TEXT
         * varName Zmienna w bankach danych
         * parName caption/etykieta na formatce
         * foreColor kolor czcionki (formatu #nnnnnn lub ARGB) lub nazwy, np: Red
         * backColor1 kolor tla (formatu #nnnnnn lub ARGB) lub nazwy, np: Red - przy gradient = 0
         * backColor1 kolor tla lewego (formatu #nnnnnn lub ARGB) lub nazwy, np: Red - przy gradient = 1 lub 2
         * backColor2 kolor tla prawego (formatu #nnnnnn lub ARGB) lub nazwy, np: Red - przy gradient = 1
         * backColor2 kolor tla dolnego (formatu #nnnnnn lub ARGB) lub nazwy, np: Red - przy gradient = 2
         * gradient rodzaj gradientu: 0: Empty, 1: Horizontal
         * oper operator:
         * equal wartosc do zamiany np.: 1
         * lessThen wartosc ktora ma sie znalezc np.: '0';
         * greaterThen wartosc do zamiany (w przypadku gdy nie określimy non Cond spaekuje):
        */
        public void WARS(string cellType, int maxLength, int numLength, int dotLength, string choiceList,
               int dropDownStyle, string maskEdit, string varName, string fieldName, string parName, int widocznosc, string tytul, string foreColor,
               string backColor1, string backColor2, int gradientStyle, string oper, object equal, object lessThen, object greaterThen)
        {
            // Passes null for availableOperators; the result is the same as calling the longer
            // overload with no operator list.
            WARS(cellType, maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                    varName, fieldName, parName, widocznosc, tytul, foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen, null);
        }
        public void WARS(string cellType, int maxLength, int numLength, int dotLength, string choiceList,
               int dropDownStyle, string maskEdit, string varName, string fieldName, string parName, int widocznosc, string tytul, string foreColor,
               string backColor1, string backColor2, int gradientStyle, string oper, object equal, object lessThen, object greaterThen, string availableOperators)
        {
            // Each call appends one selection line to runtime.LinieSelekcji, so calling it twice
            // with the same arguments adds a duplicate entry.
            runtime.LinieSelekcji.Add(LiniaSelekcjiFactory.Create(cellType, maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit,
                varName, fieldName, parName, widocznosc, tytul, foreColor, backColor1, backColor2, gradientStyle.ToString(CultureInfo.InvariantCulture), oper, equal, lessThen, greaterThen, availableOperators));
        }

        public void GridBegUpd()
        {
            // Should be paired with GridEndUpd on the same control panel.
            GridHelper.GridBegUpd(runtime.ControlPanel);
        }

        public void GridEndUpd()
        {
            GridHelper.GridEndUpd(runtime.ControlPanel);
        }
        //wyswietla tekst wedlug zadanego formatu
        //format = localized,null
        public string Format<T>(T value, string format)
        {
            return VariableHelper.Format(value, format);
        }
        //wyswietla sumy w kratkach panelu kontrolnego lub pobiera sumę
        public dynamic ViewerSum(string sumy)
        {
            return ControlPanelHelper.ViewerSum(runtime, runtime.ControlPanel, sumy);
        }
        public void DrawString(string s, string tfont, string color, int x, int y, int i)
        {
            // Makes sure the picture box exists before ControlPanel.PictureBox is read on the next
            // line.
            runtime.EnsurePictureBox();
            // tfont is the name of a script variable, and its value is what gets passed on as the
            // font; the literal text of tfont is not used.
            PictureBoxHelper.DrawString(runtime.ControlPanel.PictureBox, runtime, GetVariable(tfont), null, s, color, x, y, i);
        }
    }
}
