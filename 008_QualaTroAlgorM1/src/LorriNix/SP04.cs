/*
 * A00 runs an EXISTS query on mg_rejestry for rows with b_waluty true and reads its single boolean
 * into OS. When it is false, the nine currency, exchange-rate and foreign-amount columns are
 * hidden.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix {
    public class SP04:AlgorBase {

        public void A00() {
            SqlSetCommand(" SELECT exists (select 1 from mg_rejestry where b_waluty=true) ");
            SqlOpenQuery();
            OS=ReadSelect();
            if (!OS[0]) {
                HideColumn("id_ks_waluta",true);
                HideColumn("data_kurs",true);
                HideColumn("nr_tabeli",true);
                HideColumn("kurs",true);
                HideColumn("cena1w",true);
                HideColumn("cena2w",true);
                HideColumn("nettow",true);
                HideColumn("vatw",true);
                HideColumn("bruttow",true);
                };
        }
    }
}
