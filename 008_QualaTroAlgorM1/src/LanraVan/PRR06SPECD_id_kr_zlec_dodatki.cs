
/*
 * Fills the current fields from the kr_zlec_dodatki row named by id_kr_zlec_dodatki, when one is
 * set, then moves focus to the quantity cell.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR06SPECD_id_kr_zlec_dodatki : AlgorBase
    {
        public void A03()
        {
            {
                T = ReadField("id_kr_zlec_dodatki");
                if (!IsEmpty(T[0]))
                {
                    // Price prefers cena_umowa over cena_sprzedazy, taking the _wal pair only when
                    // the joined kr_zlec has a currency; with no kr_zlec row, the LEFT JOIN gives
                    // null and the plain pair is used.
                    s1 = @"
            			SELECT d.id_mg_magazyny, 
                               d.id_mg_slin, 
                               d.nazwa, 
                               d.id_mg_jmiar, 
                               d.ilosc,
                               case when z.id_ks_waluta is null then coalesce(d.cena_umowa,d.cena_sprzedazy) else coalesce(d.cena_umowa_wal,d.cena_sprzedazy_wal) end as cena 
                        FROM kraty.kr_zlec_dodatki d 
                        LEFT JOIN kraty.kr_zlec z on z.id=d.id_kr_zlec 
                        WHERE d.id=:_id 
            		";
                    SqlSetCommand(s1);
                    SqlAddParameter("_id", T[0]);
                    SqlOpenQuery();
                    TS = ReadSelect();
                    // The computed cena column is stored in cena_sprzedazy, whichever source price
                    // it came from.
                    SaveField("id_mg_magazyny", TS[0], "id_mg_slin", TS[1], "nazwa", TS[2], "id_mg_jmiar", TS[3], "ilosc", TS[4], "cena_sprzedazy", TS[5]);
                    PanelSetCurrentCell("ilosc");
                }
            }
        }
    }
}
