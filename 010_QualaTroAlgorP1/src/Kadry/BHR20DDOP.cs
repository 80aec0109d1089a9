using System.Linq;
using System.Windows.Forms;
using QualaTro;
using QualaTro.Algor;
using QualaTro.Algor.P1;

namespace QualaTro.Algor.P1.Kadry
{
    public class BHR20DDOP : AlgorBase
    {
        public void A00()
        {
            T = ReadFieldPanel("HR20C","id");

            // Posted status is a boolean: the trip counts as posted when its id_ks_velsavik points at
            // an existing ks_velsavik row, so a dangling reference still reads as unposted.
            SqlSetCommand(" SELECT (select exists (select 1 from ks_velsavik where id=id_ks_velsavik)) FROM delegacje WHERE id=:idd ");
            SqlAddParameter("idd",T[0]);
            SqlOpenQuery();
            TW = ReadSelect();

            if (TW[0])
            {
                ShowM("Delegacja jest już zaksięgowana","Komunikat",MessageBoxButtons.OK,MessageBoxIcon.Information);
                return;
            }

            
            y = ShowM("Dopisać automatyczne zapisy delegacji ?", "Kadry", MessageBoxButtons.YesNo);
            if (y == DialogResult.Yes)
            {
                // The id is cast to bigint so the call resolves to the bigint overload of
                // delegacje_poz_insert.
                SqlSetCommand(" SELECT kadry.delegacje_poz_insert(:idd::bigint) ");
                SqlAddParameter("idd",T[0]);
                SqlOpenDml();

                // Refreshing the trip grid with its id keeps the same trip selected, and the
                // entries grid then shows the new rows.
                GridRefresh("HR20C",T[0]);
                GridRefreshMyForm("HR20D");
            }

        }
    }

}
