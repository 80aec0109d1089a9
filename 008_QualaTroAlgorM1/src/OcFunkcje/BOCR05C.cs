
/*
 * Undoes an issue record through the database function ocynk.wz_cofnij, but only when its sales
 * field, re-read after a grid refresh, is empty; otherwise it shows a message instead.
 */
namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR05C : AlgorBase
    {
        public void A00()
        {
            GR = ReadField("id", "id_mg_sprzedaz");

            GridRefresh("OCR05", GR[0]);

            // Reading again after the refresh lets GR (before) and T (after) be compared, catching
            // a sales link that appeared after the form was loaded.
            T = ReadField("id", "id_mg_sprzedaz");

            if (IsEmpty(GR[1]) && !IsEmpty(T[1]))
            {
                GridSetComboSelectMyForm("OCR05", "id_mg_sprzedaz");

                ReloadComboData("OCR05_id_mg_sprzedaz");

                ShowM("Faktura sprzedaży została już wystawiona do WZ numer " + ToString(T[1]), "Ocynkownia");
            }
            else
            {
                if (!IsEmpty(T[1]))
                {
                    ShowM("Jest już wystawiona faktura.\nCofnięcię możliwe po usunięciu faktury.", "Ocynkownia");
                }
                else
                {
                    if (!IsEmpty(T[0]))
                    {
                        SqlSetCommand(" SELECT ocynk.wz_cofnij(:_id_oc_wydanie :: bigint)");

                        SqlAddParameterT<long>("_id_oc_wydanie", T[0]);

                        SqlOpenQuery();

                        GridRefresh("OCR05", T[0]);

                    }
                }
            }
        }
    }
}
