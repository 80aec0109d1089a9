/*
 * Gathers the data for a bank transfer export tied to the CITY algorithm code. A80 reads the
 * company's invoice header into TFirma, then counts and sums the pending transfers into TSuma. If
 * the count is zero it shows a notice and sets flaga. It then opens the detailed export query in
 * slot 0, which replaces the earlier results there, so callers read its rows afterwards.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.BankRenmeVex.BankExpCity
{
public partial class CITY : AlgorBase
{

      public void A901()
      {




      }





      public void A80()
      {



        // Each query goes through the same three steps: set the command text, open it in slot 0,
        // then read that slot; the slot is reused by every query below.
        SqlSetCommand(@" SELECT nazwa1, nazwa2, nazwa3, adres1, adres2, naznip, miejscowosc FROM iksys.v_firma_fak ");
        SqlOpenQuery(0);
        TFirma = (Object[])ReadSelect(0);

      // Counts only transfers with status '1', on banks where stat is true and bloka is not true,
      // and only for banks with a CITY export entry; a null bloka counts as false.
      ss = @"
                  SELECT count(*) as ilosc, 
                         sum(prz.kwota)
                  FROM ks_przelew prz
                  JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true and coalesce(bloka,false) = false AND status = '1'
                  JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'CITY'
               ";
               SqlSetCommand(ss);
               SqlOpenQuery(0);
               TSuma = (Object[])ReadSelect(0);
     /// ------------- brak danych ----------

               if(TSuma[0] == 0 )
               {
                  // TSuma[0] holds the count from the query above. This branch shows a notice that
                  // there are no transfers to send and sets flaga.
                  ShowM("Brak przelewów do wysłania","Komunikat");flaga = true;

               }

        /// ------------- SELECT do eportu ----------

               s1 = @"
                  SELECT prz.id_sl_bank,
            		  prz.id_rach_bank,
            		  prz.nr_przelewu,
            		  prz.kwota,
            		  prz.sum_kwota,
                  	  prz.konto,
            		  prz.status,
            		  coalesce(prz.opis,'') as opis,
            		  prz.d_przelewu,
            		  to_char(prz.term_p,'dd/MM/yy') as term_p,
                  	  prz.nr_dowodu,
            		  ex.plik,
            		  coalesce(ex.path,''),
                      ex.algor,
            		  substring(b.bank3 from 7 for 10) as rbank_firma,
            		  rb.bank2 as nr_bank_kontr,
            	      rb.bank1||rb.bank2||rb.bank3 as rbank_kontr,
            	      regexp_replace(coalesce(k.skrot,p.imie||' '||p.nazwisko,''),'/|&','','g') as skrot,
            		  substring(regexp_replace(coalesce(k.nazwa1,p.imie||' '||p.nazwisko,''),'/|&','','g'),1,35) as nazwa1,
                  	  substring(coalesce(k.nazwa2,''),1,35) as nazwa2,
            		  substring(coalesce(k.nazwa3,''),1,35) as nazwa3,
            	      substring(coalesce(k.ulica,''),1,35) as ulica,
            		  substring(coalesce(k.poczta,k.miejsce,''),1,28) as poczta,
            		  coalesce(k.kod,'') as kod,
            	      substring(coalesce(k.miejsce,''),1,35) as miejsce,
            	      (1000000000+nr_przelewu)::text as sort,
            		  coalesce(k.nr_kontr,'') as nr_kontr,
            		  regexp_replace(coalesce(k.ulica,coalesce(ad.ulica,ad.miejscowosc,'')||' '||coalesce(ad.nr_domu,'')||' '||coalesce(ad.nr_lokalu,''),'')||' '||
            		  coalesce(k.kod,ad.kod_pocztowy,''),'/','','g')||' '||coalesce(k.poczta,k.miejsce,ad.miejscowosc,'') as adres_kontr,

                      coalesce(prz.splitpayment,false) as splitpayment,
                      coalesce(prz.przelew_vat,0.00) as kwota_vat,
                      coalesce(k.prefix,'')||k.nip as nip,
                      ex.kodowanie

            
                  FROM ks_przelew prz
                  JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1' and coalesce(bloka,false)=false
                  JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'CITY'
                  JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id
                  LEFT JOIN kontr k ON kp.id_kontr = k.id
                  LEFT JOIN ka_perso p ON kp.id_perso = p.id
                  JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id
            	  LEFT JOIN (select distinct on (id_ka_perso) * 
                             from ka_adresy
            				 where rodzaj='2' order by id_ka_perso,d_od desc) ad on ad.id_ka_perso=p.id
                  ORDER BY sort
               ";
               // Uses the same filters as the count query. Names lose '/' and '&' and are cut to
               // 35 characters (poczta to 28). The sort key pads the number, so 5 becomes
               // "1000000005" and 12 becomes "1000000012", and text order matches numeric order.
               // The person address is the latest kind '2' address by d_od.
               SqlSetCommand(s1);
               SqlOpenQuery(0);


    }






}

}
