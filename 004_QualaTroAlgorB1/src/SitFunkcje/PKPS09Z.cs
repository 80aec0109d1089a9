/*
 * Moves one record to a new location: after a yes/no prompt, it offers the locations of the group
 * chosen in the toolbar, saves the picked id to zallelor_slurz and refreshes the PKPS09 grid.
 */
using System;

namespace QualaTro.Algor.B1.SitFunkcje
{
    public class PKPS09Z : AlgorBase
    {
        public void A00()
        {
            TG = ReadField(new[] { "id", "nr_rejestracyjny", "opis" });
            gr = GetToolStripValue("PKPS09", "PKPS09_GRSPRZ");

            k = ShowM("Czy chcesz zmienić lokalizację dla " + ToString(TG[1]) + " - " + ToString(TG[2]) + " ?", "Komunikat", 4, 1);

            if (k == 6)
            {
                string grText = Convert.ToString((object)gr);
                long grId;
                // If the toolbar value is not a number, TryParse leaves grId at 0, so the query
                // lists only locations of group 0.
                long.TryParse(grText, out grId);

                sel_com = " select id as v, kods||' - '||opis as k\r\n            \t\t\t\t from zallelor_slsprz\r\n            \t\t\t\t where id_zallelor_slgrsprz=" + grId + "\r\n            \t\t\t\t order by kods";

                var FRM = MyInputBox("ComboBox", "Wybierz nową lokalizacje", "", sel_com);
                if (FRM != "Cancel") {
                    if (!IsEmpty(FRM)) {

                        SqlSetCommand(" UPDATE zallelor_slurz SET id_zallelor_slsprz = :_id_slsprz WHERE id = :_id ", 0);
                        SqlAddParameterT<long>("_id", TG[0]);
                        // The picked combo value becomes the new location id; a "Cancel" or empty
                        // answer never reaches this update.
                        SqlAddParameterT<long>("_id_slsprz", FRM);
                        SqlOpenDml();
                        
                        GridRefresh("PKPS09");
                    }
                }
            }
        }
    }
}
