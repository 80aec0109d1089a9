using System.Linq;

namespace QualaTro.Algor.P1.Pit8c2009xml
{
    public class PIT8CPERSON : AlgorBase
    {
        public void A00()
        {
            _rok = ToInt(GetToolStripValue("KS24A", "KS24A_rok"));
            k = ShowM("Czy chcesz dopisać osoby do deklaracji PIT 8C ?", "XML", 4, 1);
			// Any answer other than 6 leaves the forms unchanged.
			if (k != 6) { return; }
            // The column list after pit8cv3 must match the order and types of the function's
            // output record. Rows are for the toolbar year and start with korekta 0. The join to
            // pl_deklaracja on pesel, year and korekta 0, kept only where p.pesel is null, skips
            // people already on that year's first form, so running it again adds only newcomers.
            // The WHERE test on k.kat_priorytet drops rows with no matching kontr, and a
            // contractor with several kontr_kontakt rows still gives a single inserted row.
            s1 = @"
                   insert into pl_deklaracja  ( rok, kod_deklaracji, korekta, nr_kontr, imie, nazwisko, pesel, nip_kontr,
            							kod_us, kod_kraj, p_4, p_5, p_6, p_19, p_20, p_21, p_22, p_23, p_24, p_25, p_26, p_27, p_28,
            							p_29, p_30, p_31, p_32, p_33, przychod, koszty, dochod, strata, p_58, p_59, nwystaw,
            							adres_k, kod_k, poczta_k, kraj_k)
                             ( select :_rok::smallint as rok,'PIT8C'::character varying as kod_deklaracji,0::int as korekta, x.nr_kontr, x.imie, x.nazwisko, x.pesel, x.nip as nip_kontr,
            			x.kod_us, x.kod_kraj, :_rok::smallint as p_4, us_skarb as p_5, 1 as p_6, x.nip as p_19,
             		   x.nazwisko as p_20, x.imie as p_21, x.d_urodzenia::date as p_22, x.pesel as p_23, x.kraj as p_24, x.wojewodztwo as p_25,
            		   x.powiat as p_26, x.gmina as p_27, x.ulica as p_28, x.nr_domu as p_29, x.nr_lokalu as p_30, x.miejsce as p_31,
            		   x.kod as p_32, x.poczta as p_33, x.przychod, x.koszty, x.dochod, x.strata, 'Jan', 'Kowalski', x.nwystaw,
            		   kk.ulica, kk.kod, kk.poczta, kk.kraj
            
                               from modulf1.pit8cv3(:_rok::smallint ) x
                                  ( us_skarb character varying, nip character varying, nazwisko character varying, imie character varying, d_urodzenia character varying,
                                    pesel character varying, kraj character varying,
                                    wojewodztwo character varying, powiat character varying, gmina character varying,
                                    ulica character varying, nr_domu character varying, nr_lokalu character varying, miejsce character varying,
                                    kod character varying, poczta character varying,
                                    przychod numeric, koszty numeric, dochod numeric, strata numeric,nr_kontr character varying, cwystaw character varying, nwystaw int,
                                    kod_us character varying, d_urodzenia2 character varying, kod_kraj character varying
                                  )
                               left join pl_deklaracja p on p.pesel=x.pesel and p.rok=:_rok and p.korekta=0
                               left join kontr k on k.nr_kontr=x.nr_kontr
            				left join (select distinct on (id_kontr) id_kontr, ulica, kod, poczta, kraj from kontr_kontakt order by id_kontr) kk on kk.id_kontr=k.id
                               WHERE k.kat_priorytet='1' and p.pesel is null
                               order by kod_us,nr_kontr
                             )
                  ";

            // The same _rok parameter fills every :_rok placeholder in the statement.
            SqlSetCommand(s1);
            SqlAddParameter("_rok", _rok);
            SqlOpenDml();

            // Refresh so the newly inserted rows appear before the completion message.
            GridRefresh("KS24A");
            ShowM("Dopisywanie osób do deklaracji PIT8c zakończone.");

        }
    }
}
