/*
 * Rebuilds the Slownik lookup, which HR05BZ_pdz1 reads by name, from the kodskl codes whose year
 * matches the selected HR05_okr_zatr period.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.P1.IxbeNia
{
	public class HR05_okr_zatr : AlgorBase
  {
  	public  void A07()
    {	    DTVRemove("Slownik");
			  com = GetToolStripValue("HR05", "HR05_okr_zatr");
			  // Only the period's first four characters are compared with rok, so "202403" selects
			  // rows where rok is 2024.
			  SqlSetCommand(" SELECT kodskl FROM ka_harmsla WHERE rok::text=substring(:okr for 4)::text ");
 			  SqlAddParameter("okr", com);
			  SqlOpenQuery();
			  DTVSqlLoad("Slownik");
    }
  }
}
