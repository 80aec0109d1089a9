/*
 * Declares one wide engine contract that callers use for mail and FTP transfer, file and folder
 * work, SQL reading and sorting, grid and panel control, report layout and printing, CSV, XLS and
 * DBF import and export, a Dekl* family that builds, signs and sends documents, PEF broker calls,
 * and accessors for printer, folder, spreadsheet and editor helpers. Many members take no handle,
 * so families such as Txt*, Xls*, Dekl*, Param*, Parag* and Progress* can only act on state that
 * earlier calls leave behind, and callers must keep their call order. Heavy overloading means the
 * argument types alone pick the member a call binds to.
 */
using System;
using QualaTro.Algor.Utils;

namespace QualaTro.Algor
{
    /// <summary>
    /// None of the members has a body, so every class implementing this interface must supply all
    /// of them, and adding, removing or retyping a member here breaks each implementing class and
    /// may rebind existing calls to a different overload.
    /// </summary>
    public interface IAlgorEngine
    {

        /// <summary>
        /// The one-argument form carries no server or credentials, so it can only use settings held
        /// elsewhere; the six-argument form passes SMTP host, port, user name, password and an IMAP
        /// host on each call.
        /// </summary>
        void SendEmail(EmailMessage email);
        void SendEmail(EmailMessage email, string smtpServer, int smtpport, string userName, string password, string imapServer);

        void ChangePassword(string login, string newPassword);
        void ReadSumyDep(string fileName);
        string CheckVat(string nip);
        string CheckVatApi(string nip);
        string FileReadText(string pathfile);
        void MailAlgor(string title, string message);
        /// <summary>
        /// The weight comes back as decimal rather than double, so callers keep exact decimal
        /// digits and must cast if they need a double.
        /// </summary>
        decimal ReadWeight(string portName);
        /// <summary>
        /// The two pg_dump members take their file name in different positions: SavePgDump puts the
        /// folder first and the zip name second, RunPgDump puts the zip name first.
        /// </summary>
        void SavePgDump(string pathFolderPgDump, string fileNameZip);
        void RunPgDump(string fileNameZip, string pathBazaEden);
        void ShowHtml(int width, int height, string tytul, string textHtml);
        void Skala(int rowScale, int columnScale);
        /// <summary>
        /// The two-argument form names no panel, so it can only reach a panel chosen by engine
        /// state; the three-argument form below names the panel first.
        /// </summary>
        void EnabledButton(string name, bool enabled);
        void EnabledButton(string panelName, string name, bool enabled);
        /// <summary>
        /// CsvToPgLine has exactly the same parameter list as CsvToPg and CsvToDtvTyp, so only the
        /// method name separates them; encoding is an int, not an Encoding object.
        /// </summary>
        int CsvToPgLine(string filename, string separator, string keyT, string formatdat, int encoding, bool changeName, string nameTyp);
        void RefreshFolder(string panelName);
        int CopyDirectory(string path1, string path2, bool overwrite);
        void RefreshHarmBZ(string panelName);
        /// <summary>
        /// Three bool flags in a row are easy to transpose; named arguments such as ddzEnable:
        /// guard against that, but then renaming a parameter here breaks those callers.
        /// </summary>
        void HarmBZEnable(bool ndzEnable, bool odzEnable, bool ddzEnable);
        /// <summary>
        /// FtpClient returns nothing, so whatever it opens is not handed back to the caller;
        /// FtpUpload takes its own ftp string and returns text.
        /// </summary>
        void FtpClient(string host, string user, string pass, bool ssl);
        string FtpUpload(string ftp, string file);
        /// <summary>
        /// ShowS puts icon last, after left and top, while the six-argument ShowM puts icon before
        /// left and top, so copying arguments between them misplaces values without a compile
        /// error.
        /// </summary>
        int ShowS(string message, string title, int button, string tekst, int left, int top, int icon);
        void RefreshColumn(string panelName);
        string MasterMasterPanelName();
        int PdfMaxPage(string pathPdf);
        void DeleteFile(string filePath);
        void OpenExcelSzablon(string pathfile, string select);
        bool UseExportReportExcel();
        void OpenPanelAlg(string name);
        string MyInputBox(string className, string prompt, string defaultValue, string select);
        string[] BirSearchNip(string nip);
        string[] BirRaport(string regon, string reportName);
        void ShowImageKadry();
        /// <summary>
        /// The coordinates and size are float, unlike the int positions used elsewhere; a double
        /// value needs an f suffix or a cast because double does not convert implicitly to float.
        /// </summary>
        void PdfBarCode(string nameField, float wsp_x, float wsp_y, float size_h);
        /// <summary>
        /// RunUrl and RunExe share the same parameter list and bool result, so only the method name
        /// decides which one runs.
        /// </summary>
        bool RunUrl(string pathfile, string arg, bool hide, bool wait);
        void AnyUserPanel(string panelName);
        /// <summary>
        /// A string[] argument binds to this overload as an exact match; any other array, such as
        /// object[], binds to the next one.
        /// </summary>
        void HideColumnPanel(string panelName, bool hide, string[] mappingNameT);
        void HideColumnPanel(string panelName, bool hide, object[] mappingNameT);
        /// <summary>
        /// These ten members all take only a long id and return nothing; the choice between the
        /// Test and Prod forms is made by which method is called, not by a flag.
        /// </summary>
        void DeklaracjeWriteXml(long id);
        void DeklaracjeShowXml(long id);
        void DeklaracjeShowSignedXml(long id);
        void DeklaracjeSign(long id);
        void DeklaracjeAppendSign(long id);
        void DeklaracjeDeleteSign(long id);
        void DeklaracjeTestSend(long id);
        void DeklaracjeTestGetUpo(long id);
        void DeklaracjeProdSend(long id);
        void DeklaracjeProdGetUpo(long id);
        void WordReplaceShow(string fullPath, string select, long id, string panelName, string parRaport);
        /// <summary>
        /// The T form accepts a long[] of ids and drops the panelName and parRaport arguments that
        /// the single-id form takes.
        /// </summary>
        void WordReplaceShowT(string fullPath, string select, long[] id);
        void Orientacja(int pageOrientationVertical);
        /// <summary>
        /// BottomBorder takes one more int, wzorzecLinii, than TopBorder; all trailing parameters
        /// are positional ints, so swapped values still compile.
        /// </summary>
        void BottomBorder(string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding, int wzorzecLinii);
        void TopBorder(string format, int borderFromColumn, int borderToColumn, int borderHeight, int rowPadding);
        /// <summary>
        /// Five consecutive int parameters follow the format string, so the compiler cannot catch a
        /// misordered call.
        /// </summary>
        void FormatRow(string format, int rowBorder, int ejectPageAfter, int rowIdent, int topPadding, int bottomPadding);
        object TablCopy(string tableName);
        void CreateProDoc();
        void ShowImageW(string path);
        void CloseTab(string panelName);
        void MoveFile(string filePath1, string filePath2);
        string FileName { get; }
        string DirectoryName { get; }
        void RefreshDTVRun();
        void CurRecordZero(int i);
        void KratyPolaczDBLink(string s);
        void DrawStringPanel(string panelName, string s, string tfont, string color, int x, int y, int align, int angle);
        int LengthMax(string s1, string s2, int i, int j);
        /// <summary>
        /// Values pass through as object, so value types are boxed and the caller must cast back; a
        /// cast to the wrong type throws InvalidCastException at run time.
        /// </summary>
        object GetVariable(string name);
        void SetVariable(string name, object value);
        void EnterTabPage(string s);
        int PosColumn(string format, int x);
        int TableRowsCount(int iTable);
        void PdfToSpoolStream(string pathPdf, int str, string nameStream);
        void ColorColumn(string format, int column, int red, int green, int blue);
        void DrawMargines(int leftMargin, int topMargin);
        void Margines(int leftMargin, int topMargin, int rightMargin, int bottomMargin);
        bool SqlOpenQuery(int nrTabeli, string tabelaNazw);
        object SqlOpenFun();

