/*
 * When RecCount() reports at least one record, reads the report's id, type, year, quarter and
 * correction flag and asks the user to confirm an xls export of amounts summed by masked account.
 * It loads the first configuration branch row, which decides whether a group-by-branch question is
 * asked and also supplies the file name prefix and header lines. One of two PostgreSQL crosstab
 * queries over rb_spec is chosen, the id and year are spliced into its text, and the opened query
 * is passed on to OpenExcel.
 */
using System;

using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace QualaTro.Algor.F1.Finanse
{
    public partial class BFR08DRU1 : AlgorBase
    {

        public void A06()
        {
            il = RecCount();
            // With no records nothing is read, asked or exported.
            if (((il) > (0)))
            {
                // Takes the branch row of the nf_cnf entry with the lowest id: oddz[0] is idoddz
                // and oddz[1], oddz[2] are its two name lines.
                s0 = @" 
                       SELECT n.idoddz, o.nazwa_linia_1, o.nazwa_linia_2 
                       FROM iksys.nf_cnf n
                       JOIN iksys.nf_cnf_oddzial o ON o.id_nf_cnf = n.id
                       ORDER BY n.id 
                       LIMIT 1
                     ";
                SqlSetCommand(s0);
                SqlOpenQuery(0);
                oddz = ReadSelect(0);

                T = ReadField(new string[]{ "id", "typ", "rok", "kwartal", "status", "korekta" });
                // The answer is compared with 6 below; any other value ends the method without
                // running the report query.
                k = ShowM( "Czy chcesz wygenerować raport xls 'po masce konta' "+ ToString(T[1])+" za "+ ToString(T[2])+ " kwartał "+ ToString(T[3])+" ?", "Komunikat",4, 1);

                // The grouping question is shown only when idoddz is "Z"; otherwise pytaj is 0 and
                // the ungrouped query is used.
                if( oddz[0] == "Z" )
                    pytaj = ShowM( "Grupować po odziałach ?", "Komunikat",4, 1);
                else
                    pytaj = 0;

                if( k == 6)
                {
                    if( pytaj == 6 )
                    {
                        // Union all counts each active spec row twice, once under its own category
                        // and once under '0', so ogolem holds the account total. The account is
                        // masked with the rb_def mask whose konto is a regex prefix of s.konto, or
                        // the account itself when that mask is null. klucz (branch|account) is the
                        // crosstab row name, so rows split per branch and account, and the outer
                        // select drops it. The values list fixes column order: '0' ogolem,
                        // '1'..'12' the named groups, '-1' nieokreślone for null categories.
                        // Example: kategoria 3 and kwota 100 add 100 to grupa_III and 100 to
                        // ogolem.
                        s4 = @"
                        select oddz, konto, nazwa, ogolem, grupa_I, grupa_II, grupa_III, grupa_IV, bank_centralny, banki, pozostałe, niefinansowe, domowe, instytucje, euro, zagraniczne, nieokreślone


                        from(

                            SELECT *

                            FROM crosstab(

                            $$ 

                            select concat(oddz, '|', konto) as klucz, oddz, konto, modulf1.nazwa_konta(konto, :_rok::smallint, 0:: smallint), coalesce(kategoria, -1) as kategoria, sum(z.kwota) as suma

                            from(

                                    select (konto_maska( s.konto, null::character varying,( select coalesce(d.maska,s.konto) from rb_def d where s.konto::text ~ ('^'||d.konto) ) ) ) as konto, 
                                            s.oddz, 
                                            s.kategoria, 
                                            s.kwota 
                                    from rb_spec s 
                                    where s.id_rb = :_id and status
                                    union all
                                    select (konto_maska( s.konto, null::character varying,( select coalesce(d.maska,s.konto) from rb_def d where s.konto::text ~ ('^'||d.konto) ) ) ) as konto, 
                                            s.oddz, 
                                            '0', 
                                            s.kwota 
                                    from rb_spec s 
                                    where s.id_rb = :_id and status 

                            ) z

                            group by konto, oddz, kategoria

                            order by konto, oddz, kategoria 

                            $$ ,

                            $$ values('0'), ('1'), ('2'), ('3'), ('4'), ('5'), ('6'), ('7'), ('8'), ('9'), ('10'), ('11'), ('12'), ('-1')  $$)

                            AS final_result(klucz text, oddz text, konto TEXT, nazwa text, ogolem numeric, grupa_I numeric, grupa_II numeric, grupa_III numeric, grupa_IV numeric, bank_centralny numeric, banki numeric, pozostałe numeric, niefinansowe numeric, domowe numeric, instytucje numeric, euro numeric, zagraniczne numeric, nieokreślone numeric)
                       ) x
                        ";
                    }
                    else
                    {
                        // Same pivot, but the row name is the masked account alone, so amounts
                        // from all branches are summed into one row per account.
                        s4 = @"

                        select konto, nazwa, ogolem, grupa_I, grupa_II, grupa_III, grupa_IV, bank_centralny, banki, pozostałe, niefinansowe, domowe, instytucje, euro, zagraniczne, nieokreślone 
                        
                        from (

            		        SELECT *

                            FROM crosstab(

                            $$ 

                            select konto, modulf1.nazwa_konta( konto, :_rok::smallint, 0:: smallint), coalesce(kategoria,-1) as kategoria, sum(z.kwota) as suma 

                            from (

                                    select (konto_maska( s.konto, null::character varying,( select coalesce(d.maska,s.konto) from rb_def d where s.konto::text ~ ('^'||d.konto) ) ) ) as konto, 
                                            s.kategoria, 
                                            s.kwota 
                                    from rb_spec s 
                                    where s.id_rb = :_id and status
                                    union all
                                    select (konto_maska( s.konto, null::character varying,( select coalesce(d.maska,s.konto) from rb_def d where s.konto::text ~ ('^'||d.konto) ) ) ) as konto, 
                                            '0', 
                                            s.kwota 
                                    from rb_spec s 
                                    where s.id_rb = :_id and status

                            ) z

                            group by konto, kategoria

                            order by konto, kategoria 

                            $$ , 

                            $$ values  ('0'), ('1'), ('2'), ('3'), ('4'), ('5'), ('6'), ('7'), ('8'), ('9'), ('10'), ('11'), ('12'), ('-1')  $$)

                            AS final_result (konto TEXT, nazwa text, ogolem numeric, grupa_I numeric, grupa_II numeric, grupa_III numeric, grupa_IV numeric, bank_centralny numeric, banki numeric, pozostałe numeric, niefinansowe numeric, domowe numeric, instytucje numeric, euro numeric, zagraniczne numeric, nieokreślone numeric )
                       ) x
            	    ";
                    }
                    
                    
                    // Non-digit characters are removed before the id and year are spliced into the
                    // SQL text, so "12a" becomes "12".
                    s4 = Replace(s4, ":_id", Regex.Replace(Convert.ToString(ToString(T[0])), "[^0-9]", ""));
                    s4 = Replace(s4, ":_rok", Regex.Replace(Convert.ToString(ToString(T[2])), "[^0-9]", ""));
                    
                    SqlSetCommand(s4);
                    SqlOpenQuery(0);

                    // A non-zero T[5] adds the word "Korekta" after the type in the header.
                    if (T[5] == 0)
                        korekta = "";
                    else
                        korekta = "Korekta";

                    // Example: idoddz "Z", type "X", quarter 2, year 2023 gives
                    // "Z_X_po_masce_konta_2-2023.xls".
                    nazwa = ToString(oddz[0]) + "_" + ToString(T[1]) + "_po_masce_konta_" + ToString(T[3]) + "-" + ToString(T[2]) + ".xls";

                    // Header text starts with a quote, then pieces joined by ":;": two branch name
                    // lines, an empty piece, type with correction label, "Rok … Kwartał …", and an
                    // empty piece.
                    param = "'" + ToString(oddz[1]) + ":;" + ToString(oddz[2]) + ":;:;" + ToString(T[1]) + " " + ToString(korekta) + ":;" + "Rok " + ToString(T[2]) + " Kwartał " + ToString(T[3]) + ":;:;";


                    OpenExcel(nazwa,"",param);

                }
            }
        }
    }
}
