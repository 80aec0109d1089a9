/*
 * Sets up and fills a weighing printout: A81 defines two seven-column tables with their header
 * captions, while A00 reads panel fields, gets kwit from the database function
 * wazenia_update_kwit, then hands over to A09.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.OCWydruki
{
    public abstract partial class KwitWagowy : ReportBase
    {
        public void A81()
        {
            // Each table gets seven identical column specs, one per caption passed to DruP below.
            p21C = Tabl("240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240");
            p22C = Tabl("240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240", "240;240;240");

            DruP("p21", " ", "Indeks", "Jm.", WeightName1, WeightName2, "Opak.", "Netto");
            // This second header row is blank except under the Indeks column, where it shows Opis.
            DruP("p22", " ", "Opis  ", "   ", "      ", "    ", "     ", "     ");
        }

        public void A00()
        {
            TK = ReadFieldPanel(MasterPanelName(), "id", "id_kontr_perso", TileNo, "rok_kal", "data", "kierowca", "nr_rejestracyjny");
            // id comes from the current panel, not from the master panel read into TK.
            id = ReadFieldPanel(PanelName(), "id")[0];
            SqlSetCommand("SELECT kwit FROM wazenia_update_kwit(:id_table, :from_table)");
            SqlAddParameter("id_table", id);
            SqlAddParameter("from_table", From);
            kwit = SqlOpenFun();
            // A09 runs only after TK, id and kwit have all been assigned.
            A09();
        }
    }
}
