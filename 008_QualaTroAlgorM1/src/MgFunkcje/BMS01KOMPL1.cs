
/*
 * Asks the user for a quantity and a warehouse linked to the current master row, then passes both,
 * with the row's id, to the database function mg.mg_pwrw_kompl and shows any message it returns.
 * Cancel or an empty answer at either prompt ends the action.
 */
namespace QualaTro.Algor.M1.MgFunkcje
{
    public class BMS01KOMPL1: AlgorBase
    {
        public void A00()
        {
            // T[0] is the row id and T[2] filters the warehouse list below. With no id, nothing
            // happens.
            T = ReadFieldMaster("id", "nazwa", "id_mg_aslin");
            
            if (!IsEmpty(T[0]))
            {
                ilosc = 1;
                ilosc = MyInputBox("Currency", "Podaj ilość kompletów do skompletowania", ToString(ilosc), "");
                if (ilosc == "Cancel") return;
                if (IsEmpty(ilosc)) return;
                // A zero or negative count skips the database call and the counter refresh.
                ilosc = ToInt(ilosc);
                if (ilosc > 0)
                {
                    sel = "select id as v, magazyn||' '||nazwa  as k from mg_magazyny where id_mg_aslin=" + ToString(T[2]) + " order by magazyn";
                    MAG = MyInputBox("ComboBox", "Wybierz magazyn który należy przyjąć komplet", "", sel);
                    if (MAG == "Cancel") return;
                    if (IsEmpty(MAG)) return;

                    SqlSetCommand(" select mg.mg_pwrw_kompl( :_id::bigint, :idm::bigint, :ilosc::numeric, true); ");
                    SqlAddParameter("_id", T[0]);
                    SqlAddParameter("ilosc", ilosc);
                    // MAG holds the chosen combo value, the v column (mg_magazyny.id), and is sent
                    // as bigint.
                    SqlAddParameterT<long>("idm", MAG);
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    // An empty first column means there is no message to show.
                    if (KOM[0] != "")
                    {
                        ShowM(KOM[0], "Komunikat", 0, 2);
                    }
                    RefreshCounters("MS01KOMPL");
                    RefreshCounters("MS01");
                }
            }
        }
    }
}