        /// <summary>
        /// GetVar, SetVar and IsVar are separate members from GetVariable and SetVariable despite
        /// the same shapes, so one pair may behave differently from the other.
        /// </summary>
        object GetVar(string name);
        void SetVar(string name, object value);
        void AlgorDruk(int algor, bool drukuj);
        bool IsVar(string name);
        string Alg(string line);
        /// <summary>
        /// A params object[] parameter accepts any number and type of arguments, including none, so
        /// the compiler checks nothing about what is passed.
        /// </summary>
        void LineMoveAwans(params object[] values);
        /// <summary>
        /// DTVDruQ takes tableKol as object, while DTVDruY takes it as string and returns an int;
        /// passing a non-string to DTVDruY does not compile.
        /// </summary>
        void DTVDruQ(string keyT, string format, object tableKol);
        void DTVDruQ(string keyT, string format, object tableKol, string s);
        void DTVDruQkorBO(string keyT, string format, object tableKol, string s, string korBO, string korBZ);
        int DTVDruY(string keyT, string format, string tableKol);
        /// <summary>
        /// DTVSqlLoadF and DTVSqlLoad both exist with an (int, string, int) form; an int first
        /// argument selects the table-indexed forms, a string first argument the keyed ones further
        /// down.
        /// </summary>
        void DTVSqlLoadF(int iTable, string keyT);
        void DTVSqlLoadF(int iTable, string keyT, int pt);
        void DTVSqlLoad(int iTable, string keyT, int pt);
        void AutoMin(int i);
        void DrawStringR(string s, string tfont, string color, int x, int y);
        void DrawStringR(string s, string tfont, string color, int x, int y, int align);
        void DrawRectangleR(string color, int width, int x1, int y1, int x2, int y2);
        void DTVDruLoad(string s1, string s2, object d, string s3, int i1, int i2);
        /// <summary>
        /// SqlSetCommand, CloseConn and OpenConn share an int kod parameter, which is the only
        /// argument the three have in common.
        /// </summary>
        void SqlSetCommand(string command, int kod);
        void CloseConn(int kod);
        void OpenConn(int kod, string typ);
        /// <summary>
        /// Every property declared here is read-only except result and KropkiField, which alone
        /// have setters.
        /// </summary>
        string raportIdent { get; }
        object TXHR11WDATA1 { get; }
        object TXHR11WDATA2 { get; }
        object TXHR11WDATA3 { get; }

        /// <summary>
        /// Thirteen positional parameters, eleven of them strings, mean a swapped argument still
        /// compiles; named arguments are the only compile-time guard.
        /// </summary>
        void ZSN_RAT(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2, string opz2, string nkon2, string cpa2, string opz3, string nkon3, string cpa3);

        /// <summary>
        /// ZLECWSP2 and ZLECWSP have identical parameter lists, so only the name distinguishes
        /// them; in both, _o2 comes before _o1.
        /// </summary>
        void ZLECWSP2(string _zesp, string _op, string _kon, string _zlec, string _pk, int _o2, string _pk2, int _o1, string _pk1);
        void ZLECWSP_GEN(string _zesp, string _typ, string _zlec, string _typ2, string _zlec2, string _pk2, string _opis);
        void ZLECWSP(string _zesp, string _op, string _kon, string _zlec, string _pk, int _o2, string _pk2, int _o1, string _pk1);


        void ZSNTABWSP2(string _grupa, string wzk1, string pk1, int _o1, int _o2);
        /// <summary>
        /// The six-argument form only adds a trailing _oper string to the five-argument form above.
        /// </summary>
        void ZSNTABWSP2(string _grupa, string wzk1, string pk1, int _o1, int _o2, string _oper);


        /// <summary>
        /// Like ZSPBB, ZSPRT, ZSP, ZSN and ZSK, this member ends with the pairs _o1, ko1 and _o2,
        /// ko2, each int followed by its string.
        /// </summary>
        void ZSKBB(string opz1, string nkon1, string cpa1, string opz2, string nkon2, string cpa2, bool pk_par1, bool pk_par2,
            int _o1, string ko1, int _o2, string ko2);

        /// <summary>
        /// The decimal and double overloads of ZSPBBPROC and ZSPPROC make an int proc argument
        /// ambiguous, because int converts implicitly to both and neither conversion is better;
        /// write 5m or 5.0 to choose one.
        /// </summary>
        void ZSPBBPROC(string opz, string nkon, string cpa, bool pk_par1, bool pk_par2, decimal proc, int _o1, string ko1, int _o2, string ko2);
        void ZSPBBPROC(string opz, string nkon, string cpa, bool pk_par1, bool pk_par2, double proc, int _o1, string ko1, int _o2, string ko2);
        void ZSPPROC(string opz, string nkon, string cpa, decimal proc, int _o1, string ko1, int _o2, string ko2);
        void ZSPPROC(string opz, string nkon, string cpa, double proc, int _o1, string ko1, int _o2, string ko2);
        /// <summary>
        /// ZSOBB and ZSO return decimal; these, OO and ZSWSP are the ZS-family members that hand a
        /// value back.
        /// </summary>
        decimal ZSOBB(string opzd, string wzkon, string cpa, bool pk_par1, bool pk_par2);
        void ZSPBB(string opz, string nkon,
                  string cpa, bool pk_par1, bool pk_par2,
                  int _o1, string ko1,
                  int _o2, string ko2);
        decimal OO(string lkon);
        void ZSK(string opz1, string nkon1, string cpa1, string opz2, string nkon2, string cpa2,
            int _o1, string ko1, int _o2, string ko2);


