/*
 * Prints three rows for one entry: nr_wez, nr_kontr, nazwa_kon and both amounts first, then
 * ulica_kon and kod_kon, then zeroes the amounts.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.FiWezwanie
{
    public partial class BFR05DRU0 : ReportBase
    {
 
        // Nadaw pozycje drukarkowe - wiersze 22
        public void A22()
        {
            
            LineMin(3, "w01");
            DruY("w01", "_"+nr_wez, nr_kontr, nazwa_kon, "", kw_fak, kw_ods, "", "", "");
            DruY("w01", "", "", ulica_kon, "", "", "", "", "", "");
            DruY("w02", "", "", kod_kon, "", "", "", "", "", "");  
            // Both amounts are cleared only after the first row has used them, so the next call
            // starts from zero.
            kw_ods = 0m;
            kw_fak = 0m;
        }
       
    }
}
