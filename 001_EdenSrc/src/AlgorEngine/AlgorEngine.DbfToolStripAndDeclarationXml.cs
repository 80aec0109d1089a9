/*
 * Exposes a flat set of script-callable members on the engine and hands almost all of the work to
 * static helper classes. Each call passes along either the whole runtime, its current ControlPanel
 * or its Owner, depending on what the helper needs. Most properties read shared state from one of
 * two places: the runtime's named variable store, or the owner form's view, whose keys start with
 * a colon. The insertKropki property also writes to that variable store, so reading it changes
 * what the next read returns.
 */
using System;
using Eden.Src.AlgorRuntime;
using Eden.Src.AlgorEngine;
using QualaTro.Algor;
using linqExt = System.Linq.Enumerable;

namespace Eden.Src.AlgorEngine
{
    public partial class AlgorEngine : IAlgorEngine
    {
        //########################################################################
        // 0
        //########################################################################
        // Operacje na plikach bazy danych
        //========================================================================
        public int DbfToDtv(string pathfile, string keyT, int rodzaj_tabeli, int encoding, string formatdat, string rrmmDbf, string orderBy, string where) { return DbfHelper.DbfToDtv(runtime, pathfile, keyT, rodzaj_tabeli, encoding, formatdat, rrmmDbf, orderBy, where); }

        /// <summary>
        /// Unlike DbfToDtv, the export gets no runtime, so it works only from the table name and
        /// target path.
        /// </summary>
        public bool ExportDBF(string tName, string filePath) { return DbfHelper.ExportDBF(tName, filePath); }

        /// <summary>
        /// Takes the same arguments as DbfToDtv plus changeName, and passes back the helper's
        /// integer result unchanged.
        /// </summary>
        public int PathDbfToDtv(string path, string keyT, int rodzaj_tabeli, int encoding, string formatdat, string rrmmDbf, string orderBy, string where, bool changeName) { return DbfHelper.PathDbfToDtv(runtime, path, keyT, rodzaj_tabeli, encoding, formatdat, rrmmDbf, orderBy, where, changeName); }



        //########################################################################
        // 1
        //########################################################################
        // Operacje na panelach firmy
        //========================================================================
        public void SetToolStripValue(string p, object value) { ControlPanelHelper.SetToolStripValue(runtime.ControlPanel, p, value); }

        /// <summary>
        /// This overload resolves the panel by name through runtime.Owner, while the two-argument
        /// version always targets the current runtime.ControlPanel.
        /// </summary>
        public void SetToolStripValue(String panelName, string p, object value) { ControlPanelHelper.SetToolStripValue(runtime.Owner, panelName, p, value); }

        public void ToolStripDateCreate(string toolName, string dateName, string tytul) { ControlPanelHelper.ToolStripDateCreate(runtime.ControlPanel, toolName, dateName, tytul); }

        /// <summary>
        /// Both column methods receive the whole runtime rather than one panel, and they forward
        /// their arguments unchanged.
        /// </summary>
        public void ReadOnlyColumnPanel(String panelName, bool readOnly, String mappingNameTab) { ControlPanelHelper.ReadOnlyColumnPanel(runtime, panelName, readOnly, mappingNameTab); }

        public void EnableColumnPanel(String panelName, bool readOnly, String mappingNameTab) { ControlPanelHelper.EnableColumnPanel(runtime, panelName, readOnly, mappingNameTab); }
        public void RestoreParameterA(String panelName, string mappingNameTab, string paramName) { ControlPanelHelper.RestoreParameterA(runtime, panelName, mappingNameTab, paramName); }

        /// <summary>
        /// Clearing painter parameters is handled by PictureBoxHelper, which looks up the panel by
        /// name through the owner.
        /// </summary>
        public void PainterParamsClear(String panelName) { PictureBoxHelper.PainterParamsClear(runtime.Owner, panelName); }

        public void RefreshPcBox(String panelName) { ControlPanelHelper.RefreshPcBox(runtime.ControlPanel, panelName); }

        public void DrawLinePanel(string panelName, string color, int width, int x1, int y1, int x2, int y2) { PictureBoxHelper.DrawLinePanel(runtime, panelName, color, width, x1, y1, x2, y2); }

