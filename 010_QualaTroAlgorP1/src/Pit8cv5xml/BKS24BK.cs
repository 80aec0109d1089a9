/*
 * Once the user confirms, and only if the grid has rows, passes the id of the row read by
 * ReadField to the database function modulf1.pit8cv5k to create a PIT 8C correction, then
 * refreshes the KS24B grid.
 */
using QualaTro.Algor;using System.Data;

namespace QualaTro.Algor.P1.Pit8cv5xml
{
    public class BKS24BK : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if (il > 0)
	    {
		TOs = ReadField("id","nr_kontr","korekta");
		_rok = ToInt(GetToolStripValue("KS24B","KS24B_rok"));
		k = ShowM("Czy chcesz utworzyć korektę do deklaracji PIT 8C ?", "XML", 4, 1);
		if ((bool)(k != 6)) // YesNo //Yes 6
			return;
		SqlSetCommand(" select modulf1.pit8cv5k(:idd::bigint) ");
		SqlAddParameter("idd", TOs[0]);
		SqlOpenDml();
		GridRefresh("KS24B");
	    }
        }
    }
}
