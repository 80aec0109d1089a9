/*
 * Validates the record's contact person and, when it changes, fills the values that depend on its
 * counterparty. A99 checks that id_kontr_perso is set and exists in kontr_perso; if not, it sets
 * result to false. A03 runs only when the zlepr flag is "K" and the contact person differs from
 * its old value. In that case it copies id_mg_spzap, the rabatu value and id_mg_cennik from the
 * counterparty. If the counterparty is blocked, it then clears the contact person.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz {
    public class SR01_id_kontr_perso : AlgorBase {	
		public void A99() {
			// Sprawdzenie poprawności EntFK
            // 1. id_kontr_perso
			t1 = ReadField(new string[] { "id", "id_kontr_perso" });
			// An empty reference fails just as an unknown one does; a value naming an existing contact person passes.
			if (!IsEmpty(t1[1]))
			{
				// A row comes back only when a kontr_perso row has this exact id.
				SqlSetCommand("SELECT kp.id FROM kontr_perso kp WHERE kp.id = :id_k");
				SqlAddParameterT<long>("id_k", t1[1]);
				SqlOpenQuery();
				ReadSelect();
				if (!IsSelect)
				{
					Show("zle");
					result = false;
					return;
				}
			}
			else
			{
				Show("zle");
				result = false;
			}
		}
		
		public void A03() {
			// Sczytanie danych kontrahenta
			// 1. SPZAP, prog rabatu,cennik
	        // <Command arg_name="zlepr.id_kontr_perso,zlepr.id_mg_spzap,zlepr.pr_rabatu,zlepr.id_mg_cennik">[TGr].[id_kontr_perso],[TGr].[id_mg_spzap],[TGr].[pr_rabatu],[TGr].[id_mg_cennik]</Command>
			TGr = ReadField(new string[] { "zlepr", "id_kontr_perso", "id_mg_spzap", "pr_rabatu", "id_mg_cennik" });
			// With nulls turned into "" and 0, a missing flag never matches "K", and a null old id
			// equals a null new id.
			TGr[0] = Coalesce(TGr[0], "");
			TGr[1] = Coalesce(TGr[1], 0);

			if (TGr[0] == "K") 
			{
                TGr_Old = ReadFieldOld(new string[] { "zlepr", "id_kontr_perso" });
				TGr_Old[0] = Coalesce(TGr_Old[0], "");
				TGr_Old[1] = Coalesce(TGr_Old[1], 0);
				// Only a real change triggers the lookup, so unchanged edits keep the user's
				// values. For example, old 5 and new 7 runs the query.
				if (!Equals(TGr[1], TGr_Old[1])) 
				{
					// Each parameter is the record's current value, so a null counterparty column
					// keeps that value rather than blanking it.
					s1 = "\r\n            \t\t\t   SELECT COALESCE(k.id_mg_spzap, :id_spz), COALESCE(k.p_rabatu, :pr_r),"
						+ "\r\n            \t\t\t   COALESCE(k.id_mg_cennik, :id_c),coalesce(k.blokada_ksi,false),coalesce(k.skrot,k.nip)"
						+ "\r\n            \t\t\t   FROM kontr_perso kp"
						+ "\r\n            \t\t\t   JOIN kontr k ON kp.id_kontr = k.id AND kp.id = :id_k"
						+ "\r\n            \t\t    ";
					SqlSetCommand(s1);
				    // <Command command="sql_addparameter_int">id_k,[TGr].[id_kontr_perso]</Command> 
					SqlAddParameterT<long>("id_k", TGr[1]);
				    // <Command command="sql_addparameter_int">id_spz,[TGr].[id_mg_spzap]</Command> 
					SqlAddParameterT<long>("id_spz", TGr[2]);
				    // <Command command="sql_addparameter_double">pr_r,[TGr].[pr_rabatu]</Command> 
					SqlAddParameterT<decimal>("pr_r", TGr[3]);
				    // <Command command="sql_addparameter_int">id_c,[TGr].[id_mg_cennik]</Command> 
					SqlAddParameterT<long>("id_c", TGr[4]);
				    // <Command command="sql_opencommand"/> 
					SqlOpenQuery();
				    // <Command command="sql_select">TKon</Command> 
					TKon = ReadSelect();
					// There is no row when the contact person is unknown or not joined to a
					// counterparty, and then nothing is saved.
					if (IsSelect) 
					{
						SaveField("id_mg_spzap", TKon[0], "pr_rabatu", TKon[1], "id_mg_cennik", TKon[2]);
						if (TKon[3])
						{
							// The copied values stay saved; only the contact person is cleared.
							SaveField("id_kontr_perso", NULL);
							ShowM("Kontrahent \n" + TKon[4] + "\n jest zablokowany do księgowania", "Sprzedaż", 0, 2);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Has no body.
		/// </summary>
		public void A57() {
		}
    }
}
