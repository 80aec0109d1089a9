/*
 * Copies the quantity into ilosc_przel; when the quantity is zero, the price is nonzero and the
 * register name matches 'paliw', it asks for a gross value and derives the quantity from it.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CvSprzedaz {
public class SR01POZ_ilosc:AlgorBase { 
	public void A02/*ilość+przelicznik*/() {
		TGr = ReadField2( "ilosc","cena1");
		SaveField( "ilosc_przel", TGr[0]);
		TR = ReadFieldMasterMaster( "id_mg_rejestry");
		// In PostgreSQL, ~* is a case-insensitive regex match, so the query returns a boolean.
		SqlSetCommand( @" SELECT nazwa ~*'paliw' FROM mg_rejestry WHERE id =:idr ");
		SqlAddParameter( "idr", TR[0]);
		SqlOpenQuery() ;
		TW = ReadSelect();
		if (TGr[0] == 0m && TW[0] && TGr[1] != 0) {
			w = "0";
			w = MyInputBox( "Currency", "Wprowadź wartość brutto", "", ".");
			if (w == "Cancel") {
			} else if (IsEmpty(w)) {
			} else {
				// A comma is turned into a dot before conversion.
				w = Replace( w, ",", ".");
				var o = ToDecimal(w);
				// Example: 12,50 at price 5 gives 2.5; Cancel or empty input leaves both fields
				// unchanged.
				il = Round(o / TGr[1], 4);
				SaveField( "ilosc_przel", il, "ilosc", il);
			}
		}//if
	}
}}