        public string GridSelRowField(string panelName, string fieldName) { return ControlPanelHelper.GridSelRowField(runtime.Owner, panelName, fieldName); }


        ////########################################################################
        // 3
        //========================================================================
        public string raportIdent { get { return runtime.GetVariableValue("raportIdent"); } }

        public object TXHR11WDATA1 { get { throw new NotImplementedException("Ta funkcja nie jest jeszcze zaimplementowana"); } }
        public object TXHR11WDATA2 { get { throw new NotImplementedException("Ta funkcja nie jest jeszcze zaimplementowana"); } }
        public object TXHR11WDATA3 { get { throw new NotImplementedException("Ta funkcja nie jest jeszcze zaimplementowana"); } }

        /// <summary>
        /// Works on the current control panel only; no argument selects another panel.
        /// </summary>
        public void CheckRTF() { RtfHelper.CheckRTF(runtime.ControlPanel); }

        /// <summary>
        /// Comes from the runtime's AName rather than from the variable store.
        /// </summary>
        public string raportShort { get { return runtime.AName; } }

        /// <summary>
        /// Reads a runtime variable by its exact key and converts it implicitly to the declared
        /// type; the key string must match the name the script stored.
        /// </summary>
        public int rokc { get { return runtime.GetVariableValue("rokc"); } }

        public int rokKalc { get { return runtime.GetVariableValue("rokKalc"); } }

        public int ksiegic { get { return runtime.GetVariableValue("ksiegic"); } }

        public string MyOpenFile { get { return runtime.GetVariableValue("MyOpenFile"); } }

        public int rokd { get { return runtime.GetVariableValue("rokd"); } }

        public int ksiegid { get { return runtime.GetVariableValue("ksiegid"); } }

        public string MyFile { get { return runtime.GetVariableValue("MyFile"); } }

        /// <summary>
        /// Reads from the owner form's view instead of the runtime variables; the leading colon is
        /// part of the key passed to ReadView.
        /// </summary>
        public string real_name { get { return (string)FormInterviewHelper.ReadView(runtime.Owner, ":real_name"); } }

        /// <summary>
        /// A one-shot flag: the read returns whether the stored value equals true, then stores
        /// false. If a script sets it to true, the first read returns true and the second returns
        /// false. Any value other than true reads as false.
        /// </summary>
        public bool insertKropki { get { bool tmp = runtime.GetVariableValue("insertKropki") == true; runtime.SetVariableValue("insertKropki", false); return tmp; } }





		// 4
		public string SpecPanelName { get { return runtime.GetVariableValue("SpecPanelName"); } }

        // 5
        public string DirectoryName { get { return runtime.GetVariableValue("DirectoryName"); } }

        public string FileName { get { return runtime.GetVariableValue("FileName"); } }






        // 6
		public void MoveFile(string filePath1, string filePath2) { IOHelper.MoveFile(filePath1, filePath2); }


        // 7
        // 8
        public void CloseTab(string panelName) { ControlPanelHelper.CloseTab(runtime.Owner, panelName); }
        /// <summary>
        /// The view value is cast to long; the casts on the other view properties below likewise
        /// fix the type each caller receives.
        /// </summary>
        public long id_users_mc { get { return (long)FormInterviewHelper.ReadView(runtime.Owner, ":id_users_mc"); } }

        // 20
        public object cb_rok { get { return runtime.GetVariableValue("cb_rok"); } }

        /// <summary>
        /// Taken from the static CompanyDataProvider, so it does not depend on this engine's
        /// runtime.
        /// </summary>
        public string idfirm { get { return Eden.Src.Utils.CompanyDataProvider.IdFirm; } }

        public object cb_mc { get { return runtime.GetVariableValue("cb_mc"); } }

        /// <summary>
        /// These year and month values come from the owner form's view and are returned as short.
        /// </summary>
        public short rokKal { get { return (short)FormInterviewHelper.ReadView(runtime.Owner, ":rokKal"); } }

        public short rokM { get { return (short)FormInterviewHelper.ReadView(runtime.Owner, ":rokM"); } }

        public short mcKal { get { return (short)FormInterviewHelper.ReadView(runtime.Owner, ":mcKal"); } }

        public short rok { get { return (short)FormInterviewHelper.ReadView(runtime.Owner, ":rok"); } }

