/*
 * Shows mg_velsavik documents for the master's warehouse and document type in a selection grid,
 * filtered by a SQL condition built as a string.
 */
namespace QualaTro.Algor.F1.AvZakup;

public class ZAR01DODPZ : AlgorBase
{
    public void A01()
    {
        TGr = ReadFieldMaster2(new[] { "roz_pz", "id_mg_velsavik", "id_mg_magazyny", "id_mg_dowody", "rok" });
        // Runs only when roz_pz is set and id_mg_velsavik is zero.
        if (TGr[0] && TGr[1] == 0)
        {
            // Keeps documents that have positions and whose period is at most one month before the
            // M1 period (month 12 of year Y passes up to M1 month 1 of Y+1). They must also be
            // absent from ks_faz_poz or have a signed position total (opera '2' negative) unequal
            // to their netto_pz sum.
            wh = "id_mg_magazyny = " + ToString(TGr[2]) + " AND id_mg_dowody = " + ToString(TGr[3]) +
                 " AND (select case when mg_velsavik.mc_kal=12 then (mg_velsavik.rok_kal+1,1)>=(m.rok_kal,m.mc_kal) " +
                 "else (mg_velsavik.rok_kal,mg_velsavik.mc_kal+1)>=(m.rok_kal,m.mc_kal) end " +
                 "from  iksys.moduly m  where modul='M1')" +
                 " AND exists (select 1 from mg_velsavik_pozycje where id_mg_velsavik=mg_velsavik.id)" +
                 " AND (id NOT IN (SELECT id_mg_velsavik FROM ks_faz_poz WHERE id_mg_velsavik IS NOT NULL ) " +
                 " or id IN (select id_mg_velsavik from mg_velsavik_pozycje where " +
                 "(select sum(round(ilosc*cena0,2)*(case when opera='2' then -1 else 1 end)) from mg_velsavik_pozycje where id_mg_velsavik=mg_velsavik.id)" +
                 "<>(select sum(coalesce(netto_pz,0)) from ks_faz_poz where id_mg_velsavik=mg_velsavik.id) and id_mg_magazyny=" +
                 ToString(TGr[2]) + " AND id_mg_dowody = " + ToString(TGr[3]) + "))";

            // Re-reads the fields in a new order after wh is built, so TGr indices no longer match
            // those used above.
            TGr = ReadFieldMaster2(new[] { "id_mg_magazyny", "id_mg_dowody", "rok", "id_mg_velsavik" });
            GridSelect("*", "mg_velsavik", wh, "", "", "", "rok_kal,mc_kal,numer");
        }
    }
}
