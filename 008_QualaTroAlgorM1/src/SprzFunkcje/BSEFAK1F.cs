/*
 * Asks whether to copy the selected invoice to e-invoices, passes its id to
 * efaktura.mg_sprzedaz_send on Yes, shows any returned message and refreshes grid SR01.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public class BSEFAK1F : AlgorBase
    {
        public void A00()
        {
            T1 = ReadField(new string[] { "id" });
            // With an empty id, nothing is asked or refreshed.
            if (!IsEmpty(T1[0]))
            {
                k = ShowM("Czy przepisać wybraną fakturę do E-FAKTUR?", "E-FAKTURY", (int)MessageBoxButtons.YesNo, 1);
                if (k == (int)DialogResult.Yes)
                {
                    SqlSetCommand(" SELECT  efaktura.mg_sprzedaz_send(:id::bigint) ");
                    SqlAddParameter("id",T1[0]);
                    SqlOpenQuery();
                    KOM=ReadSelect();
                    // A non-empty first column is shown to the user as a message.
                    if (KOM[0]!= "")
                    {
                        ShowM(KOM[0], "E-FAKTURY", 0, 2);
                    }
                }
                // Runs after either answer.
                GridRefresh("SR01",T1[0]);
            }
        }
    }
}
