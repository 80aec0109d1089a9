/*
 * A00 prepares the report: it defaults the date, runs routine 90, calls Header with 91, then sorts
 * using tables 15 and 130; A91 prints the staff header in its stamp variant and an optional
 * centred title.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrZaswiadczenia
{
	public partial class ZASWPRAC : ReportBase
	{
		public void A91()
        {
            // An unset stamp flag defaults to true, which selects header variant 0.
            if (IsEmpty(pieczec)) pieczec = true;
            raport_regon = true;    // Odstęp od góry na drukowanie w sekretariacie
            raport_wydruk = datap;
            if (pieczec)
                RunAlgor("NAGLOWEKKADR", 0);
            else
                RunAlgor("NAGLOWEKKADR", 1);

			if (IsEmpty(tytul))
                tytul = true;
			
            if (tytul)
            {
                opis = "Zaświadczenie o zatrudnieniu";
                // Centres the title on 105: a text width of 60 gives x = 75.
                x = 105 - ToInt(LengthText(opis, "Verdana", 13, 1) / 2.0);
                Draw("STR", "Zaświadczenie o zatrudnieniu", "Verdana", 13, 1, 0, 0, 0, x, 35, 0);
            }
            LineMove(1, 40);
        }
		
		public void A00()
		{
            // An empty date becomes today's date, which A91 uses as raport_wydruk.
            if (IsEmpty(datap)) datap = DataNowD();
            lp = 0;
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(15);
			TKumul = Tabl(130);
            SqlSorti("t", TOrder, TKumul);
		}
	}
}
