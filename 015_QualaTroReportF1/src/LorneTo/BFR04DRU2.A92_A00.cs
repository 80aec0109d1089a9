/*
 * Draws two lines of company registration and capital details, and resets counters, report name
 * and copy label before sorting table t.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.LorneTo
{
	public partial class BFR04DRU2 : ReportBase
	{
		public void A92()
		{
			Linia1 = "KRS: " + TFirma[12] + " " + TFirma[13];
			Linia2 = "Kapitał zakładowy: " + ToString(TFirma[11]) + " zł" + " Regon: " + TFirma[10];
			Draw(this, "STR", Linia1, "Verdana", 8, 0, 0, 0, 0, 60, 282, 0);
			Draw(this, "STR", Linia2, "Verdana", 8, 0, 0, 0, 0, 65, 287, 0);
		}

		public void A00()
		{
			l = 0;
			k = 0;
			b = false;
			PartAdd();
			id_old = -1;
			licz_str = 1;
			licz_kop = 1;
			raport = "BFR04DRU2";
			A90();
			org_kop = "Oryginał";
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			// The order and cumulation tables each come from their own Tabl(0) call.
			SqlSorti("t", TOrder, TKumul);
			Tabl(0);
		}
	}
}
