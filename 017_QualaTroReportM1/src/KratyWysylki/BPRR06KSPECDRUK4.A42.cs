/*
 * Prints a shipment specification section. Each row of the spec query is printed as a numbered
 * line and summed into t3. Then the pallets of the last row's pallet record are listed with their
 * masses. A framed footer shows net weight, gross weight (net plus pallet mass) and two more
 * totals from t3. The line counter lp3, the sum t3 and the pallet mass masa_p are shared fields
 * that are cleared only at the end, so each call leaves them at zero for the next.
 */
using System.Linq;
using System.Drawing.Drawing2D;

namespace QualaTro.Report.M1.KratyWysylki
{
    //SPECYFIKACJA WYSYŁKI S
    public partial class BPRR06KSPECDRUK4 : QualaTro.Algor.ReportBase
    {
        public void A42()
        {
            SqlSetCommand(s11);
            SqlAddParameterT<long>("id_kr_wysylki_spec", tw[0]);
            SqlAddParameter("_lang", wersja);

            SqlOpenQuery(7);
            t3 = Tabl("","",0,"","",0,"","","","","");
            id_palety = 0;
    
            dynamic e;
            while(SqlRead(7, out e))
            {
                lp3 = lp3 + 1;
                // A true e[11] chooses layout m03 instead of m01; both get the same six columns
                // after the line number.
                if(e[11])
                {
                    DruP("m03", lp3, e[0], e[1], e[2], e[3], e[4], e[5]);
                }
                else
                {
                    DruP("m01", lp3, e[0], e[1], e[2], e[3], e[4], e[5]);
                }

                t3 = TablSum(t3, e);
                // This is overwritten on every row, so the pallet query uses the last row's e[8];
                // with no rows it stays 0.
                id_palety = e[8];
            }

            // The total line is printed before the pallet lines, so its t3[5] holds no pallet
            // mass.
            DruP("m02", "", "", DTVRead("LANG1", "t_suma", 3), t3[2], "", "", t3[5]);
            lp3 = lp3 + 1;
    
            // Each of the three pallet columns of one pallet record counts as one pallet, and
            // index matching ignores case. Grouping by pallet and unit mass merges repeats: if
            // paletaa and paletab name the same index with masa_j 12.5, the result is ilosc 2 and
            // masa 25.
            palety = @" select paleta, 
                               sum(ilosc) as ilosc, 
                               masa_j, 
                               sum(ilosc*masa_j) as masa
            		    from ( select paletaa as paleta, 
                                      1 as ilosc, 
                                      masa_j
            			       from kraty.kr_wysylki_palety p
            			       join mg_slin s on upper(s.indek) = upper(paletaa)
            			       join kraty.mg_slin_parametry sp ON sp.id_mg_slin = s.id
            			       where p.id = :id_kr_wysylki_palety

                               union all
            			  
                               select paletab as paleta, 
                                      1 as ilosc, 
                                      masa_j
            			       from kraty.kr_wysylki_palety p
            			       join mg_slin s on upper(s.indek) = upper(paletab)
            			       join kraty.mg_slin_parametry sp ON sp.id_mg_slin = s.id
            			       where p.id = :id_kr_wysylki_palety
            			  
                               union all
            			  
                               select paletac as paleta, 
                                      1 as ilosc, 
                                      masa_j
            			       from kraty.kr_wysylki_palety p
            			       join mg_slin s on upper(s.indek) = upper(paletac)
            			       join kraty.mg_slin_parametry sp ON sp.id_mg_slin = s.id
            			       where p.id = :id_kr_wysylki_palety
            		        ) x
            		    group by 1, masa_j
                    ";

            SqlSetCommand(palety);
            SqlAddParameterT<long>("id_kr_wysylki_palety", id_palety);

            SqlOpenQuery(2);
            dynamic wiersz;
            while(SqlRead(2, out wiersz))
            {
                DruP("m01", lp3, "", DTVRead("LANG1", "t_paleta", 3), wiersz[1], DTVRead("LANG1", "t_paleta_jmiar", 3), wiersz[2], wiersz[3]);
                // This running pallet mass is added to the net sum t3[5] to give the gross weight
                // below.
                masa_p = masa_p + wiersz[3];

                lp3 = lp3 + 1;
            }

            y = GetPosY();
            
            //MEMO 1
            Draw("REC", 5, y+5, 198, 10, 0, 0, 0, 1);  
            Draw("BOX", 5, y+5, 198, 10, 240, 240, 240);  

            //CIEZAR PACZKI NETTO
            Draw("STR", DTVRead("LANG1", "t_ciezar_paczki_netto", 3), "Verdana", 8, 0,0,0,0,7, y+6, 0);
    
            //CIEZAR PACZKI BRUTTO
            Draw("STR", DTVRead("LANG1", "t_ciezar_paczki_brutto", 3), "Verdana", 8, 0,0,0,0,7, y+11, 0);

            //WARTOŚCI
            Draw("STR", Format(ToString(t3[5]), "###### ##0.00##"), "Verdana", 8,1,0,0,0,89, y+6, 0, 1);
            // With no matching pallets, masa_p is 0 and gross equals net.
            Draw("STR", Format(ToString(t3[5]+masa_p), "###### ##0.00##"), "Verdana", 8,1,0,0,0,89, y+11, 0, 1);

            Draw("STR",DTVRead("LANG1", "t_wymiary_paczki", 3),"Verdana",8,0,0,0,0,90,y+6,0);
            Draw("STR",DTVRead("LANG1", "t_suma_krat_i_stopni", 3),"Verdana",8,0,0,0,0,90,y+11,0);    

            Draw("STR",t3[7],"Verdana",8,1,0,0,0,202,y+6,0,1);
            Draw("STR",t3[2],"Verdana",8,1,0,0,0,202,y+11,0,1);
            
            // Clearing these here is what lets the next call start numbering and summing from
            // zero.
            masa_p = 0;
            t3 = SqlZerujT(t3);
            lp3 = 0;
        }
    }
}