        void ZSNTABWSP(string wzk1, string pk1, string pk2);

        void ZSPRT(string opz, string nkon, string cpa, int _o1, string ko1, int _o2, string ko2);
        /// <summary>
        /// The user is identified by a long, unlike the int ids elsewhere, so int values widen
        /// implicitly but long values cannot go to the int-id members without a cast.
        /// </summary>
        void ZSDELSD(long _iduser, string _sd);

        void ZSP(string opz, string nkon, string cpa,
                int _o1, string ko1,
                int _o2, string ko2);



        /// <summary>
        /// Compared with ZSP, this member adds two trailing bool flags, fl_zer and fl_zao.
        /// </summary>
        void ZSN(string opz, string nkon, string cpa,
                 int _o1, string ko1,
                 int _o2, string ko2, bool fl_zer, bool fl_zao);

        decimal ZSWSP(decimal sll, decimal slm);

        void ZSS(int _o1, string ko1,
                int _o2, string ko2,
                decimal sxn);





        /// <summary>
        /// nameStream is the string shared by the EmfToSpoolStream, PdfToSpoolStream and
        /// RtfToSpoolStream members and GetRtfTag, and it is the only argument linking them.
        /// </summary>
        void EmfToSpoolStream(string pathEmf, string nameStream);
        string GetRtfTag(string nameStream, string begTag, string endTag);
        void KratyPaletyDel1();
        void KratyPaletyUtw1();
        int FormatDot(string formats, int kolumna, int poKropce);
        /// <summary>
        /// Param and ParamAdd take a key and a params array, so a call with only a key passes an
        /// empty array.
        /// </summary>
        void Param(string key, params object[] values);
        void ParamAdd(string key, params object[] values);
        void ParamTabl(string nameVariant, string nameTable);
        void ParamTablAdd(string nameVariant, string nameTable);
        object Var(string name);
        void SelTextBox(string mappingName, string tekst, bool textOnTop, int lengthLabel, int paddingBox, int x, int y, int width, int height, int varwiev, string value);
        void LineDru(string format1, int x1, int y1, string format2, int x2, int y2, int width);
        void DruT(string format, object t);
        void DruTY(string format, object t);
        void GetReportV();
        void FontColumn(string format, int column, string fontName, int fontSize, int fontStyle);
        /// <summary>
        /// A call whose arguments are all strings binds to the params string[] overload; mixing in
        /// any non-string argument moves it to params object[].
        /// </summary>
        void DruP(params object[] values);
        void DruP(params string[] values);
        int DruY(params object[] values);
        /// <summary>
        /// Header and Footer share the (string, int) shape of RunAlgor(string aName, int aItem).
        /// </summary>
        void Header(string aName, int aItem);
        void Footer(string aName, int aItem);
        /// <summary>
        /// An int second argument selects the (int, int) form and a string selects (int, string);
        /// LineMinAdd is split the same way.
        /// </summary>
        void LineMin(int i, int j);
        void LineMin(int i, string s);
        void LineMinAdd(int i, int j);
        void LineMinAdd(int i, string s);
        void DTVDru(string keyT, string format, string tableKol);
        void DTVDru(string keyT, string format, object d, string tableKol);
        void DTVDru(string keyT, string format, string s, int i, string o, object v);
        void DTVDru2(string keyT, string format1, string tableKol1, string format2, string tableKol2);
        void DTVWrite(string keyT, string keyV, int k_weryf, string o_weryf, object value);
        /// <summary>
        /// LineMove(5, "f") binds to the int overload and LineMove(5.0, "f") to the double one;
        /// with an int first argument, an int, decimal or string second argument picks the matching
        /// form.
        /// </summary>
        void LineMove(int x, int y);
        void LineMove(int x, decimal y);
        void LineMove(int x, string format);
        void LineMove(double x, string format);
        string raportShort { get; }
        object SqlZerujT(object t);
        /// <summary>
        /// A single int argument does not reach this overload: SqlZerujT(5) binds to the
        /// one-argument object form and boxes the 5.
        /// </summary>
        object SqlZerujT(int size, object t);
        /// <summary>
        /// An int kolumna selects the two-argument form; the string form also needs a bool third
        /// argument.
        /// </summary>
        void ColumnHide(string format, int kolumna);
        void ColumnHide(string format, string kolumna, bool b);
        void NowaStrona();
        void NowaStronaF();
        /// <summary>
        /// NowaStrona(), NowaStrona(bool) and NowaStronaF are three separate members, so dropping
        /// the bool switches to a different member, not a default value.
        /// </summary>
        void NowaStrona(bool b);
        void FormatDruk(string format, bool drukuj);
        int GetLine();
        void ComboRok(bool comboRok);
        void PartAdd();
        void PartAdd(bool b);
        void EndOfOriginal();
        int SetOrientation(string format);
        void RtfToSpoolStream(string pathRtf, string nameStream, string odText, string doText);
        /// <summary>
        /// The second argument's type picks the overload: a string selects the void form above, a
        /// long id selects this one, which returns bool.
        /// </summary>
        bool RtfToSpoolStream(string select, long id, string nameStream, string xxxyyy);
        /// <summary>
        /// The amount is decimal, so an int argument converts implicitly but a double needs an
        /// explicit cast; the SlownieW overloads add arguments at the end.
        /// </summary>
        string Slownie(decimal d);
        string Slownie(decimal d, string lang);
        string SlownieW(decimal d);
        string SlownieW(decimal d, string waluta1, string waluta2);
        string SlownieW(decimal d, string waluta1, string waluta2, string lang);
        void ColumnLeft(string format1, string format2);
        void ColumnLeft(string format1, string format2, int y);
        int NumerStrony();
        int GetPosY();
        void Rtf(string format, string iksy);
        /// <summary>
        /// These year and ledger properties are int, while rokKal, rokM, mcKal, rok and mc below
        /// are short; arithmetic on two shorts yields int and needs a cast to store back.
        /// </summary>
        int rokc { get; }
        int rokKalc { get; }
        int ksiegic { get; }
        int rokd { get; }
        int ksiegid { get; }
        string MyOpenFile { get; }
        void LoadPathPit11();
        void SavePathPit11();
        string GridMasterSelRow();
        void DocOpen();
        void DocReplaceSelect(string select);
        void DocRead(string fileName);
        void TxtSaveD(int numerPliku, string path, string fileName, string extension, string filter);
        /// <summary>
        /// This overload only appends an int encoding to the five-argument TxtSaveD above.
        /// </summary>
        void TxtSaveD(int numerPliku, string path, string fileName, string extension, string filter, int encoding);
        void WordOpen(string file);
        bool RMArchiw2(string modul, int x_rok, int x_mc);
        void PanelFocus(string panelName);
        /// <summary>
        /// All Parag* members, StanKasy, WplataDoKasy, WyplataZKasy and ParagFormaPlat return int,
        /// and none takes a handle, so each works on state left by the calls before it.
        /// </summary>
        int ParagInit();
        int ParagInit(string nip);
        int ParagBeg(int i);
        int ParagBeg(int i, string ndowo);
        int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, int rabat);
        /// <summary>
        /// The overloads differ only in rabat: an int argument such as 5 selects the int form,
        /// while 5m selects the decimal form.
        /// </summary>
        int ParagLin(int linia, string nazwa, decimal ilosc, decimal vat, decimal cenaJednBrutto, decimal cenaBrutto, string jMiar, decimal rabat);
        int ParagEnd(decimal razem, decimal rabat);
        int ParagNo();
        int StanKasy();
        int WplataDoKasy(decimal d);
        int WyplataZKasy(decimal d);
        int ParagFormaPlat(decimal kwota, int typ);
        void MySchedule(long id, bool b_demo);
        void CopyFile(string filePath1, string filePath2);
        void MyPathMyFile(string filePath);
        string MyFile { get; }
        int DTVCount(string key, int i, string s1, string s2);
        /// <summary>
        /// An int last argument binds to the int form and a double to the double form;
        /// DTVCount(key, value) with any other two arguments falls to the (string, object)
        /// overload.
        /// </summary>
        int DTVCount(string key, int i, string s1, double d);
        int DTVCount(string key, int i, string s1, int i2);
        int DTVCount(string key, object d);
        void ShowCerts();
        void ShowSigns(long id);
        void DeklPit8C(string xsdFilePath);
        void DeklXsd(string xsdFilePath);
        void DeklPit11();
        void DeklPit11(string xsdFilePath);
        /// <summary>
        /// The header can be given as a year, as two period strings or as two DateTime values; the
        /// first argument is the same int cel in each.
        /// </summary>
        void DeklNaglowek(int cel, int rok, string kodUrzedu);
        void DeklNaglowek(int cel, string okresOd, string okresDo, string kodUrzedu);
        void DeklNaglowek(int cel, DateTime okresOd, DateTime okresDo, string kodUrzedu);
        void DeklOkresOd(DateTime okresOd);
        void DeklOkresDo(DateTime okresDo);
        void DeklCel(int cel);
        void DeklRok(int rok);
        void DeklKodUrzedu(string kodUrzedu);
        /// <summary>
        /// The third string means pesel in this six-argument form but nip in the seven-argument
        /// form below, which moves pesel to the end, so adding an argument changes what the third
        /// one is.
        /// </summary>
        void DeklPodmiotOsFiz(int numerPodmiotu, int typ, string pesel, string imiePierwsze, string nazwisko, string dataUrodzenia);
        void DeklPodmiotOsFiz(int numerPodmiotu, int typ, string nip, string imiePierwsze, string nazwisko, string dataUrodzenia, string pesel);
        void DeklPodmiotOsFiz(int numerPodmiotu, int typ, string pesel, string imiePierwsze, string nazwisko, DateTime dataUrodzenia);
        void DeklPodmiotOsNiefiz(int numerPodmiotu, int typ, string numerNip, string pelnaNazwa, string regon);
        void DeklPodmiotAdresPolski(int numerPodmiotu, string wojewodztwo, string powiat, string gmina, string ulica, string nrDomu, string nrLokalu, string miejscowosc, string kodPocztowy, string poczta);
        void DeklPodmiotAdresZagraniczny(int numerPodmiotu, string kodKraju, string kodPocztowy, string miejscowosc, string ulica, string nrDomu, string nrLokalu);
        /// <summary>
        /// An int argument binds exactly to the int overload, so no ambiguity arises between the
        /// decimal and double forms here.
        /// </summary>
        void DeklPozSzcz(string pozycja, string wartosc);
        void DeklPozSzcz(string pozycja, decimal wartosc);
        void DeklPozSzcz(string pozycja, double wartosc);
        void DeklPozSzcz(string pozycja, int wartosc);