        public short mc { get { return (short)FormInterviewHelper.ReadView(runtime.Owner, ":mc"); } }

        public string Combo { get { return runtime.GetVariableValue("Combo"); } }

        /// <summary>
        /// Goes through the engine's own GetVariable and SetVariable methods instead of calling the
        /// runtime directly.
        /// </summary>
        public bool result { set { SetVariable("result", value); } get { return GetVariable("result"); } }

        /// <summary>
        /// The setter is private, so only code inside this class can change the flag; the getter
        /// treats any stored value other than true as false.
        /// </summary>
        public bool IsSelect { get { return runtime.GetVariableValue("IsSelect") == true; } private set { runtime.SetVariableValue("IsSelect", value); } }

        public string TYTUL_ZAKLADKI { get { return (string)FormInterviewHelper.ReadView(runtime.Owner, ":TYTUL_ZAKLADKI"); } }

        /// <summary>
        /// A read-write pass-through to the variable named KropkiField.
        /// </summary>
        public string KropkiField { get { return GetVariable("KropkiField"); } set { SetVariable("KropkiField", value); } }

        // 9

        public object GetToolStripValue(string panelName, string field)
        {
            // Counterpart to SetToolStripValue with a panel name: both find the panel through
            // runtime.Owner.
            return ControlPanelHelper.GetToolStripValue(runtime.Owner, panelName, field);
        }

        public void SetToolStripIndex(int indexToolStrip, int oldIndexStream, int newIndexStream)
        {
            // Acts on the current control panel; the helper receives the three indexes unchanged.
            ControlPanelHelper.SetToolStripIndex(runtime.ControlPanel, indexToolStrip, oldIndexStream, newIndexStream);
        }

        public string osoba
        {
            // Unlike the other view properties, this one has no explicit cast; the value is
            // converted to string on return.
            get { return FormInterviewHelper.ReadView(runtime.Owner, ":osoba"); }
        }




        //########################################################################
        // 10 Operacje na plikach EXCEL
        //========================================================================
        public int XlsOpen(int sheetNo)
        {
            string tabName = "";

            // Forwards the sheet number with the runtime and returns the helper's integer result.
            return XlsHelper.XlsOpen(runtime, sheetNo, tabName);
        }


        //########################################################################
        // 11 Operacje na plikach MS Word
        //========================================================================
        public void WordReplaceShow(string fullPath, string select, long id, string panelName, string parRaport)
        {
            // Forwards to the PanelName variant of the helper and supplies runtime.Owner so it can
            // reach the named panel.
            DocHelper.WordReplaceShowPanelName(runtime.Owner, fullPath, select, id, panelName, parRaport);
        }

        public void WordReplaceShowT(string fullPath, string select, Int64[] ids)
        {
            // Enumerable.ToList copies the array into a list for the helper; a null ids argument
            // throws ArgumentNullException here.
            DocHelper.WordReplaceShowT(fullPath, select, linqExt.ToList(ids));
        }






        /// <summary>
        /// Returned as int without an explicit cast.
        /// </summary>
        public int ksiegi { get { return FormInterviewHelper.ReadView(runtime.Owner, ":ksiegi"); } }




        //########################################################################
        // 13 Funkcje uzywane do tworzenia deklaracji VAT, wysylania do VAT, pobierania UPO
        //========================================================================
        // 13.1
        public void DeklaracjeWriteXml(long id)
        {
            // The declaration methods below each take the declaration's id. Most also pass the
            // current control panel.
            DeklaracjeHelper.WriteXml(runtime.ControlPanel, id);
        }
        // 13.2
        public void DeklaracjeShowXml(long id)
        {
            DeklaracjeHelper.ShowXml(runtime.ControlPanel, id);
        }
        // 13.3
        public void DeklaracjeShowSignedXml(long id)
        {
            DeklaracjeHelper.ShowSignedXml(runtime.ControlPanel, id);
        }
        // 13.4
        public void DeklaracjeSign(long id)
        {
            DeklaracjeHelper.Sign(runtime.ControlPanel, id);
        }
        // 13.5
        public void DeklaracjeAppendSign(long id)
        {
            DeklaracjeHelper.AppendSign(runtime.ControlPanel, id);
        }
        // 13.6
        public void DeklaracjeDeleteSign(long id)
        {
            DeklaracjeHelper.DeleteSign(runtime.ControlPanel, id);
        }
        // 13.7
        public void DeklaracjeTestSend(long id)
        {
            DeklaracjeHelper.TestSend(runtime.ControlPanel, id);
        }
        // 13.8
        public void DeklaracjeTestGetUpo(long id)
        {
            // The two UPO retrieval calls, test and production, pass only the id and no panel.
            DeklaracjeHelper.TestGetUpo(id);

        }
        // 13.9
        public void DeklaracjeProdSend(long id)
        {
            DeklaracjeHelper.ProdSend(runtime.ControlPanel, id);

        }
        // 13.10
        public void DeklaracjeProdGetUpo(long id)
        {
            DeklaracjeHelper.ProdGetUpo(id);
        }

