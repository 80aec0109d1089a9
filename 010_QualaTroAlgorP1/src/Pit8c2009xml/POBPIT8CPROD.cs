/*
 * Two actions for the same grid read the year from its toolbar and ask the user to confirm. They
 * then select that year's signed PIT8C declarations whose status, with null taken as 0, lies from
 * 301 to 399, and pass each id in turn to a fetch routine. The production class calls DeklGetUpo
 * and the test class calls DeklGetUpoTest; the other steps match. The grid is refreshed only after
 * the loop, and then a completion message is shown.
 */
using QualaTro.Algor;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.P1.Pit8c2009xml
{
    public class POBPIT8CPROD : AlgorBase
    {
        public void A00()
        {
            _rok = ToInt(GetToolStripValue("KS24A", "KS24A_rok")); 

            k = ShowM("Czy chcesz pobrać urzędowy protokół odbioru ?", "XML PROD.",MessageBoxButtons.YesNo, 1); 
            // Any reply other than 6 ends the action before the query is built.
            if (k != 6) return;
           
            SqlSetCommand(" select id from pl_deklaracja where rok=:_rok and kod_deklaracji='PIT8C' and podpis=true and coalesce(status,0) between 301 and 399 ",0);
            SqlAddParameter("_rok", _rok);
            SqlOpenQuery(0, null);
            dynamic o;
            while (SqlRead(out o))
                DeklGetUpo(o[0]);
            GridRefresh("KS24A"); 
   
            ShowM(" Pobranie urzędowego protokołu odbioru zostało zakończone.","",MessageBoxButtons.OK, 0);
        }
    }

       public class POBPIT8CTEST : AlgorBase
    {
        public void A00()
        {
            _rok = ToInt(GetToolStripValue("KS24A", "KS24A_rok")); 

            k = ShowM("Czy chcesz pobrać urzędowy protokół odbioru ?", "XML TEST",MessageBoxButtons.YesNo, 1); 
            if (k != 6) return;
           
            SqlSetCommand(" select id from pl_deklaracja where rok=:_rok and kod_deklaracji='PIT8C' and podpis=true and coalesce(status,0) between 301 and 399 ",0);
            SqlAddParameter("_rok", _rok);
            SqlOpenQuery(0, null);
            dynamic o;
            while (SqlRead(out o))
                DeklGetUpoTest(o[0]);
            GridRefresh("KS24A"); 
   
            ShowM(" Pobranie urzędowego protokołu odbioru zostało zakończone.","",MessageBoxButtons.OK, 0);
        }
    }

}
