/*
 * Handles one row per call: when p1 is 1 it loads OSOBA by query, opens a new page if nowa is set,
 * then calls DruY when t[0] is non-empty.
 */
namespace QualaTro.Report.S1.SoltaRen
{
	using QualaTro.Algor;

	public partial class BTS07RAP1 : ReportBase
	{
		public void A01()
		{
			if (p1 == 1)
			{
				SqlSetCommand(s3);
				SqlAddParameterT<string>("nr", t[6]);
				SqlAddParameterT<string>("zlepr", t[5]);
				SqlOpenQuery(78);
				OSOBA = (object[])ReadSelect(78);
				// If the query returned no rows, OSOBA gets the value from Tabl instead.
				if (!IsSelect)
					OSOBA = Tabl("", "");
			}
			pierwsza_strona = false;
			if (nowa)
			{
				NowaStrona();
				nowa = false;
				PartAdd(true);
			}
			LineMin(1, "p03");
			LineMinAdd(5, "n01");
			if (!IsEmpty(t[0]))
			{
				DruY ("p03",p1,t[0],t[1],t[2],t[3]);
			}
			p1++;
			fl = false;
		}
	}
}
