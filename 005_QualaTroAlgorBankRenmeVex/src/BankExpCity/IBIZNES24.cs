/*
 * Checks for pending bank transfers and then opens the query that gathers their export details.
 * A80 first runs a count and sum over transfers whose bank is active, not blocked, has status '1'
 * and has an export setting for IBIZNES24, reading the result through ReadSelect. If the count is
 * zero it shows a message and stops; otherwise it opens the detail query on the same query slot 0.
 */
#region Using directives

using System;

using System.Linq;

using Microsoft.Win32;

#endregion
namespace QualaTro.Algor.BankRenmeVex.BankExpCity {
    public partial class IBIZNES24 : AlgorBase {
        private Object flaga;



        public void A80() {

            // The first selected column is count(*), so a result of zero in the first position
            // means there is nothing to export. Without a GROUP BY, the query returns exactly one
            // row even when no transfers match.
            ss = @"
                  SELECT count(*) as ilosc, 
                         sum(prz.kwota)
                  FROM ks_przelew prz
                  JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true and coalesce(bloka,false) = false AND status = '1'
                  JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'IBIZNES24'
               ";

            SqlSetCommand(ss);
            SqlOpenQuery(0, null);

            TSuma = ReadSelect(0);

            // Returning here leaves the detail query unopened, so slot 0 still holds the count
            // result.
            if (TSuma[0] == 0) {
                ShowM("Brak przelewów do wysłania", "Komunikat", 0, 2);
                return;
            }

            // Text fields are trimmed to 35 characters, or 28 for poczta. The characters '/' and
            // '&' are removed from skrot and nazwa1, and '"' is also removed from nazwa1. When
            // there is no kontr row, names fall back to the person's first and last name. The
            // address falls back to the person's latest ka_adresy row of rodzaj '2', which
            // DISTINCT ON with d_od desc selects. The sort key adds 1000000000 before casting to
            // text, so text order follows the number order: 5 becomes "1000000005", which sorts
            // before 12 as "1000000012".
            s1 = @"
                  SELECT prz.id_sl_bank, 
                         prz.id_rach_bank, 
                         prz.nr_przelewu, 
                         prz.kwota, 
                         prz.sum_kwota,
                         prz.konto, 
                         prz.status,
                         substring(coalesce(prz.opis,''),1,35) as opis, 
                         prz.d_przelewu, 
                         to_char(prz.term_p,'dd/MM/yyyy') as term_p,
                         prz.nr_dowodu, 
                         ex.plik, 
                         coalesce(ex.path,''), 
                         ex.algor, 
                         b.bank1||b.bank2||b.bank3 as rbank_firma,
                         rb.bank2 as nr_bank_kontr,
                         rb.prefix||rb.bank1||rb.bank2||rb.bank3 as rbank_kontr,
                         regexp_replace(coalesce(k.skrot,p.imie||' '||p.nazwisko,''),'/|&','','g') as skrot, 
                         substring(regexp_replace(coalesce(k.nazwa1,p.imie||' '||p.nazwisko,''),'/|&|\u0022','','g'),1,35) as nazwa1,
                         substring(coalesce(k.nazwa2,''),1,35) as nazwa2, substring(coalesce(k.nazwa3,''),1,35) as nazwa3,
                         substring(coalesce(k.ulica,''),1,35) as ulica, 
                         substring(coalesce(k.poczta,k.miejsce,''),1,28) as poczta, 
                         coalesce(k.kod,'') as kod,
                         substring(coalesce(k.miejsce,''),1,35) as miejsce,
                         (1000000000+nr_przelewu)::text as sort, 
                         coalesce(k.nr_kontr,'') as nr_kontr,
            	         regexp_replace(substring(substring(coalesce(k.ulica,coalesce(ad.ulica,ad.miejscowosc,'')||' '||coalesce(ad.nr_domu,'')||' '||coalesce(ad.nr_lokalu,''),''),1,35)||' '||substring(coalesce(k.poczta,k.miejsce,ad.miejscowosc,''),1,28)||' '||coalesce(k.kod,ad.kod_pocztowy,''),1,35),'/','','g') as adres_kontr,
            	         w.symbw,
                         rb.adresswitf,
                         ex.kodowanie,
                         coalesce(k.nip,p.nip) as nip
            
                  FROM ks_przelew prz
                  JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1' and coalesce(bloka,false)=false
                  JOIN ks_waluta w ON w.id=b.id_ks_waluta
                  JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'IBIZNES24'
                  JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id
                  LEFT JOIN kontr k ON kp.id_kontr = k.id
                  LEFT JOIN ka_perso p ON kp.id_perso = p.id
                  JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id
            	  LEFT JOIN (select distinct on (id_ka_perso) *
            				 from ka_adresy
            				 where rodzaj='2' order by id_ka_perso,d_od desc) ad on ad.id_ka_perso=p.id
                  ORDER BY sort
               ";

            // Slot 0 is reused, so this detail query replaces the count result read earlier.
            SqlSetCommand(s1);
            SqlOpenQuery(0, null);
        }
    }
}
