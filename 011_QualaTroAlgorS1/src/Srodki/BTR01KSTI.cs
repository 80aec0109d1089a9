/*
 * Asks for confirmation, then copies the 2016 rows of st_kst_rok into st_kst, refreshes grid TS04
 * and reports completion.
 */
using System.Linq;

namespace QualaTro.Algor.S1.Srodki
{
    public class BTR01KSTI : AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy dopisać klasyfikację KŚT 2016 ?", "Środki trwałe", 4, 1);
            if (k == 6) {
                // The not exists check skips codes already present for 2016, so running it again
                // adds no duplicates.
                SqlSetCommand("	insert into st_kst(kods,opis,stawka,prrmm,stat) select kods,opis,stawka,prrmm,false from st_kst_rok where prrmm='2016' and not exists (select 1 from st_kst where kods=st_kst_rok.kods and prrmm='2016'); ", 0);
                SqlOpenDml();
                GridRefresh("TS04");
                ShowM("Klasyfikacja 2016 została dopisana", "Komunikat", 0, 2);
            }

        }
    }
}
