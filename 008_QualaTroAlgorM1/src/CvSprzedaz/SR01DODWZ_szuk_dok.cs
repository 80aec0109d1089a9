/*
 * Reads the warehouse, document type, document number and receipt number from the SR01DODWZ
 * toolbar, and fills the grid with matching mg_velsavik rows whose id_mg_sprzedaz is still null.
 * Warehouse and document type always filter. Each non-empty search field adds its own equality
 * test.
 */
using Microsoft.Win32;
using System.Data.OleDb;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR01DODWZ_szuk_dok : AlgorBase
    {
        public void A05()
        {
            magazyn = GetToolStripValue("SR01DODWZ", "SR01DODWZ_id_mg_magazyny");
            dokument = GetToolStripValue("SR01DODWZ", "SR01DODWZ_id_mg_dowody");

            num_wz = GetToolStripValue("SR01DODWZ", "SR01DODWZ_szuk_dok");
            num_pa = GetToolStripValue("SR01DODWZ", "SR01DODWZ_szuk_par");

            num_wz_n = ToInt(num_wz);
            num_pa_n = ToInt(num_pa);

            wh = "";
            // The raw text lengths pick one of four filters, while the converted numbers fill them
            // in. For example, document "15" with an empty receipt gives "... AND numer = 15 AND
            // id_mg_sprzedaz is null".
            if (Length(num_wz) > 0)
            {
                if (Length(num_pa) > 0)
                {
                    wh = "id_mg_magazyny = " + ToString(ToInt(magazyn))
                              + " AND id_mg_dowody= " + ToString(ToInt(dokument))
                              + " AND numer = " + ToString(num_wz_n)
                              + " AND nr_paragonu = " + ToString(num_pa_n)
                              + " AND id_mg_sprzedaz is null ";
                }
                else
                {
                    wh = "id_mg_magazyny = " + ToString(ToInt(magazyn))
                              + " AND id_mg_dowody= " + ToString(ToInt(dokument))
                              + " AND numer = " + ToString(num_wz_n)
                              + " AND id_mg_sprzedaz is null ";
                }
            }
            else if (Length(num_pa) > 0)
            {
                wh = "id_mg_magazyny = " + ToString(ToInt(magazyn))
                          + " AND id_mg_dowody= " + ToString(ToInt(dokument))
                          + " AND nr_paragonu = " + ToString(num_pa_n)
                          + " AND id_mg_sprzedaz is null ";
            }
            else
            {
                // With both search fields empty, every row for the warehouse and document type
                // with a null id_mg_sprzedaz is listed.
                wh = "id_mg_magazyny = " + ToString(ToInt(magazyn))
                          + " AND id_mg_dowody= " + ToString(ToInt(dokument))
                          + " AND id_mg_sprzedaz is null ";
            }

            // Selects all columns of the filtered rows, sorted by numer.
            GridSelect("*", "mg_velsavik", wh, "", "", "", "numer");
        }
    }
}
