/*
 * Exposes declaration filing, receipt printing, cash-drawer, document, parameter and report-layout
 * operations on the partial AlgorBase class. Most members are one-line wrappers that pass their
 * arguments unchanged to algorEngine and return whatever it returns. Six helpers (Span2AddX,
 * SpanToX, SubWarSelekt, MinToGodz, GodzToMin, TablAddT) call static methods in
 * QualaTro.Algor.Core instead. Four virtual methods have empty bodies that a subclass can
 * override. The wrappers keep no state and check no argument, so validation, call order and errors
 * all come from the engine or those helpers.
 */
using System;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QualaTro.Algor;
using QualaTro.Algor.Core;
using System.Drawing;

namespace QualaTro.Algor
{
   public abstract partial class AlgorBase
   {
      /// <summary>
      /// Identity values reach the engine exactly as given. No PESEL or name format check happens
      /// at this level, so a bad value shows up only in the engine's own result or exception.
      /// </summary>
      public void DeklPodmiotOsFiz(int numerPodmiotu, int typ, string pesel, string imiePierwsze, string nazwisko, DateTime dataUrodzenia)
      {
         algorEngine.DeklPodmiotOsFiz( numerPodmiotu,  typ,  pesel,  imiePierwsze,  nazwisko,  dataUrodzenia);
      }
      /// <summary>
      /// Takes the same numerPodmiotu int as the natural-person call, but uses NIP, full name and
      /// REGON in place of personal data.
      /// </summary>
      public void DeklPodmiotOsNiefiz(int numerPodmiotu, int typ, string numerNip, string pelnaNazwa, string regon)
      {
         algorEngine.DeklPodmiotOsNiefiz( numerPodmiotu,  typ,  numerNip,  pelnaNazwa,  regon);
      }
      /// <summary>
      /// In this Polish-address overload kodPocztowy is the ninth argument. In the foreign-address
      /// overload below it is third, so switching a caller between the two means reordering
      /// arguments, not just renaming the call.
      /// </summary>
      public void DeklPodmiotAdresPolski(int numerPodmiotu, string wojewodztwo, string powiat, string gmina, string ulica, string nrDomu, string nrLokalu, string miejscowosc, string kodPocztowy, string poczta)
      {
         algorEngine.DeklPodmiotAdresPolski( numerPodmiotu,  wojewodztwo,  powiat,  gmina,  ulica,  nrDomu,  nrLokalu,  miejscowosc,  kodPocztowy,  poczta);
      }
      /// <summary>
      /// The foreign variant takes a kodKraju instead of voivodeship, county and commune, and has
      /// no poczta argument.
      /// </summary>
      public void DeklPodmiotAdresZagraniczny(int numerPodmiotu, string kodKraju, string kodPocztowy, string miejscowosc, string ulica, string nrDomu, string nrLokalu)
      {
         algorEngine.DeklPodmiotAdresZagraniczny( numerPodmiotu,  kodKraju,  kodPocztowy,  miejscowosc,  ulica,  nrDomu,  nrLokalu);
      }
      /// <summary>
      /// The four DeklPozSzcz overloads are chosen at compile time by the static type of wartosc.
      /// "12" picks the string form, 12 the int form, 12.5 the double form, and 12.5m the decimal
      /// form.
      /// </summary>
      public void DeklPozSzcz(string pozycja, string wartosc)
      {
         algorEngine.DeklPozSzcz( pozycja,  wartosc);
      }
      public void DeklPozSzcz(string pozycja, decimal wartosc)
      {
         algorEngine.DeklPozSzcz( pozycja,  wartosc);
      }
      public void DeklPozSzcz(string pozycja, double wartosc)
      {
         algorEngine.DeklPozSzcz( pozycja,  wartosc);
      }
      public void DeklPozSzcz(string pozycja, int wartosc)
      {
         algorEngine.DeklPozSzcz( pozycja,  wartosc);
      }
      /// <summary>
      /// Both DeklBlad and DeklValiduj hand back the engine's string untouched, with no null or
      /// empty substitution at this level.
      /// </summary>
      public string DeklBlad()
      {
         return  algorEngine.DeklBlad();
      }
      public string DeklValiduj()
      {
         return  algorEngine.DeklValiduj();
      }
      /// <summary>
      /// The parameterless DeklSave returns a long. The overload taking a long returns nothing, and
      /// every id-based Dekl method below takes that same long type.
      /// </summary>
      public long DeklSave()
      {
         return  algorEngine.DeklSave();
      }
      public void DeklSave(long id)
      {
         algorEngine.DeklSave( id);
      }
      public void DeklShow(long id)
      {
         algorEngine.DeklShow( id);
      }
      public string DeklWrite(long id, string nr_kontr)
      {
         return  algorEngine.DeklWrite( id,  nr_kontr);
      }
      public string DeklAsString(long id)
      {
         return  algorEngine.DeklAsString( id);
      }
      public string DeklSignedAsString(long id)
      {
         return  algorEngine.DeklSignedAsString( id);
      }
      public void DeklPozSzczNew()
      {
         algorEngine.DeklPozSzczNew();
      }
      /// <summary>
      /// Both DeklCertOpen overloads return the engine's int result unchanged. The password is
      /// passed through as a plain string.
      /// </summary>
      public int DeklCertOpen()
      {
         return  algorEngine.DeklCertOpen();
      }
      public int DeklCertOpen(string certificateFileName, string password)
      {
         return  algorEngine.DeklCertOpen( certificateFileName,  password);
      }
      public void DeklCertClose()
      {
         algorEngine.DeklCertClose();
      }
      /// <summary>
      /// Signing, sending and UPO retrieval are separate calls, and none triggers another at this
      /// level.
      /// </summary>
      public void DeklPodpisz(long id)
      {
         algorEngine.DeklPodpisz( id);
      }
      public void DeklSend(long id)
      {
         algorEngine.DeklSend( id);
      }
      /// <summary>
      /// Live and test sending are distinct methods rather than a flag, so choosing the method is
      /// what chooses the engine entry point. The same holds for DeklGetUpo and DeklGetUpoTest.
      /// </summary>
      public void DeklSendTest(long id)
      {
         algorEngine.DeklSendTest( id);
      }
      public void DeklGetUpo(long id)
      {
         algorEngine.DeklGetUpo( id);
      }
      public void DeklGetUpoTest(long id)
      {
         algorEngine.DeklGetUpoTest( id);
      }
      public void ProcessUpo(long id, string upoXml)
      {
         algorEngine.ProcessUpo( id,  upoXml);
      }
      public void ShowUpo(string refid)
      {
         algorEngine.ShowUpo( refid);
      }
      public void DeklZalOrdZu(string powod)
      {
         algorEngine.DeklZalOrdZu( powod);
      }
      public void DeklUsunZalaczniki()
      {
         algorEngine.DeklUsunZalaczniki();
      }
      public void ShowCerts()
      {
         algorEngine.ShowCerts();
      }
      public void ShowSigns(long id)
      {
         algorEngine.ShowSigns( id);
      }
      /// <summary>
      /// The type of the fourth argument selects among these DTVCount overloads. "x" picks this
      /// string overload, 3 the int one, and 3.0 the double one.
      /// </summary>
      public int DTVCount(string key, int i, string s1, string s2)
      {
         return  algorEngine.DTVCount( key,  i,  s1,  s2);
      }
      public int DTVCount(string key, int i, string s1, int i2)
      {
         return  algorEngine.DTVCount( key,  i,  s1,  i2);
      }
      public int DTVCount(string key, int i, string s1, double d)
      {
         return  algorEngine.DTVCount( key,  i,  s1,  d);
      }
      /// <summary>
      /// Because d is dynamic, the engine call is bound at run time and its result is converted to
      /// int at run time. An argument or return type the engine cannot accept therefore throws a
      /// RuntimeBinderException instead of failing to compile.
      /// </summary>
      public int DTVCount(string key, dynamic d)
      {
         return algorEngine.DTVCount( key,  d);
      }
      /// <summary>
      /// A read-through property: each read asks the engine again, and nothing is cached here.
      /// </summary>
      public string MyFile { get { return algorEngine.MyFile; } }
      public void MyPathMyFile(string filePath)
      {
         algorEngine.MyPathMyFile( filePath);
      }
      public void CopyFile(string filePath1, string filePath2)
      {
         algorEngine.CopyFile( filePath1,  filePath2);
      }
      public void MySchedule(long id, bool b_demo)
      {
         algorEngine.MySchedule( id,  b_demo);
      }
      public int ParagInit()
      {
         return  algorEngine.ParagInit();
      }
      public int ParagInit(string nip)
      {
         return  algorEngine.ParagInit( nip);
      }
      public int ParagBeg(int i)
      {
         return  algorEngine.ParagBeg( i);
      }
      public int ParagBeg(int i, string ndowo)
      {
         return  algorEngine.ParagBeg( i,  ndowo);
      }
      /// <summary>
      /// A whole-number discount such as 10 binds this int overload, while 10m or 2.5m binds the
      /// decimal one below. The other decimal parameters still accept int arguments, for example
      /// ilosc 3, through implicit conversion.
      /// </summary>
      public int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, int rabat)
      {
         return  algorEngine.ParagLin( linia,  nazwa,  ilosc,  vat,  cenaJednBrutto,  cenaBrutto,  jMiar,  rabat);
      }
      public int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat)
      {
         return  algorEngine.ParagLin( linia,  nazwa,  ilosc,  vat,  cenaJednBrutto,  cenaBrutto,  jMiar,  rabat);
      }
      /// <summary>
      /// Totals and discount go to the engine as given; this wrapper does not compare them with the
      /// sum of the lines.
      /// </summary>
      public int ParagEnd(decimal razem, decimal rabat)
      {
         return  algorEngine.ParagEnd( razem,  rabat);
      }
      public int ParagNo()
      {
         return  algorEngine.ParagNo();
      }
      public int StanKasy()
      {
         return  algorEngine.StanKasy();
      }
      /// <summary>
      /// Neither the deposit nor the withdrawal amount is checked for sign or zero here, and both
      /// return the engine's int result.
      /// </summary>
      public int WplataDoKasy(decimal d)
      {
         return  algorEngine.WplataDoKasy( d);
      }
      public int WyplataZKasy(decimal d)
      {
         return  algorEngine.WyplataZKasy( d);
      }
      public void PanelFocus(string panelName)
      {
         algorEngine.PanelFocus( panelName);
      }
      public bool RMArchiw2(string modul, int x_rok, int x_mc)
      {
         return  algorEngine.RMArchiw2( modul,  x_rok,  x_mc);
      }
      public void WordOpen(string file)
      {
         algorEngine.WordOpen( file);
      }
      public void TxtSaveD(int numerPliku, string path, string fileName, string extension, string filter)
      {
         algorEngine.TxtSaveD( numerPliku,  path,  fileName,  extension,  filter);
      }
      public void TxtSaveD(int numerPliku, string path, string fileName, string extension, string filter, int encoding)
      {
         algorEngine.TxtSaveD( numerPliku,  path,  fileName,  extension,  filter,  encoding);
      }
      public void DocRead(string fileName)
      {
         algorEngine.DocRead( fileName);
      }
      public void DocReplaceSelect(string select)
      {
         algorEngine.DocReplaceSelect( select);
      }
      public void DocOpen()
      {
         algorEngine.DocOpen();
      }
      public string GridMasterSelRow()
      {
         return  algorEngine.GridMasterSelRow();
      }
      public void SavePathPit11()
      {
         algorEngine.SavePathPit11();
      }
      public void LoadPathPit11()
      {
         algorEngine.LoadPathPit11();
      }
      /// <summary>
      /// These year and book values are get-only read-throughs, so script code cannot assign them
      /// through this class, and each read fetches the current engine value.
      /// </summary>
      public int rokc  { get { return algorEngine.rokc; } }
      public int rokKalc  { get { return algorEngine.rokKalc; } }
      public int ksiegic  { get { return algorEngine.ksiegic; } }
      public int rokd  { get { return algorEngine.rokd; } }
      public int ksiegid  { get { return algorEngine.ksiegid; } }
      public string MyOpenFile { get { return algorEngine.MyOpenFile; } }
      /// <summary>
      /// A call made only of strings, such as DruP("a", "b"), binds the string[] overload. A mixed
      /// call such as DruP("a", 5) binds the object[] one.
      /// </summary>
      public void DruP(params object[] values)
      {
         algorEngine.DruP( values);
      }
      public void DruP(params string[] values)
      {
         algorEngine.DruP( values);
      }
      public int DruY(params object[] values)
      {
         return  algorEngine.DruY( values);
      }
      /// <summary>The report's header is its routine 91 (A91) unless another is named.</summary>
      public void Header(string aName, int aItem = 91)
      {
         // The default 91 is inserted at the call site, so Header("R") compiles as Header("R",
         // 91). Changing the default affects only callers that are recompiled.
         algorEngine.Header( aName,  aItem);
      }
      public void Footer(string aName, int aItem)
      {
         algorEngine.Footer( aName,  aItem);
      }
      /// <summary>
      /// An int or a string second argument selects the LineMin overload. LineMinAdd below follows
      /// the same pattern.
      /// </summary>
      public void LineMin(int i, int j)
      {
         algorEngine.LineMin( i,  j);
      }
      public void LineMin(int i, string s)
      {
         algorEngine.LineMin( i,  s);
      }
      public void LineMinAdd(int i, int j)
      {
         algorEngine.LineMinAdd( i,  j);
      }
      public void LineMinAdd(int i, string s)
      {
         algorEngine.LineMinAdd( i,  s);
      }
      public void DTVDru(string keyT, string format, string tableKol)
      {
         algorEngine.DTVDru( keyT,  format,  tableKol);
      }
      /// <summary>
      /// The dynamic d makes this engine call bind at run time, so a value the engine has no
      /// overload for fails only when executed.
      /// </summary>
      public void DTVDru(string keyT, string format, dynamic d, string tableKol)
      {
         algorEngine.DTVDru( keyT,  format,  d,  tableKol);
      }
      public void DTVDru(string keyT, string format, string s, int i, string o, dynamic v)
      {
         algorEngine.DTVDru( keyT,  format,  s,  i,  o,  v);
      }
      public void DTVDru2(string keyT, string format1, string tableKol1, string format2, string tableKol2)
      {
         algorEngine.DTVDru2( keyT,  format1,  tableKol1,  format2,  tableKol2);
      }
      public void DTVWrite(string keyT, string keyV, int k_weryf, string o_weryf, dynamic value)
      {
         algorEngine.DTVWrite( keyT,  keyV,  k_weryf,  o_weryf,  value);
      }
      /// <summary>
      /// LineMove(5, 7) binds this overload and LineMove(5, 7m) the decimal one. With a string
      /// second argument, an int x goes to the int form and 5.5 to the double form.
      /// </summary>
      public void LineMove(int x, int y)
      {
         algorEngine.LineMove( x,  y);
      }
      public void LineMove(int x, decimal y)
      {
         algorEngine.LineMove( x,  y);
      }
      public void LineMove(int x, string format)
      {
         algorEngine.LineMove( x,  format);
      }
      public void LineMove(double x, string format)
      {
         algorEngine.LineMove(x,  format);
      }
      public string raportShort  { get { return algorEngine.raportShort; } }
      /// <summary>
      /// Both SqlZerujT overloads return plain Object, so callers must cast or use dynamic to work
      /// with the result.
      /// </summary>
      public Object SqlZerujT(dynamic t)
      {
         return  algorEngine.SqlZerujT( t);
      }
      public Object SqlZerujT(int size, dynamic t)
      {
         return  algorEngine.SqlZerujT( size,  t);
      }
      public void ColumnHide(string format, int kolumna)
      {
         algorEngine.ColumnHide( format,  kolumna);
      }
      /// <summary>
      /// The column is addressed by int position in the first overload and by string in this one,
      /// and only this one takes an explicit hide flag.
      /// </summary>
      public void ColumnHide(string format, string kolumna, bool hide)
      {
         algorEngine.ColumnHide( format,  kolumna,  hide);
      }
      public void NowaStrona()
      {
         algorEngine.NowaStrona();
      }
      public void NowaStronaF()
      {
         algorEngine.NowaStronaF();
      }
      public void NowaStrona(bool b)
      {
         algorEngine.NowaStrona(b);
      }
      public void FormatDruk(string format, bool drukuj)
      {
         algorEngine.FormatDruk(format,  drukuj);
      }
      public int GetLine()
      {
         return  algorEngine.GetLine();
      }
      /// <summary>
      /// This and the other static-helper wrappers do not touch algorEngine, so they still work
      /// when that field is null; engine-forwarding members would throw a NullReferenceException
      /// instead.
      /// </summary>
      public string Span2AddX(string s1, string s2)
      {
         return QualaTro.Algor.Core.DateTimeExtensions.Span2AddX( s1,  s2);
      }
      public int SpanToX(string s1, string s2)
      {
         return QualaTro.Algor.Core.DateTimeExtensions.SpanToX( s1,  s2);
      }
      public void ComboRok(bool comboRok)
      {
         algorEngine.ComboRok(comboRok);
      }
      public void Orientacja(int pageOrientationVertical)
      {
         algorEngine.Orientacja(pageOrientationVertical);
      }
      public void PartAdd(bool b)
      {
         algorEngine.PartAdd(b);
      }
      public void PartAdd()
      {
         algorEngine.PartAdd();
      }
      public void EndOfOriginal()
      {
         algorEngine.EndOfOriginal();
      }
      public int SetOrientation(string format)
      {
         return algorEngine.SetOrientation(format);
      }
      /// <summary>
      /// The body is empty, so calling Kopia on a class that does not override it has no effect and
      /// nothing reaches the engine.
      /// </summary>
      public virtual void Kopia(int copiesCount)
      {
      }
      public void RtfToSpoolStream(string pathRtf, string nameStream, string odText, string doText)
      {
         algorEngine.RtfToSpoolStream(pathRtf,  nameStream,  odText,  doText);
      }
      /// <summary>
      /// An argument list of string, long-compatible number, string, string picks this Boolean
      /// overload, for example ("sel", 5, "s", "x"). Four strings pick the void one above.
      /// </summary>
      public Boolean RtfToSpoolStream(string select, long id, string nameStream, string xxxyyy)
      {
         return  algorEngine.RtfToSpoolStream(select,  id,  nameStream,  xxxyyy);
      }
      public string Slownie(decimal d)
      {
         return algorEngine.Slownie(d);
      }
      public string Slownie(decimal d, string lang)
      {
         return algorEngine.Slownie(d,  lang);
      }
      public string SlownieW(decimal d)
      {
         return algorEngine.SlownieW(d);
      }
      public string SlownieW(decimal d, string waluta1, string waluta2)
      {
         return algorEngine.SlownieW(d,  waluta1,  waluta2);
      }
      public string SlownieW(decimal d, string waluta1, string waluta2, string lang)
      {
         return algorEngine.SlownieW(d,  waluta1,  waluta2,  lang);
      }
      public void ColumnLeft(string format1, string format2, int y)
      {
         algorEngine.ColumnLeft( format1,  format2,  y);
      }
      public void ColumnLeft(string format1, string format2)
      {
         algorEngine.ColumnLeft( format1,  format2);
      }
      public int NumerStrony()
      {
         return  algorEngine.NumerStrony();
      }
      public int GetPosY()
      {
         return  algorEngine.GetPosY();
      }
      public string SubWarSelekt(string ss, string zz)
      {
         return QualaTro.Algor.Core.StringExtensions.SubWarSelekt(ss, zz);
      }
      public void Rtf(string format, string iksy)
      {
         algorEngine.Rtf(format,  iksy);
      }
      /// <summary>
      /// A subclass that overrides this without calling base stops the row format from reaching the
      /// engine.
      /// </summary>
      public virtual void FormatRow(string format, int rowBorder, int ejectPageAfter, int rowIdent, int topPadding, int bottomPadding)
      {
         algorEngine.FormatRow(format,  rowBorder,  ejectPageAfter,  rowIdent,  topPadding,  bottomPadding);
      }
      /// <summary>
      /// The empty body means a font and colour given through this overload are ignored unless a
      /// subclass overrides it. The same holds for the colour overloads of TopBorder and
      /// BottomBorder.
      /// </summary>
      public virtual void FormatRow(string format, int rowBorder, int ejectPageAfter, int rowIdent, int topPadding, int bottomPadding, Font font, KnownColor color)
      {
      }
      public void TopBorder(string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding)
      {
         algorEngine.TopBorder(format,  borderFromColumn,  borderToColumn,  borderHeight,  rowPadding);
      }
      public virtual void TopBorder(string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding, KnownColor color)
      {
      }
      /// <summary>
      /// A six-argument call binds this forwarding method with the given line pattern, and five
      /// arguments use pattern 0. Adding a KnownColor switches to the empty virtual overload below.
      /// </summary>
      public void BottomBorder(string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding, int wzorzecLinii = 0)
      {
         algorEngine.BottomBorder(format,  borderFromColumn,  borderToColumn,  borderHeight,  rowPadding,  wzorzecLinii);
      }
      public virtual void BottomBorder(string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding, int wzorzecLinii, KnownColor color)
      {
      }
      public void FontColumn(string format, int column, string fontName, int fontSize, int fontStyle)
      {
         algorEngine.FontColumn(format,  column,  fontName,  fontSize,  fontStyle);
      }
      public void GetReportV()
      {
         algorEngine.GetReportV();
      }
      public string MinToGodz(int m)
      {
         return QualaTro.Algor.Core.DateTimeExtensions.MinToGodz( m);
      }
      public int GodzToMin(string g)
      {
         return QualaTro.Algor.Core.DateTimeExtensions.GodzToMin( g);
      }
      /// <summary>
      /// The dynamic arguments make the helper call bind at run time, and the combined result comes
      /// back typed as Object.
      /// </summary>
      public Object TablAddT(dynamic t1, dynamic t2)
      {
         return  QualaTro.Algor.Core.EnumerableExtensions.TablAddT( t1,  t2);
      }
      public void DruT(string format, dynamic t)
      {
         algorEngine.DruT(format,  t);
      }
      public void DruTY(string format, dynamic t)
      {
         algorEngine.DruTY(format,  t);
      }
      public void LineDru(string format1, int x1, int y1, string format2, int x2, int y2, int width)
      {
         algorEngine.LineDru(format1,  x1,  y1,  format2,  x2,  y2,  width);
      }
      /// <summary>
      /// All eleven arguments are passed positionally, and six of them are adjacent ints, so
      /// swapping x, y, width or height still compiles and only changes the layout.
      /// </summary>
      public void SelTextBox(string mappingName, string tekst, bool textOnTop, int lengthLabel, int paddingBox, int x, int y, int width, int height, int varwiev, string value)
      {
         algorEngine.SelTextBox(mappingName, tekst, textOnTop, lengthLabel, paddingBox, x, y, width, height, varwiev, value);
      }
      /// <summary>
      /// Returns dynamic, so any member access on the result is resolved at run time.
      /// </summary>
      public dynamic Var(string name)
      {
         return algorEngine.Var(name);
      }
      /// <summary>
      /// Param("k") sends an empty array. Passing an existing object[] as the only value hands that
      /// array over as the whole values list, not as a single element.
      /// </summary>
      public void Param( string key, params dynamic[] values)
      {
         algorEngine.Param(key, values);
      }

      /// <summary>
      /// Shares Param's argument shape and passes key and values through unchanged.
      /// </summary>
      public void ParamAdd(string key, params dynamic[] values)
      {
         algorEngine.ParamAdd(key, values);
      }

      /// <summary>
      /// Both names go to the engine as given, and none is checked for null or emptiness here.
      /// </summary>
      public void ParamTablAdd(string nameVariant, string nameTable)
      {
         algorEngine.ParamTablAdd(nameVariant, nameTable);
      }
   }
}
