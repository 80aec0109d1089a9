/*
 * Exposes the engine's interface as thin pass-throughs. Most methods hand their arguments to a
 * helper class and return its result unchanged, adding only the context that helper needs from the
 * shared runtime object: the runtime itself, its ControlPanel, its Owner, its IsProgressRunning
 * flag or a fresh ReadDtv() result. Most overloads differ from each other only in the default
 * values they fill in before delegating. A few members skip the helpers and write runtime fields
 * or call the ControlPanel directly. The Xls reading methods take no workbook handle, so what they
 * read is held outside this class between calls.
 */
using System;
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Cache.Providers;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;
using QualaTro.Algor;

namespace Eden.Src.AlgorEngine
{
    public partial class AlgorEngine : IAlgorEngine
    {
        /// <summary>
        /// All four DeklPodmiot methods take the same numerPodmiotu first argument and pass it
        /// through untouched; how a later address call is tied to an earlier subject call is
        /// decided inside DeklHelper.
        /// </summary>
        public void DeklPodmiotOsFiz(int numerPodmiotu, int typ, string pesel, string imiePierwsze, string nazwisko, DateTime dataUrodzenia)
        {
            DeklHelper.DeklPodmiotOsFiz(numerPodmiotu, typ, pesel, imiePierwsze, nazwisko, dataUrodzenia);
        }

        public void DeklPodmiotOsNiefiz(int numerPodmiotu, int typ, string numerNip, string pelnaNazwa, string regon)
        {
            DeklHelper.DeklPodmiotOsNiefiz(numerPodmiotu, typ, numerNip, pelnaNazwa, regon);
        }

        public void DeklPodmiotAdresPolski(int numerPodmiotu, string wojewodztwo, string powiat, string gmina, string ulica, string nrDomu, string nrLokalu, string miejscowosc, string kodPocztowy, string poczta)
        {
            DeklHelper.DeklPodmiotAdresPolski(numerPodmiotu, wojewodztwo, powiat, gmina, ulica, nrDomu, nrLokalu, miejscowosc, kodPocztowy, poczta);
        }

        public void DeklPodmiotAdresZagraniczny(int numerPodmiotu, string kodKraju, string kodPocztowy, string miejscowosc, string ulica, string nrDomu, string nrLokalu)
        {
            DeklHelper.DeklPodmiotAdresZagraniczny(numerPodmiotu, kodKraju, kodPocztowy, miejscowosc, ulica, nrDomu, nrLokalu);
        }

        /// <summary>
        /// The four DeklPozSzcz overloads let callers pass a position value as string, decimal,
        /// double or int; the string and decimal forms go straight through, while the double form
        /// is converted first.
        /// </summary>
        public void DeklPozSzcz(string pozycja, string wartosc)
        {
            DeklHelper.DeklPozSzcz(pozycja, wartosc);
        }

        public void DeklPozSzcz(string pozycja, decimal wartosc)
        {
            DeklHelper.DeklPozSzcz(pozycja, wartosc);
        }

        /// <summary>
        /// The explicit double-to-decimal cast throws OverflowException for NaN, infinities and
        /// magnitudes beyond decimal's range: 1e30 fails because decimal tops out near 7.9e28,
        /// while 12.5 arrives as 12.5m.
        /// </summary>
        public void DeklPozSzcz(string pozycja, double wartosc)
        {
            DeklHelper.DeklPozSzcz(pozycja, (decimal)wartosc);
        }

        public void DeklPozSzcz(string pozycja, int wartosc)
        {
            DeklHelper.DeklPozSzcz(pozycja, wartosc);
        }

        public string DeklBlad()
        {
            return DeklHelper.DeklBlad();
        }

        public string DeklValiduj()
        {
            return DeklHelper.DeklValiduj();
        }

        /// <summary>
        /// The parameterless form returns a long from DeklHelper, while the overload below takes an
        /// existing long id and returns nothing; both pass the runtime along.
        /// </summary>
        public long DeklSave()
        {
            return DeklHelper.DeklSave(runtime);
        }

