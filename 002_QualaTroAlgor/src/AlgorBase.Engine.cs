/*
 * Gives scripts that derive from AlgorBase one member for each engine operation. Each member is a
 * one-line pass-through to the algorEngine field, so results, side effects and failures all come
 * from the engine. Arguments reach the engine unchanged, except that the object overload of Format
 * turns null into DBNull.Value. No member checks the field, so InjectAlgorEngine must run first;
 * any call before that throws a NullReferenceException. Overloads differ only in which arguments
 * they pass, and C# picks among them from the caller's static argument types.
 */
using System;
using System.Collections.Generic;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        //--------------------------------
        // Engine members that scripts call on their base class
        //--------------------------------

        public void HideColumnET(string[] columns, bool[] hide)
        {
            algorEngine.HideColumnET(columns, hide);
        }

        /// <summary>
        /// Passes the panel name to the engine; the one-argument overload below calls the engine
        /// without it.
        /// </summary>
        public void ReloadComboData(string panelName, string name)
        {
            algorEngine.ReloadComboData(panelName, name);
        }

        public void ReloadComboData(string name)
        {
            algorEngine.ReloadComboData(name);
        }

        /// <summary>
        /// A call such as Format(5, fmt) binds here with T inferred as int, because the identity
        /// conversion beats the conversion to object that the overload below needs.
        /// </summary>
        public string Format<T>(T value, string format)
        {
            return algorEngine.Format(value, format);
        }

        /// <summary>
        /// This overload is chosen when the argument's static type is object, or when it is the
        /// null literal. Generic inference cannot take T from null, and when parameter types are
        /// equal C# prefers the non-generic method. Null becomes DBNull.Value, so the engine sees a
        /// database null. The explicit &lt;object&gt; is required: without it this call would bind
        /// to itself and recurse until the stack overflows.
        /// </summary>
        public string Format(object value, string format) => Format<object>(value ?? DBNull.Value, format);

        /// <summary>
        /// The result is dynamic, so members used on it are bound at run time, and a wrong member
        /// name fails only when that line runs.
        /// </summary>
        public dynamic ViewerSum(string sumy)
        {
            return algorEngine.ViewerSum(sumy);
        }

        public void DrawString(string s, string tfont, string color, int x, int y, int i)
        {
            algorEngine.DrawString(s, tfont, color, x, y, i);
        }

        public void SaveView(string name, object value)
        {
            algorEngine.SaveView(name, value);
        }

        public void DynamicLabelSelect(string mappingName)
        {
            algorEngine.DynamicLabelSelect(mappingName);
        }

        public void GridSetColClass(string mappingName, string colClass)
        {
            algorEngine.GridSetColClass(mappingName, colClass);
        }

        public string MasterPanelName()
        {
            return algorEngine.MasterPanelName();
        }

        /// <summary>
        /// Calls the engine without a select string; the three-argument overload below passes one.
        /// </summary>
        public void GridSetComboSelectPanel(string panelName, string mappingName)
        {
            algorEngine.GridSetComboSelectPanel(panelName, mappingName);
        }

        public void GridSetComboSelectPanel(string panelName, string mappingName, string select)
        {
            algorEngine.GridSetComboSelectPanel(panelName, mappingName, select);
        }

        public void GridSetComboSelectMyForm(string panel, string mappingName)
        {
            algorEngine.GridSetComboSelectMyForm(panel, mappingName);
        }

        public void RapOwner(string raportName)
        {
            algorEngine.RapOwner(raportName);
        }

        public dynamic[] ReadView(string name)
        {
            return algorEngine.ReadView(name);
        }

        public string IdFirm()
        {
            return algorEngine.IdFirm();
        }

        public void HideTabs(string tabsName, bool hide)
        {
            algorEngine.HideTabs(tabsName, hide);
        }

        /// <summary>
        /// Called with no field names, params passes an empty array rather than null, so the engine
        /// gets a zero-length field list.
        /// </summary>
        public dynamic[] ReadFieldPanel(params string[] fields)
        {
            return algorEngine.ReadFieldPanel(fields);
        }

        public void RefreshCounters(string panelName)
        {
            algorEngine.RefreshCounters(panelName);
        }

        /// <summary>
        /// Calls the engine overload that takes no panel name, unlike the overload above.
        /// </summary>
        public void RefreshCounters()
        {
            algorEngine.RefreshCounters();
        }

        public dynamic[] ReadFieldMasterMaster(params string[] fields)
        {
            return algorEngine.ReadFieldMasterMaster(fields);
        }

        public dynamic[] ReadFieldMasterMaster2(params string[] fields)
        {
            return algorEngine.ReadFieldMasterMaster2(fields);
        }

        public void DrawLine(string color, int width, int x1, int y1, int x2, int y2)
        {
            algorEngine.DrawLine(color, width, x1, y1, x2, y2);
        }

        public void SetPanelSize(int width, int height)
        {
            algorEngine.SetPanelSize(width, height);
        }

        /// <summary>
        /// With one string the call binds here and no mapping name is passed;
        /// GridSetComboSelect("col", sql) binds to the two-argument overload below.
        /// </summary>
        public void GridSetComboSelect(string select)
        {
            algorEngine.GridSetComboSelect(select);
        }

        public void GridSetComboSelect(string mappingName, string select)
        {
            algorEngine.GridSetComboSelect(mappingName, select);
        }

        public string ReplaceT(string s, string t1, string t2)
        {
            return algorEngine.ReplaceT(s, t1, t2);
        }

        public bool EqualsT(string s, string st, string c, string ct)
        {
            return algorEngine.EqualsT(s, st, c, ct);
        }

        public string ReplaceTEmpty(string s, string t1, string t2)
        {
            return algorEngine.ReplaceTEmpty(s, t1, t2);
        }

        public void TextColumn(string mappingName, string tekst)
        {
            algorEngine.TextColumn(mappingName, tekst);
        }

        public void WidthColumn(string mappingName, int width)
        {
            algorEngine.WidthColumn(mappingName, width);
        }

        public void GridSetColClass(string mappingName, string cellType, bool editable)
        {
            algorEngine.GridSetColClass(mappingName, cellType, editable);
        }

        public dynamic DTVRead(string s1, string s2, int i)
        {
            return algorEngine.DTVRead(s1, s2, i);
        }

        /// <summary>
        /// The DTVSqlLoad overloads add, in turn, a pt value and then a leading iTable index. Each
        /// passes only what it receives, so values for the omitted arguments are left to the
        /// engine.
        /// </summary>
        public void DTVSqlLoad(string keyT, int pv)
        {
            algorEngine.DTVSqlLoad(keyT, pv);
        }

        public void DTVSqlLoad(string keyT, int pt, int pv)
        {
            algorEngine.DTVSqlLoad(keyT, pt, pv);
        }

        public void DTVSqlLoad(int iTable, string keyT, int pt, int pv)
        {
            algorEngine.DTVSqlLoad(iTable, keyT, pt, pv);
        }

        /// <summary>
        /// Returns a single dynamic value, not an array as ReadField does, even though it takes a
        /// params list of names.
        /// </summary>
        public dynamic ReadFieldOld(params string[] name)
        {
            return algorEngine.ReadFieldOld(name);
        }

        public void HideColumn(string mappingName, bool hide)
        {
            algorEngine.HideColumn(mappingName, hide);
        }

        public void HideColumn(string panelName, string mappingName, bool hide)
        {
            algorEngine.HideColumn(panelName, mappingName, hide);
        }

        public int LengthText(string s, string fontName, int fontSize, int fontStyle)
        {
            return algorEngine.LengthText(s, fontName, fontSize, fontStyle);
        }

        public void DruSel()
        {
            algorEngine.DruSel();
        }

        /// <summary>
        /// If the single argument is already an object[], params passes that array itself rather
        /// than wrapping it. A lone null argument reaches the engine as a null array, not as an
        /// array holding null.
        /// </summary>
        public void Draw(params object[] values)
        {
            algorEngine.Draw(values);
        }

        public void DrawY(params object[] values)
        {
            algorEngine.DrawY(values);
        }

        public void GridFirstRec()
        {
            algorEngine.GridFirstRec();
        }

        public void GridFirstRec(string panelName)
        {
            algorEngine.GridFirstRec(panelName);
        }

        /// <summary>
        /// GridRecordSeek("p", 5) binds to the (string, long) overload below, because an int
        /// converts to long but not to string. GridRecordSeek("p") binds here with an empty
        /// fieldsAndValues array.
        /// </summary>
        public void GridRecordSeek(string panelName, params string[] fieldsAndValues)
        {
            algorEngine.GridRecordSeek(panelName, fieldsAndValues);
        }

        public void GridRecordSeek(long id)
        {
            algorEngine.GridRecordSeek(id);
        }

        public void GridRecordSeek(string panelName, long id)
        {
            algorEngine.GridRecordSeek(panelName, id);
        }

        /// <summary>
        /// tabl is passed straight through as an out argument, so its value and the bool result
        /// both come from the engine call.
        /// </summary>
        public bool SqlRead(out object tabl)
        {
            return algorEngine.SqlRead(out tabl);
        }

        public bool SqlRead(int iTable, out object tabl)
        {
            return algorEngine.SqlRead(iTable, out tabl);
        }

        public void ProcesStart_PSQL(string directory, string command)
        {
            algorEngine.ProcesStart_PSQL(directory, command);
        }

        public void ProcesStart_PG_DUMP(string directory, string argument, string pathfile)
        {
            algorEngine.ProcesStart_PG_DUMP(directory, argument, pathfile);
        }

        public void EditFileAnnex(long idFileAnnex, string nazwa, bool readOnly)
        {
            algorEngine.EditFileAnnex(idFileAnnex, nazwa, readOnly);
        }

        public dynamic[] ReadSelect(int tab)
        {
            return algorEngine.ReadSelect(tab);
        }

        public void HideButton(string name, bool hide)
        {
            algorEngine.HideButton(name, hide);
        }

        public void HideButton(string panelName, string name, bool hide)
        {
            algorEngine.HideButton(panelName, name, hide);
        }

        public void GridRefresh(string gridName)
        {
            algorEngine.GridRefresh(gridName);
        }

        /// <summary>
        /// GridRefresh("g", 5) binds here through the int-to-long conversion, while a string
        /// argument binds to the ids overload below.
        /// </summary>
        public void GridRefresh(string gridName, long id)
        {
            algorEngine.GridRefresh(gridName, id);
        }

        public void GridRefresh(string gridName, string ids)
        {
            algorEngine.GridRefresh(gridName, ids);
        }

        /// <summary>
        /// The four ShowM overloads take three, four, five and six arguments, so argument count
        /// alone selects one. The int result comes back from the engine unchanged.
        /// </summary>
        public int ShowM(string message, string title, int button)
        {
            return algorEngine.ShowM(message, title, button);
        }

        public int ShowM(string message, string title, int button, int left, int top)
        {
            return algorEngine.ShowM(message, title, button, left, top);
        }

        public int ShowM(string message, string title, int button, int sti)
        {
            return algorEngine.ShowM(message, title, button, sti);
        }

        public int ShowM(string message, string title, int button, int icon, int left, int top)
        {
            return algorEngine.ShowM(message, title, button, icon, left, top);
        }

        /// <summary>
        /// Button captions are given here as a string array, unlike the int button argument of
        /// ShowM.
        /// </summary>
        public int ShowT(string message, string title, string[] buttonTexts, int left, int top, int icon)
        {
            return algorEngine.ShowT(message, title, buttonTexts, left, top, icon);
        }

        public void ProgressStart()
        {
            algorEngine.ProgressStart();
        }

        public void ProgressStop()
        {
            algorEngine.ProgressStop();
        }

        /// <summary>
        /// A statically typed value binds here with T inferred from it, for example T as decimal
        /// for a decimal argument.
        /// </summary>
        public void SqlAddParameter<T>(string parameterName, T parameterValue)
        {
            algorEngine.SqlAddParameter(parameterName, parameterValue);
        }

        /// <summary>
        /// The explicit &lt;object&gt; stops this call from binding back to itself. Unlike Format,
        /// a null value is passed on as null and is not replaced with DBNull.Value.
        /// </summary>
        public void SqlAddParameter(string parameterName, object parameterValue) => SqlAddParameter<object>(parameterName, parameterValue);

        /// <summary>
        /// T cannot be inferred because the value parameter is object, so callers must name it, as
        /// in SqlAddParameterT&lt;int&gt;("p", v).
        /// </summary>
        public void SqlAddParameterT<T>(string parameterName, object parameterValue)
        {
            algorEngine.SqlAddParameterT<T>(parameterName, parameterValue);
        }

        public dynamic[] ReadField(params string[] fields)
        {
            return algorEngine.ReadField(fields);
        }

        public bool IsNewRecord()
        {
            return algorEngine.IsNewRecord();
        }

        /// <summary>
        /// Nothing is cached: each read asks the engine again, so two reads in one script can
        /// return different values.
        /// </summary>
        public bool IsSelect
        {
            get { return algorEngine.IsSelect; }
        }

        public dynamic[] ReadFieldMaster(params string[] field)
        {
            return algorEngine.ReadFieldMaster(field);
        }

        public dynamic[] ReadFieldMaster2(params string[] field)
        {
            return algorEngine.ReadFieldMaster2(field);
        }

        public dynamic GetValue(string field)
        {
            return algorEngine.GetValue(field);
        }

        public void SetValue(string field, string value)
        {
            algorEngine.SetValue(field, value);
        }

        /// <summary>
        /// The three-argument overload addresses an object on a named panel; the two-argument form
        /// above passes only a field name.
        /// </summary>
        public void SetValue(string panelName, string objectName, string text)
        {
            algorEngine.SetValue(panelName, objectName, text);
        }

        public string Zaszyfruj(string value)
        {
            return algorEngine.Zaszyfruj(value);
        }

        public string Odszyfruj(string value)
        {
            return algorEngine.Odszyfruj(value);
        }

        /// <summary>
        /// SaveField("a", 5) binds here, since this overload applies in normal form and string
        /// matches the first argument better than object. SaveField("a", 1, "b", 2) binds to the
        /// params overload below.
        /// </summary>
        public void SaveField(string fieldName, object value)
        {
            algorEngine.SaveField(fieldName, value);
        }

        public void SaveField(params object[] fieldsAndValues)
        {
            algorEngine.SaveField(fieldsAndValues);
        }

        public int RecCount()
        {
            return algorEngine.RecCount();
        }

        public dynamic[] ReadField2(params string[] fielda)
        {
            return algorEngine.ReadField2(fielda);
        }

        /// <summary>
        /// Returns the engine's string for the selection; the overload further down takes a panel
        /// name.
        /// </summary>
        public string GridSelRow()
        {
            return algorEngine.GridSelRow();
        }

        public void SqlOpenDml()
        {
            algorEngine.SqlOpenDml();
        }

        public void SendMailDal()
        {
            algorEngine.SendMailDal();
        }

        public void GridAction(string oGrid, string oSql, string selectT)
        {
            algorEngine.GridAction(oGrid, oSql, selectT);
        }

        public void CloseSpec()
        {
            algorEngine.CloseSpec();
        }

        public string GetPath(string name)
        {
            return algorEngine.GetPath(name);
        }

        public bool ExistsFile(string fileName)
        {
            return algorEngine.ExistsFile(fileName);
        }

        public void OpenFile(string fileName)
        {
            algorEngine.OpenFile(fileName);
        }

        /// <summary>
        /// The hide and wait flags go to the engine unchanged, and the bool result is the engine's
        /// own.
        /// </summary>
        public bool RunExe(string pathfile, string arg, bool hide, bool wait)
        {
            return algorEngine.RunExe(pathfile, arg, hide, wait);
        }

        public bool Haslo2()
        {
            return algorEngine.Haslo2();
        }

        public bool LargeObjectWrite(string name_table, long id_table, string pathFileName, bool kompresja, string opis, bool overwrite)
        {
            return algorEngine.LargeObjectWrite(name_table, id_table, pathFileName, kompresja, opis, overwrite);
        }

        public void LargeObjectShow(string name_table, long id_table, string opis, int kopia)
        {
            algorEngine.LargeObjectShow(name_table, id_table, opis, kopia);
        }

        public void LargeObjectSave(string name_table, long id_table, string opis, int kopia, bool kompresja)
        {
            algorEngine.LargeObjectSave(name_table, id_table, opis, kopia, kompresja);
        }

        /// <summary>
        /// Returns a string, not a bool, so callers test its content rather than a flag.
        /// </summary>
        public string IsRowLocked()
        {
            return algorEngine.IsRowLocked();
        }

        /// <summary>
        /// Read-only: each get asks the engine, so the name follows whatever the engine reports at
        /// that moment.
        /// </summary>
        public string nazFormatki
        {
            get { return algorEngine.nazFormatki; }
        }

        public void ClearMail()
        {
            algorEngine.ClearMail();
        }

        /// <summary>
        /// Passes only an item number; the overload below also passes a name.
        /// </summary>
        public void RunAlgor(int aItem)
        {
            algorEngine.RunAlgor(aItem);
        }

        public void RunAlgor(string aName, int aItem)
        {
            algorEngine.RunAlgor(aName, aItem);
        }

        public void GetMailRun()
        {
            algorEngine.GetMailRun();
        }

        public void AddNewUser()
        {
            algorEngine.AddNewUser();
        }

        public void SendMailInit()
        {
            algorEngine.SendMailInit();
        }

        public void SendMailNew()
        {
            algorEngine.SendMailNew();
        }

        public void SendMailDalInit()
        {
            algorEngine.SendMailDalInit();
        }

        public void SendMailDalNew()
        {
            algorEngine.SendMailDalNew();
        }

        public void SendMailOdpInit()
        {
            algorEngine.SendMailOdpInit();
        }

        public void SendMailOdpNew()
        {
            algorEngine.SendMailOdpNew();
        }

        public void SendMailRun()
        {
            algorEngine.SendMailRun();
        }

        public void ShowFileAnnex(long value)
        {
            algorEngine.ShowFileAnnex(value);
        }

        public void FindFileAnnex()
        {
            algorEngine.FindFileAnnex();
        }

        public void MakeScanAnnex()
        {
            algorEngine.MakeScanAnnex();
        }

        public bool GetCheckBoxValue(string name)
        {
            return algorEngine.GetCheckBoxValue(name);
        }

        public void SaveFileAnnex(string nazwa, bool readOnly)
        {
            algorEngine.SaveFileAnnex(nazwa, readOnly);
        }

        public void KratyPaczkiDel1()
        {
            algorEngine.KratyPaczkiDel1();
        }

        public void KratyPaczkiIle1()
        {
            algorEngine.KratyPaczkiIle1();
        }

        public void KratyPaczkiInit()
        {
            algorEngine.KratyPaczkiInit();
        }

        public void KratyPaczkiOpen()
        {
            algorEngine.KratyPaczkiOpen();
        }

        public void KratyPaczkiUtw1()
        {
            algorEngine.KratyPaczkiUtw1();
        }

        public void OpenExcel(string pathName, string rewers, string param)
        {
            algorEngine.OpenExcel(pathName, rewers, param);
        }

        /// <summary>
        /// Same engine operation as the parameterless GridSelRow, with a panel name added.
        /// </summary>
        public string GridSelRow(string panelName)
        {
            return algorEngine.GridSelRow(panelName);
        }

        public void OpenTab(string par)
        {
            algorEngine.OpenTab(par);
        }

        public void WriteEdit(string field, string value)
        {
            algorEngine.WriteEdit(field, value);
        }

        public void EditIsEdit(string field, bool isEdit)
        {
            algorEngine.EditIsEdit(field, isEdit);
        }

        public string GridSelRowField(string panelName, string fieldName)
        {
            return algorEngine.GridSelRowField(panelName, fieldName);
        }

        /// <summary>
        /// Takes the same int tab argument as ReadSelect but returns an IDictionary with string
        /// keys, so values are found by key instead of by array position.
        /// </summary>
        public IDictionary<string, object> ReadSelectDict(int tab)
        {
            return algorEngine.ReadSelectDict(tab);
        }

        /// <summary>
        /// values is a plain array, not params, so callers must build it themselves, for example
        /// new object[] { id }.
        /// </summary>
        public void GridDeleteRek(string panelName, object[] values)
        {
            algorEngine.GridDeleteRek(panelName, values);
        }
    }
}
