/*
 * Refreshes the dowody combo and rebuilds the grid's two lookup combos for the warehouse chosen in
 * the MR01 toolbar.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01_id_mg_magazyny : AlgorBase
    {
        public void A07()
        {
            ReloadComboData("MR01_id_mg_dowody");
            id_mag = GetToolStripValue("MR01", "MR01_id_mg_magazyny");

            sel = " select id as v, nazwa as k from mg_wzornik where id_mg_magazyny =" + id_mag.ToString() + " order by k ";
            GridSetComboSelect("id_mg_wzornik", sel);
            // The second-warehouse list leaves out the chosen warehouse and treats a null active
            // flag as active.
            sel2 = " select id as v, magazyn||'  '||nazwa as k from mg_magazyny where coalesce(active,true) and id <> " + id_mag.ToString() + " order by k ";
            GridSetComboSelect("id_mg_magazyny2", sel2);
        }
    }
}
