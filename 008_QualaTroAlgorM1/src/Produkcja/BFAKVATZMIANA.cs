/*
 * Lets the user pick a VAT rate and sets it on all item rows whose parent records reference the
 * selected row's id, then refreshes two grids.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.Produkcja
{
public class BFAKVATZMIANA : AlgorBase {

  public void A00(){
    T=ReadField(new string[]{"id"});
    sel="select id as v,opis as k from sl_vat order by sl_vat";
    id="";
    id=MyInputBox("ComboBox","Wybierz stawkę VAT do zmiany",id,sel);
    // Cancel or an empty pick leaves the data unchanged.
    if (id=="Cancel"||IsEmpty(id)) return;
    SqlSetCommand(" update mg_velsavik_pozycje set id_sl_vat=:idv ::bigint where id_mg_velsavik in (select id from  mg_velsavik where id_mg_sprzedaz=:ids ::bigint)",0);
    SqlAddParameterT<long>("ids",T[0]);
    SqlAddParameterT<long>("idv",id);
    SqlOpenDml();
    GridRefresh("MR01FAK1");
    GridRefresh("PRO00SFAK1");
  }

}
}
