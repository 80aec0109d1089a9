/*
 * Builds a per-account quarterly report and opens it in Excel for the current record. It reads the
 * first configuration branch row, takes id, type, year, quarter and correction flag from the
 * current record, and asks the user to confirm. When the branch code is "Z", it also offers
 * grouping by branch. After confirmation it fills a crosstab query with the record id and year,
 * opens it, and passes a built file name and header string to OpenExcel. The instance fields il,
 * oddz, T, k, pytaj, s4, korekta, nazwa and param carry values between these steps.
 */
using System.Linq;
using System.Windows;




using System.Net.NetworkInformation;
using System.Net.Mail;

using System.Runtime.InteropServices;


namespace QualaTro.Algor.F1.Finanse
{
    public partial class BFR08DRU1 : AlgorBase
    {
        public void A04()
        {






            // When il is zero or less, no query runs and no prompt appears.
            il = RecCount();
            if ( il > 0 )
            {

                s0 = @" 
                       SELECT n.idoddz, o.nazwa_linia_1, o.nazwa_linia_2 
                       FROM iksys.nf_cnf n
                       JOIN iksys.nf_cnf_oddzial o ON o.id_nf_cnf = n.id
                       ORDER BY n.id 
                       LIMIT 1
                     ";


                SqlSetCommand( s0); 


 

                SqlOpenQuery();
                oddz = ReadSelect();








                 
                // T indexes follow the argument order: T[0] id, T[1] typ, T[2] rok, T[3] kwartal,
                // T[5] korekta. T[4] is not read below.
                T = ReadField("id", "typ", "rok", "kwartal" , "status", "korekta" );
        

                k = ShowM( "Czy chcesz wygenerować raport xls 'po kontach' "+ToString(T[1] )+" za "+ToString(T[2])+" kwartał "+ToString( T[3] )+" ?", "Komunikat", 4, 1);
              


                // Without the "Z" code, pytaj is set to 0, which selects the ungrouped query.
                if ( oddz[0] == "Z" )
                {
                    pytaj = ShowM("Grupować po odziałach ?", "Komunikat", 4, 1);
                }
                else
                {
                    pytaj = 0;
                };


                // Only answer code 6 continues. Any other answer ends the method, after the
                // configuration query has already run.
                if ( k == 6 )
                {

                    if ( pytaj == 6 )
                    {
                        // Each rb_spec row is read twice, once with its own category and once as
                        // category '0', so ogolem holds the total across all categories. A null
                        // category becomes -1 and fills nieokreślone. The values list fixes the
                        // category-to-column order, and accounts are cut to their first three
                        // characters before summing. Here the row key klucz joins branch and
                        // account, for example "A|201", giving one row per branch-account pair.
                        // The outer select drops klucz.
                        s4 = @"
                        select oddz, konto, nazwa, ogolem, grupa_I, grupa_II, grupa_III, grupa_IV, bank_centralny, banki, pozostałe, niefinansowe, domowe, instytucje, euro, zagraniczne, nieokreślone


                        from(

                            SELECT *

                            FROM crosstab(

                            $$ 

                            select concat(oddz, '|', konto) as klucz, oddz, konto, modulf1.nazwa_konta(konto, :_rok::smallint, 0:: smallint), coalesce(kategoria, -1) as kategoria, sum(z.kwota) as suma

                            from(

                                    select substring(konto, 1, 3) as konto, oddz, kategoria, kwota from rb_spec where id_rb = :_id and status
                                    union all
                                    select substring(konto, 1, 3) as konto, oddz, '0', kwota from rb_spec where id_rb = :_id and status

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
                        // Same crosstab as the grouped query, but keyed by the shortened account
                        // alone, so amounts from all branches sum into one row per account.
                        s4 = @"

                        select konto, nazwa, ogolem, grupa_I, grupa_II, grupa_III, grupa_IV, bank_centralny, banki, pozostałe, niefinansowe, domowe, instytucje, euro, zagraniczne, nieokreślone 
                        
                        from (

                            SELECT *

                            FROM crosstab(

                            $$ 

                            select konto, modulf1.nazwa_konta( konto, :_rok::smallint, 0:: smallint), coalesce(kategoria,-1) as kategoria, sum(z.kwota) as suma 

                            from (

                                    select substring(konto,1,3) as konto, kategoria, kwota from rb_spec where id_rb = :_id and status
                                    union all
                                    select substring(konto,1,3) as konto, '0', kwota from rb_spec where id_rb = :_id and status

                            ) z

                            group by konto, kategoria

                            order by konto, kategoria 

                            $$ , 

                            $$ values  ('0'), ('1'), ('2'), ('3'), ('4'), ('5'), ('6'), ('7'), ('8'), ('9'), ('10'), ('11'), ('12'), ('-1')  $$)

                            AS final_result (konto TEXT, nazwa text, ogolem numeric, grupa_I numeric, grupa_II numeric, grupa_III numeric, grupa_IV numeric, bank_centralny numeric, banki numeric, pozostałe numeric, niefinansowe numeric, domowe numeric, instytucje numeric, euro numeric, zagraniczne numeric, nieokreślone numeric )
                       ) x
                    ";
                    };

                    // The placeholders are replaced as plain text. :_rok keeps its ::smallint cast
                    // after substitution.
                    s4 = Replace(s4, ":_id", ToString(T[0]) );
                    s4 = Replace(s4, ":_rok", ToString(T[2]) );


                    SqlSetCommand(s4);
                    SqlOpenQuery();


                    // A zero korekta flag leaves the header without a correction label.
                    if ( T[5] == 0 )
                    {
                        korekta = "";
                    }
                    else
                    {
                        korekta = "Korekta";
                    };







                    // For example, branch "A", type "X", quarter 2 and year Y give
                    // "A_X_po_kontach_2-Y.xls".
                    nazwa = ToString(oddz[0]) + "_" + ToString(T[1]) + "_po_kontach_" + ToString(T[3]) + "-" + ToString(T[2]) + ".xls" ;

 
                         
 
 
                    param = "'" + ToString(oddz[1]) + ":;" + ToString(oddz[2]) + ":;:;" + ToString(T[1]) + " " + ToString(korekta) + ":;" + "Rok " + ToString(T[2]) +" Kwartał "+ ToString(T[3]) +":;:;";
                    OpenExcel(nazwa, "", param);




                };  //if(k==6) 




            };  //if(il>0)












        }
         
    }
}
