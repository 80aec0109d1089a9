/*
 * Starts a correction of a PIT 8C declaration for the current row of grid KS24A and then refreshes
 * that grid. A00 acts only when RecCount returns more than zero and the user confirms the prompt.
 * The correction itself is produced in one server-side call to modulf1.pit8cv3k, which takes the
 * row's id. The grid refresh afterwards reloads what that call changed.
 */
using System.Linq;

namespace QualaTro.Algor.P1.Pit8c2009xml
{
    public class PIT8CPERSONK : AlgorBase
    {
        /// <summary>
        /// Order matters here: ReadField must run before the SQL call, because the call's only
        /// parameter comes from TOs[0].
        /// </summary>
        public void A00()
        {
            // A count of zero or less makes the method do nothing, so ReadField is never called
            // when there are no records.
            il = RecCount();
            if (il > 0)
            {
                // TOs[0] is the row's id and is later passed as the idd parameter; nr_kontr and
                // korekta are read in the same call.
                TOs = ReadField("id", "nr_kontr","korekta");
                // _rok comes from the KS24A_rok value of the KS24A toolstrip, converted with
                // ToInt.
                _rok = ToInt(GetToolStripValue("KS24A", "KS24A_rok"));
                k = ShowM("Czy chcesz utworzyć korektę do deklaracji PIT 8C ?", "XML", 4, 1);
                // Only a result of 6 goes on; any other answer returns before anything is sent to
                // the database.
                if (k != 6)
                    return;
                s0 = @" 
                   insert into pl_deklaracja  ( rok, kod_deklaracji, korekta, nr_kontr, imie, nazwisko, pesel, nip_kontr )
                             ( select 2009::smallint as rok,'PIT8C'::character varying as kod_deklaracji,1::int as korekta, x.nr_kontr, x.imie, x.nazwisko, x.pesel, x.nip as nip_kontr
                               from modulf1.pit8cv3(2009::smallint ) x
                                  ( us_skarb character varying, nip character varying, nazwisko character varying, imie character varying, d_urodzenia character varying,
                                    pesel character varying, kraj character varying,
                                    wojewodztwo character varying, powiat character varying, gmina character varying,
                                    ulica character varying, nr_domu character varying, nr_lokalu character varying, miejsce character varying,
                                    kod character varying, poczta character varying,
                                    przychod numeric, koszty numeric, dochod numeric, strata numeric,nr_kontr character varying, cwystaw character varying, nwystaw int,
                                    kod_us character varying, d_urodzenia2 character varying, kod_kraj character varying
                                  )
                               left join pl_deklaracja p on p.pesel=x.pesel and p.rok=2009 and p.korekta=0
                               left join kontr k on k.nr_kontr=x.nr_kontr
                               WHERE k.kat_priorytet='1' and status = 200
                               order by kod_us,nr_kontr
                             )
                  ";
                s1 = @" 
                   insert into pl_deklaracja  ( rok, kod_deklaracji, korekta, nr_kontr, imie, nazwisko, pesel, nip_kontr,
            							kod_us, kod_kraj, p_4, p_5, p_6, p_19, p_20, p_21, p_22, p_23, p_24, p_25, p_26, p_27, p_28,
            							p_29, p_30, p_31, p_32, p_33, przychod, koszty, dochod, strata, p_58, p_59, nwystaw,
            							adres_k, kod_k, poczta_k, kraj_k, sidoma )
                             ( select :_rok::smallint as rok,'PIT8C'::character varying as kod_deklaracji,(:_korekta+1)::int as korekta, x.nr_kontr, x.imie, x.nazwisko, x.pesel, x.nip as nip_kontr,
            			x.kod_us, x.kod_kraj, :_rok::smallint as p_4, us_skarb as p_5, 2 as p_6, x.nip as p_19,
             		   p.p_20 as p_20, p.p_21 as p_21, x.d_urodzenia::date as p_22, x.pesel as p_23, x.kraj as p_24, x.wojewodztwo as p_25,
            		   x.powiat as p_26, x.gmina as p_27, x.ulica as p_28, x.nr_domu as p_29, x.nr_lokalu as p_30, x.miejsce as p_31,
            		   x.kod as p_32, x.poczta as p_33, p.przychod, p.koszty, p.dochod, p.strata, 'Anna', 'Testowa', x.nwystaw,
            		   kk.ulica, kk.kod, kk.poczta, kk.kraj, p.sidoma
            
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
            				left join kontr_kontakt kk on kk.id_kontr=k.id
                               WHERE x.nr_kontr = :_nr_kontr
                               order by kod_us,nr_kontr
                             )
                  ";
                // The id is cast to bigint inside the SQL, so the value read from the grid must
                // convert to bigint, or the call fails on the server.
                SqlSetCommand(@" select modulf1.pit8cv3k(:idd::bigint) ", 0);
                // The name idd matches the :idd placeholder, and it must be added after
                // SqlSetCommand and before SqlOpenDml runs the command.
                SqlAddParameter("idd", TOs[0]);
                SqlOpenDml();
                // KS24A is reloaded after the call so the grid shows whatever pit8cv3k inserted or
                // changed.
                GridRefresh(@"KS24A");
            }
        }

    }
}
