/*
 * Exposes a flat set of public instance members on AlgorBase that hand each call to the
 * algorEngine field, passing the arguments in the same order and returning the engine's result
 * unchanged. No logic or state lives here. The string, date and bool helpers call static methods
 * on StringExtensions, DateTimeExtensions and BoolExtensions instead, so they work without
 * algorEngine. Every remaining member except the empty Rozmiar and Podajnik dereferences
 * algorEngine and fails with an exception if it is null. Four members are virtual: Margines and
 * Skala forward by default, while Rozmiar and Podajnik do nothing unless a derived class overrides
 * them.
 */
using System;
using System.Collections.Generic;
using QualaTro.Algor.Core;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        public void ParamTabl(string nameVariant, string nameTable)
        {
            algorEngine.ParamTabl(nameVariant, nameTable);
        }

        /// <summary>
        /// poKropce defaults to -2 and is always passed on explicitly, so an omitted argument
        /// reaches the engine as -2 whatever default the engine's own FormatDot declares. The
        /// default is compiled into each call site, so changing it here only affects callers after
        /// they are rebuilt.
        /// </summary>
        public int FormatDot(string formats, int kolumna, int poKropce = -2)
        {
            return algorEngine.FormatDot(formats, kolumna, poKropce);
        }

        public void KratyPaletyDel1()
        {
            algorEngine.KratyPaletyDel1();
        }

        public void KratyPaletyUtw1()
        {
            algorEngine.KratyPaletyUtw1();
        }

        public string GetRtfTag(string nameStream, string begTag, string endTag)
        {
            return algorEngine.GetRtfTag(nameStream, begTag, endTag);
        }

        public void EmfToSpoolStream(string pathEmf, string nameStream)
        {
            algorEngine.EmfToSpoolStream(pathEmf, nameStream);
        }

        /// <summary>
        /// Arguments come as two pairs, _o1 with ko1 and _o2 with ko2, forwarded in exactly this
        /// order. Both pairs have the same types, so swapping their positions in either signature
        /// would still compile and silently exchange the values.
        /// </summary>
        public void ZSS(int _o1, string ko1, int _o2, string ko2, decimal sxn)
        {
            algorEngine.ZSS(_o1, ko1, _o2, ko2, sxn);
        }

        public decimal ZSWSP(decimal sll, decimal slm)
        {
            return algorEngine.ZSWSP(sll, slm);
        }

        /// <summary>
        /// fl_zer and fl_zao are both bool, so a call that transposes them still compiles. Their
        /// order must stay identical to the engine's ZSN parameters.
        /// </summary>
        public void ZSN(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2, bool fl_zer, bool fl_zao)
        {
            algorEngine.ZSN(opz, nkon, cpa, _o1, ko1, _o2, ko2, fl_zer, fl_zao);
        }

        public void ZSP(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2)
        {
            algorEngine.ZSP(opz, nkon, cpa, _o1, ko1, _o2, ko2);
        }

        public void ZSPWAL(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2)
        {
            algorEngine.ZSPWAL(opz, nkon, cpa, _o1, ko1, _o2, ko2);
        }

        public void ZSDELSD(long _iduser, string _sd)
        {
            algorEngine.ZSDELSD(_iduser, _sd);
        }

        public void ZSPRT(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2)
        {
            algorEngine.ZSPRT(opz, nkon, cpa, _o1, ko1, _o2, ko2);
        }

        public void ZSNTABWSP(string wzk1, string pk1, string pk2)
        {
            algorEngine.ZSNTABWSP(wzk1, pk1, pk2);
        }

        /// <summary>
        /// Takes two opz/nkon/cpa triples, suffixed 1 and 2, followed by the same _o1/ko1/_o2/ko2
        /// pairs as ZSS. All ten values are passed positionally, and six of them are strings, so
        /// the two triples must not be reordered.
        /// </summary>
        public void ZSK(string opz1, string nkon1, string cpa1, string opz2, string nkon2, string cpa2, int _o1, string ko1, int _o2, string ko2)
        {
            algorEngine.ZSK(opz1, nkon1, cpa1, opz2, nkon2, cpa2, _o1, ko1, _o2, ko2);
        }

        public void ZSPBB(string opz, string nkon, string cpa, bool pk_par1, bool pk_par2, int _o1, string ko1, int _o2, string ko2)
        {
            algorEngine.ZSPBB(opz, nkon, cpa, pk_par1, pk_par2, _o1, ko1, _o2, ko2);
        }

        /// <summary>
        /// Returns the engine's decimal unchanged. Unlike ZSPBB it takes no _o/ko pairs, only the
        /// three strings and the two flags.
        /// </summary>
        public decimal ZSOBB(string opzd, string wzkon, string cpa, bool pk_par1, bool pk_par2)
        {
            return algorEngine.ZSOBB(opzd, wzkon, cpa, pk_par1, pk_par2);
        }

        /// <summary>
        /// The decimal and double overloads differ only in the type of proc. An int argument such
        /// as 5 converts equally well to both types, so the compiler rejects the call as ambiguous.
        /// Callers must write 5m or 5.0, and that literal picks the engine overload of the same
        /// type.
        /// </summary>
        public void ZSPPROC(string opz, string nkon, string cpa, decimal proc, int _o1, string ko1, int _o2, string ko2)
        {
            algorEngine.ZSPPROC(opz, nkon, cpa, proc, _o1, ko1, _o2, ko2);
        }

        public void ZSPPROC(string opz, string nkon, string cpa, double proc, int _o1, string ko1, int _o2, string ko2)
        {
            algorEngine.ZSPPROC(opz, nkon, cpa, proc, _o1, ko1, _o2, ko2);
        }

        /// <summary>
        /// The same decimal-or-double rule as ZSPPROC applies to proc here. An int literal is
        /// ambiguous, while an m or .0 suffix selects the overload.
        /// </summary>
        public void ZSPBBPROC(string opz, string nkon, string cpa, bool pk_par1, bool pk_par2, decimal proc, int _o1, string ko1, int _o2, string ko2)
        {
            algorEngine.ZSPBBPROC(opz, nkon, cpa, pk_par1, pk_par2, proc, _o1, ko1, _o2, ko2);
        }

        public void ZSPBBPROC(string opz, string nkon, string cpa, bool pk_par1, bool pk_par2, double proc, int _o1, string ko1, int _o2, string ko2)
        {
            algorEngine.ZSPBBPROC(opz, nkon, cpa, pk_par1, pk_par2, proc, _o1, ko1, _o2, ko2);
        }

        public void ZSKBB(string opz1, string nkon1, string cpa1, string opz2, string nkon2, string cpa2, bool pk_par1, bool pk_par2, int _o1, string ko1, int _o2, string ko2)
        {
            algorEngine.ZSKBB(opz1, nkon1, cpa1, opz2, nkon2, cpa2, pk_par1, pk_par2, _o1, ko1, _o2, ko2);
        }

        /// <summary>
        /// The five-argument form does not supply a default for _oper. It calls the engine's own
        /// five-argument ZSNTABWSP2, so whatever that overload does for a missing _oper applies.
        /// Both forms keep _o1 before _o2.
        /// </summary>
        public void ZSNTABWSP2(string _grupa, string wzk1, string pk1, int _o1, int _o2)
        {
            algorEngine.ZSNTABWSP2(_grupa, wzk1, pk1, _o1, _o2);
        }

        public void ZSNTABWSP2(string _grupa, string wzk1, string pk1, int _o1, int _o2, string _oper)
        {
            algorEngine.ZSNTABWSP2(_grupa, wzk1, pk1, _o1, _o2, _oper);
        }

        /// <summary>
        /// _o2 and _pk2 precede _o1 and _pk1 in this signature, and they are forwarded in that same
        /// order. For example, ZLECWSP(z, op, k, zl, pk, 2, "b", 1, "a") puts 2 and "b" in the
        /// engine's sixth and seventh positions.
        /// </summary>
        public void ZLECWSP(string _zesp, string _op, string _kon, string _zlec, string _pk, int _o2, string _pk2, int _o1, string _pk1)
        {
            algorEngine.ZLECWSP(_zesp, _op, _kon, _zlec, _pk, _o2, _pk2, _o1, _pk1);
        }

        public void ZLECWSP_GEN(string _zesp, string _typ, string _zlec, string _typ2, string _zlec2, string _pk2, string _opis)
        {
            algorEngine.ZLECWSP_GEN(_zesp, _typ, _zlec, _typ2, _zlec2, _pk2, _opis);
        }

        /// <summary>
        /// Same parameter list and forwarding order as ZLECWSP, including the
        /// _o2/_pk2-before-_o1/_pk1 layout.
        /// </summary>
        public void ZLECWSP2(string _zesp, string _op, string _kon, string _zlec, string _pk, int _o2, string _pk2, int _o1, string _pk1)
        {
            algorEngine.ZLECWSP2(_zesp, _op, _kon, _zlec, _pk, _o2, _pk2, _o1, _pk1);
        }

        /// <summary>
        /// The first seven arguments match ZSN without its two flags. Two more opz/nkon/cpa triples
        /// follow, suffixed 2 and 3, and all thirteen values are forwarded positionally.
        /// </summary>
        public void ZSN_RAT(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2, string opz2, string nkon2, string cpa2, string opz3, string nkon3, string cpa3)
        {
            algorEngine.ZSN_RAT(opz, nkon, cpa, _o1, ko1, _o2, ko2, opz2, nkon2, cpa2, opz3, nkon3, cpa3);
        }

        /// <summary>
        /// Typed as object, so callers must cast the result. The getter reads the engine on every
        /// access and caches nothing, so two reads can differ if the engine's value changes in
        /// between; TXHR11WDATA2 and TXHR11WDATA3 behave the same way.
        /// </summary>
        public object TXHR11WDATA1
        {
            get { return algorEngine.TXHR11WDATA1; }
        }

        public object TXHR11WDATA2
        {
            get { return algorEngine.TXHR11WDATA2; }
        }

        public object TXHR11WDATA3
        {
            get { return algorEngine.TXHR11WDATA3; }
        }

        public decimal OO(string lkon)
        {
            return algorEngine.OO(lkon);
        }

        /// <summary>
        /// Read-only here with no setter; any change to the value must come from the engine side.
        /// </summary>
        public string raportIdent
        {
            get { return algorEngine.raportIdent; }
        }

        public void OpenConn(int kod, string typ)
        {
            algorEngine.OpenConn(kod, typ);
        }

        public void CloseConn(int kod)
        {
            algorEngine.CloseConn(kod);
        }

        /// <summary>
        /// kod defaults to 0, so a call without it targets connection code 0. It must match the
        /// code given to OpenConn. No command sets an empty one (BPR06P, before its next command).
        /// </summary>
        public void SqlSetCommand(string command = "", int kod = 0)
        {
            // Both defaults are passed on explicitly, so an omitted argument reaches the engine as
            // the empty string and 0, not as any default of the engine's own.
            algorEngine.SqlSetCommand(command, kod);
        }

        /// <summary>
        /// The dynamic return type means members used on the result are resolved only at run time.
        /// A misspelled member compiles and fails when that line executes.
        /// </summary>
        public dynamic SqlOpenFun()
        {
            return algorEngine.SqlOpenFun();
        }

        /// <summary>
        /// Because d is dynamic, this whole forwarded call is bound at run time. The engine
        /// overload is chosen from d's actual type, and a mismatch raises a RuntimeBinderException
        /// instead of a compile error.
        /// </summary>
        public void DTVDruLoad(string s1, string s2, dynamic d, string s3, int i1, int i2)
        {
            algorEngine.DTVDruLoad(s1, s2, d, s3, i1, i2);
        }

        /// <summary>
        /// IndexOf, Insert and Remove call static StringExtensions helpers with the string as an
        /// ordinary first argument, so they do not depend on algorEngine being set.
        /// </summary>
        public int IndexOf(string s, string s2)
        {
            return StringExtensions.IndexOf(s, s2);
        }

        public string Insert(string s, int i, string s2)
        {
            return StringExtensions.Insert(s, i, s2);
        }

        /// <summary>
        /// The overload without align does not pass one; it calls the engine's five-argument
        /// DrawStringR, which decides the alignment.
        /// </summary>
        public void DrawStringR(string s, string tfont, string color, int x, int y)
        {
            algorEngine.DrawStringR(s, tfont, color, x, y);
        }

        public void DrawStringR(string s, string tfont, string color, int x, int y, int align)
        {
            algorEngine.DrawStringR(s, tfont, color, x, y, align);
        }

        public void DrawRectangleR(string color, int width, int x1, int y1, int x2, int y2)
        {
            algorEngine.DrawRectangleR(color, width, x1, y1, x2, y2);
        }

        public string Remove(string s, int i, int j)
        {
            return StringExtensions.Remove(s, i, j);
        }

        public void AutoMin(int i)
        {
            algorEngine.AutoMin(i);
        }

        /// <summary>
        /// The two-argument form leaves pt to the engine's two-argument overload. DTVSqlLoad, by
        /// contrast, is declared here only with pt.
        /// </summary>
        public void DTVSqlLoadF(int iTable, string keyT)
        {
            algorEngine.DTVSqlLoadF(iTable, keyT);
        }

        public void DTVSqlLoadF(int iTable, string keyT, int pt)
        {
            algorEngine.DTVSqlLoadF(iTable, keyT, pt);
        }

        public void DTVSqlLoad(int iTable, string keyT, int pt)
        {
            algorEngine.DTVSqlLoad(iTable, keyT, pt);
        }

        /// <summary>
        /// tableKol is a string here and the int result is returned unchanged. DTVDruQ below takes
        /// tableKol as dynamic instead.
        /// </summary>
        public int DTVDruY(string keyT, string format, string tableKol)
        {
            return algorEngine.DTVDruY(keyT, format, tableKol);
        }

        /// <summary>
        /// tableKol is dynamic, so this call and the other DTVDruQ overloads are bound at run time
        /// against the engine's methods using the argument's actual type.
        /// </summary>
        public void DTVDruQ(string keyT, string format, dynamic tableKol)
        {
            algorEngine.DTVDruQ(keyT, format, tableKol);
        }

        public void DTVDruQ(string keyT, string format, dynamic tableKol, string s)
        {
            algorEngine.DTVDruQ(keyT, format, tableKol, s);
        }

        public void DTVDruQkorBO(string keyT, string format, dynamic tableKol, string s, string korBO, string korBZ)
        {
            algorEngine.DTVDruQkorBO(keyT, format, tableKol, s, korBO, korBZ);
        }

        /// <summary>
        /// The array built from the caller's arguments is handed on as values. A caller that passes
        /// its own object[] has that array used directly rather than wrapped, and passing null
        /// gives a null array.
        /// </summary>
        public void LineMoveAwans(params object[] values)
        {
            algorEngine.LineMoveAwans(values);
        }

        public string Alg(string line)
        {
            return algorEngine.Alg(line);
        }

        public bool IsVar(string name)
        {
            return algorEngine.IsVar(name);
        }

        public void AlgorDruk(int algor, bool drukuj)
        {
            algorEngine.AlgorDruk(algor, drukuj);
        }

        public TimeSpan Data2Span(DateTime cd1, DateTime cd2)
        {
            return DateTimeExtensions.Data2Span(cd1, cd2);
        }

        public int SpanTo(TimeSpan ts, string s)
        {
            return DateTimeExtensions.SpanTo(ts, s);
        }

        /// <summary>
        /// GetVar returns object, so callers must cast. SetVar takes value as dynamic, so that call
        /// is bound at run time from the value's actual type.
        /// </summary>
        public object GetVar(string name)
        {
            return algorEngine.GetVar(name);
        }

        public void SetVar(string name, dynamic value)
        {
            algorEngine.SetVar(name, value);
        }

        /// <summary>
        /// Both defaults, table 0 and a null param1, are forwarded explicitly, so the engine never
        /// applies its own defaults through this wrapper.
        /// </summary>
        public bool SqlOpenQuery(int nrTabeli = 0, string param1 = null)
        {
            return algorEngine.SqlOpenQuery(nrTabeli, param1);
        }

        public void FontRow(string format, string fontName, int fontSize, int fontStyle)
        {
            algorEngine.FontRow(format, fontName, fontSize, fontStyle);
        }

        /// <summary>
        /// An override replaces the forwarding to the engine entirely unless it calls
        /// base.Margines.
        /// </summary>
        public virtual void Margines(int leftMargin, int topMargin, int rightMargin, int bottomMargin)
        {
            algorEngine.Margines(leftMargin, topMargin, rightMargin, bottomMargin);
        }

        public void DrawMargines(int leftMargin, int topMargin)
        {
            algorEngine.DrawMargines(leftMargin, topMargin);
        }

        /// <summary>
        /// value is dynamic, so BoolExtensions.ToBool is chosen at run time from the argument's
        /// actual type. The result is then converted to bool at run time as well.
        /// </summary>
        public bool ToBool(dynamic value)
        {
            return BoolExtensions.ToBool(value);
        }

        /// <summary>
        /// The red, green and blue values are forwarded as given; no range check or clamping
        /// happens in this wrapper.
        /// </summary>
        public void ColorColumn(string format, int column, int red, int green, int blue)
        {
            algorEngine.ColorColumn(format, column, red, green, blue);
        }

        public void PdfToSpoolStream(string pathPdf, int str, string nameStream)
        {
            algorEngine.PdfToSpoolStream(pathPdf, str, nameStream);
        }

        public int TableRowsCount(int iTable)
        {
            return algorEngine.TableRowsCount(iTable);
        }

        public int PosColumn(string format, int x)
        {
            return algorEngine.PosColumn(format, x);
        }

        /// <summary>
        /// Virtual like Margines: an override that does not call base.Skala keeps the engine from
        /// ever seeing the scale.
        /// </summary>
        public virtual void Skala(int rowScale, int columnScale)
        {
            algorEngine.Skala(rowScale, columnScale);
        }

        /// <summary>
        /// Empty in the base class, so the arguments are ignored unless a derived class overrides
        /// this method.
        /// </summary>
        public virtual void Rozmiar(int x, int y)
        {
        }

        /// <summary>
        /// Also empty: numer has no effect here, and only an override can act on it.
        /// </summary>
        public virtual void Podajnik(int numer)
        {
        }

        public void EnterTabPage(string s)
        {
            algorEngine.EnterTabPage(s);
        }

        public int LengthMax(string s1, string s2, int i, int j)
        {
            return algorEngine.LengthMax(s1, s2, i, j);
        }

        public void Edytuj(bool isEdit)
        {
            algorEngine.Edytuj(isEdit);
        }

        public void CheckRTF()
        {
            algorEngine.CheckRTF();
        }

        public void SelectedTextComboData(string panelName, string name, string text)
        {
            algorEngine.SelectedTextComboData(panelName, name, text);
        }

        /// <summary>
        /// Returns dynamic, so the caller gets the engine's value with its members bound at run
        /// time.
        /// </summary>
        public dynamic GetToolStripValue(string panelName, string field)
        {
            return algorEngine.GetToolStripValue(panelName, field);
        }

        /// <summary>
        /// Like the other read-only properties here, it queries the engine on each read and keeps
        /// no copy.
        /// </summary>
        public string KropkiField
        {
            get { return algorEngine.KropkiField; }
        }

        public void SetToolStripIndex(int indexToolStrip, int oldIndexStream, int newIndexStream)
        {
            algorEngine.SetToolStripIndex(indexToolStrip, oldIndexStream, newIndexStream);
        }

        /// <summary>
        /// A call with two strings binds this overload, with the second string becoming value. Only
        /// a three-argument call reaches the panelName form.
        /// </summary>
        public void SetToolStripValue(string p, object value)
        {
            algorEngine.SetToolStripValue(p, value);
        }

        public void SetToolStripValue(string panelName, string p, object value)
        {
            algorEngine.SetToolStripValue(panelName, p, value);
        }

        public void ToolStripDateCreate(string toolName, string dateName, string tytul)
        {
            algorEngine.ToolStripDateCreate(toolName, dateName, tytul);
        }

        public void ReadOnlyColumnPanel(string panelName, bool readOnly, string mappingNameTab)
        {
            algorEngine.ReadOnlyColumnPanel(panelName, readOnly, mappingNameTab);
        }

        public void EnableColumnPanel(string panelName, bool readOnly, string mappingNameTab)
        {
            algorEngine.EnableColumnPanel(panelName, readOnly, mappingNameTab);
        }

        public void RestoreParameterA(string panelName, string mappingNameTab, string paramName)
        {
            algorEngine.RestoreParameterA(panelName, mappingNameTab, paramName);
        }

        public void DrawLinePanel(string panelName, string color, int width, int x1, int y1, int x2, int y2)
        {
            algorEngine.DrawLinePanel(panelName, color, width, x1, y1, x2, y2);
        }

        /// <summary>
        /// angle defaults to 0 and is forwarded explicitly, so an omitted angle reaches the engine
        /// as 0.
        /// </summary>
        public void DrawStringPanel(string panelName, string s, string tfont, string color, int x, int y, int align, int angle = 0)
        {
            algorEngine.DrawStringPanel(panelName, s, tfont, color, x, y, align, angle);
        }

        public void KratyPolaczDBLink(string s)
        {
            algorEngine.KratyPolaczDBLink(s);
        }

        public void CurRecordZero(int i)
        {
            algorEngine.CurRecordZero(i);
        }

        public void RefreshDTVRun()
        {
            algorEngine.RefreshDTVRun();
        }

        /// <summary>
        /// FileName and DirectoryName are read from the engine on every access; nothing is stored
        /// in this class.
        /// </summary>
        public string FileName
        {
            get { return algorEngine.FileName; }
        }

        public string DirectoryName
        {
            get { return algorEngine.DirectoryName; }
        }

        public void MoveFile(string filePath1, string filePath2)
        {
            algorEngine.MoveFile(filePath1, filePath2);
        }

        public void CloseTab(string panelName)
        {
            algorEngine.CloseTab(panelName);
        }

        public void ShowImageW(string path)
        {
            algorEngine.ShowImageW(path);
        }

        public void CreateProDoc()
        {
            algorEngine.CreateProDoc();
        }

        public void WordReplaceShow(string fullPath, string select, long id, string panelName, string parRaport)
        {
            algorEngine.WordReplaceShow(fullPath, select, id, panelName, parRaport);
        }

        /// <summary>
        /// Unlike WordReplaceShow, this form takes an array of ids and no panel or report
        /// parameter. The array is handed on without being copied here.
        /// </summary>
        public void WordReplaceShowT(string fullPath, string select, long[] id)
        {
            algorEngine.WordReplaceShowT(fullPath, select, id);
        }

        /// <summary>
        /// Each Deklaracje member from here through DeklaracjeProdGetUpo takes only the long id and
        /// forwards it. Any required order among these calls is not enforced in this class.
        /// </summary>
        public void DeklaracjeWriteXml(long id)
        {
            algorEngine.DeklaracjeWriteXml(id);
        }

        public void DeklaracjeShowXml(long id)
        {
            algorEngine.DeklaracjeShowXml(id);
        }

        public void DeklaracjeShowSignedXml(long id)
        {
            algorEngine.DeklaracjeShowSignedXml(id);
        }

        public void DeklaracjeSign(long id)
        {
            algorEngine.DeklaracjeSign(id);
        }

        public void DeklaracjeAppendSign(long id)
        {
            algorEngine.DeklaracjeAppendSign(id);
        }

        public void DeklaracjeDeleteSign(long id)
        {
            algorEngine.DeklaracjeDeleteSign(id);
        }

        public void DeklaracjeTestSend(long id)
        {
            algorEngine.DeklaracjeTestSend(id);
        }

        public void DeklaracjeTestGetUpo(long id)
        {
            algorEngine.DeklaracjeTestGetUpo(id);
        }

        public void DeklaracjeProdSend(long id)
        {
            algorEngine.DeklaracjeProdSend(id);
        }

        public void DeklaracjeProdGetUpo(long id)
        {
            algorEngine.DeklaracjeProdGetUpo(id);
        }

        /// <summary>
        /// A string[] argument binds this overload as an exact match. Other object arrays,
        /// including mixed ones, bind the object[] form.
        /// </summary>
        public void HideColumnPanel(string panelName, bool hide, string[] mappingNameT)
        {
            algorEngine.HideColumnPanel(panelName, hide, mappingNameT);
        }

        public void HideColumnPanel(string panelName, bool hide, object[] mappingNameT)
        {
            algorEngine.HideColumnPanel(panelName, hide, mappingNameT);
        }

        public void AnyUserPanel(string panelName)
        {
            algorEngine.AnyUserPanel(panelName);
        }

        /// <summary>
        /// hide and wait are adjacent bools forwarded positionally, so transposing them compiles.
        /// The bool result is the engine's, unchanged.
        /// </summary>
        public bool RunUrl(string pathfile, string arg, bool hide, bool wait)
        {
            return algorEngine.RunUrl(pathfile, arg, hide, wait);
        }

        public void PdfBarCode(string nameField, float wsp_x, float wsp_y, float size_h)
        {
            algorEngine.PdfBarCode(nameField, wsp_x, wsp_y, size_h);
        }

        public void ShowImageKadry()
        {
            algorEngine.ShowImageKadry();
        }

        /// <summary>
        /// The string[] returned by the engine is passed straight back, and this wrapper adds no
        /// copy; BirRaport behaves the same way.
        /// </summary>
        public string[] BirSearchNip(string nip)
        {
            return algorEngine.BirSearchNip(nip);
        }

        public string[] BirRaport(string regon, string reportName)
        {
            return algorEngine.BirRaport(regon, reportName);
        }

        public string MyInputBox(string className, string prompt, string defaultValue, string select)
        {
            return algorEngine.MyInputBox(className, prompt, defaultValue, select);
        }

        public void OpenPanelAlg(string name)
        {
            algorEngine.OpenPanelAlg(name);
        }

        public void OpenExcelSzablon(string pathfile, string select)
        {
            algorEngine.OpenExcelSzablon(pathfile, select);
        }

        public bool UseExportReportExcel()
        {
            return algorEngine.UseExportReportExcel();
        }

        public void DeleteFile(string filePath)
        {
            algorEngine.DeleteFile(filePath);
        }

        public int PdfMaxPage(string pathPdf)
        {
            return algorEngine.PdfMaxPage(pathPdf);
        }

        public string MasterMasterPanelName()
        {
            return algorEngine.MasterMasterPanelName();
        }

        public void RefreshColumn(string panelName)
        {
            algorEngine.RefreshColumn(panelName);
        }

        /// <summary>
        /// The defaults left 0, top 0 and icon -1 are all forwarded explicitly. The int result
        /// comes straight from the engine.
        /// </summary>
        public int ShowS(string message, string title, int button, string tekst, int left = 0, int top = 0, int icon = -1)
        {
            return algorEngine.ShowS(message, title, button, tekst, left, top, icon);
        }

        /// <summary>
        /// pass travels as a plain string argument; this wrapper neither stores nor alters it.
        /// </summary>
        public void FtpClient(string host, string user, string pass, bool ssl)
        {
            algorEngine.FtpClient(host, user, pass, ssl);
        }

        public string FtpUpload(string ftp, string file)
        {
            return algorEngine.FtpUpload(ftp, file);
        }

        public void RefreshHarmBZ(string panelName)
        {
            algorEngine.RefreshHarmBZ(panelName);
        }

        /// <summary>
        /// Three adjacent bools forwarded in the order ndz, odz, ddz, so a transposed call still
        /// compiles.
        /// </summary>
        public void HarmBZEnable(bool ndzEnable, bool odzEnable, bool ddzEnable)
        {
            algorEngine.HarmBZEnable(ndzEnable, odzEnable, ddzEnable);
        }

        public int CopyDirectory(string path1, string path2, bool overwrite)
        {
            return algorEngine.CopyDirectory(path1, path2, overwrite);
        }

        public void RefreshFolder(string panelName)
        {
            algorEngine.RefreshFolder(panelName);
        }

        /// <summary>
        /// Seven positional arguments, four of them strings, are forwarded unchanged, and the int
        /// result is returned as is.
        /// </summary>
        public int CsvToPgLine(string filename, string separator, string keyT, string formatdat, int encoding, bool changeName, string nameTyp)
        {
            return algorEngine.CsvToPgLine(filename, separator, keyT, formatdat, encoding, changeName, nameTyp);
        }

        /// <summary>
        /// The two overloads differ by the leading panelName. A call with two strings and a bool
        /// always binds the three-argument form.
        /// </summary>
        public void EnabledButton(string name, bool enabled)
        {
            algorEngine.EnabledButton(name, enabled);
        }

        public void EnabledButton(string panelName, string name, bool enabled)
        {
            algorEngine.EnabledButton(panelName, name, enabled);
        }

        /// <summary>
        /// ValidateTime and ValidateSpan use static DateTimeExtensions helpers, as Data2Span and
        /// SpanTo do, so they work without algorEngine.
        /// </summary>
        public bool ValidateTime(string value)
        {
            return DateTimeExtensions.ValidateTime(value);
        }

        public bool ValidateSpan(string value)
        {
            return DateTimeExtensions.ValidateSpan(value);
        }

        public void ShowHtml(int width, int height, string tytul, string textHtml)
        {
            algorEngine.ShowHtml(width, height, tytul, textHtml);
        }

        public void SavePgDump(string pathFolderPgDump, string fileNameZip)
        {
            algorEngine.SavePgDump(pathFolderPgDump, fileNameZip);
        }
    }
}
