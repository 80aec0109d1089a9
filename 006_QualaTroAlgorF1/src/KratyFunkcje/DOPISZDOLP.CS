using System.Data.SqlClient;
using System.Windows.Forms;
using D = QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class DOPISZDOLP : AlgorBase
    {
        public void A00()
        {
            _panel = PanelName();
            if (_panel == "PRR03POZ")
            {
                TGr = ReadFieldMaster("id_kr_paczki", "id");
            }
            k = ShowM("Czy chcesz dopisać pozycje z paczki do listy produkcyjnej?", "Kraty", 4, 1);
            if (k == 6)
            {
                ProgressStart();
                SqlSetCommand(" SELECT kraty.lp_dopisz(:id_paczki::bigint,:id_listy::bigint) ", 0);
                SqlAddParameter("id_paczki", TGr[0]);
                SqlAddParameter("id_listy", TGr[1]);
                SqlOpenDml();
                GridRefresh("PRR03POZ");
                GridRefresh("PRR03POZ2");
                GridRefresh("PRR03POZ3");
                ProgressStop();
            }
        }
    }
}
