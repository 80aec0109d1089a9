/*
 * Two AlgorBase handlers: PRO05 refreshes its grid and sums each amount from its two parts, while
 * PRO05_FOLDER opens the folder controller.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvZakup
{
    public class
        PRO05:
        AlgorBase
    {
        public void A01()
        {
            GridRefresh("PRO05");
        }

        // kwota_umo=kwota_umo_n+kwota_umo_v
        // kwota_umo_w=kwota_umo_w_n+kwota_umo_w_v
        // kwota_fak=kwota_fak_n+kwota_fak_v
        public void A09()
        {
            // T holds the values in the listed order, so reordering names changes each sum; e.g.
            // 100 and 23 give 123.
            T=ReadField(
                "kwota_umo_n", "kwota_umo_v",
                "kwota_umo_w_n", "kwota_umo_w_v",
                "kwota_fak_n", "kwota_fak_v");
            SaveField("kwota_umo",T[0]+T[1]);
            SaveField("kwota_umo_w",T[2]+T[3]);
            SaveField("kwota_fak",T[4]+T[5]);
        }
    }

    public class
        PRO05_FOLDER:
        AlgorBase
    {
        public void A00()
        {
            GetFolderController().Open();
        }
    }
}
