/*
 * Cancels invoices through the database function iksys.se_anulowanie_fak once the user's
 * permissions value is non-empty and a dialog is confirmed, passing either the selected grid rows
 * or the current row's id, then refreshes SED01 and SEKPFZ.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.A1.Sekretariat
{
    public class BSED01U : AlgorBase
    {
        public void A00()
        {
            // coalesce turns a NULL permissions column into an empty string, so the check below
            // stops both NULL and empty permissions.
            SqlSetCommand(@" SELECT coalesce(uprawnienia,'') FROM iksys.users WHERE osoba=:osoba");
            SqlOpenQuery(0);
            UPRAW = ReadSelect(0); if (UPRAW[0] == "") { ShowM("UWAGA!!! Nie masz uprawnień do anulowania faktur", "Komunikat", 0, 2); return; }
            k = ShowM("Czy chcesz anulować wybrane faktury ?", "Komunikat", 4, 2);
            // Proceeds only when the dialog returns 6; any other answer ends silently.
            if (k == 6)
            {
                st = GridSelRow();
                if (!IsEmpty(st))
                {
                    SqlSetCommand(@" SELECT iksys.se_anulowanie_fak(:st::character varying,:osoba::character varying) ");
                    SqlAddParameter("st", st);
                    SqlOpenQuery(0);
                    S = ReadSelect(0);
                    GridRefresh("SED01");
                    RefreshCounters("SED01");
                    GridRefresh("SEKPFZ");
                }
                else
                {
                    // With nothing selected, uses the current row's id, converted to a string for
                    // the same parameter.
                    ID = ReadField("id");
                    SqlSetCommand(@" SELECT iksys.se_anulowanie_fak(:st::character varying,:osoba::character varying) ");
                    SqlAddParameter("st", ToString(ID[0]));
                    SqlOpenQuery(0);
                    S = ReadSelect(0);
                    GridRefresh("SED01", ID[0]);
                    RefreshCounters("SED01");
                    GridRefresh("SEKPFZ");
                }
                ShowM("Anulowanie zakończone", "Komunikat", 0, 0);
            }
        }
    }
}
