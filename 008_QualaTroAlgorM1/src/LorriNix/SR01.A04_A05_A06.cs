/*
 * Three handlers of this partial class: A04 calls a database function with the year and ledger
 * values, A05 saves a view before running another algorithm's step 41 and refreshing its box, and
 * A06 checks whether the current invoice row may be edited.
 */
using System.Windows.Forms;


namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01 : QualaTro.Algor.AlgorBase
    {
        public void A04()
        {
            if (mc == 1)
            {
                // The parameters are bound by name after the command is set and cast to smallint
                // in the SQL; when mc is not 1, nothing runs.
                SqlSetCommand(" SELECT iksys.ks_przepisz_all( :_r::smallint, :_k::smallint )");
                SqlAddParameter("_r", rok);
                SqlAddParameter("_k", ksiegi);
                SqlOpenDml();
            }
        }
        public void A05()
        {
            SaveView(":VelsavikMagUpdate", false);
            A41();
            RunAlgor("SR01VELSAVIK", 41);
            RefreshPcBox("SR01VELSAVIK");
        }
        public void A06()
        {
            ID = ReadField("id");
            // The grid is refreshed on the row's id, so the reads below see current data.
            GridRefresh("SR01", ID[0]);

            TGr = ReadField2("nr_paragonu", "id_ks_kasa_poz", "bloka", "anul", "id_ks_bank_poz");
            TGr1 = ReadField("bloka", "lp_dz");
            // A filled journal number returns at once, skipping the later checks.
            if (!IsEmpty(TGr1[1]))
            {
                ShowM("Faktura już jest zablokowana LP dziennika", "Sprzedaż", 0, 3);
                result = false;
                return;
            }

            // These checks do not return, so several messages can appear and any one sets result
            // false.
            if (TGr[0] > 0)
            {
                ShowM("Po wydrukowaniu paragonu nie można poprawiać !", "Sprzedaż", 0, 3);
                result = false;
            }
            
            if (TGr[1] > 0)
            {
                ShowM("Po wykonaniu zapłaty do kasy nie można poprawiać!", "Sprzedaż", 0, 3);
                result = false;
            }

            if (TGr[2] == true)
            {
                ShowM("Faktura zablokowana, nie można poprawiać !", "Sprzedaż", 0, 3);
                result = false;
            }
            if (TGr[4] > 0)
            {
                ShowM("Faktura z banku nie można poprawiać!", "Sprzedaż", 0, 3);
                result = false;
            }
        }
    }
}
