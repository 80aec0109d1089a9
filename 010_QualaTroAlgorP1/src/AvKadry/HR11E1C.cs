/*
 * Shows the k_skladka column only when the selected loan type has a parameter in the POZYCZKI
 * dictionary, and flags records for employees who have a contract end date.
 */
using System.Linq;
using System.Windows.Forms;
namespace QualaTro.Algor.P1.AvKadry{
    public class HR11E1C : AlgorBase {
    
    public void A00(){
        //sprawdzanie czy typ pożyczki zawiera dane do wyliczania składki
            rodz = GetToolStripValue("HR11E1C", "HR11E1C_rodzaj"); 
            s1 = @"
            	SELECT parametr
            	FROM ka_slownik_poz poz
            	WHERE poz.kods = :_rodz AND poz.id_ka_slownik = (select id from ka_slownik sl where sl.kods = 'POZYCZKI')
                 ";
            SqlSetCommand(s1);
            SqlAddParameter("_rodz", rodz);
            SqlOpenQuery(0);
            object[] o1 = (object[])ReadSelect(0);
            // Only when the query returned a row is the parameter checked; an empty parameter
            // hides k_skladka, and any value shows it.
            if (IsSelect)
            
            if (IsEmpty(o1[0])) { HideColumn("k_skladka", true); } else { HideColumn("k_skladka", false); }
    }
        public void A04()
        {
            DEND = (object[])ReadFieldMaster("d_end_umowy");
            // An empty d_end_umowy leaves result untouched, while any end date shows the message
            // and sets result to false.
            if (!(IsEmpty(DEND[0])))
            {
                ShowM("Pracownik zwolniony - nie można dodawać rekordów (sprawdź datę zwolnienia) ", "Komunikat", 0, 2);
                result = false;
            }



        }


    }
}
