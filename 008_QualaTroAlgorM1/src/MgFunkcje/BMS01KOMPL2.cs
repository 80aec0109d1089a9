/*
 * Asks the user for a number of kits and a warehouse, then passes the current master record to the
 * database function mg.mg_pwrw_kompl to dekomplet that many kits. A00 stops without a message if
 * the record id is empty, the user cancels, the count is not above zero or no warehouse is chosen.
 */
namespace QualaTro.Algor.M1.MgFunkcje
{
    using QualaTro.Algor;

    public class BMS01KOMPL2 : AlgorBase
    {
        public void A00()
        {
            // T holds id, nazwa and id_mg_aslin in that order, and T[2] later filters the
            // warehouses.
            this.T = (object[])base.ReadFieldMaster("id", "nazwa", "id_mg_aslin");
            if (!IsEmpty(T[0]))
            {
                this.ilosc=1;
                this.ilosc = MyInputBox("Currency", "Podaj ilość kompletów do zdekompletowania", ToString(this.ilosc), "");
                // A "Cancel" result is checked before the text is converted, and a count of zero
                // or less ends the method.
                if (ilosc != "Cancel")
                {
                   if(ToInt(this.ilosc) > 0)
                   {
                        //wybieramy magazyn z którego przychodzi to zdekompletowanie
                        this.sel = "select id as v, magazyn||' '||nazwa  as k from mg_magazyny where id_mg_aslin="+ ToString(T[2]) + " order by magazyn";
                        // Only warehouses with the record's id_mg_aslin are offered, sorted by
                        // warehouse code.
                        this.MAG = MyInputBox("ComboBox", "Wybierz magazyn z którego należy dokonac dekompletacji", "", sel);
                        if(MAG != "Cancel")
                        {
                            if(!IsEmpty(MAG))
                            {
                               //wszystkich formalności dokonuje ta procedura
                               this.SqlSetCommand(" select mg.mg_pwrw_kompl( :_id::bigint, :idm::bigint, :ilosc::numeric, false); ");
                               this.SqlAddParameter("_id", T[0]);
                               this.SqlAddParameterT<decimal>("ilosc", this.ilosc );
                               this.SqlAddParameterT<long>("idm", this.MAG);
                               this.SqlOpenQuery(); ;
                               this.KOM = (object[])base.ReadSelect();
                               // The first column of the function's result is shown only when it
                               // is not empty.
                               if(KOM[0] != "")
                               {
                                   this.ShowM(KOM[0], "Komunikat", 0, 2);
                               }
                               // Both counters are refreshed after every call, whether or not a
                               // message was shown.
                               this.RefreshCounters("MS01KOMPL");
                               this.RefreshCounters("MS01");
                            }
                        }
                       return;
                   }
                }
            } 
        }
    }
}