        public void DeklSave(long id)
        {
            DeklHelper.DeklSave(id, runtime);
        }

        public void DeklShow(long id)
        {
            DeklHelper.DeklShow(id, runtime);
        }

        public string DeklWrite(long id, string nrKontr)
        {
            return DeklHelper.DeklWrite(id, nrKontr, runtime);
        }

        public string DeklAsString(long id)
        {
            return DeklHelper.DeklAsString(id, runtime);
        }

        public string DeklSignedAsString(long id)
        {
            return DeklHelper.DeklSignedAsString(id, runtime);
        }

        public void DeklPozSzczNew()
        {
            DeklHelper.DeklPozSzczNew();
        }

        /// <summary>
        /// Returns the helper's int unchanged; this form supplies no certificate file or password,
        /// so which certificate is opened is left entirely to DeklHelper.
        /// </summary>
        public int DeklCertOpen()
        {
            return DeklHelper.DeklCertOpen();
        }

        public int DeklCertOpen(string certificateFileName, string password)
        {
            return DeklHelper.DeklCertOpen(certificateFileName, password);
        }

        public void DeklCertClose()
        {
            DeklHelper.DeklCertClose();
        }

        public void DeklPodpisz(long id)
        {
            DeklHelper.DeklPodpisz(id, runtime);
        }

        public void DeklSend(long id)
        {
            DeklHelper.DeklSend(id, runtime);
        }

        public void DeklSendTest(long id)
        {
            DeklHelper.DeklSendTest(id, runtime);
        }

        public void DeklGetUpo(long id)
        {
            DeklHelper.DeklGetUpo(id, runtime);
        }

        public void DeklGetUpoTest(long id)
        {
            DeklHelper.DeklGetUpoTest(id, runtime);
        }

        public void ProcessUpo(long id, string upoXml)
        {
            throw new NotImplementedException();
        }

        public void ShowUpoTest(string refid)
        {
            DeklHelper.ShowUpoTest(refid);
        }

        public void ShowUpo(string refid)
        {
            DeklHelper.ShowUpo(refid);
        }

        public void DeklZalOrdZu(string powod)
        {
            DeklHelper.DeklZalOrdZu(powod);
        }

        public void DeklUsunZalaczniki()
        {
            DeklHelper.DeklUsunZalaczniki();
        }

        public string GetPath(int i)
        {
            return IOHelper.GetPath(i);
        }

        /// <summary>
        /// Passes runtime.ControlPanel, so these Kraty calls act on whatever panel the runtime
        /// holds at call time rather than one kept by this class.
        /// </summary>
        public void KratyPaletyInit(string s)
        {
            KratyHelper.KratyPaletyInit(runtime.ControlPanel, s);
        }

        public void KratyPaletyOpen()
        {
            KratyHelper.KratyPaletyOpen();
        }

        public void Kalkulacja_OBLKM(long id, bool b)
        {
            KratyHelper.Kalkulacja_OBLKM(runtime.ControlPanel, id, b);
        }

        public void GetCurrentRec()
        {
            ControlPanelHelper.GetCurrentRec(runtime.ControlPanel);
        }

        public void GridSetComboSelectMaster(string mappingName, string select)
        {
            ControlPanelHelper.GridSetComboSelectMaster(runtime.ControlPanel, mappingName, select);
        }

        public string Rtf2Txt(string rtf)
        {
            return RtfHelper.Rtf2Txt(rtf);
        }

        /// <summary>
        /// The out parameter is filled by VariableHelper and handed back to the caller directly,
        /// and the bool result is returned as is.
        /// </summary>
        public bool SqlReadRTF(int iTable, out object tabl)
        {
            return VariableHelper.SqlReadRTF(iTable, out tabl);
        }

        public void OnlyString(bool b)
        {
            throw new NotImplementedException("Ta funkcja nie jest jeszcze zaimplementowana");
        }

