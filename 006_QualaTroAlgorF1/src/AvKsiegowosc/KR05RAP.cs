/*
 * Hides the BKR05DEKR button unless the users row for :osoba has is_service set.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR05RAP : AlgorBase
    {
        private dynamic TNewKr;

        public void A00()
        {
            // Coalesce maps a null is_service to false, so an unset flag also hides the button.
            SqlSetCommand(" SELECT coalesce(is_service,false) FROM iksys.users WHERE osoba = :osoba ", 0);
            SqlOpenQuery(0, null);
            OS = (object[])ReadSelect(0);
            if (!OS[0]) {
                HideButton("BKR05DEKR", true);
            }
        }
    }
}
