namespace QualaTro.Report.M1.OCWydruki
{
	public partial class BOCR01OFERTA : Algor.ReportBase
	{
		public void A92()
		{
			// Horizontal rule at y 285 from x 5 to 205, just above the footer texts drawn at y
			// 287.
			Draw ("LIN", 5, 285, 205, 285, 0, 0, 0, 1);
			Draw ("NRS", "Strona + | Strona +/ *", "Times New Roman", 8, 0, 0, 0, 0, 180, 287, 0);
			Draw ("STR", "Powyższa oferta ma charakter informacyjny i nie stanowi oferty handlowej w rozumieniu ast. 66 §1 Kodeksu Cywilnego.", "Times New Roman", 8, 1, 0, 0, 0, 7, 287, 0);	
		}

		public void A00 ()
		{		
			TPath = GetPath(0);
			// The logo path is plain string concatenation, so GetPath(0) must return a path that
			// already ends with a separator.
			this.EmfToSpoolStream(TPath + "DK_logo.jpg", "LogoEMF");
			TK = ReadFieldPanel("OCR01PISMA", "id_oc_oferta", "opis_dod");
			RunAlgor (raportShort, 90);
			Footer (raportShort, 92);
			TOrder = Tabl (0);
			TKumul = Tabl (0);
			// TOrder and TKumul come from two separate Tabl(0) calls.
			SqlSorti ("t", TOrder, TKumul);
		}
	}
}
