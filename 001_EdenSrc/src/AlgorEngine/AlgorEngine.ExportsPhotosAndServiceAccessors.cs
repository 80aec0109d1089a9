/*
 * Exposes engine operations (PEF e-invoice calls, report exports, measurements, photos, mail,
 * printing, and factories for panels, folders, spreadsheets and editors) by forwarding each call
 * to a static helper or a constructor. Most members hand their helper the shared
 * runtime.ControlPanel, so they rely on the runtime being set up first. GetPrinter passes the
 * whole runtime instead. The PEF, mail, test, IsTelbetix and RmKalArchiwDop members use no runtime
 * state.
 */
using System.Windows.Forms;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;
using QualaTro.Algor;
using QualaTro.Algor.Utils;
using Eden.Src.Gui.Folder;
using Eden.Src.Test;

namespace Eden.Src.AlgorEngine
{
    public partial class AlgorEngine : IAlgorEngine
    {
        public bool PefDocumentReadConfirmation(QualaTro.Algor.EFaktura.PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer, string documentId)
        {
            return PefHelper.PefDocumentReadConfirmation(pefBrokerType ,clientId ,clientSecret ,prodServer, documentId);
        }

        public bool PefDeleteMessage(QualaTro.Algor.EFaktura.PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer, string messageId)
        {
            return PefHelper.PefDeleteMessage(pefBrokerType,clientId,clientSecret,prodServer,messageId);
        }
        
        public void AddPairComboBox(string minCombo, string maxCombo)
        {
            ComboBoxHelper.AddPairComboBox(runtime.ControlPanel, minCombo, maxCombo);
        }

        public void Test(int type)
        {
            MyTest.Test(type);
        }

        public void ChangeUI(string function, object parameter)
        {
            // The cast to dynamic defers overload resolution to run time, so the helper overload
            // is chosen by the parameter's actual type; if no overload matches, the call throws at
            // run time rather than failing to compile.
            ControlPanelUIHelper.ChangeUI(runtime.ControlPanel, function, (dynamic) parameter);
        }

        public void ExportReportCsv()
        {
            CsvHelper.ExportCsv(runtime.ControlPanel, false);
        }

        public void ExportReportExcel()
        {
            XlsHelper.ExportReport(runtime.ControlPanel);
        }

        public void LoadMeasurements(string user)
        {
            PosiTectorHelper.LoadMeasurements(runtime.ControlPanel,user);
        }

        public void ShowPhotos(int parent = 0)
        {
            PhotosBrowserHelper.ShowPhotos(runtime.ControlPanel,parent);
        }

        /// <summary>
        /// Builds a new panel on every call, bound to the shared control panel, so callers never
        /// share an instance.
        /// </summary>
        public IWeightingPanel CreateWeightPanel()
        {
            return new Gui.Controls.Weight.WeightingPanel(runtime.ControlPanel);
        }

        /// <summary>
        /// Read from UserDataProvider on each access; nothing is cached here.
        /// </summary>
        public bool IsTelbetix => UserDataProvider.IsTelbetix;

        public void SendEmail(EmailMessage email)
        {
            MailHelper.SendMail(email);
        }

        /// <summary>
        /// Unlike the single-argument overload, this one passes the server settings and credentials
        /// to MailHelper explicitly.
        /// </summary>
        public void SendEmail(EmailMessage email, string smtpServer, int smtpPort, string userName, string password,
            string imapServer)
        {
            MailHelper.SendMail(email, smtpServer, smtpPort, userName, password, imapServer);
        }

        /// <summary>
        /// Takes the whole runtime rather than only its control panel.
        /// </summary>
        public IPrinter GetPrinter()
        {
            return MyPrinterHelper.GetPrinter(runtime);
        }

        /// <summary>
        /// This accessor and the two after it construct a fresh object per call, as
        /// CreateWeightPanel does.
        /// </summary>
        public IFolderController GetFolderController()
        {
            return new MyFolder2(runtime.ControlPanel);
        }

        public ISpreadsheetGenerator GetSpreadsheetGenerator()
        {
            return new Eden.Src.Utils.Export.SpreadsheetGenerator(runtime.ControlPanel);
        }

        public IEditor GetEditor()
        {
            return new Gui.Controls.Editor.Editor(runtime.ControlPanel);
        }

        public bool RmKalArchiwDop(string mod, int rKal, int mcKal, int ksiegi)
        {
            return RokMcHelper.RmKalArchiwDop(mod,rKal,mcKal,ksiegi);
        }
    }
}
