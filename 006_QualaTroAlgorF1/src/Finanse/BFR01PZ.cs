/*
 * Splits the złoty amount of the selected FR01 record through the database function
 * iksys.roz_podzial_kwoty, after rejecting locked rows and asking for confirmation, then refreshes
 * the grid and shows the function's returned text.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.Finanse
{
    public class BFR01PZ : AlgorBase
    {
        public void A00()
        {
            user = IsRowLocked();
            // A non-empty user value means another user holds the row lock, so nothing else runs.
            if (!IsEmpty(user))
            {
                ShowM("Rekord zablokowany przez innego użytkownika", "Komunikat", 0, 0);
            }
            else
            {
            il= RecCount();
            if (il>0)
            {
                T = ReadField("id");
                _kwota = GetToolStripValue("FR01", "FR01_bkwota");
                k = ShowM("Czy chcesz wykonać podział kwoty złotowej ?", "Komunikat", 4, 1);
                // 6 matches the Windows Forms DialogResult.Yes value, and any other answer cancels
                // the split.
                if (k==(6))
                {
                    SqlSetCommand(" SELECT iksys.roz_podzial_kwoty(:_id::int8,:_kwota::numeric) ");
                    SqlAddParameterT<decimal>("_kwota",_kwota);
                    SqlAddParameterT<long>("_id", T[0]);
                    SqlOpenQuery();
                    A = ReadSelect();
                    if(A[0]=="Podział został wykonany")
                    {
                        GridRefresh("FR01");
                        ShowM(A[0],"Komunikat", 0, 1);
                    }
                    else if (Contains(A[0], "id="))
                    {
                        GridRefresh("FR01");
                        long id = 0;
                        // If parsing fails, TryParse leaves id at 0, and that 0 is still passed to
                        // the seek.
                        long.TryParse(Substring(A[0], 3).ToString(), out id);
                        GridRecordSeek("FR01", id);
                        ShowM("Podział został wykonany","Komunikat", 0, 1);
                    }
                    else
                    {
                        ShowM(A[0],"Komunikat", 0, 1);
                    }

                }
                else
                {
                    ShowM("Podział kwoty anulowano.", "Komunikat", 0, 2);
                }
            }
            }
        }
    }
}
