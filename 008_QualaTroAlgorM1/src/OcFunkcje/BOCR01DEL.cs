/*
 * Deletes an offer after the user confirms. It reads the selected row, looks up the register name
 * to build a number/register/year label for the prompt, then calls a database function and
 * refreshes the grid.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.OcFunkcje
{
    public class BOCR01DEL : AlgorBase
    {
        public void A00()
        {
            T = ReadField(new string[] { "id", "numer", "rok_kal", "id_oc_rejestry" });

            // With an empty id nothing runs, neither queries nor prompts.
            if (!IsEmpty(T[0]))
            {
                SqlSetCommand(" SELECT rejestr FROM ocynk.oc_rejestry where id = :_id_oc_rejestry :: bigint; ");
                SqlAddParameterT<long>("_id_oc_rejestry", T[3]);
                SqlOpenQuery();
                REJ = ReadSelect();
                k = ShowM(
                    "Czy chcesz usunąć ofertę " + ToString(T[1])
                        + "/" + ToString(REJ[0])
                        + "/" + ToString(T[2]) + " ?",
                    "Ocynkownia", 4, 1);
            
                // Only a result of 6 from ShowM runs the delete. Any other value shows the
                // cancellation notice.
                if (k == 6)
                {
                    SqlSetCommand(" SELECT ocynk.oc_oferta_del(:_id_oc_oferta :: bigint); ");
                    SqlAddParameterT<long>("_id_oc_oferta", T[0]);
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    // Shows the first column returned by the delete function as the outcome.
                    ShowM(KOM[0], "Komunikat", 0, 0);
                    // The grid is refreshed only after a delete, so the removed offer drops out of
                    // the list.
                    GridRefresh("OCR01");
                }
                else
                {
                    ShowM(
                        "Usunięie oferty " + ToString(T[1])
                            + "/" + ToString(REJ[0])
                            + "/" + ToString(T[2]) + " przerwane.",
                        "Ocynkownia", 0, 0);
                }
            }
        }
        
    }
}
