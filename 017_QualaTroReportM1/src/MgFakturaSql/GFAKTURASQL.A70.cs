/*
 * Reads the print/description lines of one sales document, selected by the :FAKT_id parameter, and
 * loads the result rows into NADRUK.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
	public partial class GFAKTURASQL : ReportBase
	{
		// opisy / nadruki pozycji sprzedazy

		public void A70()
		{
			// missing margin defaults to 10, a font outside 4–24 becomes 10; lporz+10000 pads the
			// order text, so lporz 5 ("10005") sorts before 20 ("10020").
			s1 = (object)(
				"\r\n            \t\tSELECT pozycja,\r\n" +
				"            \t\t\t coalesce(margines,10) as margines,\r\n" +
				"            \t\t\t case when coalesce(font,0) between 4 and 24 then font else 10 end,\r\n" +
				"            \t\t\t nadruk,\r\n" +
				"            \t\t\t pozycja||(coalesce(lporz,0)+10000)::text as sort\r\n" +
				"            \t\tFROM mg_sprzedaz_opis\r\n" +
				"            \t\tWHERE id_mg_sprzedaz = :FAKT_id\r\n" +
				"            \t\tORDER BY sort\r\n" +
				"            \t");

			SqlSetCommand(s1);

			SqlOpenQuery(0, (string)null);

			// result rows go into NADRUK.
			DTVSqlLoad("NADRUK", 4);
		}
	}
}