        string DeklBlad();
        string DeklValiduj();

        /// <summary>
        /// DeklSave() returns a long, while DeklSave(long), DeklShow, DeklPodpisz, DeklSend and the
        /// Upo members take a long id.
        /// </summary>
        long DeklSave();
        void DeklSave(long id);
        void DeklShow(long id);
        string DeklWrite(long id, string nr_kontr);

        string DeklAsString(long id);
        string DeklSignedAsString(long id);

        void DeklPozSzczNew();
        /// <summary>
        /// DeklCertOpen returns an int in both forms; one has no arguments, the other takes a
        /// certificate file name and a password.
        /// </summary>
        int DeklCertOpen();
        int DeklCertOpen(string certificateFileName, string password);
        void DeklCertClose();
        void DeklPodpisz(long id);
        void DeklSend(long id);
        void DeklSendTest(long id);
        void DeklGetUpo(long id);
        void DeklGetUpoTest(long id);
        void ProcessUpo(long id, string upoXml);
        void ShowUpo(string refid);
        void DeklZalOrdZu(string powod);
        void DeklUsunZalaczniki();
        string GetPath(int i);
        void KratyPaletyInit(string s);
        void KratyPaletyOpen();
        void Kalkulacja_OBLKM(long id, bool b);
        void GetCurrentRec();
        void GridSetComboSelectMaster(string mappingName, string select);
        string Rtf2Txt(string rtf);
        /// <summary>
        /// As with any out parameter, tabl is always assigned before the method returns, even when
        /// the bool result is false, so callers should test the bool before using it.
        /// </summary>
        bool SqlReadRTF(int iTable, out object tabl);
        void OnlyString(bool b);
        /// <summary>
        /// rok_next, rokkal_next, mc_next and mckal_next share one parameter list (modul, x_rok,
        /// x_mc, move) and each returns an int.
        /// </summary>
        int rok_next(string modul, int x_rok, int x_mc, int move);
        int rokkal_next(string modul, int x_rok, int x_mc, int move);
        int mc_next(string modul, int x_rok, int x_mc, int move);
        int mckal_next(string modul, int x_rok, int x_mc, int move);
        void SetControlFocus(string name);
        void ReadNBPRateTable(string table);
        void ReadNBPRateTableMc(string table, int mc);
        void RapGrid(string rap);
        void MyCalendar(long id_terminarz);
        bool OpenDialog(string filter);
        /// <summary>
        /// A long alone selects the one-argument form; a string and a value select the two-argument
        /// form; adding a long id as a third argument reaches the three-argument form.
        /// </summary>
        void ZSINITO(string pole, object value, long id);
        void ZSINITO(string pole, object value);
        void ZSINITO(long id);
        void ZSINIT(long id);
        void ZSINIT(string s, object d);
        decimal ZSO(string opzd, string wzkon, string cpa);
        string real_name { get; }
        void CloseForm();
        void KratyPolacz(string s);
        void KadryPrzegl();
        string GetValueC(string objectName);
        bool PanelFind(string panelName);
        void LoadDT(string tabela, string poleSL, string[] indices);
        void RefreshDTV();
        /// <summary>
        /// XlsToPg takes a sheet number, while CsvToPg takes a separator; otherwise the trailing
        /// parameters match.
        /// </summary>
        void XlsToPg(string filename, int sheetNo, string keyT, string formatdat, int encoding, bool changeName, string nameTyp);
        int PathXlsOpen(string path);
        int PathXlsOpenOpcje(string path);
        string XlsSheetName(int noSheet);
        void XlsSetDateColumns(string columns);
        void Stop(bool b);
        int XlsSheet(int noSheet);
        void XlsSetNumberColumns(string columns);
        void XlsClose();
        /// <summary>
        /// XlsRead takes only row and column, with no workbook or sheet argument, so it reads
        /// whatever state PathXlsOpen, XlsOpen and XlsSheet left in place.
        /// </summary>
        object XlsRead(int row, int col);
        void ShowSolar(object d);
        int XlsColumnCount();
        int XlsRowCount();
        string ReplSelect(int iTable, string tabl, string mypole);
        void ReloadComboDataSel(string name, string select);
        void ReloadPermissions(string objectName);
        void RefreshRecordKorekta(long id);
        bool insertKropki { get; }
        void SetProperty(string objectName, string nameProperty, string valueProperty);
        void DTVSort(string key);
        void MoveObiectPanel(string s1, string s2, string s3);
        void SetCursor(int i, string title, string text, int icon);
        /// <summary>
        /// The CsvToDtv overloads grow by appending encoding and then a bool; CsvToDtvTyp adds
        /// changeName and nameTyp instead.
        /// </summary>
        void CsvToDtvTyp(string filename, string separator, string keyT, string formatdat, int encoding, bool changeName, string nameTyp);
        void CsvToDtv(string filename, string separator, string keyT, string formatdat);
        void CsvToDtv(string filename, string separator, string keyT, string formatdat, int encoding);
        void CsvToDtv(string filename, string separator, string keyT, string formatdat, int encoding, bool b);
        /// <summary>
        /// DTVAdd and DTVAddC take the row values as params object[], so the number and types of
        /// values are not checked at compile time.
        /// </summary>
        void DTVAdd(string keyT, string keyV, params object[] values);
        void DTVAddC(string keyT, string keyV, params object[] values);
        void DrawStringMaster(string s, string tfont, string color, int x, int y, int align);
        void RunAlgorAv(string name, int number);
        string DTVReadKeyV(string keyT, int i);
        string DTVReadKeyV(string keyT, object d, int i, string o, object v);
        object DTVTabl(string keyT, string keyV);
        object DTVTabl2(string keyT, string keyV);
        void DTVSum(string keyT1, string keyT2, string keyV2);
        void DTVSum(string keyT1, string keyT2, string keyV2, string s);
        void DTVSum(string keyT1, string keyT2, string keyV2, int i1, string s, int i2);
        /// <summary>
        /// The DtvToCsv overloads drop trailing arguments in turn, sep_numeric first and then
        /// encoding.
        /// </summary>
        void DtvToCsv(string filename, string separator, string keyT, string formatdat, int encoding, string sep_numeric);
        void DtvToCsv(string filename, string separator, string keyT, string formatdat, int encoding);
        void DtvToCsv(string filename, string separator, string keyT, string formatdat);
        void DTVAddTabl(string keyT1, string keyT2, string keyV2);
        void DTVCopy(string keyT1, string keyT2, int i);
        object GetDTP(string tabela, object pole, params string[] mappingNames);
        string SpecPanelName { get; }
        void ComboRokMc(bool comboRokMc);
        void ComboRokMc2(bool comboRokMc);
        void ComboRokMc2(bool comboRokMc, int comboRokMcDelta);
        /// <summary>
        /// SqlSorti and SqlSortiDict mirror each other overload for overload; an int first argument
        /// selects the forms with an explicit table number, and startAlg is the optional trailing
        /// int.
        /// </summary>
        void SqlSorti(string tabl, object fieldOrderBy, object stepKumul);
        void SqlSorti(string tabl, object fieldOrderBy, object stepKumul, int startAlg);
        void SqlSorti(int iTable, string tabl, object fieldOrderBy, object stepKumul, int startAlg);
        void SqlSorti(int iTable, string tabl, object fieldOrderBy, object stepKumul);
        void SqlSortiDict(string tabl, object fieldOrderBy, object stepKumul);
        void SqlSortiDict(string tabl, object fieldOrderBy, object stepKumul, int startAlg);
        void SqlSortiDict(int iTable, string tabl, object fieldOrderBy, object stepKumul, int startAlg);
        void SqlSortiDict(int iTable, string tabl, object fieldOrderBy, object stepKumul);
        long id_users_mc { get; }
        void DodajZmienna(string name, object value);
        void PanelAdd();
        void PanelAdd(string panelName);
        void RtfEdytor();
        void HarmPL4Kolor(string nameKolor);
        void TextColumns(params object[] values);
        object cb_rok { get; }
        string idfirm { get; }
        object cb_mc { get; }
        object ReadCombo(string name);
        /// <summary>
        /// These short properties widen implicitly to int, but int values need an explicit cast to
        /// be compared or stored as short.
        /// </summary>
        short rokKal { get; }
        short rokM { get; }
        short mcKal { get; }
        short rok { get; }
        short mc { get; }
        string Combo { get; }
        object ReadFieldSingle(string panelName, string fieldName);
        void PrintFileAnnex(long id);
        void DeleteFileAnnex();
        void WorkMail();
        void WebHtml();
        int DTVCount(string name);
        void WebHtmlRead();
        void WebHtmlWrite();
        void SendMailOdp();
        /// <summary>
        /// result is one of only two settable properties, so it is the one value here that callers
        /// can both read and write through the interface.
        /// </summary>
        bool result { get; set; }
        void PanelSave();
        void PanelSave(string name);
        void PanelBeginEdit();
        bool IsVarNoEmpty(string zm);
        void ShowPanel(string panelName, string destField);
        /// <summary>
        /// Unlike the ReadField* members that return object[], this one returns string[].
        /// </summary>
        string[] ReadFieldToString(params string[] fields);
        string PanelName();
        void GridRefreshForm(string formText, string gridName);
        /// <summary>
        /// The two overloads name their long parameter differently, idSlBank here and id_sl_bank
        /// below, so a named argument has to use the name of the overload it targets.
        /// </summary>
        bool BankImportTxt(string filePath, long idSlBank);
        bool BankImportTxt(string filePath, long id_sl_bank, int encoding);
        int CsvToPg(string filename, string separator, string keyT, string formatdat, int encoding, bool changeName, string nameTyp);
        void FontRow(string format, string fontName, int fontSize, int fontStyle);
        /// <summary>
        /// TxtWriteLn, TxtWrite(string) and TxtSave(path, fileName) pass no file number, while the
        /// longer TxtWrite and TxtSave overloads take an int file number first.
        /// </summary>
        void TxtWriteLn(string line);
        void TxtSave(string path, string fileName);
        void TxtSave(int nrPliku, string path, string fileName, string extension, int encoding);
        void TxtWrite(string text);
        void TxtWrite(int nrPliku, string text, string sub1, string sub2);
        void TxtOpen();
        void PanelEdycja(string panelName, bool insert, bool update, bool delete);
        void Edycja(bool insert, bool update, bool delete);
        void RefreshPictureBox(string panelName);
        /// <summary>
        /// Both GridSelect overloads take only strings; passing eight arguments selects the panel
        /// form, which shifts every clause one place to the right.
        /// </summary>
        void GridSelect(string select, string from, string where, string groupBy, string having, string union, string orderBy);
        void GridSelect(string panelName, string select, string from, string where, string groupBy, string having, string union, string orderBy);
        int CountCP(int master);
        void OpenKropki();
        bool IsNew();
        /// <summary>
        /// S_WRITE, AB_READ and AB_READ_WRITE share one parameter list, so only the name selects
        /// the operation.
        /// </summary>
        void S_WRITE(int rok, int _mc, int idKaUmowy, int idPlListy, int lpMax);
        void AB_READ(int rok, int _mc, int idKaUmowy, int idPlListy, int lpMax);
        void AB_READ_WRITE(int rok, int _mc, int idKaUmowy, int idPlListy, int lpMax);
        void PainterParamsClear();
        void OpenSpec(string par);
        void SetControlText(string name, string text);
        bool IsPanelLocked();
        void DrawRectangle(string color, int width, int x1, int y1, int x2, int y2);
        void FocusPanel(string panelName);
        void ReadOnlyColumn(string fieldName, bool readOnly);
        void HideColumnET(string[] columns, bool[] hide);
        void GridRefreshMyForm(string name);
        void GridRefreshMyForm(string name, long id);
        void PictureSize(int width, int height);
        void MyMapsOblicz();
        void MyMapsDruk();
        void ObliczZgrzewane(bool b);
        void ObliczKrateMate(bool b);
        void MyMapsView();
        void MyMapsInit(bool b);
        void MyMapsViewSpec();
        void PanelPrzepiszPole(string field1, string field2);
        bool IsEdit();
        object ReadFieldText(params string[] fields);
        /// <summary>
        /// T is inferred from the argument; this generic ShowT is distinct from the six-argument
        /// ShowT further down, which returns an int.
        /// </summary>
        void ShowT<T>(T value);
        void PanelSetCurrentCell(string panelName, string mappingName);
        void PanelSetCurrentCell(string mappingName);
        void MyPictureBox();
        /// <summary>
        /// SqlBegin and SqlCommit take no arguments, so they act on engine-held state.
        /// </summary>
        void SqlBegin();
        void SqlCommit();
        void GradRectangle(string color1, string color2, int x1, int y1, int x2, int y2, int mode, int style);
        void Harm_Refresh();
        /// <summary>
        /// RMKalArchiw, RMArchiw, RMArchiw2 and RmKalArchiwDop differ in case and suffix; C# names
        /// are case-sensitive, so each is a separate member.
        /// </summary>
        bool RMKalArchiw(string modul, int x_rok, int x_mc);
        bool RMArchiw(string modul, int x_rok, int x_mc);
        void ReloadComboData(string panelName, string name);
        void ReloadComboData(string name);
        void DTVRemove(string name);
        void DTVRemove(string name, string s);
        void ObjectText(string objectName, string text);
        void ObjectText(string objectName, string text, string dataType, int prec, int scale);
        void ObjectText(string panelName, string objectName, string text, string dataType, int prec, int scale);
        void ObjectVisible(string objectName, bool visible);
        void ObjectVisible(string panelName, string objectName, bool visible);
        void RefreshPcBox();
        object ReadCP(int i, int j, params string[] fields);
        int PosCP(int i);
        /// <summary>
        /// The second WARS overload only appends availableOperators; equal, lessThen and
        /// greaterThen are object, so any type compiles there.
        /// </summary>
        void WARS(string cellType, int maxLength, int numLength, int dotLength, string choiceList, int dropDownStyle, string maskEdit, string varName, string fieldName, string parName, int widocznosc, string tytul, string foreColor, string backColor1, string backColor2, int gradientStyle, string oper, object equal, object lessThen, object greaterThen);
        void WARS(string cellType, int maxLength, int numLength, int dotLength, string choiceList, int dropDownStyle, string maskEdit, string varName, string fieldName, string parName, int widocznosc, string tytul, string foreColor, string backColor1, string backColor2, int gradientStyle, string oper, object equal, object lessThen, object greaterThen, string availableOperators);
        /// <summary>
        /// GridBegUpd and GridEndUpd take no arguments, so they can only act on engine state.
        /// </summary>
        void GridBegUpd();
        void GridEndUpd();
        /// <summary>
        /// T is inferred from value, so value types are passed without boxing; the format is a
        /// plain string.
        /// </summary>
        string Format<T>(T value, string format);
        object ViewerSum(string sumy);
        void DrawString(string s, string tfont, string color, int x, int y, int i);
        void SaveView(string name, object value);
        void DynamicLabelSelect(string mappingName);
        void GridSetColClass(string mappingName, string colClass);
        string MasterPanelName();
        void GridSetComboSelectPanel(string panelName, string mappingName);
        void GridSetComboSelectPanel(string panelName, string mappingName, string select);
        void GridSetComboSelectMyForm(string panel, string mappingName);
        void RapOwner(string raportName);
        /// <summary>
        /// SaveView stores a single object, while ReadView hands back object[], so the two types do
        /// not match.
        /// </summary>
        object[] ReadView(string name);
        string IdFirm();
        void HideTabs(string tabsName, bool hide);
        object[] ReadFieldPanel(params string[] fields);
        void RefreshCounters(string panelName);
        void RefreshCounters();
        object[] ReadFieldMasterMaster(params string[] fields);
        object[] ReadFieldMasterMaster2(params string[] fields);
        void DrawLine(string color, int width, int x1, int y1, int x2, int y2);
        void SetPanelSize(int width, int height);
        void GridSetComboSelect(string select);
        void GridSetComboSelect(string mappingName, string select);
        string ReplaceT(string s, string t1, string t2);
        bool EqualsT(string s, string st, string c, string ct);
        string ReplaceTEmpty(string s, string t1, string t2);
        void TextColumn(string mappingName, string tekst);
        void WidthColumn(string mappingName, int width);
        void GridSetColClass(string mappingName, string cellType, bool editable);
        object DTVRead(string s1, string s2, int i);
        void DTVSqlLoad(string keyT, int pv);
        void DTVSqlLoad(string keyT, int pt, int pv);
        void DTVSqlLoad(int iTable, string keyT, int pt, int pv);
        object ReadFieldOld(params string[] name);
        void HideColumn(string mappingName, bool hide);
        void HideColumn(string panelName, string mappingName, bool hide);
        int LengthText(string s, string fontName, int fontSize, int fontStyle);
        void DruSel();
        void Draw(params object[] values);
        void DrawY(params object[] values);
        void ShowBody(long id);
        void GetMailInit();
        void GridFirstRec();
        void GridFirstRec(string panelName);
        /// <summary>
        /// A call with only a panel name binds here with an empty params array; GridRecordSeek("p",
        /// 5) binds to the (string, long) overload because 5 widens to long.
        /// </summary>
        void GridRecordSeek(string panelName, params string[] fieldsAndValues);
        void GridRecordSeek(long id);
        void GridRecordSeek(string panelName, long id);
        /// <summary>
        /// SqlRead, SqlReadRTF and SqlReadDict all return bool with an out object, so callers must
        /// cast tabl to use it.
        /// </summary>
        bool SqlRead(out object tabl);
        bool SqlRead(int iTable, out object tabl);
        void ProcesStart_PSQL(string directory, string command);
        void ProcesStart_PG_DUMP(string directory, string argument, string pathfile);
        void EditFileAnnex(long idFileAnnex, string nazwa, bool readOnly);
        object[] ReadSelect(int tab);
        void HideButton(string name, bool hide);
        void HideButton(string panelName, string name, bool hide);
        /// <summary>
        /// A long second argument selects the single-id refresh and a string selects the ids form;
        /// an int widens to long and binds to the id form.
        /// </summary>
        void GridRefresh(string gridName);
        void GridRefresh(string gridName, long id);
        void GridRefresh(string gridName, string ids);
        /// <summary>
        /// With an int fourth argument only, ShowM binds to the icon form; with two extra ints, to
        /// the left/top form; with three, to the icon-then-position form.
        /// </summary>
        int ShowM(string message, string title, int button);
        int ShowM(string message, string title, int button, int left, int top);
        int ShowM(string message, string title, int button, int icon);
        int ShowM(string message, string title, int button, int icon, int left, int top);
        int ShowT(string message, string title, string[] buttonTexts, int left, int top, int icon);
        void ProgressStart();
        void ProgressStop();
        /// <summary>
        /// SqlAddParameter infers T from the value, but SqlAddParameterT takes the value as object,
        /// so T cannot be inferred and must be written, as in SqlAddParameterT&lt;int&gt;("p", v).
        /// </summary>
        void SqlAddParameter<T>(string parameterName, T parameterValue);
        void SqlAddParameterT<T>(string parameterName, object parameterValue);
        object[] ReadField(params string[] fields);
        bool IsNewRecord();
        bool IsSelect { get; }
        string TYTUL_ZAKLADKI { get; }
        object[] ReadFieldMaster(params string[] field);
        object[] ReadFieldMaster2(params string[] field);
        object GetValue(string field);
        void SetValue(string field, string value);
        void SetValue(string panelName, string objectName, string text);
        string Zaszyfruj(string value);
        string Odszyfruj(string value);
        /// <summary>
        /// SaveField("a", 1) binds to the (string, object) form because string is a better match
        /// than object; four or more arguments go to the params form.
        /// </summary>
        void SaveField(string fieldName, object value);
        void SaveField(params object[] fieldsAndValues);
        int RecCount();
        object[] ReadField2(params string[] fielda);
        string GridSelRow();
        void SqlOpenDml();
        void SendMailDal();
        void GridAction(string oGrid, string oSql, string selectT);
        void CloseSpec();
        string GetPath(string name);
        bool ExistsFile(string fileName);
        void OpenFile(string fileName);
        bool RunExe(string pathfile, string arg, bool hide, bool wait);
        bool Haslo2();
        /// <summary>
        /// SearchNipRegonBank takes an array of identifiers, CheckNipRegonBank a single one plus an
        /// account number; both take a DateTime date.
        /// </summary>
        string SearchNipRegonBank(string type, string[] idents, DateTime date);
        string CheckNipRegonBank(string type, string ident, string bankAccount, DateTime date);
        /// <summary>
        /// LargeObjectWrite returns bool and takes a compression flag and an overwrite flag;
        /// LargeObjectShow and LargeObjectSave take an int kopia instead.
        /// </summary>
        bool LargeObjectWrite(string name_table, long id_table, string pathFileName, bool kompresja, string opis, bool overwrite);
        void LargeObjectShow(string name_table, long id_table, string opis, int kopia);
        void LargeObjectSave(string name_table, long id_table, string opis, int kopia, bool kompresja);
        string IsRowLocked();
        string nazFormatki { get; }
        string KropkiField { get; set; }
        string osoba { get; }
        int ksiegi { get; }
        void ClearMail();
        /// <summary>
        /// The one-argument form passes only aItem; the two-argument form adds aName first.
        /// </summary>
        void RunAlgor(int aItem);
        void RunAlgor(string aName, int aItem);
        void PicturePanel1();
        void ViewFileAnnex(long idFileAnnex);

