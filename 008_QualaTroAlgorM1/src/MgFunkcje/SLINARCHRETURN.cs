/*
 * Restores the selected archived index: once the user confirms, it sets statu to false in mg_slin,
 * removes the row from grid MS02 and refreshes MS01.
 */
namespace QualaTro.Algor.M1.MgFunkcje
{
    using System.Windows.Forms;

    public class SLINARCHRETURN : AlgorBase
    {
        public void A00()
        {
            // An empty list skips the prompt entirely.
            il_rek = RecCount(); if (il_rek > 0)
            {
                x = ShowM("Czy przywrócić indeks z archiwum do słownika indeksów?", "Słownik indeksów archiwalnych", 4, 1); if (x == 6)
                { TGr = (object[])ReadField("id"); SqlSetCommand(" UPDATE mg_slin SET statu = false WHERE id = :idd ");
                    SqlAddParameter("idd", TGr[0]); SqlOpenDml(); GridDeleteRek("MS02", TGr); GridRefreshForm("Magazyn", "MS01"); }
            }


        }
    }
}
