/*
 * Converts an entered quantity with the factor stored in mg_przeliczniki, derives a quantity and a
 * per-piece length, and writes them back, asking before it replaces a different stored length.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.LanraVan
{
public class PRR01SPECD_ilosc_przel : AlgorBase
{
public void A03()
{
T = ReadField("id_mg_przeliczniki", "ilosc_przel");
SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ");
SqlAddParameterT<long>("id_p", T[0]);
SqlOpenQuery(); TJmP = ReadSelect();
// With no matching row, TJmP is reset and nothing is saved.
if (!IsSelect ) { TJmP = Tabl(0,0); return; }
if (TJmP[1] !=0)
	{ 
		T1 = ReadField("ilosc_przel", "ilosc_szt", "dlugosc");
		// For example, ilosc_przel 2, factor 1.5 and ilosc_szt 3 give ilosc 3.0000 and length
		// 1000.
		SqlSetCommand(" SELECT coalesce(round((:_il*:_prz),4),0),coalesce(round(round((:_il*:_prz),4)/:_il_szt*1000),0)");
		SqlAddParameterT<decimal>(":_il", T[1]);
		SqlAddParameterT<decimal>(":_il_szt", T1[1]);
		SqlAddParameterT<decimal>(":_prz", TJmP[1]);
		SqlOpenQuery(); TilP = ReadSelect();
		if (Equals(T1[2], TilP[1])) SaveField( "ilosc", TilP[0] );
		if (IsEmpty(T1[2])){ SaveField("ilosc", TilP[0]); SaveField("dlugosc", ToInt(TilP[1])); return;}
		if (!Equals(T1[2], TilP[1]))
		  { y= this.ShowM("Zmieniono długość zamienić ?", "Komunikat", 4, 1);
		    // Both fields are saved only when ShowM returns 6.
		    if (y == 6) { SaveField("ilosc", TilP[0]); SaveField("dlugosc", ToInt(TilP[1])); } }
	}
}
}
}
