/*
 * Builds a quarterly spreadsheet report that totals rb_spec amounts by item and three-character
 * account prefix, optionally split by branch. A03 reads the first configuration row and the
 * current record's fields, then asks the user to confirm. It builds a PostgreSQL crosstab query
 * with the record id and year inserted as text, opens it, and passes a file name and a header
 * string to OpenExcel.
 */
namespace QualaTro.Algor.F1.Finanse {
   public partial class BFR08DRU1 : AlgorBase {
      public void A03()
      {
         // Nothing below runs unless RecCount returns more than zero.
         il = RecCount() ;

         if(il > 0 )
         {

         // Only the first configuration row is used. oddz[0] is idoddz, and oddz[1] and oddz[2]
         // are the two name lines that later go into the report header.
         s0 = @" 
                       SELECT n.idoddz, o.nazwa_linia_1, o.nazwa_linia_2 
                       FROM iksys.nf_cnf n
                       JOIN iksys.nf_cnf_oddzial o ON o.id_nf_cnf = n.id
                       ORDER BY n.id 
                       LIMIT 1
                     ";
         SqlSetCommand(s0);
         SqlOpenQuery(0) ;
         oddz = ReadSelect(0);

         // T holds id, typ, rok, kwartal, status and korekta in that order, so T[0] is the id,
         // T[2] the year and T[5] the correction flag.
         T = ReadField("id","typ","rok","kwartal","status","korekta");

         k = ShowM( "Czy chcesz wygenerować raport xls 'po kontach i pozycji' " + ToString(T[1]) + " za " + ToString(T[2])+" kwartał "  + ToString(T[3]) + " ?" , "Komunikat" , 4 , 1 );

         // The grouping question is asked only when idoddz equals "Z". It is asked before the
         // confirmation answer k is checked.
         if(oddz[0] == "Z")
         {
            pytaj = ShowM("Grupować po odziałach ?", "Komunikat", 4, 1);
         }
         else
         {
            pytaj = 0;
         }
         if(k == 6 )
         {

         // Each key joins branch, item and account prefix with '|', and the outer split_part calls
         // take them apart again. For example, branch 01, item A1 and account 1234567 give the key
         // 01|A1|123.
         if(pytaj == 6)
         {
         s3 =  @"
                     select split_part(pozyc,'|',1) as oddz, split_part(pozyc,'|',2) as pozyc, split_part(pozyc,'|',3) as konto, nazwa, ogolem, grupa_I, grupa_II, grupa_III, grupa_IV, bank_centralny, banki, pozostałe, niefinansowe, domowe, instytucje, euro, zagraniczne, nieokreślone 
                        
                        from (

            		        SELECT *

                            FROM crosstab(

                            $$ 

                            select pozyc, modulf1.nazwa_konta( split_part(pozyc,'|',3), :_rok::smallint, 0:: smallint) as nazwa, coalesce(kategoria,-1) as kategoria, sum(z.kwota) as suma 

                            from (

                                    select oddz||'|'||pozyc||'|'||substring(konto,1,3) as pozyc, kategoria, kwota from rb_spec where id_rb = :_id and status
                                    union all
                                    select oddz||'|'||pozyc||'|'||substring(konto,1,3) as pozyc, '0', kwota from rb_spec where id_rb = :_id and status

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
             // This variant leaves out the branch, so the key is only item|prefix and the split
             // positions shift by one.
             s3 =  @"

                        select split_part(pozyc,'|',1) as pozyc, split_part(pozyc,'|',2) as konto, nazwa, ogolem, grupa_I, grupa_II, grupa_III, grupa_IV, bank_centralny, banki, pozostałe, niefinansowe, domowe, instytucje, euro, zagraniczne, nieokreślone 
                        
                        from (

            		        SELECT *

                            FROM crosstab(

                            $$ 

                            select pozyc, modulf1.nazwa_konta( split_part(pozyc,'|',2), :_rok::smallint, 0:: smallint) as nazwa, coalesce(kategoria,-1) as kategoria, sum(z.kwota) as suma 

                            from (

                                    select pozyc||'|'||substring(konto,1,3) as pozyc, kategoria, kwota from rb_spec where id_rb = :_id and status
                                    union all
                                    select pozyc||'|'||substring(konto,1,3) as pozyc, '0', kwota from rb_spec where id_rb = :_id and status

                            ) z

                            group by pozyc, kategoria

                            order by pozyc, kategoria 

                            $$ , 

                            $$ values  ('0'), ('1'), ('2'), ('3'), ('4'), ('5'), ('6'), ('7'), ('8'), ('9'), ('10'), ('11'), ('12'), ('-1')  $$)

                            AS final_result (pozyc TEXT, nazwa text, ogolem numeric, grupa_I numeric, grupa_II numeric, grupa_III numeric, grupa_IV numeric, bank_centralny numeric, banki numeric, pozostałe numeric, niefinansowe numeric, domowe numeric, instytucje numeric, euro numeric, zagraniczne numeric, nieokreślone numeric )
                       ) x
            	    ";
         }
         // The values are inserted by text replacement before the command is set. Replace covers
         // both union branches, which each use :_id.
         s3 = Replace(s3, ":_id", ToString(T[0]));
         s3 = Replace(s3, ":_rok", ToString(T[2]));

         SqlSetCommand(s3);
         SqlOpenQuery(0) ;
         // A nonzero korekta field adds the word Korekta to the report's type line.
         if(T[5] == 0)
         {
            korekta = "";
         }
         else
         {
            korekta = "Korekta";
         }
         // With typ AB, kwartal 3 and rok R, this gives Z_AB_po_kontach_i_pozycjach_3-R.xls.
         nazwa = ToString(oddz[0]) + "_" + ToString(T[1]) + "_po_kontach_i_pozycjach_" + ToString(T[3]) + "-" + ToString(T[2]) + ".xls";

         param = "'" + ToString(oddz[1]) + ":;" + ToString(oddz[2]) + ":;:;" + ToString(T[1]) + " " + ToString(korekta) + ":;" + "Rok " + ToString(T[2]) + " Kwartał " + ToString(T[3]) + ":;:;";

         // OpenExcel is called while the pivot query is still open as query 0.
         OpenExcel(nazwa, "", param); 
         }
         }
      }
   }
}
