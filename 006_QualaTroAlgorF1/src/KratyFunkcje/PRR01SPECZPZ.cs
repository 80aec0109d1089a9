/*
 * Reads the master record's id and status and a set of old and new parameter values from form
 * fields, then passes them in one call to the database function kraty.zmien_parametry. A status of
 * 1 stops the method before anything is sent. Blank mesh values are turned into NULL before
 * binding. After the call it refreshes two grids and clears some of the new-value fields.
 */
using System.Windows.Forms;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class PRR01SPECZPZ : AlgorBase
	{
		#region "Fields"
        /// <summary>
        /// Declared dynamic so each variable can hold either the form text or NULL before being
        /// bound as a decimal parameter.
        /// </summary>
        dynamic _newox;
        dynamic _newoy;
        dynamic _oldox;
        dynamic _oldoy;
		#endregion

		#region "Methods"
		public void A00()
		{
			T = (object[])ReadFieldMasterMaster(new string[] { "id","status" });
			string produkt = GetValue("_produkt");
			_newox = GetValue("_newoczkox");
			_oldox = GetValue("_oldoczkox");
			_newoy = GetValue("_newoczkoy");
			_oldoy = GetValue("_oldoczkoy");
			string newnosny = GetValue("_newnosny");
			string oldnosny = GetValue("_oldnosny");
			string newlaczacy = GetValue("_newlaczacy");
			string oldlaczacy = GetValue("_oldlaczacy");
			string newserrn = GetValue("_newserr_n");
			string oldserrn = GetValue("_oldserr_n");
			string newocynk = GetValue("_newocynk");
			string oldocynk = GetValue("_oldocynk");
			// Status 1 shows a message and returns, so nothing reaches the database.
			if (T[1] == 1)
			{
				ShowM("Oferta w realizacji - nie można zmieniać", "Kraty", 0,2);
				return;
			}

			// Blank mesh values reach the numeric parameters as NULL rather than as empty text.
			if (_newox == "") _newox = NULL;
			if (_oldox == "") _oldox = NULL;
			if (_newoy == "") _newoy = NULL;
			if (_oldoy == "") _oldoy = NULL;

			// Without a master id, nothing is sent, refreshed or cleared.
			if (!IsEmpty(T[0]))
			{
				SqlSetCommand(@"SELECT kraty.zmien_parametry(:_id::bigint, :_produkt::text, :_newoczkox::numeric, :_oldoczkox::numeric, :_newoczkoy::numeric, :_oldoczkoy::numeric, :_newnosny::text, :_oldnosny::text, :_newlaczacy::text, :_oldlaczacy::text,:_newserr_n::text,:_oldserr_n::text,:_newocynk::text,:_oldocynk::text)");
				SqlAddParameter("_id", T[0]);
				SqlAddParameter("_produkt", produkt);
				SqlAddParameterT<decimal>("_newoczkox", _newox);
				SqlAddParameterT<decimal>("_oldoczkox", _oldox);
				SqlAddParameterT<decimal>("_newoczkoy", _newoy);
				SqlAddParameterT<decimal>("_oldoczkoy", _oldoy);
				SqlAddParameterT<string>("_newnosny", newnosny);
				SqlAddParameterT<string>("_oldnosny", oldnosny);
				SqlAddParameterT<string>("_newlaczacy", newlaczacy);
				SqlAddParameterT<string>("_oldlaczacy", oldlaczacy);
				SqlAddParameterT<string>("_newserr_n", newserrn);
				SqlAddParameterT<string>("_oldserr_n", oldserrn);
				SqlAddParameterT<string>("_newocynk", newocynk);
				SqlAddParameterT<string>("_oldocynk", oldocynk);
                SqlOpenDml();
				
				GridRefresh("PRR01SPEC");
				GridRefresh("PRR01SPEC2");
				// Only _newoczkox, _newoczkoy and _newnosny are reset; the other new values stay
				// in the form.
				SetValue("_newoczkox","");
				SetValue("_newoczkoy","");
				SetValue("_newnosny","");
				ShowM("Wykonania - koniec", "Komunikat", 0,0);
			}
		}
		#endregion
	}
}
