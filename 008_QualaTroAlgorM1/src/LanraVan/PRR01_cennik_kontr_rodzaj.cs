/*
 * Fills the cennik_kontr_rodzaj grid combo with the distinct non-null kinds from kraty.sl_cennik.
 * A01 narrows the list by id_kontr_perso and, when set, by id_ks_waluta, and falls back to A03's
 * unfiltered list when no id_kontr_perso is given.
 */
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
  public class PRR01_cennik_kontr_rodzaj : AlgorBase
  {
    public void A01()
    {
            T = ReadField("id_kontr_perso", "id_ks_waluta");
            // T[0] holds id_kontr_perso and T[1] holds id_ks_waluta, in the order they are passed
            // to ReadField.
            if (IsEmpty(T[0]))
            {
                A03();
                return;
            }
            if (IsEmpty(T[1]))
                s = "select distinct(cennik_kontr_rodzaj) as v, cennik_kontr_rodzaj as k from kraty.sl_cennik " +
                    "where cennik_kontr_rodzaj is not null and id_kontr_perso=" + T[0];
            else
            {
                s = "select distinct(cennik_kontr_rodzaj) as v, cennik_kontr_rodzaj as k from kraty.sl_cennik " +
                    "where cennik_kontr_rodzaj is not null and " + 
                    " id_kontr_perso=" + T[0];
                // The currency filter is added only when a currency value is present.
                s += " and id_ks_waluta=" + T[1];
            }

            GridSetComboSelect("cennik_kontr_rodzaj", s);
    }

    public void A03()
    {
      s = "select distinct(cennik_kontr_rodzaj) as v, cennik_kontr_rodzaj as k from kraty.sl_cennik " +
          " where  cennik_kontr_rodzaj is not null  ";
      GridSetComboSelect("cennik_kontr_rodzaj", s);
    }


  }
}
