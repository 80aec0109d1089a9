using System.Data.SqlClient;

namespace QualaTro.Algor.M1.CvSprzedaz
{
  public class SR01_rodzaj : AlgorBase
  {
    public void A02()
    {
	T = ReadField("rodzaj", "id") ; TO = ReadFieldOld("rodzaj");
	// The check runs only when both the new and old type are non-empty, so setting a type for the
	// first time never warns.
	if(!IsEmpty(TO[0]) && !IsEmpty(T[0])) {
		if(!Equals(T[0], TO[0])) {
			// Only a switch into or out of the "K" type warns, since existing warehouse documents
			// can no longer match the invoice.
			if(T[0] == "K" || TO[0] == "K") {
			SqlSetCommand(" SELECT 1 FROM mg_velsavik WHERE id_mg_sprzedaz=:id_rej ", 0);
			SqlAddParameterT<long>("id_rej", T[1]); //id_rej
			SqlOpenQuery(0, null);
			TW = ReadSelect(0);
			// One row from mg_velsavik for this invoice is enough to warn; the change is still kept.
			if(IsSelect) {
				ShowM("Uwaga. Przy fakturze korekcie koniecznie  skasuj najpierw istniejące dokumenty i utwórz je na nowo", "Komunikat", 0, 3);
			}
			}
		} 
	}
    }
  }
}