        void GetMailRun();
        void AddNewUser();
        void SendMailInit();
        void SendMailNew();
        void SendMailDalInit();
        void SendMailDalNew();
        void SendMailOdpInit();
        void SendMailOdpNew();
        void SendMailRun();
        void ShowFileAnnex(long value);
        void FindFileAnnex();
        void MakeScanAnnex();
        bool GetCheckBoxValue(string name);
        void SaveFileAnnex(string nazwa, bool readOnly);
        void EnableColumn(string fieldName, bool enable);
        int XlsOpen(int sheetNo);
        void KratyPaczkiDel1();
        void KratyPaczkiIle1();
        void KratyPaczkiInit();
        void KratyPaczkiOpen();
        void KratyPaczkiUtw1();
        /// <summary>
        /// PathDbfToDtv takes a path where DbfToDtv takes pathfile, and adds a trailing changeName
        /// flag; both return int.
        /// </summary>
        int DbfToDtv(string pathfile, string keyT, int rodzaj_tabeli, int encoding, string formatdat, string rrmmDbf, string orderBy, string where);
        bool ExportDBF(string tName, string filePath);
        int PathDbfToDtv(string path, string keyT, int rodzaj_tabeli, int encoding, string formatdat, string rrmmDbf, string orderBy, string where, bool changeName);
        void OpenExcel(string pathName, string rewers, string param);
        string GridSelRow(string panelName);
        void OpenTab(string par);
        void WriteEdit(string field, string value);
        void EditIsEdit(string field, bool isEdit);
        void Edytuj(bool isEdit);
        void ZSPWAL(string opz, string nkon, string cpa, int o1, string ko1, int o2, string ko2);
        void CheckRTF();
        void SelectedTextComboData(string panelName, string name, string text);
        object GetToolStripValue(string panelName, string field);
        void SetToolStripIndex(int indexToolStrip, int oldIndexStream, int newIndexStream);
        /// <summary>
        /// A two-argument call binds to this form with p as the name; adding a panel name first
        /// selects the three-argument form.
        /// </summary>
        void SetToolStripValue(string p, object value);
        void SetToolStripValue(string panelName, string p, object value);
        void ReadOnlyColumnPanel(string panelName, bool readOnly, string mappingNameTab);
        void EnableColumnPanel(string panelName, bool readOnly, string mappingNameTab);
        void RestoreParameterA(string panelName, string mappingNameTab, string paramName);
        void PainterParamsClear(string panelName);
        void RefreshPcBox(string panelName);
        void DrawLinePanel(string panelName, string color, int width, int x1, int y1, int x2, int y2);
        string GridSelRowField(string panelName, string fieldName);
        /// <summary>
        /// ReadSelectDict returns a typed IDictionary, but SqlReadDict still returns its row
        /// through out object, so that row must be cast.
        /// </summary>
        System.Collections.Generic.IDictionary<string, object> ReadSelectDict(int tab);
        bool SqlReadDict(int iTable, out object tabl);
        void GridDeleteRek(string panelName, object[] values);
        void ToolStripDateCreate(string toolName, string dateName, string tytul);

