/*
 * After confirmation, replaces one VAT rate with another on the rows selected in the grid: the
 * user picks the old and new rate from sl_vat, the matching mg_slin rows are updated, and the MS01
 * grid is refreshed.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using System.Linq;

namespace QualaTro.Algor.M1.MgFunkcje {
  public class BMS01VAT : AlgorBase {
    public void A00 () {
      k= ShowM ("Czy wykonać zmianę stawek VAT ?","Komunikat",4,1);
      if (k==6) {
        st= GridSelRow ();
        if (IsEmpty (st)) { ShowM ("Nie zaznaczono żadnego indeksu.","Komunikat"); return; }
        sel_com= @"Select id as v, st_vat as k from sl_vat order by k";
        var e= MyInputBox ("ComboBox", "Wybierz starą stawkę VAT do zamiany", "" , sel_com);
        if (e=="Cancel" || IsEmpty (e)) return;
        ShowM ("Proszę wybrać teraz nową stawkę VAT.","Komunikat");
        var j= MyInputBox ("ComboBox", "Wybierz  nową  stawkę VAT do zamiany ", "" , sel_com);
        if (j=="Cancel" || IsEmpty (j)) return;
        // The selected ids go straight into the IN list, while both rates are bound as parameters;
        // a selected row holding another rate stays unchanged.
        s1= " " + @"
                          	UPDATE mg_slin SET id_sl_vat=:_idd_vat_new WHERE id IN ("+ st +@") AND id_sl_vat=:_idd_vat_old
                        ";
        SqlSetCommand (s1);
        SqlAddParameterT<long> ("_idd_vat_old", e);
        SqlAddParameterT<long> ("_idd_vat_new", j);
        SqlOpenQuery(0, null);
        GridRefresh ("MS01");
        ShowM ("Zmiana zakończona.","Komunikat");
      }
    }
  }
}
