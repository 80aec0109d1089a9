/*
 * Asks for confirmation, then passes the chosen PZ ids and the current ZR01 id to the database
 * function modulf1.faz_pz_dodaj, shows any message it returns, and refreshes the related grids,
 * combos and counters.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
namespace QualaTro.Algor.F1.ZaFunkcje
{
    public class BZR01PZDOD : AlgorBase
    {
        public void A00()
        {
            T1 = ReadFieldPanel("ZR01PZ", "id");
            // Stops before asking anything when the ZR01PZ panel has no current id.
            if (IsEmpty(T1[0])) return;
            y=ShowM("Czy dodać zaznaczone PZ do faktury ?", "Zakup", 4, 1);
            if (y==6)
            {
                st=GridSelRow("ZR01PZ");
                T = ReadFieldPanel("ZR01", "id");
                // With no grid selection, only the panel's current row id is sent.
                if (IsEmpty(st)) st=ToString(T1[0]);
                SqlSetCommand(@"SELECT modulf1.faz_pz_dodaj(:_id_ks_faz::bigint,:_idy::text)", 0);
                SqlAddParameterT<long>("_id_ks_faz", T[0]);
                SqlAddParameterT<string>("_idy", st);
                SqlOpenQuery(0);
                KOM=ReadSelect(0);
                if (KOM[0] != "") ShowM(KOM[0], "Komunikat", 0, 2);
                ReloadComboData("MR01","MR01_id_ks_faz");
                GridRefresh("ZR01PZFZ");
                GridRefreshForm("Magazyn","MR01");
                GridRefreshForm("Magazyn","MR01FZ");
                c = ",";
                // The id list is split on commas so each affected row is refreshed by its id, for
                // example "12,15" refreshes rows 12 and 15.
                TI=SplitToTabl(st,c);
                foreach (object r in TI) 
                {
                    GridRefresh("ZR01PZ",ToInt(r));
                }
                RefreshCounters("ZR01PZ");
                RunAlgor("ZR01PZ",3);
            }
        }
    }
}
