/*
 * Asks for confirmation, then runs the database function modulf1.pit8cv3g for the year read from
 * the KS24A toolbar and refreshes the KS24A grid.
 */
using System.Data.SqlClient;

namespace QualaTro.Algor.P1.Pit8c2009xml
{
    public class PIT8CDOPISZG : AlgorBase
    {
        public void A00()
        {
			_rok = ToInt(GetToolStripValue("KS24A", "KS24A_rok"));
			TGr = ReadField("id","status","nr_kontr","nazwisko","imie","korekta");
            k = base.ShowM("Czy chcesz dopisać dane z giełdy ?", "Księgowość", 4);
            // Any answer other than 6 skips the database call and the grid refresh.
            if (k == 6)
            {
				ProgressStart();
				
				SqlSetCommand("select modulf1.pit8cv3g(:_rok::smallint)");
				SqlAddParameter("_rok", _rok);
				SqlOpenDml();
				
				GridRefresh("KS24A");
				ProgressStop();
			}
        }
    }
}
