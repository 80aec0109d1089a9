/*
 * Reads the current panel name and refreshes that panel's grid.
 */
using System.Data.OleDb;
namespace QualaTro.Algor.M1.SprzFunkcje
{
        public class BSEFAK1FROMXML :AlgorBase
    {
    public void A00()
    {
            panel = PanelName();

        GridRefresh(panel);
        }
    }
}
