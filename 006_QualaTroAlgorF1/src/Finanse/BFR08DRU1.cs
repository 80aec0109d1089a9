/*
 * Asks whether to build a summary xls report for the current record and, if confirmed, runs a
 * crosstab over its rb_spec rows and opens the result in Excel with a header. It reads the branch
 * data from one nf_cnf row and the record's fields via ReadField, then builds the file name and
 * header text from both. Nothing happens when RecCount returns zero or the dialog answer is not 6.
 */
namespace QualaTro.Algor.F1.Finanse
{
    using System.Windows.Forms;

    public partial class BFR08DRU1 : AlgorBase 
    {
        public void A01()
		{			
			il = RecCount();

			if(il > 0 )
			{
                // ORDER BY n.id with LIMIT 1 takes the branch id and two name lines from the
                // lowest-id configuration only; oddz keeps these three values for the file name
                // and header.
                s0 = @"                                                 SELECT n.idoddz, o.nazwa_linia_1, o.nazwa_linia_2 
                                              FROM iksys.nf_cnf n
                                              JOIN iksys.nf_cnf_oddzial o ON o.id_nf_cnf = n.id
                                              ORDER BY n.id 
                                              LIMIT 1
                                            ";
                SqlSetCommand(s0);
                SqlOpenQuery();

                oddz = (object[])ReadSelect();
                // Indexes used below are 0 id, 1 typ, 2 rok, 3 kwartal and 5 korekta.
                T = (object[])ReadField(new string[] { "id", "typ", "rok", "kwartal", "status", "korekta" });


                k = ShowM("Czy chcesz wygenerować raport xls 'sumaryczny' " + ToString(T[1]) + " za " + ToString(T[2]) + " kwartał " + ToString(T[3]) + " ?", "Komunikat", 4, 1);
                
                if (k == 6 )
                {
                    
                    // The union all copies every active row under category '0', so ogolem holds
                    // the total over all categories for each pozyc, and a null kategoria becomes
                    // -1 and lands in the last column. The order of the values list must match the
                    // 14 numeric output columns.
                    s1 = @"

			                SELECT *
                            FROM crosstab(

                            $$ 

                            select pozyc, coalesce(kategoria,-1), sum(z.kwota) as suma 
                            from (
                                    select pozyc, kategoria, kwota from rb_spec where id_rb = :_id and status 
                                    union all
                                    select pozyc, '0', kwota from rb_spec where id_rb = :_id and status            
                            ) z
                            group by pozyc, kategoria
                            order by pozyc, kategoria $$ ,
                            $$
                            values ('0'), ('1'), ('2'), ('3'), ('4'), ('5'), ('6'), ('7'), ('8'), ('9'), ('10'), ('11'), ('12'), ('-1') 
                            $$)

                            AS final_result (pozyc TEXT, ogolem numeric, grupa_I numeric, grupa_II numeric, grupa_III numeric, grupa_IV numeric, bank_centralny numeric, banki numeric, pozostałe numeric, niefinansowe numeric, domowe numeric, instytucje numeric, euro numeric, zagraniczne numeric, nieokreślone numeric )

                        ";

                    // The id is pasted into the query text, replacing both :_id occurrences.
                    s1 = Replace(s1, ":_id", ToString(T[0]));
                    SqlSetCommand(s1);
                    SqlOpenQuery();
 

                    if (T[5] == 0)
                    {
                        korekta = "";                       

                    }
                    else
                    {
                        korekta = "Korekta";
                    }
                    // For oddz[0]=5, typ A, kwartal 2 and rok R this gives
                    // 5_A_sumarycznie_2-R.xls.
                    nazwa = ToString(oddz[0]) + "_" + ToString(T[1]) + "_sumarycznie_" + ToString(T[3]) + "-" + ToString(T[2]) + ".xls";
                                        

                    // Segments are separated by :; so each :;:; pair leaves an empty header line.
                    param = "'" + ToString(oddz[1]) + ":;" + ToString(oddz[2]) + ":;:;"
                    + ToString(T[1]) + " " + ToString(korekta) + ":;"
                    + "Rok " + ToString(T[2]) + " Kwartał " + ToString(T[3]) + ":;:;";

                    OpenExcel(nazwa, "", param);
                    
                }
            }
                

        }
    }
}
