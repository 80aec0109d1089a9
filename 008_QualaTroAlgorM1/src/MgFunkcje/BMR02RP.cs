/*
 * After a confirmation dialog answer of 6, sends the selected rows of grid MR02S and a
 * user-entered group name to a database function.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.MgFunkcje {
public class BMR02RP : AlgorBase {

public void A00() {
  this.k = this.ShowM("Czy przepisać zaznaczone pozycje pod nową grupę ?",  "Komunikat"  ,4,1)    ;
  if (this.k ==6){
    this.st = this.GridSelRow("MR02S")  ;
    // Nothing happens when no rows are selected.
    if (!this.IsEmpty(this.st)){
      this.nazwa = this.MyInputBox("TextBox" , "Wprowadź nazwę grupy" , "" , "")  ;
      // Returns before any database call if the input box gives Cancel or an empty name.
      if (this.nazwa == "Cancel" || this.IsEmpty(this.nazwa)) return;
      this.SqlSetCommand(@" select mg.kosztorys_dopisz_grupe(:nazwa::text,:st::text)")    ;
      this.SqlAddParameter("nazwa",this.nazwa);
      this.SqlAddParameter("st",this.st);
      this.SqlOpenDml();
    }
  }
}
}
}