        /// <summary>
        /// The four rok/mc stepping methods share one signature and all pass runtime.Owner ahead of
        /// the caller's module, year, month and step count; the value each returns is computed
        /// inside RokMcHelper.
        /// </summary>
        public int rok_next(string modul, int x_rok, int x_mc, int move)
        {
            return RokMcHelper.rok_next(runtime.Owner, modul, x_rok, x_mc, move);
        }

        public int rokkal_next(string modul, int x_rok, int x_mc, int move)
        {
            return RokMcHelper.rokkal_next(runtime.Owner, modul, x_rok, x_mc, move);
        }

        public int mc_next(string modul, int x_rok, int x_mc, int move)
        {
            return RokMcHelper.mc_next(runtime.Owner, modul, x_rok, x_mc, move);
        }

        public int mckal_next(string modul, int x_rok, int x_mc, int move)
        {
            return RokMcHelper.mckal_next(runtime.Owner, modul, x_rok, x_mc, move);
        }

        public void SetControlFocus(string name)
        {
            ControlPanelHelper.SetControlFocus(runtime.ControlPanel, name);
        }

        public void ReadNBPRateTable(string table)
        {
            WalutyHelper.ReadNBPRateTable(runtime, table);
        }

        public void ReadNBPRateTableMc(string table, int mc)
        {
            WalutyHelper.ReadNBPRateTableMc(runtime, table, mc);
        }

        public void RapGrid(string raportName)
        {
            EdenControlsEventMethods.RapGrid(runtime.ControlPanel, raportName);
        }

        /// <summary>
        /// Each call constructs a new calendar object for the given id and shows it, so repeated
        /// calls do not reuse an earlier instance.
        /// </summary>
        public void MyCalendar(long id_terminarz)
        {
            var calendar = new MyCalendar(id_terminarz);
            calendar.Show();
        }

        public bool OpenDialog(string filter)
        {
            return IOHelper.OpenDialog(runtime, filter);
        }

        /// <summary>
        /// The three ZSINITO overloads pass runtime.Owner and runtime.IsProgressRunning; ZSINIT and
        /// ZSO below pass only IsProgressRunning, so those helpers get no owner reference from
        /// here.
        /// </summary>
        public void ZSINITO(string pole, dynamic value, long id)
        {
            KosztHelper.ZSINITO(runtime.Owner, runtime.IsProgressRunning, pole, value, id);
        }

        public void ZSINITO(string pole, dynamic value)
        {
            KosztHelper.ZSINITO(runtime.Owner, runtime.IsProgressRunning, pole, value);
        }

        public void ZSINITO(long id)
        {
            KosztHelper.ZSINITO(runtime.Owner, runtime.IsProgressRunning, id);
        }

        public void ZSINIT(long id)
        {
            KosztHelper.ZSINIT(runtime.IsProgressRunning, id);
        }

        public void ZSINIT(string s, dynamic d)
        {
            KosztHelper.ZSINIT(runtime.IsProgressRunning, s, d);
        }

        public decimal ZSO(string opzd, string wzkon, string cpa)
        {
            return KosztHelper.ZSO(runtime.IsProgressRunning, opzd, wzkon, cpa);
        }

        public void CloseForm()
        {
            ControlPanelHelper.CloseForm(runtime.ControlPanel, runtime.Owner);
        }

        /// <summary>
        /// A new KratySqlHelper is built from the runtime on each call, so no helper instance is
        /// carried between KratyPolacz or KratyPolaczDBLink calls from this class.
        /// </summary>
        public void KratyPolacz(string s)
        {
            KratyHelper.KratyPolacz(new KratySqlHelper(runtime), s);
        }

        public void KratyPolaczDBLink(string s)
        {
            KratyHelper.KratyPolaczDBLink(new KratySqlHelper(runtime), s);
        }

        public void KadryPrzegl()
        {
            ControlPanelHelper.KadryPrzegl(runtime.ControlPanel);
        }

