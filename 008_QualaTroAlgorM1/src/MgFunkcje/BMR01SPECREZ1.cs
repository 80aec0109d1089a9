/*=============================================================
BMR01SPECREZ1
Realizacja rezerwacji
 =============================================================*/
using QualaTro.Algor;
using System.Data.OleDb;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgFunkcje
{
    /// <summary>
    /// Runs the database function mg.rezerwacja_realizuj on reservation ids and shows any message
    /// it returns. The ids come from the selected MR01SPECREZ row, or else from the first value of
    /// field id. Afterwards the specification grid, its combo lists, OR02 and each id's reservation
    /// row are refreshed.
    /// </summary>
    public class BMR01SPECREZ1 : AlgorBase
    {
        public void A00()
        {
            T1 = ReadFieldPanel("MR01SPECREZ", "id");
            st = GridSelRow("MR01SPECREZ");
            if (IsEmpty(st))
            {
                T = ReadField("id");
                st = ToString(T[0]);
            };
            // With no id found, no query or refresh runs.
            if (!IsEmpty(st))
            {

                // The whole id text goes as one parameter, even when it holds comma-separated ids.
                SqlSetCommand(" SELECT mg.rezerwacja_realizuj(:st::text)");
                SqlAddParameterT<string>("st", st);              
                SqlOpenQuery();
                KOM = ReadSelect(0);                
                if (KOM[0] != "")
                ShowM(KOM[0],"Komunikat",0,2);
                pn = MasterPanelName();
                GridRefresh("MR01SPEC");
                GridSetComboSelectMyForm("MR01SPEC", "id_mg_kpr");
                ReloadComboData("MR01SPEC_id_mg_kpr");
                // SR01POZ is refreshed only when it is the master panel.
                if (pn == "SR01POZ")
                {
                    GridRefresh("SR01POZ");
                    GridSetComboSelectMyForm("SR01POZ", "id_mg_kpr");
                    ReloadComboData("SR01POZ_id_mg_kpr");
                };

                GridRefreshMyForm("OR02");
                c = ",";
                // For example, "5,7" refreshes MR01SPECREZ rows 5 and 7.
                TI = SplitToTabl(st, c);
                foreach (var x in TI)
                {
                    GridRefresh("MR01SPECREZ", ToInt(x));
                };         
            };
        }
    }
}
