/*
 * Draws the page header: company lines from TFirma, a page-number field, a dated caption and the
 * title, then a two-row table header when lp is nonzero.
 */
using QualaTro.Algor;
   using Microsoft.CSharp;
   using Microsoft.CSharp.RuntimeBinder;
   using System.Runtime.CompilerServices;
namespace QualaTro.Report.H1.HrZaswiadczenia
{
	public partial class ZASWNAGJUBODG : ReportBase
	{
		public void A91()
		{
			Draw("STR", TFirma[0], "Verdana",10,1,0,0,0,5,5,0);
			Draw("STR", TFirma[1], "Verdana",10,1,0,0,0,5,9,0);
			Draw("STR", TFirma[2], "Verdana",10,0,0,0,0,5,13,0);
			Draw("STR", TFirma[3] + " " + TFirma[4], "Verdana",10,0,0,0,0,5,17,0);
			Draw("STR", TFirma[5], "Verdana",10,0,0,0,0,5,21,0);
			Draw("STR", "REGON " + TFirma[7], "Verdana",10,0,0,0,0,5,25,0);
			Draw("NRS", "Strona + | Strona +/ *","Verdana",8,0,0,0,0,200,10,0,1);
			// An empty datap is replaced with DataNowD's result before formatting, and the new
			// value stays on the instance.
			if (IsEmpty(datap))
				{
				this.datap = base.DataNowD();
				}
			this.data_opis = TFirma[6] + ", dn. " + Format(datap, "dd.MM.yyyy") + " r.";
			Draw("STR", this.data_opis ,"Verdana",10,0,0,0,0,200,5,0,1);
			Draw("STR", "WNIOSEK","Verdana",14,1,0,0,0,90,40,0);
			LineMove(1,45);
			if (lp != 0)
				{
				// Both DruP rows make one column header, with each p02 entry continuing the p01
				// label above it.
				DruP("p01", "Lp.", "Nazwa zakładu pracy", "Okres       ", "Sposób rozwiązania", "","Przepracowano", "");
				DruP("p02", "  ", "                   ", "zatrudnienia", "umowy o pracę", "lat","mc", "dni");
				}
		}

	}
}
