/*
 * Reads a warehouse, a document type and optional document and receipt numbers from the SR01DODWZ
 * toolbar, then fills the grid with the matching mg_velsavik rows.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.CvSprzedaz
{
    //SR01DODWZ_szuk_par
    public class SR01DODWZ_szuk_par : AlgorBase
    {
        public void A05()
        {
            magazyn = GetToolStripValue("SR01DODWZ", "SR01DODWZ_id_mg_magazyny");
            dokument = GetToolStripValue("SR01DODWZ", "SR01DODWZ_id_mg_dowody");
            num_wz = GetToolStripValue("SR01DODWZ", "SR01DODWZ_szuk_dok");
            num_pa = GetToolStripValue("SR01DODWZ", "SR01DODWZ_szuk_par");
            // The numeric forms go into the filter, while the raw text decides whether each field
            // was filled in.
            num_wz_n = ToInt(num_wz);
            num_pa_n = ToInt(num_pa);

            wh = "";

            // An empty field drops its condition, so leaving both empty lists all rows for the
            // warehouse and document type.
            if (Length(num_wz) > 0)
            {
                if (Length(num_pa) > 0)
                {
                    wh = "id_mg_magazyny = " + ToString(ToInt(magazyn)) + " AND id_mg_dowody= " + ToString(ToInt(dokument)) + " AND numer = " + ToString(num_wz_n) + " AND nr_paragonu = " + ToString(num_pa_n) + " AND id_mg_sprzedaz is null " ;
                }
                else
                {
                    wh = "id_mg_magazyny = " + ToString(ToInt(magazyn)) + " AND id_mg_dowody= " + ToString(ToInt(dokument)) + " AND numer = " + ToString(num_wz_n) + " AND id_mg_sprzedaz is null " ;
                }
            }
            else
            {
                if (Length(num_pa) > 0)
                {
                    wh = "id_mg_magazyny = " + ToString(ToInt(magazyn)) + " AND id_mg_dowody= " + ToString(ToInt(dokument)) + " AND nr_paragonu = " + ToString(num_pa_n) + " AND id_mg_sprzedaz is null ";
                }
                else
                {
                    // Every branch keeps the id_mg_sprzedaz is null condition, so rows with that
                    // column set never appear.
                    wh = "id_mg_magazyny = " + ToString(ToInt(magazyn)) + " AND id_mg_dowody= " + ToString(ToInt(dokument)) + " AND id_mg_sprzedaz is null ";
                }
            }

            // Selects all columns, passing numer as the last argument.
            GridSelect("*", "mg_velsavik", wh, "", "", "", "numer");



        }





    }
}
