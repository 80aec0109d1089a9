/*
 * Updates the BZ schedule codes for the current calendar year and month, first checking that this
 * period is not earlier than the period recorded for the P1 module. It then asks the user to
 * confirm.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1
{
    namespace Harmonogramy {
        
        public class BHH08 : AlgorBase
        {
            public void A00()
            {
                r = rokKal;
                m = mcKal;
                // The row comparison orders by year, then month, so 2023,12 against a module
                // period of 2024,1 yields true and blocks the update.
                SqlSetCommand(
                    "SELECT (:r::int2,:m::int2) < (moduly.rok_kal,moduly.mc_kal) "+
                    "FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text "
                );
                SqlAddParameter("r",r);
                SqlAddParameter("m",m);
                SqlOpenQuery();
                T = (object[])ReadSelect(0);
                if ( T[0] ) {
                    ShowM("W archiwalnych miesiącach nie można aktualizować ","Kadry",0,2);
                } else {
                    // Fetches the month's name so the confirmation prompt can show it.
                    SqlSetCommand("SELECT iksys.miesiace_male(:mcKal::int2)");
                    SqlAddParameter("mcKal",m);
                    SqlOpenQuery(1);
                    Z = (object[])ReadSelect(1);
                    y = ShowM("Czy aktualizować kody harmonogramów BZ na "+ToString(Z[0])+" "+ToString(r)+" ?","Kadry",4,1);
                    // The update runs only when ShowM returns 6; any other answer leaves the data
                    // unchanged.
                    if ( y == 6 ) {
                        ProgressStart(); 
                        SqlSetCommand(" SELECT place.aktkodbz( :r :: smallint, :m :: smallint)"); 
                        SqlAddParameter("r",r); 
                        SqlAddParameter("m",m); 
                        SqlOpenDml();
                        ProgressStop(); 
                        ShowM("Aktualizacja zakończona","Kadry"); 
                    }
                }
            }
        }
    }
}
