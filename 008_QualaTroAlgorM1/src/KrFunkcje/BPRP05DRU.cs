/*
 * Reads the report chosen in the "raport" field and looks up its owner in the
 * kraty.parametry_kalkulacji_spec table, then passes that value to RapOwner.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public class BPRP05DRU : AlgorBase
    {
        public void A00()
        {
            p1 = GetValueC("raport");
            // With no report chosen, a message is shown and the method returns before any query is
            // built.
            if (IsEmpty(p1))
            {
                ShowM("Nie wybrano żadnego raportu.", "Kraty", 0, 2);
                return;
            }
            // Takes the second comma-separated part of display for the row whose first part equals
            // the report; for example, display "R1,X" with p1 "R1" yields "X".
            s1 = @" SELECT split_part(display,',',2) 
                        FROM kraty.parametry_kalkulacji_spec
                        WHERE nazwa_pola = 'statystyka_rap' AND typ = 'CC' AND coalesce(grupa,'') = coalesce('','') AND split_part(display,',',1)=:_p1
            			ORDER BY lporz";
            SqlSetCommand(s1);
            SqlAddParameterT<string>("_p1",p1);
            SqlOpenQuery();
            TR = (object[])ReadSelect();
            // Only the first value read is passed on.
            RapOwner(TR[0]);
        }
    }
}
