/*
 * Copies the parameters of the declaration selected in the PKPSLO12 grid into a new declaration.
 * The user confirms, then gives a date and a description; these go to the database function
 * zallelor_sl_oplsrod_new. The function's message is shown, and the grid is reloaded. A cancel or
 * an empty answer ends the method without changes.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.ZallelorFunkcje
{
    public class PKPSLO12COPY : AlgorBase
    {
        public void A00()
        {       
            T = ReadField("data_od", "opis", "id");

            // T holds the fields in the order they were requested, so T[2] is the id; without an
            // id there is nothing to copy.
            if (IsEmpty(T[2])) return;

            y = ShowM("Czy chcesz przekopiować parametry deklaracji " + T[1] + " na nową ?", "SiT", 4);
            
            // --------------------------------------------------------------------
            if (y != 6) return;
            // -------------------------------------------------------------------------
            SqlSetCommand(" SELECT now()::date ");
            // The server's current date becomes the default value in the date picker.
            SqlOpenQuery();
            TData = ReadSelect();
            data = TData[0];
            //------------------------------------------------------------------------
            data = MyInputBox("DateTimePicker", "Podaj 'Datę do' nowej deklarcji", ToString(data), "");
            if(data == "Cancel" || IsEmpty(data)) return;
            //------------------------------------------------------------------------
            data = ToDateTime(data);
            opis = T[1];
            opis = MyInputBox("TextBox", "Podaj opis nowej deklaracji.", opis, "");
            if(opis == "Cancel" || IsEmpty(opis)) return;
            // ----------------------------------------------------------------------------------------------
            SqlSetCommand("select zallelor_sl_oplsrod_new(:_id::bigint,:_data::date,:_opis::text)");
            // The SQL casts bind these parameters as bigint, date and text.
            SqlAddParameter("_id", T[2]);
            SqlAddParameter("_data", data);
            SqlAddParameter("_opis", opis);
            SqlOpenQuery();
            KOM = ReadSelect();
            // An empty first result means the function returned no message to show.
            if(KOM[0] != "") ShowM(KOM[0], "Komunikat",0, 0);
            // ----------------------------------------------------------------------------------------------
            GridRefresh("PKPSLO12");	// Refresh the defined driver.
        }
    }        
}
