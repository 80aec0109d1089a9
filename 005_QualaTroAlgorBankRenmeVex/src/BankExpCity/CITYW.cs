/*
 * Exports pending transfers for banks whose export entry is tagged CITYW into a text file of
 * numbered fields, then marks them as sent. A00 checks the date and calls A80 for company data and
 * the pending count. It then opens the output, clears the shared totals and calls SqlSorti on t2.
 * A01 adds one row to lp, kwota, suma, nr_fak and t, and A02 writes one record from them and
 * clears them. A02 sets flaga to false when an account or SWIFT code is missing, and A00 then
 * neither saves nor updates.
 */
using System.Linq;

using QualaTro.Algor;
using QualaTro.Algor.Utils;

using System.Runtime.InteropServices;

namespace QualaTro.Algor.BankRenmeVex.BankExpCity
{
    public class CITYW: AlgorBase
    {
        /// <summary>
        /// Starts as null and only A02 sets it, to false; A00 reads it through Coalesce with true
        /// as fallback.
        /// </summary>
        private dynamic flaga;

        public void A901()
        {

        }

        public void A80()
        {
            // Replacing 'ó' with 'o' affects the company name that A02 later cuts to 30 characters
            // for field 12.
            SqlSetCommand(" SELECT replace(nazwa1,'ó','o'), nazwa2, nazwa3, adres1, adres2, naznip, miejscowosc, www_ik FROM iksys.v_firma_fak ");
            SqlOpenQuery();
            TFirma = ReadSelect();


            // Uses the same bank and export filters as the detail query; column 0 is the count
            // that both A80 and A00 compare with zero.
            ss = @"
                  SELECT count(*) as ilosc, 
                         sum(prz.kwota)
                  FROM ks_przelew prz
                  JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true and coalesce(bloka,false) = false AND status = '1'
                  JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'CITYW'
               ";

            SqlSetCommand(ss);
            SqlOpenQuery();
            TSuma = ReadSelect();

            if((TSuma)[0] == 0)
            {
                ShowM("Brak przelewów do wysłania","Komunikat", 0, 2);
                return;
            }

            // Column order fixes the indexes A02 reads from t: 9 payment date, 14 ten characters
            // of bank3 from position 7, 16 full counterparty account, 18 name, 27 address, 28
            // currency, 29 SWIFT, 30 encoding. For sort, 5 gives "1000000005" and 42 gives
            // "1000000042", so text order follows number order while the digit count stays the
            // same.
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
                         to_char(prz.term_p,'dd/MM/yy') as term_p,
                         prz.nr_dowodu, 
                         ex.plik, 
                         coalesce(ex.path,''), 
                         ex.algor, 
                         substring(b.bank3 from 7 for 10) as rbank_firma,
                         rb.bank2 as nr_bank_kontr,
                         rb.prefix||rb.bank1||rb.bank2||rb.bank3 as rbank_kontr,
                         regexp_replace(coalesce(k.skrot,p.imie||' '||p.nazwisko,''),'/|&','','g') as skrot, 
                         substring(regexp_replace(coalesce(k.nazwa1,p.imie||' '||p.nazwisko,''),'/|&','','g'),1,35) as nazwa1,
                         substring(coalesce(k.nazwa2,''),1,35) as nazwa2, substring(coalesce(k.nazwa3,''),1,35) as nazwa3,
                         substring(coalesce(k.ulica,''),1,35) as ulica, 
                         substring(coalesce(k.poczta,k.miejsce,''),1,28) as poczta, 
                         coalesce(k.kod,'') as kod,
                         substring(coalesce(k.miejsce,''),1,35) as miejsce,
                         (1000000000+nr_przelewu)::text as sort, coalesce(k.nr_kontr,'') as nr_kontr,
            	         regexp_replace(substring(substring(coalesce(k.ulica,coalesce(ad.ulica,ad.miejscowosc,'')||' '||coalesce(ad.nr_domu,'')||' '||coalesce(ad.nr_lokalu,''),''),1,35)||' '||substring(coalesce(k.poczta,k.miejsce,ad.miejscowosc,''),1,28)||' '||coalesce(k.kod,ad.kod_pocztowy,''),1,35),'/','','g') as adres_kontr,
            	         w.symbw,
                         rb.adresswitf,
                         ex.kodowanie
            
                  FROM ks_przelew prz
                  JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1' and coalesce(bloka,false)=false
                  JOIN ks_waluta w ON w.id=b.id_ks_waluta
                  JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'CITYW'
                  JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id
                  LEFT JOIN kontr k ON kp.id_kontr = k.id
                  LEFT JOIN ka_perso p ON kp.id_perso = p.id
                  JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id
            	  LEFT JOIN (select distinct on (id_ka_perso) *
            				 from ka_adresy
            				 where rodzaj='2' order by id_ka_perso,d_od desc) ad on ad.id_ka_perso=p.id
                  ORDER BY sort
               ";

            SqlSetCommand(s1);

            SqlOpenQuery();
        }

