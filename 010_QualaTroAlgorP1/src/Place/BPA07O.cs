/*
 * After a confirmation prompt, sets kod_formatka of the current pl_skladniki row to a code picked
 * from a combo box listing pl_bpedit_cbox, then refreshes grid PA07.
 */
using QualaTro.Algor;
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.Place
{
    public class BPA07O : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il > 0)
            {
                T = ReadField ("id");
                k = ShowM ("Czy wykonać przypisanie", "Płace", 4, 1);
                // Only a result of 6 proceeds; otherwise nothing changes.
                if (k == 6)
                {
                    x = " ";
                    x = MyInputBox("ComboBox", "Podaj identyfikator zakładki", x, "SELECT kod_formatka as v,opis as k FROM pl_bpedit_cbox ORDER BY lporz");
                    // Cancel or an empty pick exits before the update and the refresh.
                    if (x == "Cancel" || IsEmpty(x)) return;

                    SqlSetCommand (" UPDATE pl_skladniki SET kod_formatka=:_kod WHERE id=:_id ", 0);
                    SqlAddParameter ("_kod", x);
                    SqlAddParameter ("_id", T[0]);
                    SqlOpenDml();
                    GridRefresh ("PA07");
                }
            }
        }
    }
}
