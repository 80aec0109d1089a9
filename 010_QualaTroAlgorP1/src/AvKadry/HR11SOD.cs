/*
 * A04 refuses the step with a message when the contract in id_ka_umowy already has a ka_sod_mj
 * row.
 */
using System.Drawing.Text;
using System.ComponentModel.Design;

namespace QualaTro.Algor.P1.AvKadry
{
 public class HR11SOD : AlgorBase
 {
  
  public void A04()//powiązanie scalania pracowników kolidujących z nowymi kontami SODowymi
  {
   T = (object[])ReadField("id_ka_umowy");
   SqlSetCommand(@" SELECT 1 FROM ka_sod_mj WHERE id_ka_umowy=:_id_u ");
   // Only the first element of the field value is bound as the contract id.
   SqlAddParameterT<long>("_id_u", T[0]);
   SqlOpenQuery(); TVALID = (object[])ReadSelect();
   if (IsSelect)
   {
    ShowM("Pracownik ma już przypisaną osobę", "Komunikat");
    result = false;
   }
  } 
 }
 
}
