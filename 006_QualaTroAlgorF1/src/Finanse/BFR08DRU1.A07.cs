/*
 * Exports an Excel list of RB-N and RB-Z specification rows that have no category, for the year
 * and quarter of the current record. It runs only when there are records, reads the first branch
 * configuration row for the header and file name, then asks the user to confirm. After
 * confirmation it builds and opens the query and passes a file name and header string to
 * OpenExcel.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Finanse
{
    public partial class BFR08DRU1 : AlgorBase
    {
        public void A07()
        {
            // With a count of zero the method does nothing: no prompt, no query and no export.
            il = RecCount();

            if(il > 0)
            {
                // Ordering by id with LIMIT 1 takes the configuration row with the lowest id;
                // oddz[0] goes into the file name and oddz[1], oddz[2] become the first two header
                // lines.
                s0 = @" 
                       SELECT n.idoddz, o.nazwa_linia_1, o.nazwa_linia_2 
                       FROM iksys.nf_cnf n
                       JOIN iksys.nf_cnf_oddzial o ON o.id_nf_cnf = n.id
                       ORDER BY n.id 
                       LIMIT 1
                     ";
                SqlSetCommand(s0);
                SqlOpenQuery();
                oddz = ReadSelect();

                // Positions matter below: T[2] is the year, T[3] the quarter and T[5] the
                // correction flag.
                T = ReadField("id", "typ", "rok", "kwartal", "status", "korekta");

                k = ShowM("Czy chcesz wygenerować raport xls 'Brak kategorii RB-N i RB-Z' za " +
                        ToString(T[2]) + " kwartał " + ToString(T[3]) + " ?", "Komunikat", 4, 1);


                // Any other result from the prompt ends the method without exporting.
                if(k == 6)
                {
                    
                    // Gives one row per contractor and type; the 'Z'/'N' column keeps a contractor
                    // listed under both types from being merged by the union. The source is
                    // 'Księgowość' if any settlement link exists, otherwise 'Opłaty' if any
                    // payment link exists, otherwise 'Inne'.
                    s5 =@"
            				select typ, nr_kontr, skrot, zrodlo
                            from (
	                                select distinct on (s.nr_kontr) 'Z' as typ, s.nr_kontr, s.skrot, 
                                                  case when max(id_ks_rozrachunki) is not null then 'Księgowość' 
                                                       when max(id_wpx_oplaty_uzytkownik_rozlicz) is not null then 'Opłaty' 
                                                  else 'Inne' end as zrodlo
	                                from rb_spec s
	                                join rb r on r.id = s.id_rb
	                                where r.typ = 'Rb-Z' and r.rok = :_rok::smallint and r.kwartal = :_kwartal::smallint and kategoria is null 
                                    group by nr_kontr, skrot

	                                union

                                    select distinct on (s.nr_kontr) 'N' as typ, s.nr_kontr, s.skrot,
                                                  case when max(id_ks_rozrachunki) is not null then 'Księgowość' 
                                                       when max(id_wpx_oplaty_uzytkownik_rozlicz) is not null then 'Opłaty' 
                                                  else 'Inne' end as zrodlo
	                                from rb_spec s
	                                join rb r on r.id = s.id_rb
	                                where r.typ = 'Rb-N' and r.rok = :_rok::smallint and r.kwartal = :_kwartal::smallint and kategoria is null 
                                    group by nr_kontr, skrot
                                    ) z
                            order by typ, nr_kontr
            	    ";
                    // The values are pasted into the SQL text in front of the ::smallint casts,
                    // replacing the named placeholders.
                    s5 = Replace(s5, ":_rok", ToString(T[2]));
                    s5 = Replace(s5, ":_kwartal", ToString(T[3]));

    	    
                    SqlSetCommand(s5);
                
                    SqlOpenQuery();
                    // Any nonzero flag adds the word "Korekta" to the report title.
                    if (T[5] == 0)
                    {
                        korekta = "";
                    }
                    else
                    {
                        korekta = "Korekta";
                    }

                    // For branch 7 in quarter 3 of year Y this gives
                    // "7_RB-N_RB-Z_brak_kategorii_3-Y.xls".
                    nazwa = ToString(oddz[0]) + "_" + "RB-N_RB-Z_brak_kategorii_" + ToString(T[3]) + "-" + ToString(T[2]);
            	    
                    nazwa = nazwa + ".xls"; 
            
            	    // Header parts are separated by ":;"; the empty parts give blank lines around
            	    // the title and the year and quarter line.
            	    param = "'" + ToString(oddz[1]) + ":;" + ToString(oddz[2]) + ":;:;RB-N i Rb-Z - brak kategorii " + ToString(korekta) + ":;" + "Rok " + ToString(T[2]) + " Kwartał " + ToString(T[3]) + ":;:;";



                    // Called while the s5 query is still open.
                    OpenExcel(nazwa, "", param); 
                    
                }

            }   
        }
    }
}
