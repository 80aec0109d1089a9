/*
 * Asks for confirmation, then runs dane.kontr1_delphi and exports to a fixed DBF file on drive C.
 */
using QualaTro.Algor;
using System.Windows.Forms;
using Npgsql;

namespace QualaTro.Algor.F1.KsDbf
{
    public class KONTRDELPHIEXP : AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy wyeksportować kontrahentów do pliku DBF?", "Księgowość", 4, 1);
            // Any dialog result other than 6 returns without doing anything.
            if (k == 6)
            {
                ProgressStart();
                SqlSetCommand(" SELECT dane.kontr1_delphi() ");
                SqlOpenDml();
                // ExportDBF is given the same name as the function called just before it.
                ExportDBF("dane.kontr1_delphi", @"C:\kontr1.dbf");
                ShowM("Eksport zakończony.", "Księgowość");
                ProgressStop();
            }
        }
    }
}