        public void A00()
        {
            x = flaga;
            ShowM("Eksport do banku: " + nazwa_rachunku, "Przelewy");


            // The file name takes characters 0–3, 5–6 and 8–9, dropping the separators at 4 and 7.
            if (Length(data) != 10) 
            {
                ShowM("Błędna data, eksport przerwany!", "Przelewy", 0, 2);
                return;
            }

            A80();
            // A80 returns before running the detail query when the count is zero, so this check
            // keeps an empty file from being opened.
            if ((TSuma)[0] == 0)
                return;

            TxtOpen();

            kwota = 0m;
            suma = 0m;
            lp = 0;
            nr_fak = "";
            TOrder = Tabl(25);
            TKumul = Tabl(10);

            SqlSorti("t2", TOrder, TKumul);

            // If any record failed, flaga is false here, so nothing is saved or updated.
            if (Coalesce(flaga, true))
            {
                // An empty encoding column falls back to 1.
                _kodowanie = IsEmpty(t[30]) ? 1 : t[30];
                TxtSave(0, t[12], Substring(data,0,4) + Substring(data,5,2) + Substring(data,8,2) + "_" + ToString(nazwa_pliku), "pli", _kodowanie);

                // The update covers every pending transfer of every bank with a CITYW export entry.
                // Running it only after TxtSave keeps transfers pending when
                // no file was written.
                SqlSetCommand(" UPDATE ks_przelew SET status='2' FROM sl_bank b JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'CITYW' WHERE ks_przelew.id_sl_bank = b.id AND stat = true AND ks_przelew.status = '1' and coalesce(ks_przelew.bloka,false) = false ");
                SqlOpenDml();


                ShowM("Eksport przelewów zakończony","Przelewy");
                return;
            }

            ShowM("Eksport przelewów zakończony niepowodzeniem","Przelewy", 0, 2);
        }

        public void A01()
        {
            // Each call adds column 3 to both kwota and the run-wide suma and appends the document
            // number after a space, so "F1" then "F2" gives " F1 F2". Since t is overwritten with
            // each row, the last row copied before A02 supplies every field A02 does not sum.
            lp = lp + 1;
            id_bank = t2[0];
            kwota = kwota + (ToDecimal((t2[3])));
            suma = suma + (ToDecimal((t2[3])));
            nr_fak = nr_fak + " " + t2[10];
            t = TablCopy(t2);
        }

        public void A02()
        {
            // kwota becomes a string for field 5 and the merge message, and is set back to 0 at
            // the end.
            kwota = ToString(kwota);

            TxtWriteLn("0");
            TxtWriteLn("Citi Handlowy");
            TxtWriteLn("1");
            TxtWriteLn("TT");
            TxtWriteLn("3");
            TxtWriteLn("REF-KM");
            TxtWriteLn("4");
            TxtWriteLn(t[28]);
            TxtWriteLn("5");
            TxtWriteLn(kwota);
            TxtWriteLn("6");
            TxtWriteLn(t[9]);
            TxtWriteLn("7");
            TxtWriteLn(t[14]);
            TxtWriteLn("8");

            // On this early return, lp, kwota and nr_fak keep their values because the reset at
            // the end is skipped.
            if (IsEmpty(t[16])) 
            {
                ShowM("Sprawdź rachunek bankowy kontrahenta (możliwy brak 'Prefix)","Przelewy", 0, 2);
                flaga = false;
                return;
            }
            TxtWriteLn(t[16]);
            TxtWriteLn("9");
            
            // Removes single quotes and passes code 34, the double quote, to ReplaceAsci; the
            // address below gets the same treatment.
            sc1 = Replace(t[18], "'", "");
            sc1 = ReplaceAsci(sc1,34,0);
            TxtWriteLn(sc1);

            sc1 = Replace(t[27], "'", "");
            sc1 = ReplaceAsci(sc1,34,0);
            TxtWriteLn(sc1);
            TxtWriteLn("");
            TxtWriteLn("");
            TxtWriteLn("10");

            // A missing SWIFT code ends the record the same way as a missing account.
            if(IsEmpty(t[29]))
            {
                ShowM("Przy walutowym rachunku bankowym kontrahenta\n\n" + ToString(t[18]) + " " + ToString(t[16]) + "\n\n brak wypełnionego kodu 'Swift'","Przelewy", 0, 2);
                flaga = false;
                return;
            }
                
            TxtWriteLn(t[29]);
            TxtWriteLn("");
            TxtWriteLn("");
            TxtWriteLn("");
            TxtWriteLn("11");
            TxtWriteLn("N");
            TxtWriteLn("12");
            TxtWriteLn(Substring(TFirma[0],0,30));
            TxtWriteLn("13");
            TxtWriteLn("COL");
            TxtWriteLn("15");
            TxtWriteLn("4");
            TxtWriteLn("16");
            TxtWriteLn(t[7]);
            TxtWriteLn("17");
            // The 34-character limit counts the leading space of nr_fak.
            TxtWriteLn(Substring(nr_fak,0,34));
            TxtWriteLn("18");
            // Wraps the transfer number as "(((n)))" and cuts the result to 35 characters.
            TxtWriteLn(Substring("(((" + ToString(t[2]) + ")))",0,35));

            TxtWriteLn("20");
            TxtWriteLn("");
            TxtWriteLn("");
            TxtWriteLn("");
            TxtWriteLn("");
            TxtWriteLn("");
            TxtWriteLn("");

            TxtWriteLn("-1");
            // An lp above 1 means several rows were summed into this record.
            if(lp > 1)
                ShowM("Połączono przelewy " + kontr + " na kwotę: " + kwota,"Przelewy");

            // suma is not reset here, so it keeps running across records.
            lp = 0;
            kwota = 0;
            x = 1;
            nr_fak = "";
        }

        public CITYW()
        {

        }
    }
}