        public string GetValueC(string objectName)
        {
            return ControlPanelHelper.GetValueC(runtime.ControlPanel, objectName);
        }

        public bool PanelFind(string panelName)
        {
            return ControlPanelHelper.PanelFind(runtime.Owner, panelName);
        }

        /// <summary>
        /// Goes straight to DtvCache with no runtime argument, unlike the DTV methods further down
        /// that reach the store through runtime.ReadDtv().
        /// </summary>
        public void LoadDT(string tabela, string poleSL, string[] indices)
        {
            Eden.Src.Cache.Dtv.DtvCache.LoadDt(tabela, poleSL, indices);
        }

        /// <summary>
        /// RefreshDTV and RefreshDTVRun differ only in the flag handed to Clear: false here, true
        /// in RefreshDTVRun.
        /// </summary>
        public void RefreshDTV()
        {
            CacheProviderFactory.Instance.Clear(false);
        }

        public void RefreshDTVRun()
        {
            CacheProviderFactory.Instance.Clear(true);
        }

        public void XlsToPg(string filename, int sheetNo, string keyT,
            string formatdat, int encoding, bool changeName, string nameTyp)
        {
            XlsHelper.XlsToPg(runtime, filename, sheetNo, keyT, formatdat, encoding, changeName, nameTyp);
        }

        public int PathXlsOpen(string path)
        {
            return XlsHelper.PathXlsOpen(runtime);
        }

        public int PathXlsOpenOpcje(string path)
        {
            return XlsHelper.PathXlsOpenOpcje(runtime);
        }

        /// <summary>
        /// XlsSheetName, XlsSheet, XlsRead and the count methods carry no workbook handle, so their
        /// results depend on whatever state XlsHelper holds when they are called and thus on the
        /// order of earlier Xls calls.
        /// </summary>
        public string XlsSheetName(int noSheet)
        {
            return XlsHelper.XlsSheetName(noSheet);
        }

        public void XlsSetDateColumns(string columns)
        {
            XlsHelper.XlsSetDateColumns(columns);
        }

        public void CurRecordZero(int iTable)
        {
            SqlClient.ResetTableReader(iTable);
        }

        /// <summary>
        /// The argument is stored in runtime.FAlgExec without inversion, so Stop(true) sets the
        /// flag to true and Stop(false) sets it to false.
        /// </summary>
        public void Stop(bool b)
        {
            runtime.FAlgExec = b;
        }

        public int XlsSheet(int noSheet)
        {
            return XlsHelper.XlsSheet(noSheet);
        }

        public void XlsSetNumberColumns(string columns)
        {
            XlsHelper.XlsSetNumberColumns(columns);
        }

        public void XlsClose()
        {
            XlsHelper.XlsClose();
        }

        public object XlsRead(int row, int col)
        {
            return XlsHelper.XlsRead(row, col);
        }

        /// <summary>
        /// MessageBox.Show is modal, so the caller waits until the box is closed; a null d fails at
        /// the dynamic ToString call before any box appears.
        /// </summary>
        public void ShowSolar(dynamic d)
        {
            System.Windows.Forms.MessageBox.Show(d.ToString());
        }

        public int XlsColumnCount()
        {
            return XlsHelper.XlsColumnCount();
        }

        public int XlsRowCount()
        {
            return XlsHelper.XlsRowCount();
        }

        public string ReplSelect(int iTable, string tabl, string mypole)
        {
            return VariableHelper.ReplSelect(runtime, iTable, tabl, mypole);
        }

        /// <summary>
        /// Calls ReloadComboData on the runtime's ControlPanel directly, without a helper, passing
        /// the control name and select text through.
        /// </summary>
        public void ReloadComboDataSel(string name, string select)
        {
            runtime.ControlPanel.ReloadComboData(name, select);
        }

        public void ReloadPermissions(string objectName)
        {
            ControlPanelHelper.ReloadPermissions(runtime.Owner, objectName);
        }

