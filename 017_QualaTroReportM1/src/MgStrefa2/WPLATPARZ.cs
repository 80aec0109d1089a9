/*
 * Reads the company header row, then builds and opens a query that totals payments per parking
 * meter over a year-month range, with the sort column and an optional filter spliced into the SQL
 * text.
 */
namespace QualaTro.Report.M1.MgStrefa2
{
	using QualaTro.Algor;

	public partial class WPLATPARZ : ReportBase
	{
		public void A90()
		{
			base.SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ", 0);
			base.SqlOpenQuery(0, null);
			// The company row is read here, before query slot 0 is reused for the main report
			// query.
			base.TFirma = (object[])base.ReadSelect(0);
			// The inner join is nested inside the left join, so meters with no payments in the
			// range still appear, summed to zero; the row-value BETWEEN compares year first, then
			// month.
			base.s1 = "\r\n            \tSELECT\r\n            \t\t parkomat,\r\n            \t\t lokalizacja,\r\n            \t\t sum(coalesce(kwota,0)),\r\n            \t\t sum(coalesce(kwota_b,0)) as wplata,\r\n            \t\t sum(roznica),\r\n            \t\t sortuj\r\n            \tFROM mg_parkomaty prk\r\n            \tLEFT JOIN (mg_wpl_park_spec spec\r\n            \tJOIN mg_wpl_park wpl ON wpl.id = spec.id_mg_wpl_park AND (wpl.rok,wpl.mc) BETWEEN (:a_rok,:a_mc) AND (:b_rok,:b_mc)) ON spec.id_mg_parkomaty = prk.id\r\n            \tWHERE 1=1\r\n            \tGROUP BY parkomat,lokalizacja\r\n            \tORDER BY sort\r\n               ";
			if (IsEmpty(base.sort))
			{
				base.s1 = Replace(base.s1, "sortuj", "parkomat as sort");
			}
			else if (base.sort == "K")
			{
				base.s1 = Replace(base.s1, "sortuj", "sum(coalesce(kwota_b,0)) as sort");
			}
			else if (base.sort == "P")
			{
				base.s1 = Replace(base.s1, "sortuj", "parkomat as sort");
			}
			else if (base.sort == "R")
			{
				base.s1 = Replace(base.s1, "sortuj", "sum(coalesce(roznica,0)) as sort");
			}
			if (base.WarSelekt != "")
			{
				// Prepending to the existing 1=1 keeps the trailing AND valid, e.g. filter x=1
				// yields WHERE x=1 AND 1=1.
				base.s1 = Replace(base.s1, "WHERE", "WHERE " + base.WarSelekt + " AND ");
			}
			SqlSetCommand(base.s1);
			SqlAddParameter("a_rok", base.arok);
			SqlAddParameter("a_mc", base.amc);
			SqlAddParameter("b_rok", base.brok);
			SqlAddParameter("b_mc", base.bmc);
			base.SqlOpenQuery(0, null);
		}
	}
}
