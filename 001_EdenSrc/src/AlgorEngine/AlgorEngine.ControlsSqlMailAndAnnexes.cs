/*
 * Gives algorithm scripts one flat set of engine calls for panels, grids, SQL row reads, message
 * boxes, drawing and printing, mail, file annexes, Excel and large objects. Nearly every call
 * forwards its arguments to a helper class and adds the right target from the shared runtime. That
 * target is runtime.ControlPanel for the current panel, runtime.Owner when a panel is found by
 * name, and runtime.MyImage, MyPrinter or PictureBox for drawing and printing. SQL results are
 * pulled one row at a time from SqlClient by table index, so a script loops until a read returns
 * false or null. Overloads without a table index use table 0, and overloads without a panel name
 * act on the current panel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;
using QualaTro.Algor;
using Eden.Src.AlgorRuntime;
using Syncfusion.DocIO.DLS;
using Syncfusion.XlsIO;

namespace Eden.Src.AlgorEngine
{
	using Eden.Src.Crypto;

	using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    using Npgsql;

	/// <inheritdoc cref="IAlgorEngine" />
	// ReSharper disable once UnusedMember.Global
	public partial class AlgorEngine : IAlgorEngine
    {

        /// <summary>
        /// The cast to dynamic moves overload choice to run time, so FormInterviewHelper.SaveView
        /// is reached through the overload that matches the object's actual type. If no overload
        /// fits, a RuntimeBinderException is thrown only when this line runs.
        /// </summary>
        public void SaveView(string name, object value)
        {
            FormInterviewHelper.SaveView(name, (dynamic)value, runtime.ControlPanel, runtime.MyPrinter);
        }

        /// <summary>
        /// Acts on the current panel from runtime.ControlPanel rather than looking a panel up by
        /// name.
        /// </summary>
        public void DynamicLabelSelect(string mappingName)
        {
            ControlPanelHelper.DynamicLabelSelect(runtime.ControlPanel, mappingName);
        }

        /// <summary>
        /// Two-argument form; the overload further down also passes a cell type and an editable
        /// flag to the same helper name.
        /// </summary>
        public void GridSetColClass(string mappingName, string colClass)
        {
            ControlPanelHelper.GridSetColClass(runtime.ControlPanel, mappingName, colClass);
        }

        public string MasterPanelName()
        {
            return ControlPanelHelper.MasterPanelName(runtime.ControlPanel);
        }

        /// <summary>
        /// Finds the grid through runtime.Owner and the panel name, so it can reach a panel other
        /// than the current one; the next overload adds an explicit select text.
        /// </summary>
        public void GridSetComboSelectPanel(string panelName, string mappingName)
        {
            GridHelper.GridSetComboSelectPanel(runtime.Owner, panelName, mappingName);
        }

        public void GridSetComboSelectPanel(string panelName, string mappingName, string select)
        {
            GridHelper.GridSetComboSelectPanel(runtime.Owner, panelName, mappingName, select);
        }

        /// <summary>
        /// Also resolved through runtime.Owner, here by the helper's form-level lookup instead of
        /// the panel-level one above.
        /// </summary>
        public void GridSetComboSelectMyForm(string panel, string mappingName)
        {
            GridHelper.GridSetComboSelectMyForm(runtime.Owner, panel, mappingName);
        }

        //Zapis do menu raoport
        public void RapOwner(string raportName)
        {
            // Uses runtime.Owner, not the current panel, so the entry is registered at owner
            // level.
            ControlPanelHelper.RapOwner(runtime.Owner, raportName);
        }

        public object[] ReadView(string name)
        {
            // Reads the named view from runtime.Owner and returns its values as an object array.
            return FormInterviewHelper.ReadViewT(runtime.Owner, name);
        }

        public string IdFirm()
        {
            // Returns the company identifier held by CompanyDataProvider; it does not depend on
            // the runtime or the current panel.
            return CompanyDataProvider.IdFirm;
        }

        public void HideTabs(string tabsName, bool hide)
        {
            ControlPanelHelper.HideTabs(runtime.ControlPanel, tabsName, hide);
        }

        /// <summary>
        /// The panel name and the field entries travel together in one params array, which is
        /// handed unchanged to the helper with the current panel.
        /// </summary>
        public object[] ReadFieldPanel(params string[] panelNameAndFieldValues)
        {
            return ControlPanelHelper.ReadFieldPanel(runtime.ControlPanel, panelNameAndFieldValues);
        }

        public void RefreshCounters(string panelName)
        {
            // With a panel name, the refresh targets the panel found through runtime.Owner; the
            // parameterless overload below refreshes the current panel.
            ControlPanelHelper.RefreshCounters(runtime.Owner, panelName);
        }

        public void RefreshCounters()
        {
            ControlPanelHelper.RefreshCounters(runtime.ControlPanel);
        }

        public object[] ReadFieldMasterMaster(params string[] fields)
        {
            // Reads two master levels up: the master of the current panel's master. If either
            // SpecMasterPanel reference is null, the chained access throws NullReferenceException
            // before the helper is called.
            return ControlPanelHelper.ReadField(runtime.ControlPanel.SpecMasterPanel.SpecMasterPanel, fields);
        }

        public object[] ReadFieldMasterMaster2(params string[] fields)
        {
            // Same two-level master lookup as above, read through ReadField2 instead of ReadField.
            return ControlPanelHelper.ReadField2(runtime.ControlPanel.SpecMasterPanel.SpecMasterPanel, fields);
        }

        public void DrawLine(string color, int width, int x1, int y1, int x2, int y2)
        {
            // Draws on runtime.PictureBox; colour name, width and both end points go to the helper
            // unchanged.
            PictureBoxHelper.DrawLine(runtime.PictureBox, runtime, null, color, width, x1, y1, x2, y2);
        }

        public void SetPanelSize(int width, int height)
        {
            ControlPanelHelper.SetPanelSize(runtime.ControlPanel, width, height);
        }

        public void GridSetComboSelect(string select)
        {
            // Without a mapping name, the helper chooses the combo column itself; the next
            // overload names the column explicitly.
            GridHelper.GridSetComboSelect(runtime.ControlPanel, select);
        }

        public void GridSetComboSelect(string mappingName, string select)
        {
            GridHelper.GridSetComboSelect(runtime.ControlPanel, mappingName, select);
        }

        public string ReplaceT(string s, string t1, string t2)
        {
            // ReplaceT, EqualsT and ReplaceTEmpty each hand the runtime itself to VariableHelper
            // together with their string arguments.
            return VariableHelper.ReplaceT(runtime, s, t1, t2);
        }

        public bool EqualsT(string s, string st, string c, string ct)
        {
            return VariableHelper.EqualsT(runtime, s, st, c, ct);
        }

        public string ReplaceTEmpty(string s, string t1, string t2)
        {
            return VariableHelper.ReplaceTEmpty(runtime, s, t1, t2);
        }

        public void TextColumn(string mappingName, string tekst)
        {
            ControlPanelHelper.TextColumn(runtime.ControlPanel, mappingName, tekst);
        }

        public void WidthColumn(string mappingName, int width)
        {
            ControlPanelHelper.WidthColumn(runtime.ControlPanel, mappingName, width);
        }

        public void GridSetColClass(string mappingName, string cellType, bool editable)
        {
            ControlPanelHelper.GridSetColClass(runtime.ControlPanel, mappingName, cellType, editable);
        }

        public object DTVRead(string s1, string s2, int i)
        {
            // The table is fetched from runtime.ReadDtv() at the moment of the call, so it
            // reflects the last load.
            return DtvHelper.DTVRead(runtime.ReadDtv(), s1, s2, i);
        }

        public void DTVSqlLoad(string keyT, int pv)
        {
            // Shortest form, for example DTVSqlLoad("k", 5) becomes DTVSqlLoad(0, "k", -1, 5):
            // table 0 and pt -1.
            DTVSqlLoad(0, keyT, -1, pv);
        }

        public void DTVSqlLoad(string keyT, int pt, int pv)
        {
            // Same as above but with an explicit pt; the table index stays 0.
            DTVSqlLoad(0, keyT, pt, pv);
        }

        public void DTVSqlLoad(int iTable, string keyT, int pt, int pv)
        {
            // Every DTVSqlLoad overload ends here. The runtime is passed both as itself and as the
            // source of the target from ReadDtv().
            DtvHelper.DTVSqlLoad(runtime, runtime.ReadDtv(), iTable, keyT, pt, pv);
        }

        /// <summary>
        /// Odczyt wartości z Readfield jako object.
        /// Używane w algorytmach innych modułów.
        /// </summary>
        /// <param name="fields"></param>
        /// <returns></returns>
        public object ReadFieldOld(params string[] fields)
        {
            // Returns a single object instead of the object array that ReadField returns.
            return ControlPanelHelper.ReadFieldOld(runtime.ControlPanel, fields);
        }

        public void HideColumn(string mappingName, bool hide)
        {
            // For the current panel a fixed true is passed as a fourth argument; the named-panel
            // overload below goes through runtime.Owner without it.
            ControlPanelHelper.HideColumn(runtime.ControlPanel, mappingName, hide, true);
        }

        public void HideColumn(string panelName, string mappingName, bool hide)
        {
            ControlPanelHelper.HideColumn(runtime.Owner, panelName, mappingName, hide);
        }

        public int LengthText(string s, string fontName, int fontSize, int fontStyle)
        {
            // Measures the text against runtime.MyImage with the given font name, size and style
            // code.
            return MyImageHelper.LengthText(runtime.MyImage, s, fontName, fontSize, fontStyle);
        }

        public void DruSel()
        {
            // The lambda lets the helper print each format and line through MyImageHelper.Dru,
            // bound to this runtime, while it works over MyImage and MyPrinter.
            MyImageHelper.DruSel(runtime.MyImage, runtime.MyPrinter, runtime,
                (format, line) => MyImageHelper.Dru(runtime, format, line));
        }

        public void Draw(params object[] values)
        {
            // GetVariable results for xMaxDraw and yMaxDraw fall back to 0 when null.
            // Cast<object>().ToArray() passes the helper a new array rather than the caller's
            // params array.
            MyImageHelper.Draw(runtime, GetVariable("xMaxDraw") ?? 0, GetVariable("yMaxDraw") ?? 0,
                values.Cast<object>().ToArray());
        }

        public void DrawY(params object[] values)
        {
            // Passes Draw as a callback, so anything DrawY emits goes through Draw, including its
            // xMaxDraw/yMaxDraw lookup.
            MyImageHelper.DrawY(runtime, runtime.MyImage, Draw, values);
        }

        public void ShowBody(long id)
        {
            // Needs only the message id; no panel or runtime is passed.
            MailHelper.ShowBody(id);
        }

        public void GetMailInit()
        {
            MailHelper.GetMailInit(runtime.ControlPanel);
        }

        public void GridFirstRec()
        {
            // Current-panel form; the next overload finds the grid by name through runtime.Owner.
            GridHelper.GridFirstRec(runtime.ControlPanel);
        }

        public void GridFirstRec(string panelName)
        {
            GridHelper.GridFirstRec(runtime.Owner, panelName);
        }

        public void GridRecordSeek(string panelName, params string[] fieldsAndValues)
        {
            // Seeks by field and value entries in one params array on a named panel; the two
            // overloads below seek by numeric id.
            GridHelper.GridRecordSeek(runtime.Owner, panelName, fieldsAndValues);
        }

        public void GridRecordSeek(long id)
        {
            GridHelper.GridRecordSeek(runtime.ControlPanel, id);
        }

        public void GridRecordSeek(string panelName, long id)
        {
            GridHelper.GridRecordSeek(runtime.Owner, panelName, id);
        }

        public bool SqlRead(out object tabl)
        {
            // Reads the next row of table 0. The result is false, with tabl null, once
            // GetNextRowValues returns null, so a script can loop with while (SqlRead(out r)).
            tabl = SqlClient.GetNextRowValues(0);
            return tabl != null;
        }

        public bool SqlRead(int iTable, out object tabl)
        {
            // Same as above for an explicit table index, so several result tables can be read side
            // by side.
            tabl = SqlClient.GetNextRowValues(iTable);
            return tabl != null;
        }

        public bool SqlReadDict(int iTable, out object tabl)
        {
            // Same loop contract, but the row comes back as a dictionary from
            // GetNextRowValuesAsDict.
            tabl = SqlClient.GetNextRowValuesAsDict(iTable);
            return tabl != null;
        }

        public void Orientacja(int pageOrientationVertical)
        {
            MyImageHelper.Orientacja(runtime, pageOrientationVertical);
        }

        public void ProcesStart_PSQL(string directory, string command)
        {
            // PSQL and PG_DUMP calls pass directory and arguments straight to PostgresHelper and
            // need no runtime.
            PostgresHelper.ProcesStart_PSQL(directory, command);
        }

        public void ProcesStart_PG_DUMP(string directory, string argument, string pathfile)
        {
            PostgresHelper.ProcesStart_PG_DUMP(directory, argument, pathfile);
        }

        public void EditFileAnnex(long idFileAnnex, string nazwa, bool readOnly)
        {
            AnnexHelper.EditFileAnnex(runtime.ControlPanel, idFileAnnex, nazwa, readOnly);
        }

        public object[] ReadSelect(int tab)
        {
            // Unlike SqlRead, this returns the row itself and records success in the IsSelect flag
            // as a side effect.
            object[] result = SqlClient.GetNextRowValues(tab);
            // IsSelect becomes false on the read that returns null, so the flag reflects only the
            // last ReadSelect call.
            IsSelect = result != null;
            return result;
        }

        public IDictionary<string, object> ReadSelectDict(int tab)
        {
            // Returns the dictionary or null directly and, unlike ReadSelect, leaves IsSelect
            // untouched.
            return SqlClient.GetNextRowValuesAsDict(tab);
        }

        public void HideButton(string name, bool hide)
        {
            ControlPanelHelper.HideButton(runtime.ControlPanel, name, hide);
        }

        public void HideButton(string panelName, string name, bool hide)
        {
            // Named-panel form, resolved through runtime.Owner; the overload above hides a button
            // on the current panel.
            ControlPanelHelper.HideButton(runtime.Owner, panelName, name, hide);
        }

        public void ShowImageW(string path_folder)
        {
            PictureBoxHelper.ShowImageW(runtime.ControlPanel, path_folder);
        }

        public void CreateProDoc()
        {
            DocHelper.CreateProDoc(runtime.ControlPanel);
        }

        public void GridRefresh(string gridName)
        {
            // Three overloads refresh a named grid through runtime.Owner, either plainly, with one
            // long id, or with an ids string.
            ControlPanelHelper.GridRefresh(runtime.Owner, gridName);
        }

        public void GridRefresh(string gridName, long id)
        {
            ControlPanelHelper.GridRefresh(runtime.Owner, gridName, id);
        }

        public void GridRefresh(string gridName, string ids)
        {
            ControlPanelHelper.GridRefresh(runtime.Owner, gridName, ids);
        }

        public int ShowM(string message, string title, int button)
        {
            // The helper's order is message, title, button, left, top, icon; this form uses
            // position 0,0 and icon -1.
            return MessageBoxHelper.ShowM(message, title, button, 0, 0, -1);
        }

        public int ShowM(string message, string title, int button, int left, int top)
        {
            // Explicit position with icon -1.
            return MessageBoxHelper.ShowM(message, title, button, left, top, -1);
        }

        public int ShowM(string message, string title, int button, int icon)
        {
            // Explicit icon with position 0,0.
            return MessageBoxHelper.ShowM(message, title, button, 0, 0, icon);
        }

        public int ShowM(string message, string title, int button, int icon, int left, int top)
        {
            // The public order is icon, left, top, but the helper receives left, top, icon. For
            // example ShowM(m, t, 1, 2, 30, 40) calls ShowM(m, t, 1, 30, 40, 2).
            return MessageBoxHelper.ShowM(message, title, button, left, top, icon);
        }

        public int ShowT(string message, string title, string[] buttonTexts, int left, int top, int icon)
        {
            // Takes button captions as a string array instead of a numeric button code; position
            // and icon are passed in the helper's own order.
            return MessageBoxHelper.ShowT(message, title, buttonTexts, left, top, icon);
        }

        public string MyInputBox(string className, string prompt, string defaultValue, string select)
        {
            // Resolved through runtime.Owner, with className and select passed along with the
            // prompt and default.
            return DialogHelper.MyInputBoxT(runtime.Owner, className, prompt, defaultValue, select);
        }

        public void ProgressStart()
        {
            // Starts a marquee-style bar on the current panel and owner; ProgressStop takes the
            // same pair to end it.
            ProgressBarHelper.ProgressStart(runtime.ControlPanel, runtime.Owner,
                ProgressBarStyle.Marquee);
        }

        public void ProgressStop()
        {
            ProgressBarHelper.ProgressStop(runtime.ControlPanel, runtime.Owner);
        }
        public void SqlAddParameter<T>(string parameterName, T parameterValue)
        {
            // Forwards to SqlAddParameterT, which takes the value as object; T is kept as the type
            // argument for SqlClient.AddParameter.
            SqlAddParameterT<T>(parameterName, parameterValue);
        }

        public void SqlAddParameterT<T>(string parameterName, object parameterValue)
        {
            SqlClient.AddParameter<T>(parameterName, parameterValue);
        }


        public object[] ReadField(params string[] fields)
        {
            // ReadField, ReadFieldMaster and ReadFieldMasterMaster read the current panel, one
            // master level up and two levels up.
            return ControlPanelHelper.ReadField(runtime.ControlPanel, fields);
        }

        public bool IsNewRecord()
        {
            return ControlPanelHelper.IsNewRecord(runtime.ControlPanel);
        }

        public object[] ReadFieldMaster(params string[] fields)
        {
            // One master level up; a null SpecMasterPanel here goes to the helper as null rather
            // than failing in this method.
            return ControlPanelHelper.ReadField(runtime.ControlPanel.SpecMasterPanel, fields);
        }

        public object[] ReadFieldMaster2(params string[] fields)
        {
            return ControlPanelHelper.ReadField2(runtime.ControlPanel.SpecMasterPanel, fields);
        }




        public object GetValue(string field)
        {
            return ControlPanelHelper.GetValue(runtime.ControlPanel, field);
        }

        public void SetValue(string field, string value)
        {
            ControlPanelHelper.SetValue(runtime.ControlPanel, field, value);
        }

        public void SetValue(string panelName, string objectName, string text)
        {
            // Named-panel form through runtime.Owner; the two-argument overload above writes to
            // the current panel.
            ControlPanelHelper.SetValue(runtime.Owner, panelName, objectName, text);
        }

        public string Zaszyfruj(string value)
        {
            // Returns what Cryptograph.EncryptToHex produces; Odszyfruj below passes its input to
            // DecryptFromHex.
            return Cryptograph.EncryptToHex(value);
        }

        public string Odszyfruj(string value)
        {
            return Cryptograph.DecryptFromHex(value);
        }

        public void SaveField(string fieldName, object value)
        {
            // As in SaveView, the dynamic cast lets the run-time type of value choose the
            // ControlPanelHelper.SaveField overload.
            ControlPanelHelper.SaveField(runtime.ControlPanel, fieldName, (dynamic)value);
        }

        public void SaveField(params object[] fieldsAndValues)
        {
            // Field names and values travel together in one params array to the helper's array
            // overload.
            ControlPanelHelper.SaveField(runtime.ControlPanel, fieldsAndValues);
        }

        public int RecCount()
        {
            // Reads Count straight from the current panel's controller, with no helper in between.
            return runtime.ControlPanel.ControlPanelController.Count;
        }

        public object[] ReadField2(params string[] fields)
        {
            return ControlPanelHelper.ReadField2(runtime.ControlPanel, fields);
        }

        public string GridSelRow()
        {
            // Current-panel form; the next overload reads the selected row of a named panel
            // through runtime.Owner.
            return ControlPanelHelper.GridSelRow(runtime.ControlPanel);
        }

        public string GridSelRow(string panelName)
        {
            return ControlPanelHelper.GridSelRow(runtime.Owner, panelName);
        }

        public void OpenTab(string par)
        {
            EdenControlsEventMethods.OpenTab(runtime.ControlPanel, par);
        }

        public void WriteEdit(string field, string value)
        {
            ControlPanelHelper.WriteEdit(runtime.ControlPanel, field, value);
        }

        public void EditIsEdit(string field, bool isEdit)
        {
            ControlPanelHelper.EditIsEdit(runtime.ControlPanel, field, isEdit);
        }

        public void Edytuj(bool isEdit)
        {
            ControlPanelHelper.Edytuj(runtime.ControlPanel, isEdit);
        }

        public void SqlOpenDml()
        {
            // runtime.IsProgressRunning is handed to ExecuteNonQuery, so the statement runs
            // knowing whether a progress bar is active.
            SqlClient.ExecuteNonQuery(runtime.IsProgressRunning);
        }

        public void SendMailDal()
        {
            // Calls the same helper method as SendMailDalNew further down, so the two methods
            // behave the same.
            MailHelper.SendMailDalNew(runtime.ControlPanel);
        }

        public void GridAction(string oGrid, string oSql, string selectT)
        {
            // Calls a method on the current panel itself rather than a helper.
            runtime.ControlPanel.GridAction(oGrid, oSql, selectT);
        }

        public void GridDeleteRek(string panelName, object[] values)
        {
            // Passes the values array unchanged to the helper for the named panel.
            GridHelper.GridDeleteRek(runtime.Owner, panelName, values);
        }

        /// <summary>
        /// Zamknięcie panelu gridu i panelu rekordu
        /// </summary>
        public void CloseSpec()
        {
            // Acts on the current panel only; no panel name is accepted.
            ControlPanelHelper.CloseSpec(runtime.ControlPanel);
        }

        public string GetPath(string name)
        {
            return IOHelper.GetPath(name);
        }

        public bool ExistsFile(string fileName)
        {
            return IOHelper.ExistsFile(fileName);
        }

        public void OpenFile(string fileName)
        {
            IOHelper.OpenFile(fileName);
        }

        public bool RunExe(string pathfile, string arg, bool hide, bool wait)
        {
            // Returns the helper's result; the hide and wait flags are passed through unchanged.
            return IOHelper.RunExe(pathfile, arg, hide, wait);
        }

        public bool Haslo2()
        {
            return IOHelper.Haslo2();
        }

        #region BialaLista

        public string SearchNipRegonBank(string type, string[] idents, DateTime date)
        {
            // Both lookups pass a type, identifiers and a date to BialaLista and return its string
            // result without parsing it.
            return BialaLista.SearchNipRegonBank(type, idents, date);
        }

        public string CheckNipRegonBank(string type, string ident, string bankAccount, DateTime date)
        {
            return BialaLista.CheckNipRegonBank(type, ident, bankAccount, date);
        }

        #endregion BialaLista

        public bool LargeObjectWrite(string name_table, long id_table, string pathFileName, bool kompresja, string opis,
            bool overwrite)
        {
            // Returns the helper's success flag, with the current panel passed in addition to the
            // table name, id and file path.
            return LargeObject.LargeObjectWrite(runtime.ControlPanel, name_table, id_table, pathFileName, kompresja, opis,
                overwrite);
        }

        public void LargeObjectShow(string name_table, long id_table, string opis, int kopia)
        {
            // Show and save both locate the stored object by table name, id, description and copy
            // number.
            LargeObject.LargeObjectShow(runtime.ControlPanel, name_table, id_table, opis, kopia);
        }

        public void LargeObjectSave(string name_table, long id_table, string opis, int kopia, bool kompresja)
        {
            LargeObject.LargeObjectSave(runtime.ControlPanel, name_table, id_table, opis, kopia, kompresja);
        }

        public string IsRowLocked()
        {
            return ControlPanelHelper.IsRowLocked(runtime.ControlPanel);
        }

        /// <summary>
        /// Read anew on every access from runtime.Owner. A null view value gives null, and a value
        /// of another type throws InvalidCastException.
        /// </summary>
        public string nazFormatki => (string)FormInterviewHelper.ReadView(runtime.Owner, ":nazFormatki");

        /// <inheritdoc />
        public void ClearMail()
        {
            MailHelper.ClearMail();
        }

        /// <summary>
        /// Wywołanie algorytmu z parametrem znaków wyświetlanych w tytule opcji menu, tj. run(10), run(31).
        /// Wywolanie to samo co w runAlgorAdd z przekazaniem nazwy algorytmu.
        /// W przypadku doklejania w ten sam sposböb dodajemy dodatkowo przekazywane parametry za runAlgor,
        /// a na koniec zastepujemy runAlgor nazwą doklejania.
        /// </summary>
        /// <param name="aItem"></param>
        public void RunAlgor(int aItem)
        {
            // Both RunAlgor overloads delegate to the runtime itself rather than to a helper.
            runtime.RunAlgor(aItem);
        }

        /// <summary>
        /// Wywołanie algorytmu z parametrem i nazwą modułu.
        /// </summary>
        /// <param name="aName">nazwa aplikacji</param>
        /// <param name="aItem">nazwa algorytmu</param>
        public void RunAlgor(string aName, int aItem)
        {
            runtime.RunAlgor(aName, aItem);
        }

        public void PicturePanel1()
        {
            // Passes both the current panel and runtime.PictureBox to the helper.
            ControlPanelHelper.PicturePanel1(runtime.ControlPanel, runtime.PictureBox);
        }

        /// <summary>
        /// Odbiór maili
        /// </summary>
        public void GetMailRun()
        {
            MailHelper.GetMailRun(runtime.ControlPanel);
        }

        /// <summary>
        /// Dodanie nowego użytkownika
        /// </summary>
        public void AddNewUser()
        {
            EdenControlsEventMethods.AddNewUser(runtime.ControlPanel, string.Empty);
        }

        /// <summary>
        /// Formatka wysłania maila
        /// </summary>
        public void SendMailInit()
        {
            MailHelper.SendMailInit(runtime.ControlPanel);
        }

        /// <summary>
        /// Wysłanie maila
        /// </summary>
        public void SendMailNew()
        {
            MailHelper.SendMailNew(runtime.ControlPanel);
        }

        /// <summary>
        /// Formatka wysłania maila dalszego
        /// </summary>
        public void SendMailDalInit()
        {
            MailHelper.SendMailDalInit(runtime.ControlPanel);
        }

        /// <summary>
        /// Wysłanie maila dalszego
        /// </summary>
        public void SendMailDalNew()
        {
            MailHelper.SendMailDalNew(runtime.ControlPanel);
        }

        /// <summary>
        /// Formatka wysłania odpowiedzi
        /// </summary>
        public void SendMailOdpInit()
        {
            MailHelper.SendMailOdpInit(runtime.ControlPanel);
        }

        /// <summary>
        /// Wysłanie odpowiedzi
        /// </summary>
        public void SendMailOdpNew()
        {
            MailHelper.SendMailOdpNew(runtime.ControlPanel);
        }

        /// <summary>
        /// Obsługa maila i odświerzenie panelu
        /// </summary>
        public void SendMailRun()
        {
            // Takes no panel, unlike the other mail calls in this file.
            MailHelper.SendMailRun();
        }

        /// <summary>
        /// Otwarcie załącznika
        /// </summary>
        /// <param name="idFileAnnex"></param>
        public void ShowFileAnnex(long idFileAnnex)
        {
            // Show and view both take the annex id and the current panel; find and scan below need
            // only the panel.
            AnnexHelper.ShowFileAnnex(runtime.ControlPanel, idFileAnnex);
        }

        /// <summary>
        /// Dokument z.rekordu ikona4
        /// </summary>
        /// <param name="idFileAnnex"></param>
        public void ViewFileAnnex(long idFileAnnex)
        {
            AnnexHelper.ViewFileAnnex(runtime.ControlPanel, idFileAnnex);
        }

        /// <summary>
        /// Dokument z.rekordu ikona4
        /// </summary>
        public void FindFileAnnex()
        {
            AnnexHelper.FindFileAnnex(runtime.ControlPanel);
        }

        /// <summary>
        /// Skanowanie i dodanie do tablicy
        /// </summary>
        public void MakeScanAnnex()
        {
            AnnexHelper.MakeScanAnnex(runtime.ControlPanel);
        }

        public void OpenExcel(string pathName, string rewers, string param = "")
        {
            // The only Excel call that passes the runtime, the current panel and runtime.Owner
            // together; param defaults to an empty string.
            XlsHelper.OpenExcel(runtime, runtime.ControlPanel, runtime.Owner, pathName, rewers, param);
        }

        public bool GetCheckBoxValue(string name)
        {
            // Returns the helper's bool for the named check box on the current panel.
            return ControlPanelHelper.GetCheckBoxValue(runtime.ControlPanel, name);
        }

        public void SaveFileAnnex(string nazwa, bool readOnly)
        {
            AnnexHelper.SaveFileAnnex(runtime.ControlPanel, nazwa, readOnly);
        }

        public void EnableColumn(string fieldName, bool enable)
        {
            ControlPanelHelper.EnableColumn(runtime.ControlPanel, fieldName, enable);
        }

        /// <summary>
        /// Otwieranie excela i przypisanie komórek do xls.
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="pathName"></param>
        public void XlsOpen(int sheetNo, string pathName = "")
        {
            // pathName is optional and is passed along even when the caller omits it.
            XlsHelper.XlsOpen(runtime, sheetNo, pathName);
        }

        /// <summary>
        /// Otwieranie potencjalnie rewersu formularza, również do ich mutacji.
        /// </summary>
        /// <param name="pathfile"></param>
        /// <param name="select"></param>
        public void OpenExcelSzablon(string pathfile, string select)
        {
            XlsHelper.OpenExcelSzablon(runtime, pathfile, select);
        }

        public bool UseExportReportExcel()
        {
            // Returns a setting from SettingsHelper and does not depend on the runtime.
            return SettingsHelper.UseExportReportExcel;
        }

        public void DeleteFile(string filePath)
        {
            IOHelper.DeleteFile(filePath);
        }

        public void KratyPaczkiDel1()
        {
            // Of the KratyPaczki calls, only Init receives the current panel; the others take no
            // arguments.
            KratyHelper.KratyPaczkiDel1();
        }

        public void KratyPaczkiIle1()
        {
            KratyHelper.KratyPaczkiIle1();
        }

        public void KratyPaczkiInit()
        {
            KratyHelper.KratyPaczkiInit(runtime.ControlPanel);
        }

        public void KratyPaczkiOpen()
        {
            KratyHelper.KratyPaczkiOpen();
        }
        /// <summary>
        /// Wyszukuje wszystkie Kraty dla określonych paczek szukając rekordu kratPaczki.
        /// Pobiera odpowiednio kraty i tworzy kratPaczki.
        /// </summary>
        public void KratyPaczkiUtw1()
        {
            KratyHelper.KratyPaczkiUtw1();
        }
    }
}