        //########################################################################
        // 14 Operacje na panelach firmy
        //========================================================================
        public void HideColumnPanel(string panelName, bool hide, string[] mappingNameT)
        {
            ControlPanelHelper.HideColumnPanel(runtime.Owner, panelName, hide, mappingNameT);
        }
        public void HideColumnPanel(string panelName, bool hide, object[] mappingNameT)
        {
            // Turns an object array into strings with Cast and then calls the string[] overload.
            // For example, {"A","B"} becomes new string[]{"A","B"}. A null element stays null, but
            // a non-string element throws InvalidCastException when ToArray enumerates it.
            HideColumnPanel(panelName, hide, linqExt.ToArray(linqExt.Cast<string>(mappingNameT)));
        }



        //########################################################################
        // 15 Operacje na panelach Folder
        //========================================================================
        public void AnyUserPanel(string panelName) { ControlPanelHelper.AnyUserPanel(runtime.Owner, panelName); }






        //########################################################################
        // 17
        //========================================================================
        public bool RunUrl(string pathfile, string arg, bool hide, bool wait)
        {
            // Returns the helper's bool, with the hide and wait flags passed unchanged.
            return IOHelper.RunUrl(pathfile, arg, hide, wait);
        }



        //########################################################################
        // 18
        //========================================================================
        public void PdfBarCode(string nameField, float wsp_x, float wsp_y, float size_h)
        {
            // The field name and the float position and size are forwarded to the current control
            // panel.
            ControlPanelHelper.PdfBarCode(runtime.ControlPanel, nameField, wsp_x, wsp_y, size_h);
        }

        public void ShowImageKadry()
        {
            PictureBoxHelper.ShowImageKadry(runtime.ControlPanel);
        }

        //########################################################################
        // 19 BIR
        //========================================================================
        public string[] BirSearchNip(string nip)
        {
            // Keeps only the Values of the collection the helper returns and drops its keys; the
            // array follows that collection's enumeration order.
            return linqExt.ToArray(BirHelper.BirSearchNip(nip).Values);
        }

        public string[] BirRaport(string regon, string reportName)
        {
            // Same conversion as BirSearchNip: only the values are returned.
            return linqExt.ToArray(BirHelper.BirRaport(regon, reportName).Values);
        }

        // Funkcja służy do obsługi tak zwanych okien konfiguracji 
        // Łatwiej jest zrobić takie okno jako panel dla folderu 

        public string MasterMasterPanelName()
        {
            // Resolved from the current control panel.
            return ControlPanelHelper.MasterMasterPanelName(runtime.ControlPanel);
        }


        public void RefreshColumn(string panelName)
        {
            ControlPanelHelper.RefreshColumn(runtime.ControlPanel, panelName);
        }


        public int ShowS(string message, string title, int button, string tekst, int left, int top, int icon)
        {
            // Returns the helper's integer result unchanged.
            return MessageBoxHelper.ShowS(message, title, button, tekst, left, top, icon);
        }

        public void FtpClient(string host, string user, string pass, bool ssl)
        {
            // Adds three fixed true arguments after ssl, which callers of this method cannot
            // change.
            FtpHelper.FtpClient(host, user, pass, ssl, true, true, true);
        }

        public string FtpUpload(string ftp, string file)
        {
            // Returns the helper's string result unchanged.
            return FtpHelper.Upload(ftp, file);
        }




        public void RefreshHarmBZ(string panelName)
        {
            ControlPanelHelper.RefreshHarmBZ(runtime.ControlPanel, panelName);
        }

