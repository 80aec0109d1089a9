/*
 * Fills the cennik_kontr_rodzaj grid combo with distinct non-null values from kraty.sl_cennik,
 * each used as both value and key. A01 filters by the id_kontr_perso read through
 * ReadFieldMasterMaster, and also by id_ks_waluta when that is set; with no id_kontr_perso it
 * falls back to A03's unfiltered list.
 */
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR01SPECWYC_cennik_kontr_rodzaj : AlgorBase
    {
        public void A01()
        {
            T = ReadFieldMasterMaster("id_kontr_perso");
            T1 = ReadField("id_ks_waluta");
            if (IsEmpty(T[0]))
            {
                A03();
                return;
            }

            // An empty id_ks_waluta drops the currency filter, so every currency's rows for that
            // id_kontr_perso count.
            if (IsEmpty(T1[0]))
                s = "select distinct(cennik_kontr_rodzaj) as v, cennik_kontr_rodzaj as k from kraty.sl_cennik where cennik_kontr_rodzaj is not null and id_kontr_perso=" + T[0];
            else
                s = "select distinct(cennik_kontr_rodzaj) as v, cennik_kontr_rodzaj as k from kraty.sl_cennik where cennik_kontr_rodzaj is not null and id_kontr_perso=" + T[0] +
                    " and id_ks_waluta=" + T1[0];            

            this.GridSetComboSelect("cennik_kontr_rodzaj", s);

        }
        public void A03()
        {
            s = "select distinct(cennik_kontr_rodzaj) as v, cennik_kontr_rodzaj as k from kraty.sl_cennik where  cennik_kontr_rodzaj is not null";
            this.GridSetComboSelect("cennik_kontr_rodzaj", s);
        }

    }
}
