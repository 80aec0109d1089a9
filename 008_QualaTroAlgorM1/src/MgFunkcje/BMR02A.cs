/*
 * After a confirmation dialog answer of 6, locks the positions of the estimate whose id is read
 * from the current record, leaving added positions unlocked.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje {
public class BMR02A : AlgorBase {

public void A00() {
  this.k = this.ShowM("Czy zatwierdzić i jednocześnie zablokować  kosztorys do poprawy ?",  "Komunikat"  ,4,1)    ;
  if (this.k ==6){
    this.T = this.ReadField("id")    ;
    this.SqlSetCommand(@"update mg_kosztorys_poz set blokada=true where id_mg_kosztorys =:_id and poz_dodana =false ")    ;
    // Only the first element of the read value is bound as the estimate id.
    this.SqlAddParameter("_id",this.T[0]);
    this.SqlOpenDml();
    this.ShowM("Kosztorys zatwierdzony",  "Komunikat"  ,0,2)    ;
  }
}
}
}