        public void RefreshRecordKorekta(long id)
        {
            runtime.ControlPanel.ControlPanelController.RefreshRecordKorekta(id);
        }

        public void SetProperty(string objectName, string nameProperty, string valueProperty)
        {
            ControlPanelHelper.SetProperty(runtime.ControlPanel, objectName, nameProperty, valueProperty);
        }

        /// <summary>
        /// Most DTV methods here call runtime.ReadDtv() at the moment of the call and hand that
        /// result to DtvHelper, so they operate on whatever the runtime returns then.
        /// </summary>
        public void DTVSort(string key)
        {
            DtvHelper.DTVSort(runtime.ReadDtv(), key);
        }

        public void MoveObiectPanel(string s1, string s2, string s3)
        {
            ControlPanelHelper.MoveObiectPanel(runtime.Owner, s1, s2, s3);
        }

        public void SetCursor(int i, string title, string text, int icon)
        {
            ToolTipHelper.SetCursor(i, title, text, icon);
        }

        public void CsvToDtvTyp(string filename, string separator, string keyT, string formatdat, int encoding, bool changeName, string nameTyp)
        {
            DtvHelper.CsvToDtvTyp(runtime, filename, separator, keyT, formatdat, encoding, changeName, nameTyp);
        }

        /// <summary>
        /// The three CsvToDtv overloads fill the missing trailing arguments with encoding 0 and
        /// flag false; for example CsvToDtv(f, ";", k, fmt) makes the same helper call as the
        /// six-argument form with 0 and false.
        /// </summary>
        public void CsvToDtv(string filename, string separator, string keyT, string formatdat)
        {
            DtvHelper.CsvToDtv(runtime, filename, separator, keyT, formatdat, 0, false);
        }

        public void CsvToDtv(string filename, string separator, string keyT, string formatdat, int encoding)
        {
            DtvHelper.CsvToDtv(runtime, filename, separator, keyT, formatdat, encoding, false);
        }

        public void CsvToDtv(string filename, string separator, string keyT, string formatdat, int encoding, bool b)
        {
            DtvHelper.CsvToDtv(runtime, filename, separator, keyT, formatdat, encoding, b);
        }

        /// <summary>
        /// values is a params array, so DTVAdd("T", "K", 1, "a") reaches DtvHelper as a two-element
        /// object array; with no extra arguments it receives an empty array.
        /// </summary>
        public void DTVAdd(string keyT, string keyV, params object[] values)
        {
            DtvHelper.DTVAdd(runtime.ReadDtv(), keyT, keyV, values);
        }

        public void DTVAddC(string keyT, string keyV, params object[] values)
        {
            DtvHelper.DTVAddC(runtime.ReadDtv(), keyT, keyV, values);
        }

        /// <summary>
        /// A final 0 is appended after align before the call reaches PictureBoxHelper, so callers
        /// cannot set that argument through this method.
        /// </summary>
        public void DrawStringMaster(string s, string tfont, string color, int x, int y, int align)
        {
            PictureBoxHelper.DrawStringMaster(runtime, s, tfont, color, x, y, align, 0);
        }

        public void RunAlgorAv(string panelName, int algorNumber)
        {
            ControlPanelHelper.RunAlgorAv(runtime.Owner, panelName, algorNumber);
        }

        /// <summary>
        /// The short form puts i into the third helper slot, the one d fills in the long overload,
        /// and sets the following int slot to 0, the string to "" and the last to null;
        /// DTVReadKeyV("T", 3) calls the helper with 3, 0, "", null.
        /// </summary>
        public string DTVReadKeyV(string keyT, int i)
        {
            return DtvHelper.DTVReadKeyV(runtime.ReadDtv(), keyT, i, 0, "", null);
        }

        public string DTVReadKeyV(string keyT, dynamic d, int i, string o, dynamic v)
        {
            return DtvHelper.DTVReadKeyV(runtime.ReadDtv(), keyT, d, i, o, v);
        }

