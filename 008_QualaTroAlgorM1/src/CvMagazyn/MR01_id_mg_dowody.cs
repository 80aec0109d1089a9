using System.Windows.Forms;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01_id_mg_dowody : AlgorBase
    {
        /// <summary>
        /// Runs when a stock document is chosen; each block below sets both states of its fields,
        /// so nothing depends on the previous document's layout.
        /// </summary>
        public void A07()
        {
            // Both ids come from the toolbar and must be read before the queries that use them.
            base.id_velsavik = base.GetToolStripValue("MR01", "MR01_id_mg_dowody");
            id_mag = base.GetToolStripValue("MR01", "MR01_id_mg_magazyny");

            // Pobranie informacji o sposobie księgowania i typie dokumentu MM oraz jej idetyfikatorze dla ZKST

            base.SqlSetCommand(" SELECT opera, typdo~'MM', coalesce(id_mg_dowody_mm,0), typdo FROM mg_dowody WHERE id = :idd ", 0);
            this.SqlAddParameter("idd", base.id_velsavik);
            base.SqlOpenQuery(0);
            // TDo holds opera, the MM flag, the linked MM id (0 when null, via coalesce) and
            // typdo, read by index below; changing the SELECT order breaks those checks.
            base.TDo = (object[])base.ReadSelect();

            // Pola księgowania wewnętrznego widoczne tylko dla dokumentów MM

            if (TDo[1])
            {
                base.HideColumn("id_mg_magazyny2", false);
                base.HideButton("BMR01MM", false);
            }
            else
            {
                base.HideColumn("id_mg_magazyny2", true);
                base.HideButton("BMR01MM", true);
            }

            // Pola ZKS i ZKST dla księgowania ZKST widoczne/niewidoczne w grupie wartości i grupie ustawień

            if (TDo[0] == "1" || TDo[0] == "5")
            {
                // Właściwe pola księgowania ZKS i ZKST dostępne tylko dla księgowań ZKS i ZKST

                base.HideColumn("id_ks_faz", false);
                // For posting modes 1 and 5 the own-order field replaces the external-order one;
                // lines 61-62 swap them back, so the pair must stay opposite.
                base.HideColumn("id_mg_zam_obce", true);
                base.HideColumn("id_mg_zam_wlasne", false);
                base.HideButton("BMR01ROZB", false);
                base.HideButton("BMR01NAP", true);
                base.HideButton("BMR01NAPU", true);
            }
            else
            {
                // Właściwe pola księgowania ZKS i ZKST niedostępne dla pozostałych typów księgowań

                // Pole fazy widoczne tylko dla sposobu księgowania 2 i dokumentów PZK

                if (TDo[0] == "2" || TDo[3] == "PZK")
                    base.HideColumn("id_ks_faz", false);
                else
                    base.HideColumn("id_ks_faz", true);

                base.HideColumn("id_mg_zam_obce", false);
                base.HideColumn("id_mg_zam_wlasne", true);
                base.HideButton("BMR01ROZB", true);
                base.HideButton("BMR01NAP", false);
                base.HideButton("BMR01NAPU", false);
            }

            // Przycisk widoczny tylko gdy istnieje powiązany dokument MM

            if (TDo[2] == 0)
                base.HideButton("BMR01PRZ", true);
            else
                base.HideButton("BMR01PRZ", false);

            // Pole pojazdu widoczne tylko dla magazynu 29

            base.HideColumn("id_mg_pojazdy", true);

            // Vehicle field was hidden above, so it stays hidden unless the warehouse code
            // matches; a missing warehouse row would leave TMag empty.
            base.SqlSetCommand(" SELECT magazyn FROM mg_magazyny WHERE id=:idm ", 0);
            this.SqlAddParameter("idm", id_mag);
            base.SqlOpenQuery(0);
            base.TMag = (object[])base.ReadSelect();

            if (TMag[0] == "29")
                base.HideColumn("id_mg_pojazdy", false);
        }
    }
}
