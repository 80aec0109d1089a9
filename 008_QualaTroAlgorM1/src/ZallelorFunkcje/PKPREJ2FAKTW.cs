/*
 * Marks invoicing positions for one record through a database function chosen by the group's
 * invoice version, then shows any returned message and refreshes the grid. A00 reads five fields,
 * the row count and the selected grid row, then looks up wersja_faktury for the group.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.ZallelorFunkcje
{
    public class PKPREJ2FAKTW : AlgorBase
    {
        /// <summary>
        /// zablokowanie dokumentów na wszystkich pozycjach fakturowania dla jednej ZALLELOR !!!!
        /// </summary>

        public void A00()
        {
            // The order of these fields sets their indexes: index 4 is the group id used by the
            // lookup and the _jan call, and index 3 must be empty before any marking runs.
            T = ReadField("zlepr", "id_kontr_perso", "id_sl_sd","id_mg_sprzedaz","id_zallelor_karty_grupy");

            ilr = RecCount();
            idy = GridSelRow();

            //--sprawdzenie czy wygenerowana faktura nie jest definitywna
            SqlSetCommand("SELECT wersja_faktury from  zallelor_karty_grupy where id=:_id_zallelor_kg");
            SqlAddParameter("_id_zallelor_kg",T[4]);
            SqlOpenQuery();
            TG = ReadSelect();
            // Only the first value from the lookup is compared; 5 selects the variant that also
            // receives the group id.
            if (TG[0] == 5)
            {
                // With zero rows or a non-empty fourth field, nothing is called and the grid is
                // not refreshed.
                if ((ilr > 0) && IsEmpty(T[3]))
                {
                    SqlSetCommand("SELECT zallelor_karty_drogowe_faktura_mark_jan(:ilr,:idy,:zlepr,:id_kontr_perso,:id_sl_sd,:_id_zallelor_kg)");
                    SqlAddParameter("ilr",ilr);
                    SqlAddParameter("idy",idy);
                    SqlAddParameter("zlepr",T[0]);
                    SqlAddParameter("id_kontr_perso",T[1]);
                    SqlAddParameter("id_sl_sd",T[2]);
                    SqlAddParameter("_id_zallelor_kg",T[4]);
                    SqlOpenQuery();
                    TW = ReadSelect();

                    // An empty string back means no message is shown.
                    if (TW[0] != "")
                    {
                        ShowM(TW[0], "SiT", 0);
                    }

                    GridRefresh("PKPREJ2FAKT");
                    return;
                }
            } else
            {
                if ((ilr > 0) && IsEmpty(T[3]))
                {
                    // Here the selected-row value is cast to text in SQL and the group id is not
                    // passed.
                    SqlSetCommand("SELECT zallelor_karty_drogowe_faktura_mark(:ilr,:idy::text,:zlepr,:id_kontr_perso,:id_sl_sd)");
                    SqlAddParameter("ilr",ilr);
                    SqlAddParameter("idy",idy);
                    SqlAddParameter("zlepr",T[0]);
                    SqlAddParameter("id_kontr_perso",T[1]);
                    SqlAddParameter("id_sl_sd",T[2]);
                    SqlOpenQuery();
                    TW = ReadSelect();

                    if (TW[0] != "")
                    {
                        ShowM(TW[0], "SiT", 0);
                    }

                    GridRefresh("PKPREJ2FAKT");
                }
            }
            
            }
    }
}