        public dynamic DTVTabl(string keyT, string keyV)
        {
            return DtvHelper.DTVTabl(runtime.ReadDtv(), keyT, keyV);
        }

        /// <summary>
        /// Makes the same DtvHelper.DTVTabl call as DTVTabl, so for equal keys both methods hand
        /// back what that one helper returns.
        /// </summary>
        public dynamic DTVTabl2(string keyT, string keyV)
        {
            return DtvHelper.DTVTabl(runtime.ReadDtv(), keyT, keyV);
        }

        /// <summary>
        /// The shorter DTVSum forms fill the int slot with 0 and the string slot with ""; the
        /// four-argument form places s in the last slot, where the six-argument form puts i2,
        /// rather than in the string slot.
        /// </summary>
        public void DTVSum(string keyT1, string keyT2, string keyV2)
        {
            DtvHelper.DTVSum(runtime.ReadDtv(), keyT1, keyT2, keyV2, 0, "", null);
        }

        public void DTVSum(string keyT1, string keyT2, string keyV2, string s)
        {
            DtvHelper.DTVSum(runtime.ReadDtv(), keyT1, keyT2, keyV2, 0, "", s);
        }

        public void DTVSum(string keyT1, string keyT2, string keyV2, int i1, string s, int i2)
        {
            DtvHelper.DTVSum(runtime.ReadDtv(), keyT1, keyT2, keyV2, i1, s, i2);
        }

        /// <summary>
        /// Each DtvToCsv form passes "" in the slot after formatdat; the shorter forms default
        /// encoding to 0 and the numeric separator to ",", so DtvToCsv(f, ";", k, fmt) equals the
        /// six-argument call with 0 and ",".
        /// </summary>
        public void DtvToCsv(string filename, string separator, string keyT, string formatdat, int encoding, string sep_numeric)
        {
            DtvHelper.DtvToCsv(runtime, filename, separator, keyT, formatdat, "", encoding, sep_numeric);
        }

        public void DtvToCsv(string filename, string separator, string keyT, string formatdat, int encoding)
        {
            DtvHelper.DtvToCsv(runtime, filename, separator, keyT, formatdat, "", encoding, ",");
        }

        public void DtvToCsv(string filename, string separator, string keyT, string formatdat)
        {
            DtvHelper.DtvToCsv(runtime, filename, separator, keyT, formatdat, "", 0, ",");
        }

        /// <summary>
        /// Unlike the neighbouring DTV methods, DTVAddTabl hands DtvHelper the whole runtime
        /// instead of a ReadDtv() result.
        /// </summary>
        public void DTVAddTabl(string keyT1, string keyT2, string keyV2)
        {
            DtvHelper.DTVAddTabl(runtime, keyT1, keyT2, keyV2);
        }

        public void DTVCopy(string keyT1, string keyT2, int i)
        {
            DtvHelper.DTVCopy(runtime.ReadDtv(), keyT1, keyT2, i);
        }

        /// <summary>
        /// Calls DtvHelper with no runtime or ReadDtv() value; the params mappingNames array is
        /// empty when no names follow pole.
        /// </summary>
        public object GetDTP(string tabela, dynamic pole, params string[] mappingNames)
        {
            return DtvHelper.GetDTP(tabela, pole, mappingNames);
        }

        public void ComboRokMc(bool comboRokMc)
        {
            runtime.comboRokMc = comboRokMc;
        }

        public void ComboRokMc2(bool comboRokMc)
        {
            runtime.comboRokMc2 = comboRokMc;
        }

        /// <summary>
        /// The two-argument form sets both the flag and comboRokMc2Delta; the one-argument form
        /// above leaves comboRokMc2Delta at its prior value.
        /// </summary>
        public void ComboRokMc2(bool comboRokMc, int comboRokMcDelta)
        {
            runtime.comboRokMc2 = comboRokMc;
            runtime.comboRokMc2Delta = comboRokMcDelta;
        }
    }
}
