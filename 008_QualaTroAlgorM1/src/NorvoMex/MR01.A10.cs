/*
 * Offers to fill an empty document's positions from its template by calling the database function
 * mg.mg_velsavik_wzornik, reports the function's result code, then refreshes the MR01SPEC grid.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.NorvoMex
{
    public partial class MR01 : AlgorBase
    {
        public void A10()
        {
            TWz = ReadField2("id", "id_mg_wzornik");

            SqlSetCommand(" SELECT count(*) FROM mg_velsavik_pozycje WHERE id_mg_velsavik=:id_d ", 0);
            SqlAddParameterT<long>(0, "id_d", TWz[0]);

            SqlOpenQuery(0);

            TCo = ReadSelect(0);

            // Generation is offered only when the template id is positive and the document has no
            // positions yet.
            if (TWz[1] > 0 && TCo[0] == 0)
            {
                k = ShowM("Czy stworzyć pozycje dokumentu na podstawie wzornika?", "Magazyn", 4, 1);

                // Proceeds only when ShowM returns 6; any other answer skips generation.
                if (k == 6)
                {
                    SqlSetCommand(" SELECT mg.mg_velsavik_wzornik(:id_d, :id_w) ", 0);
                    SqlAddParameterT<long>(0, "id_d", TWz[0]);
                    SqlAddParameterT<long>(0, "id_w", TWz[1]);

                    SqlOpenQuery(0);

                    TW = ReadSelect(0);

                    // Result 0 means success, 1 means insufficient quantity, and any other value
                    // is a general error.
                    if (TW[0] == 0)
                    {
                        ShowM("Dokument został utworzony.", "Magazyn", 0, 0);

                        GridRefresh("MR01SPEC");
                    }
                    else if (TW[0] == 1)
                    {
                        ShowM("Brak wymaganej ilości do wystawienia dokumentu!", "Magazyn", 0, 3);
                    }
                    else
                    {
                        ShowM("Wystąpiły błędy!", "Magazyn", 0, 3);
                    }
                }
            }

            // Runs on every path, so a successful generation refreshes the grid twice.
            GridRefresh("MR01SPEC");
        }
    }
}
