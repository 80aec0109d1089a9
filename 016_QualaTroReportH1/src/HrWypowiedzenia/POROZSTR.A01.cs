/*
 * Lays out a one-page agreement-termination letter on the "STR" target. A01 draws a heading, the
 * employee's name, position and department, then the termination date, legal basis, handover note
 * and signature lines. Each text line is placed at the running vertical position p, which grows by
 * 4 or 5 between lines. Before each A19 call, linie is set (5, 4, 3, 3, 8).
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrWypowiedzenia
{
	public partial class POROZSTR : ReportBase
	{
		public void A01()
		{
			// When lp is above zero, NowaStrona is called before anything is drawn. At zero the
			// layout starts without it.
			if (lp > 0)
			{
				NowaStrona();
			}

			Draw("STR", t[5], "Verdana", 9, 1, 0 , 0 ,0 , 5 , 25, 0);

			// p is reset here, so every block below is placed relative to 35 rather than to any
			// earlier position.
			p = 35;
			linie = 5;
			A19();


			Draw("STR", "    Pan(i)", "Courier New", 10, 0, 0, 0 ,0 , 80, p, 0);
			string targ1 = "STR";
			string fill1 = "............................................";
			string font1 = "Courier New";
			int size1 = 10;
			int bold1 = 0;
			int italic1 = 0;
			int underlin1 = 0;
			int frame1 = 0;
			int x2 = 105;
			// The dotted fill is drawn one unit lower than the bold value at x 110, so the value
			// sits on the dotted line.
			Draw(targ1, fill1, font1, size1, bold1, italic1, underlin1, frame1, x2, p + 1, 0, 0, 1);
			Draw("STR", t[1] + " " + t[2], "Courier New", 10, 1, 0, 0 ,0 , 110, p, 0);
			p = p + 5;
			Draw("STR", "Stanowisko", "Courier New", 10, 0, 0, 0 ,0 , 80, p, 0);

			string targ = "STR";
			string fill = "............................................";
			string font = "Courier New";
			int size = 10;
			int bold = 0;
			int italic = 0;
			int underlin = 0;
			int frame = 0;
			int x = 105;
			Draw(targ, fill, font, size, bold, italic, underlin, frame, x, p + 1, 0, 0, 1);
			Draw("STR", t[3], "Courier New", 10, 1, 0, 0 ,0 , 110, p, 0);
			p = p + 5;

			Draw("STR", "     Dział", "Courier New", 10, 0, 0, 0 ,0 , 80, p, 0);

			string targ3 = "STR";
			string fill3 = "............................................";
			string font3 = "Courier New";
			int size3 = 10;
			int bold3 = 0;
			int italic3 = 0;
			int underlin3 = 0;
			int frame3 = 0;
			int x23 = 105;
			Draw(targ3, fill3, font3, size3, bold3, italic3, underlin3, frame3, x23, p + 1, 0, 0, 1);
			// For idfirm "ZUP" the department comes from t[6]. For every other value it comes from
			// t[4].
			if (idfirm == "ZUP")
			{
				Draw("STR", t[6], "Courier New", 10, 1, 0, 0 ,0 , 110, p, 0);
			}
			else
			{
				Draw("STR", t[4], "Courier New", 10, 1, 0, 0 ,0 , 110, p, 0);
			}
			linie = 4;
			A19();

			// The run of spaces after "Z dniem" leaves a gap in the sentence. The date is drawn
			// there at x 35, on top of the dotted fill.
			Draw("STR", "Z dniem               rozwiązuję z Panem(nią) umowę o pracę na zasadzie porozumienia", "Courier New", 10, 0, 0, 0 ,0 , 15, p, 0);
			string targ2 = "STR";
			string fill2 = "        ............. ";
			string font2 = "Courier New";
			int size2 = 10;
			int bold2 = 0;
			int italic2 = 0;
			int underlin2 = 0;
			int frame2 = 0;
			int x22 = 15;
			Draw(targ2, fill2, font2, size2, bold2, italic2, underlin2, frame2, x22, p + 1, 0, 0, 1);
			// data is written in day.month.year form, for example 05.03.2021.
			Draw("STR", Format(data, "dd.MM.yyyy"), "Courier New", 10, 1, 0, 0 ,0 , 35, p, 0);
			p = p + 5;
			Draw("STR", "stron.", "Courier New", 10, 0, 0, 0 ,0 , 10, p, 0);
			linie = 3;
			A19();

			Draw("STR", "Podstawa prawna:", "Courier New", 10, 4, 0, 0 ,0 , 10, p, 0);
			p = p + 5;
			Draw("STR", "Art. 30 § 1 pkt. 1 Kodeksu Pracy.", "Courier New", 10, 1, 0, 0 ,0 , 10, p, 0);
			linie = 3;
			A19();
			Draw("STR", "W związku z powyższym powinien Pan(i) przekazać stanowisko pracy oraz uregulować", "Courier New", 10, 0, 0, 0 ,0 , 15, p, 0);
			p = p + 5;
			Draw("STR", "wszelkie zobowiązania wobec Zakładu Pracy.", "Courier New", 10, 0, 0, 0 ,0 , 10, p, 0);
			linie = 8;
			A19();

			Draw("STR", "................................                       ............................ ", "Courier New", 10, 0, 0, 0 ,0 , 13, p, 0);
			p = p + 5;
			// The two captions are padded with spaces so that each half lines up under its dotted
			// signature line above.
			Draw("STR", "potwierdzenie odbioru pracownika                                 podpis pracodawcy lub   ", "Courier New", 9, 2, 0, 0 ,0 , 15, p, 0);
			p = p + 4;
			Draw("STR", "data i podpis                                              osoby upoważnionej      ", "Courier New", 9, 2, 0, 0 ,0 , 30, p, 0);
		}
	}
}
