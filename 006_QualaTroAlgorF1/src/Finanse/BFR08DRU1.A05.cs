/*
 * Builds an Excel report of the current record's specification amounts per position and masked
 * account, pivoted into one column per category. A05 reads the first configuration row and the
 * record's id, type, year, quarter and correction flag, then asks the user to confirm. When the
 * configuration's first column is "Z", it also asks whether to split the report by branch. It then
 * picks one of two crosstab queries, substitutes the id and year into the SQL text, opens the
 * query and calls OpenExcel with a generated file name and header parameters.
 */
using System;
using System.Linq;
using QualaTro;
using QualaTro.Algor;
using Npgsql;
using NpgsqlTypes;
using DateTime = System.DateTime;

namespace QualaTro.Algor.F1.Finanse
{   
    public partial class BFR08DRU1 : AlgorBase
    {

        public void A05()
        {
            // When RecCount returns zero, nothing runs: no dialog and no query.
            il = RecCount();       
            if (il > 0)
            {
                // Only the configuration row with the lowest id is read. Its first column decides
                // the branch question and prefixes the file name, and the two name lines become
                // the report's heading.
                s0 = @" 
                       SELECT n.idoddz, o.nazwa_linia_1, o.nazwa_linia_2 
                       FROM iksys.nf_cnf n
                       JOIN iksys.nf_cnf_oddzial o ON o.id_nf_cnf = n.id
                       ORDER BY n.id 
                       LIMIT 1
                     ";
                SqlSetCommand(s0); 
                SqlOpenQuery(); 
                oddz = (Object[])ReadSelect(0);

                // T holds, by index, id, type, year, quarter, status and correction flag; status
                // is not used below.
                T = (Object[])ReadField("id", "typ", "rok", "kwartal", "status", "korekta");

                k = ShowM("Czy chcesz wygenerować raport xls 'po masce konta i pozycjach' " + ToString(T[1]) + " za " + ToString(T[2]) + " kwartał " + ToString(T[3]) + " ?", "Komunikat", 4, 1);
                // Only this configuration value leads to the second question; otherwise pytaj
                // stays 0 and the ungrouped query is used.
                if(oddz[0] == "Z")
                {
                    pytaj = ShowM("Grupować po odziałach ?", "Komunikat", 4, 1);
                }
                else
                {
                    pytaj = 0;
                }

                // A ShowM result of 6 counts as confirmation; any other answer ends the method
                // without running the report query.
                if(k == 6)
                {
                    

                    if (pytaj == 6)
                    { 
                        // Each rb_spec row is emitted twice, once under its own category and once
                        // under category '0', so the first value column, ogolem, totals every
                        // category. The row key joins branch, position and masked account with
                        // '|', and the outer select splits it back into three columns. The mask
                        // comes from the rb_def row whose konto matches the start of the account,
                        // falling back to the account itself. Category list order maps '0' to
                        // ogolem, '1' to '12' to grupa_I through zagraniczne, and '-1' (null
                        // category) to nieokreślone.
                        s3 = @"
                     select split_part(pozyc,'|',1) as oddz, split_part(pozyc,'|',2) as pozyc, split_part(pozyc,'|',3) as konto, nazwa, ogolem, grupa_I, grupa_II, grupa_III, grupa_IV, bank_centralny, banki, pozostałe, niefinansowe, domowe, instytucje, euro, zagraniczne, nieokreślone 
                        
                        from (

            		        SELECT *

                            FROM crosstab(

                            $$ 

                            select pozyc, modulf1.nazwa_konta( split_part(pozyc,'|',3), :_rok::smallint, 0:: smallint) as nazwa, coalesce(kategoria,-1) as kategoria, sum(z.kwota) as suma 

                            from (

                                    select s.oddz||'|'||s.pozyc||'|'||(konto_maska( s.konto, null::character varying,( select coalesce(d.maska,s.konto) from rb_def d where s.konto::text ~ ('^'||d.konto) ) ) ) as pozyc, 
                                           s.kategoria, 
                                           s.kwota 
                                    from rb_spec s
                                    where s.id_rb = :_id and status
                                    union all
                                    select s.oddz||'|'||s.pozyc||'|'||(konto_maska( s.konto, null::character varying,( select coalesce(d.maska,s.konto) from rb_def d where s.konto::text ~ ('^'||d.konto) ) ) ) as pozyc, 
                                           '0', 
                                           s.kwota 
                                    from rb_spec s 
                                    where s.id_rb = :_id and status

                            ) z

                            group by pozyc, kategoria

                            order by pozyc, kategoria 

                            $$ , 

                            $$ values  ('0'), ('1'), ('2'), ('3'), ('4'), ('5'), ('6'), ('7'), ('8'), ('9'), ('10'), ('11'), ('12'), ('-1')  $$)

                            AS final_result (pozyc TEXT, nazwa text, ogolem numeric, grupa_I numeric, grupa_II numeric, grupa_III numeric, grupa_IV numeric, bank_centralny numeric, banki numeric, pozostałe numeric, niefinansowe numeric, domowe numeric, instytucje numeric, euro numeric, zagraniczne numeric, nieokreślone numeric )
                       ) x
                        ";
                    }
                    else
                    {
                        // This is the same pivot without the branch part, so the key has two parts
                        // and the account is split_part 2 instead of 3.
                        s3 = @"

                        select split_part(pozyc,'|',1) as pozyc, split_part(pozyc,'|',2) as konto, nazwa, ogolem, grupa_I, grupa_II, grupa_III, grupa_IV, bank_centralny, banki, pozostałe, niefinansowe, domowe, instytucje, euro, zagraniczne, nieokreślone 
                        
                        from (

            		        SELECT *

                            FROM crosstab(

                            $$ 

                            select pozyc, modulf1.nazwa_konta( split_part(pozyc,'|',2), :_rok::smallint, 0:: smallint) as nazwa, coalesce(kategoria,-1) as kategoria, sum(z.kwota) as suma 

                            from (

                                    select s.pozyc||'|'||(konto_maska( s.konto, null::character varying,( select coalesce(d.maska,s.konto) from rb_def d where s.konto::text ~ ('^'||d.konto) ) ) ) as pozyc, 
                                           s.kategoria, 
                                           s.kwota 
                                    from rb_spec s
                                    where s.id_rb = :_id and status
                                    union all
                                    select s.pozyc||'|'||(konto_maska( s.konto, null::character varying,( select coalesce(d.maska,s.konto) from rb_def d where s.konto::text ~ ('^'||d.konto) ) ) ) as pozyc, 
                                           '0', 
                                           s.kwota 
                                    from rb_spec s 
                                    where s.id_rb = :_id and status

                            ) z

                            group by pozyc, kategoria

                            order by pozyc, kategoria 

                            $$ , 

                            $$ values  ('0'), ('1'), ('2'), ('3'), ('4'), ('5'), ('6'), ('7'), ('8'), ('9'), ('10'), ('11'), ('12'), ('-1')  $$)

                            AS final_result (pozyc TEXT, nazwa text, ogolem numeric, grupa_I numeric, grupa_II numeric, grupa_III numeric, grupa_IV numeric, bank_centralny numeric, banki numeric, pozostałe numeric, niefinansowe numeric, domowe numeric, instytucje numeric, euro numeric, zagraniczne numeric, nieokreślone numeric )
                       ) x
            	    ";
                    }
                    // The placeholders are replaced as plain text, so the id and year become
                    // literals in the SQL; :_rok is followed by ::smallint, so the year must be
                    // numeric text.
                    s3 = Replace(s3, ":_id", ToString(T[0]));
                    s3 = Replace(s3, ":_rok", ToString(T[2]));

                    SqlSetCommand(s3); 
                    SqlOpenQuery(); 

                    // The result is appended after the type in the header line, so an uncorrected
                    // report shows only the type.
                    if (T[5] == 0)
                    {
                        korekta = "";
                    }
                    else
                    {
                        korekta = "Korekta";
                    }


                    // For example, branch prefix X, type RB and quarter 2 give
                    // "X_RB_po_masce_konta_i_pozycjach_2-" followed by the year and ".xls".
                    nazwa = ToString(oddz[0]) + "_" + ToString(T[1]) + "_po_masce_konta_i_pozycjach_" + ToString(T[3]) + "-" + ToString(T[2]) + ".xls";
                    // The header segments are separated by ":;": the two name lines, an empty
                    // segment, type with correction label, then year and quarter, followed by
                    // another empty segment.
                    param = "'" + ToString(oddz[1]) + ":;" + ToString(oddz[2]) + ":;:;" + ToString(T[1]) + " " + ToString(korekta) + ":;" + "Rok " + ToString(T[2]) + " Kwartał " + ToString(T[3]) + ":;:;";
                    OpenExcel(nazwa, "", param);


                }
            }
        }
    }
}
