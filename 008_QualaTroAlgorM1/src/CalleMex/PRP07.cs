/*
 * Fills the PRP07 toolstrip placeholders in WarSelekt, derives WarSelekt1 and WarSelekt2 through
 * SubWarSelekt, then sets sel, from and where over kraty.statystyka_status.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    public class PRP07 : AlgorBase
    {

        public void A14()
        {
            where = WarSelekt;
            id_kr_rejestry_zlec = GetToolStripValue("PRP07", "PRP07_id_kr_rejestry_zlec");
            rok_kal = GetToolStripValue("PRP07", "PRP07_rok_kal");

            where = where.Replace(":PRP07_id_kr_rejestry_zlec", "" + id_kr_rejestry_zlec); //! krata
            where = where.Replace(":PRP07_rok_kal",""+rok_kal);

            WarSelekt1 = SubWarSelekt( where,"rok_kal,id_kr_rejestry_zlec,nr_zlec,nr_podzlec");
            WarSelekt2 = SubWarSelekt(where, "status,faktura,lpkmk,rodzaj,ilosckrat,oczkox,oczkoy,ocynk,lporz_dodatek,nazwa,ilosc_dodatek,ilosc_paczka,numer_paczki,numer_wysylki,id_kontr_perso");

            // Rows are dense-ranked within each rok_kal by register and order number, and even
            // ranks get icolor 13, so ranks 1, 2, 3 give null, 13, null and shade alternate
            // orders.
            sel = " *,case when (dense_rank() over ( partition by rok_kal order by id_kr_rejestry_zlec,nr_zlec))%2=0 then 13 else null :: int  end as icolor";
            from = " kraty.statystyka_status ";
            where = " rok_kal::text ~'2013' and id_kr_rejestry_zlec=1 and nr_zlec=80 ";
        }
    }
}
