/*
 * After confirmation, runs the update function for each estimate whose realization status is not
 * 2, then refreshes grid MR02S.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje {
public class BMR02SA : AlgorBase {

public void A00() {
  this.k = this.ShowM("Czy zaktualizować stan realizacji kosztorysów ?",  "Komunikat"  ,4,1)    ;
  if (this.k ==6){
    // The coalesce call turns a null status into 0, so those estimates are updated too.
    this.SqlSetCommand(@"select mg.kosztorys_aktualizuj(id) from mg_kosztorys where coalesce(status_realizacji,0)<>2 ")    ;
    this.SqlOpenDml();
    this.GridRefresh("MR02S");
    this.ShowM("Wszystkie kosztorysy zaktualizowane",  "Komunikat"  ,0,2)    ;
  }
}
}
}
