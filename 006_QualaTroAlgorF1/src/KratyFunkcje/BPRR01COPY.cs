/*
 * Copies the offer selected on the form into a new offer. It reads the current record's key fields
 * and asks the user to confirm. It then collects the target year, the offer register and a
 * copy-specifications flag through one multi-field input box. It passes these to the database
 * function kraty.oferta_kopiuj and shows that function's message. It moves the form's year and
 * register values to the chosen ones when they differ, refreshes the PRR01 grid and can seek the
 * returned record.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Algor.F1;

// ReSharper disable CheckNamespace
namespace QualaTro.Algor.F1.KratyFunkcje
{
	public class BPRR01COPY : AlgorBase
	{
		public  void A00 ()
		{
			// Gr holds, in order: record id, register id, year, offer number and sub-offer number.
			// Later steps index it by these positions.
			Gr = (object[])ReadField(new string[] { "id", "id_kr_rejestry_ofert", "rok_kal", "nr_oferty", "nr_podoferty" });

			// With no current record id, the method does nothing.
			if (!IsEmpty(Gr[0])) {
				SqlSetCommand(" SELECT rejestr, coalesce(nazwa,'') FROM kraty.kr_rejestry_ofert WHERE id = :id_rej ", 0);
				SqlAddParameterT<long>("id_rej", Gr[1]);
				SqlOpenQuery(0, null);
				Rej = (object[])ReadSelect(0);

				k = ShowM("Czy chcesz przekopiować ofertę " + ToString(Gr[3]) + "." + ToString(Gr[4]) + "/" + ToString(Rej[0]) + "/" + ToString(Gr[2]) + " na nową ?", "Kraty", 4, 1);
				// 6 is the value of DialogResult.Yes, so any other answer ends the method.
				if (k == 6) {
					// Defaults for the three input fields are joined with the same separator:
					// current year, current register text, and 1 to pre-tick the checkbox.
					def = ToString(Gr[2]) + "|@|" + ToString(Rej[0]) + " " + ToString(Rej[1]) + "|@|" + ToString(1, null);
					combo_rok = @"
			            SELECT wartosc as v, 
                               wartosc as k
			            FROM iksys.sl_literalny
			            WHERE kods='ROK' and wartosc::integer <= (SELECT rok_kal + 1 FROM iksys.moduly where modul = 'M1')
			            ORDER BY wartosc DESC
                        ";
					sel = combo_rok + " |@| " + "select id as v, rejestr||' '||coalesce(nazwa,'') as k from kraty.kr_rejestry_ofert order by id " + " |@| ";
					KmC = MyInputBox("ComboBox|@|ComboBox|@|CheckBox", "Rok oferty|@|Wskaż rejestr ofert|@|Czy kopiować specyfikacje ?", def, sel);
					c = "|@|";
					if (KmC != "Cancel") {
						// The three-character separator is swapped for a single character so
						// SplitToTabl can split it. This gives TKmC[0] = year, TKmC[1] = register
						// id and TKmC[2] = checkbox value.
						KmC = Replace(KmC, c, "«");
						TKmC = SplitToTabl(KmC, "«");
					}
					else {
						ShowM("Kopiowanie anulowane", "Kraty", 0, 0);
						return;
					}
					// Rej is re-read only when another register is chosen, so the SetValue calls
					// below use the chosen register's row.
					if (TKmC[1] != ToString(Gr[1])) {
						SqlSetCommand(" select rejestr || ' ' || coalesce(nazwa, '') as k from kraty.kr_rejestry_ofert where id = :_id_kro_rej ", 0);
						SqlAddParameterT<long>("_id_kro_rej", TKmC[1]);
						SqlOpenQuery(0, null);
						Rej = (object[])ReadSelect(0);
					}
					if (ToBool(TKmC[2])) {
						SqlSetCommand(" SELECT kraty.oferta_kopiuj( :_id_kro_zlec :: bigint, 'true' :: boolean, :_id_kro_rej :: bigint, :_rok_kal :: smallint); ", 0);
						SqlAddParameterT<long>("_id_kro_zlec", Gr[0]);
						SqlAddParameterT<long>("_id_kro_rej", TKmC[1]);
						SqlAddParameterT<short>("_rok_kal", TKmC[0]);
						SqlOpenQuery(0, null);
						KOM = (object[])ReadSelect(0);

						// The function returns one pipe-delimited text. Part 0 is the message
						// shown here, and part 1 is converted to int and used to seek the grid
						// record.
						ShowM(Split(KOM[0], "|", 0), "Komunikat", 0, 0);

						if (TKmC[0] != ToString(Gr[2])) {
							SetValue("rok_kal", TKmC[0]);
						}
						if (TKmC[1] != ToString(Gr[1])) {
							SetValue("id_kr_rejestry_ofert", Rej[0]);
						}
						GridSetComboSelectMyForm("PRR01", "id_kro_zlec");
						GridRefresh("PRR01");
						if (Gr[4] != "00") {
							GridRecordSeek("PRR01", ToInt(Split(KOM[0], "|", 1)));
							return;
						}
					}
					else {
						// Same steps as the branch above, but passing false for the second
						// argument.
						SqlSetCommand(" SELECT kraty.oferta_kopiuj( :_id_kro_zlec :: bigint, 'false' :: boolean,:_id_kro_rej :: bigint, :_rok_kal :: smallint); ", 0);
						SqlAddParameterT<long>("_id_kro_zlec", Gr[0]);
						SqlAddParameterT<long>("_id_kro_rej", TKmC[1]);
						SqlAddParameterT<short>("_rok_kal", TKmC[0]);
						SqlOpenQuery(0, null);
						KOM = (object[])ReadSelect(0);
						ShowM(Split(KOM[0], "|", 0), "Komunikat", 0);
						if (TKmC[0] != ToString(Gr[2])) {
							SetValue("rok_kal", TKmC[0]);
						}
						if (TKmC[1] != ToString(Gr[1])) {
							SetValue("id_kr_rejestry_ofert", Rej[0]);
						}
						GridSetComboSelectMyForm("PRR01", "id_kro_zlec");
						GridRefresh("PRR01");
						if (Gr[4] != "00") {
							GridRecordSeek("PRR01", ToInt(Split(KOM[0], "|", 1)));
						}
					}
				}
			}
		}
	}
}