        /// <summary>
        /// T is inferred from the document argument and must derive from PefDocumentBase; the
        /// broker, client credentials and prodServer flag are passed on every Pef* call, with no
        /// session object.
        /// </summary>
        System.Collections.Generic.Dictionary<string, string> PefDocumentSend<T>(QualaTro.Algor.EFaktura.PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer, T document) where T : QualaTro.Algor.EFaktura.PefDocumentBase;
        /// <summary>
        /// T appears only in the return type, so it cannot be inferred and must be written at the
        /// call, as in PefDocumentGet&lt;SomeDocument&gt;(...).
        /// </summary>
        T PefDocumentGet<T>(QualaTro.Algor.EFaktura.PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer, string documentId) where T : QualaTro.Algor.EFaktura.PefDocumentBase;
        System.Collections.Generic.Dictionary<string, string> PefGetMessages(QualaTro.Algor.EFaktura.PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer);
        bool PefDocumentReadConfirmation(QualaTro.Algor.EFaktura.PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer, string documentId);
        bool PefDeleteMessage(QualaTro.Algor.EFaktura.PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer, string messageId);


        void AddPairComboBox(string minCombo, string maxCombo);
        void Test(int type);
        void ChangeUI(string function, object parameter);
        void ExportReportCsv();
        void ExportReportExcel();
        void LoadMeasurements(string user);
        /// <summary>
        /// The default value 0 is baked into each call at compile time from the declaration the
        /// caller sees, so a call through this interface gets 0 even if an implementing class
        /// declares another default.
        /// </summary>
        void ShowPhotos(int parent = 0);
        /// <summary>
        /// These accessors hand back interface types, so callers depend only on IWeightingPanel,
        /// IPrinter, IFolderController, ISpreadsheetGenerator and IEditor, not on concrete classes.
        /// </summary>
        IWeightingPanel CreateWeightPanel();
        bool IsTelbetix { get; }
        IPrinter GetPrinter();
        IFolderController GetFolderController();
        ISpreadsheetGenerator GetSpreadsheetGenerator();
        IEditor GetEditor();
        /// <summary>
        /// Compared with RMKalArchiw, this member adds an int ksiegi argument and shortens the
        /// module parameter to mod.
        /// </summary>
        bool RmKalArchiwDop(string mod, int rKal, int mcKal, int ksiegi);
    }
}