        public void HarmBZEnable(bool ndzEnable, bool odzEnable, bool ddzEnable)
        {
            // The three flags are forwarded in the same order to the current control panel.
            ControlPanelHelper.HarmBZEnable(runtime.ControlPanel, ndzEnable, odzEnable, ddzEnable);
        }


        public int CopyDirectory(String path1, String path2, bool overwrite)
        {
            // Returns the helper's integer result; overwrite is passed through unchanged.
            return IOHelper.CopyDirectory(path1, path2, overwrite);
        }

        public void RefreshFolder(String panelName)
        {
            // Delegates to FolderHelper in the GUI layer rather than to ControlPanelHelper.
            Eden.Src.Gui.Folder.FolderHelper.RefreshFolder(runtime.Owner, panelName);
        }

        public void EnabledButton(String name, bool enabled)
        {
            // Targets a button on the current control panel.
            ControlPanelHelper.EnabledButton(runtime.ControlPanel, name, enabled);
        }

        public void EnabledButton(string panelName, String name, bool enabled)
        {
            // Overload that finds the panel by name through runtime.Owner before it enables or
            // disables the button.
            ControlPanelHelper.EnabledButton(runtime.Owner, panelName, name, enabled);
        }

        // Wyświetla formatkę MessageHtml dla parametru textHtml
        public void ShowHtml(int width, int height, string tytul, string textHtml)
        {
            // Passes a fixed fifth argument that the caller cannot set.
            Eden.Src.Gui.Dialogs.MessageHtml.ShowHtml(width, height, tytul, textHtml, "");
        }

        public void SavePgDump(string pathFolderPgDump, string fileNameZip)
        {
            // Both pg_dump calls forward their paths unchanged.
            PostgresHelper.SavePgDump(pathFolderPgDump, fileNameZip);
        }

        public void RunPgDump(string fileNameZip, string pathBazaEden)
        {
            PostgresHelper.RunPgDump(fileNameZip, pathBazaEden);
        }

        /* Wyslij maila strony algora z informacja
         * 
         * Parametry:
         * 
         * title - tytul/temat wiadomosci mailowej
         * 
         * message - tresc wiadomosci mailowej
         * 
         */
        public void MailAlgor(string title, string message)
        {
            // Routed through the error notification helper, so the title and message arrive the
            // same way as error reports.
            ErrorHelper.SendErrorNotification(title, message);
        }

        public string CheckVat(string nip)
        {
            // Two separate NIP checks. Each returns its helper's string result unchanged.
            return VatHelper.CheckVat(nip);
        }

        public string CheckVatApi(string nip)
        {
            return VatHelper.CheckVatApi(nip);
        }

        public void ReadSumyDep(string fileName)
        {
            // The helper receives only the file name; nothing is returned to the script.
            SumyDepHelper.ReadSumyDep(fileName);
        }

        public void ChangePassword(string login, string newPassword)
        {
            // Creates a new login manager for the given login on each call, then passes that same
            // login to ChangePassword. The engine keeps no reference to the manager.
            Eden.Src.Utils.LoginManagerFactory.Create(login).ChangePassword(login, newPassword);
        }

        public System.Collections.Generic.Dictionary<string, string> PefDocumentSend<T>(QualaTro.Algor.EFaktura.PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer, T document) where T : QualaTro.Algor.EFaktura.PefDocumentBase
        {
            // T must derive from PefDocumentBase. The broker type, credentials and server choice
            // go to the helper unchanged, and its dictionary is returned.
            return PefHelper.PefDocumentSend<T>(pefBrokerType, clientId, clientSecret, prodServer, document);
        }

        public System.Collections.Generic.Dictionary<string, string> PefGetMessages(QualaTro.Algor.EFaktura.PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer)
        {
            // Returns the helper's dictionary for the chosen broker and server.
            return PefHelper.PefGetMessages(pefBrokerType, clientId, clientSecret, prodServer);
        }

        public T PefDocumentGet<T>(QualaTro.Algor.EFaktura.PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer, string documentId) where T : QualaTro.Algor.EFaktura.PefDocumentBase
        {
            // Fetches the document by id as type T, which must derive from PefDocumentBase.
            return PefHelper.PefDocumentGet<T>(pefBrokerType, clientId, clientSecret, prodServer, documentId);
        }
    }
}
