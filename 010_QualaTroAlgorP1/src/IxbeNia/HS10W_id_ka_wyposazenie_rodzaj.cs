using System.Dynamic;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    /// <summary>
    ///  write: pole id_ka_wyposazenie_rodzaj
    ///  writeset
    ///  export dni_waznosci
 
    /// </summary>
    public class HS10W_id_ka_wyposazenie_rodzaj : AlgorBase
    {

        public void A03() // write: pole id_ka_wyposazenie_rodzaj, export dni_waznosci
        {
            // T[0] holds the chosen type id and T[1] the current dni_waznosci.
            T = ReadField("id_ka_wyposazenie_rodzaj", "dni_waznosci");
            SqlSetCommand(@" SELECT dni_waznosci FROM ka_wyposazenie_rodzaj WHERE id=:_id");
            SqlAddParameterT<long>("_id", T[0]); // read: pole
            SqlOpenQuery(0);
            TI = ReadSelect(0);
            // Only fills dni_waznosci when it is still blank, so a value already entered is kept;
            // an empty lookup result leaves it untouched.
            if (IsEmpty(T[1])) // writeset, export
                if (!IsEmpty(TI[0]))
                {
                    SaveField("dni_waznosci", TI[0]);
                }
        }
    }
}
