/*
 * Unless the user is flagged IsTelbetix, asks the database whether the current user belongs to a
 * group granted object BKA44 with a matching button, and blocks the action otherwise.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KA44 : AlgorBase
    {
        public void A06()
        {
            // Users flagged IsTelbetix skip the permission check entirely.
            if (!IsTelbetix)
            {
                SqlSetCommand(" select exists(select 1 from firma_grupy_upr_spec us join firma_grupy_upr_osoby o on o.id_firma_grupy_upr = us.id_firma_grupy_upr where object_name = 'BKA44' and user_name = current_user and button~'...')");
                SqlOpenQuery();
                TT = ReadSelect();

                // TT[0] holds the single boolean from exists(...); false shows a message and
                // returns early with result false.
                if (!TT[0])
                {
                    ShowM("Brak uprawnień", "Komunikat", 0, 2);
                    result=false;
                    return;
                }
            }
        }
    }
}
