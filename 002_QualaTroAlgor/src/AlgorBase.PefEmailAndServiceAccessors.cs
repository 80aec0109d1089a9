/*
 * Exposes to scripts built on AlgorBase a group of members that each forward straight to the
 * algorEngine field without adding logic of their own. These cover three dynamic properties backed
 * by engine variables, PEF document and message calls, email sending, and accessors for printer,
 * folder, spreadsheet, editor and weight-panel services. Results, defaults and failures are
 * whatever the engine returns or throws.
 */
using QualaTro.Algor.EFaktura;
using QualaTro.Algor.Utils;
using System.Collections.Generic;

namespace QualaTro.Algor {
	public abstract partial class AlgorBase {
		/// <summary>
		/// Reads and writes go to the engine's variable store under the key "zz", so the property
		/// keeps no value of its own; zz, ZZ and zz1 each pass a different key string.
		/// </summary>
		public dynamic zz {
			get { return algorEngine.GetVariable ("zz"); }
			set { algorEngine.SetVariable ("zz", value); }
		}

		public dynamic ZZ {
			get { return algorEngine.GetVariable ("ZZ"); }
			set { algorEngine.SetVariable ("ZZ", value); }
		}

		public dynamic zz1 {
			get { return algorEngine.GetVariable ("zz1"); }
			set { algorEngine.SetVariable ("zz1", value); }
		}
		// PEF
		//---------------------------------------------------------------------------------
		public Dictionary<string, string> PefDocumentSend<T> (PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer, T document) where T : PefDocumentBase
		{
			return algorEngine.PefDocumentSend<T> (pefBrokerType, clientId, clientSecret, prodServer, document);
		}

		/// <summary>
		/// T is constrained to PefDocumentBase, so the caller picks the concrete document type the
		/// engine returns for documentId.
		/// </summary>
		public T PefDocumentGet<T> (PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer, string documentId) where T : PefDocumentBase
		{
			return algorEngine.PefDocumentGet<T> (pefBrokerType, clientId, clientSecret, prodServer, documentId);
		}

		public Dictionary<string, string> PefGetMessages (PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer)
		{
			return algorEngine.PefGetMessages (pefBrokerType, clientId, clientSecret, prodServer);
		}
		public bool PefDocumentReadConfirmation (PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer, string documentId)
		{
			return algorEngine.PefDocumentReadConfirmation (pefBrokerType, clientId, clientSecret, prodServer, documentId);
		}

		public bool PefDeleteMessage (PefBrokerType pefBrokerType, string clientId, string clientSecret, bool prodServer, string messageId)
		{
			return algorEngine.PefDeleteMessage (pefBrokerType, clientId, clientSecret, prodServer, messageId);
		}
		public void LoadMeasurements (string user)
		{
			algorEngine.LoadMeasurements (user);
		}

		/// <summary>
		/// When omitted, parent is 0, and that value is forwarded as is.
		/// </summary>
		public void ShowPhotos (int parent = 0)
		{
			algorEngine.ShowPhotos (parent);
		}

		public IWeightingPanel CreateWeightPanel ()
		{
			return algorEngine.CreateWeightPanel ();
		}

		/// <summary>
		/// Read from the engine on each access; nothing is cached here.
		/// </summary>
		public bool IsTelbetix {
			get { return algorEngine.IsTelbetix; }
		}

		public void SendEmail (EmailMessage email)
		{
			algorEngine.SendEmail (email);
		}
		/// <summary>
		/// This overload passes explicit SMTP server, port, login and an IMAP server, while the
		/// single-argument overload leaves those to the engine.
		/// </summary>
		public void SendEmail (EmailMessage email, string smtpServer, int smtpPort, string userName, string password, string imapServer)
		{
			algorEngine.SendEmail (email, smtpServer, smtpPort, userName, password, imapServer);
		}

		/// <summary>
		/// Each getter returns whatever instance the engine hands out; whether it is shared or new
		/// per call is decided there.
		/// </summary>
		public IPrinter GetPrinter ()
		{
			return algorEngine.GetPrinter ();
		}

		public IFolderController GetFolderController ()
		{
			return algorEngine.GetFolderController ();
		}

		public ISpreadsheetGenerator GetSpreadsheetGenerator ()
		{
			return algorEngine.GetSpreadsheetGenerator ();
		}

		public IEditor GetEditor ()
		{
			return algorEngine.GetEditor ();
		}
		public bool RmKalArchiwDop (string mod, int rKal, int mcKal, int ksiegi)
		{
			return algorEngine.RmKalArchiwDop (mod, rKal, mcKal, ksiegi);
		}
	}
}
