/*
 * Sets up the BHR11N1PDRU report: clears the running totals, picks whether it covers an employee
 * (P) or a contractor (Z) from the calling panel, and reads the record ids into T. It then calls
 * A90, writes the header and registers sorting and aggregation through SqlSorti.
 */
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrMelvetec
{
    public partial class BHR11N1PDRU : ReportBase
	{
	   public void A00()   
	{
        // Definicja raportu
        sm1 = 0;
		sm2 = 0;
		lpprac=0;
        name = MasterPanelName();
        pn = PanelName();
         // The employee case applies when the master panel is HR11N1 or PN01SN1, and ids are then
         // taken from the master panel.
         var mslave = name == "HR11N1"; 
        if (mslave || name == "PN01SN1"){
  			_zlepr = "P";//Pracownik
			osoba = "Pracownik";
            T = ReadFieldMaster("id");
        }
        else {
            if (name == "HR14C")
            {
                _zlepr = "Z";//Zleceniobiorca
			    osoba = "Zleceniobiorca";
    
                T = ReadFieldMaster("id");
            }
            else {
                // Panel HR05V2 reads ids from the current panel itself; for any other panel,
                // _zlepr, osoba and T keep their previous values.
                if (pn == "HR05V2")
                {
                    _zlepr = "P";//Pracownik
                    osoba = "Pracownik";
                    Z = ReadField("okr_zatr");
                    T = ReadField("id");
                    st = GridSelRow();
                    // When no grid row is selected, the first id is used.
                    if (IsEmpty(st))
                    {
                        st = T[0];
                    }
                }
            }
        }
        p = 0;
		fl = false;
        // Czy będą selekcje ?
        selekcja = true; 
		raport = "BHR11N1PDRU";
		A90();
 		Header(raport, 91);
        // Do sortowania / agregacja
		TOrder= Tabl(new object[]{0});	
		TKumul=Tabl(new object[]{0});	
		SqlSorti("k",TOrder, TKumul);
      }
   }
}
