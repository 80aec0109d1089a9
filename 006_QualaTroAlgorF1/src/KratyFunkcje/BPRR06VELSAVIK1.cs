/*
 * Asks the user to confirm, and only when ShowM returns 6 runs kraty.create_velsavik_wz with the
 * first field read from the current row, shows the first returned value as a message, then
 * refreshes two grids.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRR06VELSAVIK1 : AlgorBase  
    {
        public void A00()
        {
            TGr = ReadField(new string[] { "id" });
            k = ShowM("Czy chcesz wygenerować dokument WZ dla danej wysyłki ?", "Kraty", 4, 1);
            if (k == 6)
            {
                SqlSetCommand(" SELECT kraty.create_velsavik_wz(:_id) ");
                SqlAddParameter("_id", TGr[0]);
                SqlOpenQuery();
                KOM = ReadSelect();
                ShowM(KOM[0], "Kraty", 0, 2);
                // Both grids reload only after the query has run, so they reflect its results.
                GridRefresh("PRR06KDOW");
                GridRefresh("PRR06KDOWPOZ");
            }
        }
    }
}
