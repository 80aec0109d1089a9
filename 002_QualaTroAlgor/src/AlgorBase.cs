/*
 * Exposes a flat set of script-facing methods, nearly all of which forward their arguments
 * unchanged to the engine object held in algorEngine and return its result as is. A few members
 * skip the engine and run locally or through static helpers instead: IsNull, Empty, MiesiacRok,
 * Miesiac, TablCount, ToDecimal, three of the TablCopy overloads, Year and Month. This part of the
 * class keeps no state of its own and enforces no call order. Paired calls such as
 * GridBegUpd/GridEndUpd or SqlBegin/SqlCommit are only passed through, so matching them up is left
 * to callers and the engine. Where a parameter is dynamic, the forwarded call is bound at run time
 * by the argument's actual type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QualaTro.Algor.Core;
using Newtonsoft.Json;

using DT = System.DateTime;

// ReSharper disable InconsistentNaming
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        //--------------------------------
        // Grid methods
        //--------------------------------

        public void GridBegUpd()
        {
            // No nesting count is kept here, so each begin call reaches the engine even if an
            // earlier one was never ended.
            algorEngine.GridBegUpd();
        }

        public void GridEndUpd()
        {
            algorEngine.GridEndUpd();
        }

        public void WARS(string cellType, int maxLength, int numLength, int dotLength, string choiceList, int dropDownStyle, string maskEdit,
            string varName, string fieldName, string parName, int widocznosc, string tytul, string foreColor, string backColor1, string backColor2,
            int gradientStyle, string oper, dynamic equal, dynamic lessThen, dynamic greaterThen)
        {
            // Because equal, lessThen and greaterThen are dynamic, this call is bound at run time.
            // The engine overload is picked from the runtime types of those three values, not from
            // the declared parameter types.
            algorEngine.WARS(cellType, maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, varName, fieldName, parName, widocznosc,
                tytul, foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
        }

        public void WARS(string cellType, int maxLength, int numLength, int dotLength, string choiceList, int dropDownStyle, string maskEdit,
            string varName, string fieldName, string parName, int widocznosc, string tytul, string foreColor, string backColor1, string backColor2,
            int gradientStyle, string oper, dynamic equal, dynamic lessThen, dynamic greaterThen, string availableOperators)
        {
            // This overload differs only by the trailing availableOperators string and forwards it
            // as the last argument. Like the shorter form, it is dynamically bound because of the
            // dynamic comparison values.
            algorEngine.WARS(cellType, maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, varName, fieldName, parName, widocznosc,
                tytul, foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen, availableOperators);
        }

        public int PosCP(int i)
        {
            return algorEngine.PosCP(i);
        }

        public object ReadCP(int i, int j, params string[] fields)
        {
            // The params array goes through as is. Calling ReadCP(i, j) with no field names hands
            // the engine an empty array, not null.
            return algorEngine.ReadCP(i, j, fields);
        }

        //--------------------------------
        // PictureBox methods
        //--------------------------------

        public void RefreshPcBox()
        {
            algorEngine.RefreshPcBox();
        }

        public void RefreshPcBox(string panelName)
        {
            algorEngine.RefreshPcBox(panelName);
        }

        public void ObjectVisible(string objectName, bool visible)
        {
            algorEngine.ObjectVisible(objectName, visible);
        }

        public void ObjectVisible(string panelName, string objectName, bool visible)
        {
            algorEngine.ObjectVisible(panelName, objectName, visible);
        }

        public void ObjectText(string objectName, string text)
        {
            algorEngine.ObjectText(objectName, text);
        }

        public void ObjectText(string objectName, string text, string dataType, int prec, int scale)
        {
            // dataType, prec and scale go to the engine unchanged; no formatting of text happens
            // here.
            algorEngine.ObjectText(objectName, text, dataType, prec, scale);
        }

        public void ObjectText(string panelName, string objectName, string text, string dataType, int prec, int scale)
        {
            algorEngine.ObjectText(panelName, objectName, text, dataType, prec, scale);
        }

        public void DTVRemove(string name)
        {
            algorEngine.DTVRemove(name);
        }

        public void DTVRemove(string name, string s)
        {
            algorEngine.DTVRemove(name, s);
        }

        public bool RMKalArchiw(string modul, int x_rok, int x_mc)
        {
            // The engine's boolean result is returned untouched; x_rok and x_mc keep their
            // year-then-month order.
            return algorEngine.RMKalArchiw(modul, x_rok, x_mc);
        }

        public bool RMArchiw(string modul, int x_rok, int x_mc)
        {
            return algorEngine.RMArchiw(modul, x_rok, x_mc);
        }

        //--------------------------------
        // Harm methods
        //--------------------------------

        public void Harm_Refresh()
        {
            algorEngine.Harm_Refresh();
        }

        //--------------------------------
        // Drawing methods
        //--------------------------------

        public void GradRectangle(string color1, string color2, int x1, int y1, int x2, int y2, int mode = 0, int style = 0)
        {
            // The defaults mode = 0 and style = 0 are compiled into each caller.
            // GradRectangle("a", "b", 0, 0, 10, 10) therefore reaches the engine with mode 0 and
            // style 0.
            algorEngine.GradRectangle(color1, color2, x1, y1, x2, y2, mode, style);
        }

        //--------------------------------
        // Miscelaneous methods
        //--------------------------------

        public bool IsNull(dynamic value)
        {
            // Treats both a CLR null and a database DBNull as missing. IsNull(DBNull.Value) and
            // IsNull(null) give true, while IsNull("") and IsNull(0) give false because neither
            // test matches.
            return value == null || value is DBNull;
        }

        //--------------------------------
        // SQL methods
        //--------------------------------

        public void SqlBegin()
        {
            algorEngine.SqlBegin();
        }

        public void SqlCommit()
        {
            algorEngine.SqlCommit();
        }

        public void MyPictureBox()
        {
            algorEngine.MyPictureBox();
        }

        public void PanelSetCurrentCell(string mappingName)
        {
            algorEngine.PanelSetCurrentCell(mappingName);
        }

        public void PanelSetCurrentCell(string panelName, string mappingName)
        {
            algorEngine.PanelSetCurrentCell(panelName, mappingName);
        }

        //--------------------------------
        // Database methods
        //--------------------------------

        public object ReadFieldText(params string[] fields)
        {
            return algorEngine.ReadFieldText(fields);
        }

        //--------------------------------
        // MS Windows Form Mapper methods
        //--------------------------------

        public void ShowT<T>(T value)
        {
            // The static type T of the argument travels through to the engine's generic ShowT.
            algorEngine.ShowT(value);
        }

        /// <summary>
        /// The explicit &lt;object&gt; type argument limits the call to the generic method, so this
        /// overload cannot call itself. It only runs when the argument's static type is object.
        /// </summary>
        public void ShowT(object value) => ShowT<object>(value);

        //--------------------------------
        // Miscelaneous methods
        //--------------------------------

        public bool Empty<T>(T value)
        {
            // T is preserved, so the helper sees the caller's static type.
            return StringExtensions.Empty(value);
        }

        /// <summary>
        /// Null becomes DBNull.Value before the generic helper runs. Empty(null) with a bare null
        /// literal lands here, because the generic version cannot infer T from null. A null held in
        /// a string variable instead binds to Empty&lt;string&gt; and reaches the helper as a real
        /// null.
        /// </summary>
        public bool Empty(object value) => Empty<object>(value ?? DBNull.Value);

        public bool IsEdit()
        {
            return algorEngine.IsEdit();
        }

        public void PanelPrzepiszPole(string field1, string field2)
        {
            algorEngine.PanelPrzepiszPole(field1, field2);
        }

        public void MyMapsViewSpec()
        {
            algorEngine.MyMapsViewSpec();
        }

        public void MyMapsInit(bool b)
        {
            algorEngine.MyMapsInit(b);
        }

        public void MyMapsView()
        {
            algorEngine.MyMapsView();
        }

        public void ObliczKrateMate(bool b)
        {
            algorEngine.ObliczKrateMate(b);
        }

        public void ObliczZgrzewane(bool b)
        {
            algorEngine.ObliczZgrzewane(b);
        }

        public void PictureSize(int width, int height)
        {
            algorEngine.PictureSize(width, height);
        }

        public void MyMapsDruk()
        {
            algorEngine.MyMapsDruk();
        }

        public void MyMapsOblicz()
        {
            algorEngine.MyMapsOblicz();
        }

        public void GridRefreshMyForm(string name)
        {
            algorEngine.GridRefreshMyForm(name);
        }

        public void GridRefreshMyForm(string name, long id)
        {
            algorEngine.GridRefreshMyForm(name, id);
        }

        public void HideColumnET(object[] columns, object[] hide)
        {
            // Cast<string> and Cast<bool> unbox each element and throw InvalidCastException on any
            // mismatch, such as a boxed int among the hide flags. ToArray materialises both
            // sequences before the engine call, and a null array throws ArgumentNullException
            // here.
            algorEngine.HideColumnET(columns.Cast<string>().ToArray(), hide.Cast<bool>().ToArray());
        }

        public void ReadOnlyColumn(string fieldName, bool readOnly)
        {
            algorEngine.ReadOnlyColumn(fieldName, readOnly);
        }

        public void EnableColumn(string fieldName, bool enable)
        {
            algorEngine.EnableColumn(fieldName, enable);
        }

        public void FocusPanel(string panelName)
        {
            algorEngine.FocusPanel(panelName);
        }

        public string MiesiacRok(int mc, int rok)
        {
            // This is handled by the static DateTimeExtensions helper, not the engine; month comes
            // first, then year.
            return DateTimeExtensions.MiesiacRok(mc, rok);
        }

        public string Miesiac(int mc)
        {
            return DateTimeExtensions.Miesiac(mc);
        }

        public void DrawRectangle(string color, int width, int x1, int y1, int x2, int y2)
        {
            algorEngine.DrawRectangle(color, width, x1, y1, x2, y2);
        }

        public bool IsPanelLocked()
        {
            return algorEngine.IsPanelLocked();
        }

        public void SetControlText(string name, string text)
        {
            algorEngine.SetControlText(name, text);
        }

        public void OpenSpec(string par)
        {
            algorEngine.OpenSpec(par);
        }

        //--------------------------------
        // Painter methods
        //--------------------------------

        public void PainterParamsClear()
        {
            algorEngine.PainterParamsClear();
        }

        public void PainterParamsClear(string panelName)
        {
            algorEngine.PainterParamsClear(panelName);
        }

        //--------------------------------
        // Table manipulation functions
        //--------------------------------

        public int TablCount(dynamic d)
        {
            // Since d is dynamic, the EnumerableExtensions overload is chosen at run time from the
            // real type of d.
            return EnumerableExtensions.TablCount(d);
        }

        public decimal ToDecimal(dynamic value)
        {
            // The helper call is dynamic, so its result is converted to decimal at run time on
            // return. A result that cannot convert throws at that point.
            return NumericExtensions.ToDecimal(value);
        }

        //--------------------------------
        // SQL methods
        //--------------------------------


        public void AB_READ_WRITE(int rok, int mc, int idKaUmowy, int idPlListy, int lpMax)
        {
            // AB_READ_WRITE, AB_READ and S_WRITE share one parameter list (year, month, two ids,
            // lpMax), and each forwards it in the same order.
            algorEngine.AB_READ_WRITE(rok, mc, idKaUmowy, idPlListy, lpMax);
        }

        public void AB_READ(int rok, int mc, int idKaUmowy, int idPlListy, int lpMax)
        {
            algorEngine.AB_READ(rok, mc, idKaUmowy, idPlListy, lpMax);
        }

        public void S_WRITE(int rok, int mc, int idKaUmowy, int idPlListy, int lpMax)
        {
            algorEngine.S_WRITE(rok, mc, idKaUmowy, idPlListy, lpMax);
        }

        //--------------------------------
        // MS Windows Form Mapper methods
        //--------------------------------

        public bool IsNew()
        {
            return algorEngine.IsNew();
        }

        public void OpenKropki()
        {

            algorEngine.OpenKropki();
        }

        //--------------------------------
        // Database methods
        //--------------------------------

        public int CountCP(int master)
        {
            return algorEngine.CountCP(master);
        }

        public void GridSelect(string select, string from, string where, string groupBy, string having, string union, string orderBy)
        {
            // Each clause is passed as a separate string; no SQL text is assembled or checked
            // here.
            algorEngine.GridSelect(select, from, where, groupBy, having, union, orderBy);
        }

        public void GridSelect(string panelName, string select, string from, string where, string groupBy, string having, string union, string orderBy)
        {
            // This is the same as the form above but targets a named panel.
            algorEngine.GridSelect(panelName, select, from, where, groupBy, having, union, orderBy);
        }

        public void RefreshPictureBox(string panelName)
        {
            algorEngine.RefreshPictureBox(panelName);
        }

        public void Edycja(bool insert, bool update, bool delete)
        {
            // The three flags are forwarded as given; PanelEdycja below does the same for a named
            // panel.
            algorEngine.Edycja(insert, update, delete);
        }

        public void PanelEdycja(string panelName, bool insert, bool update, bool delete)
        {
            algorEngine.PanelEdycja(panelName, insert, update, delete);
        }

        //--------------------------------
        // Text file methods
        //--------------------------------

        public void TxtOpen()
        {
            algorEngine.TxtOpen();
        }

        public void TxtWrite(string text)
        {
            algorEngine.TxtWrite(text);
        }

        public void TxtWrite(int nrPliku, string text, string sub1, string sub2)
        {
            // nrPliku selects which text buffer is written. sub1 and sub2 are passed on without
            // being interpreted.
            algorEngine.TxtWrite(nrPliku, text, sub1, sub2);
        }

        public void TxtSave(string path, string fileName)
        {
            algorEngine.TxtSave(path, fileName);
        }

        public void TxtSave(int nrPliku, string path, string fileName, string extension, int encoding)
        {
            // The encoding is an int code read only by the engine, and extension is passed
            // separately from fileName.
            algorEngine.TxtSave(nrPliku, path, fileName, extension, encoding);
        }

        public void TxtWriteLn(string line)
        {
            algorEngine.TxtWriteLn(line);
        }

        //--------------------------------
        // Table manipulation functions
        //--------------------------------

        public object TablCopy(string tableName)
        {
            // Only this string overload reaches the engine. The other TablCopy overloads work on a
            // table object the caller already holds and use EnumerableExtensions.
            return algorEngine.TablCopy(tableName);
        }

        public object TablCopy(dynamic tabl, int i)
        {
            // tabl is dynamic, so the helper overload matching both tabl and i is resolved at run
            // time.
            return EnumerableExtensions.TablCopy(tabl, i);
        }

        /// <summary>
        /// A caller whose argument has static type Dictionary&lt;string, object&gt; binds to the
        /// typed overload below at compile time. A string argument binds to the engine overload
        /// above; only other types come here.
        /// </summary>
        public object TablCopy(dynamic tabl)
        {
            return EnumerableExtensions.TablCopy(tabl);
        }

        public object TablCopy(Dictionary<string, object> tabl)
        {
            // This is the statically typed path for dictionary rows, with no runtime binding.
            return EnumerableExtensions.TablCopy(tabl);
        }

        //--------------------------------
        // DateTime methods
        //--------------------------------

        public int Year(string s)
        {
            // The year is parsed from the string by DateTimeExtensions; what happens on bad input
            // depends on that helper.
            return DateTimeExtensions.Year(s);
        }

        public int Month(string s)
        {
            // This is the month counterpart of Year, using the same static helper and the same
            // string input.
            return DateTimeExtensions.Month(s);
        }
    }
}
