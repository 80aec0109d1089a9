/*
 * Builds a report page that shows recent statutory, budget and ECB interest rates beside an
 * interest calculator form. A00 runs three queries (statutory rates into slot 0, budget rates into
 * slot 1, ECB rates into slot 2) and draws three side panels with headers. It then draws the
 * calculator frame with its labels and numbered instructions and sets three row cursors before the
 * results are read. A01, A80 and A82 each draw one row of t, t2 and t3 in their own panel and move
 * their own cursor down.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.Kalkulator {
	public class FP07 : ReportBase {
		public void A00() {
			// The inner query takes the first 25 rows ordered by currency symbol and then newest
			// date, so the limit applies to all currencies together, not to each currency. The
			// outer query then sorts those rows by symbol and by date ascending.
			s2 = $@"	select * from (select to_char(data,'yyyy.mm.dd'::text) as data, procent as procent, w.symbw
            		from ks_ods_ebc ebc
            		left join ks_waluta w on w.id=ebc.id_ks_waluta
                    order by w.symbw,ebc.data desc limit 25) x
            		order by symbw,data ";
			SqlSetCommand(s2, 0);
			SqlOpenQuery(2);
			
			// The newest 25 budget rates are picked in descending date order, and the outer query
			// sorts them oldest first for display.
			SqlSetCommand($" select * from (select to_char(data,'yyyy.mm.dd'::text) as data, procent as procent from ks_ods_budz " +
			               $" order by data desc limit 25 ) x order by data ", 0);
			SqlOpenQuery(1);
			
			SqlSetCommand($"select * from ( select to_char(data,'yyyy.mm.dd'::text) as data, procent as procent from ks_ods_ust " +
			              $"order by data desc limit 25 ) x order by data", 0);
			SqlOpenQuery(0);
			GradRectangle("220;220;220", "220;220;220", 451, 0, 170, 550);
			DrawRectangle("0;0;160", 1, 451, 0, 170, 550);
			font = Tabl("Verdana", 11, 1);
			font1 = Tabl("Verdana", 11, 0);
			font2 = Tabl("Verdana", 12, 0);
			color = "64;0;64";
			color1 = "0;32;128";
			color2 = "48;128;16";
			color3 = "0;0;0";
			DrawString("ODSETKI", "font2", color2, 490, 7);
			DrawString("USTAWOWE", "font2", color2, 485, 23);
			DrawString("Data             Procent", "font1", color1, 455, 40);
			DrawString("obowiązy.    odsetek", "font1", color1, 455, 54);
			GradRectangle("220;220;220", "220;220;220", 623, 0, 170, 550);
			DrawRectangle("0;0;160", 1, 623, 0, 170, 550);
			DrawString("ODSETKI", "font2", color2, 680, 7);
			DrawString("BUDŻETOWE", "font2", color2, 675, 23);
			DrawString("Data           Procent", "font1", color1, 630, 40);
			DrawString("obowiązy.  odsetek", "font1", color1, 630, 54);

			
			GradRectangle("220;220;220", "220;220;220", 795, 0, 220, 550);
			DrawRectangle("0;0;160", 1, 795, 0, 220, 550);
			
			DrawString("ODSETKI", "font2", color2, 865, 7);
			DrawString("EBC", "font2", color2, 885, 23);
			DrawString("Symbol  Data          Procent", "font1", color1, 800, 40);
			DrawString("waluty   obowiązy. odsetek", "font1", color1, 800, 54);

			GradRectangle("150;177;200", "220;220;220", 0, 50,
				450, 300);
			DrawRectangle("0;0;160", 2, 0, 50, 450, 300);
			DrawRectangle("0;0;160", 2, 0, 50, 450, 50);

			font3 = Tabl("Verdana", 10, 0);
			font = Tabl("Verdana", 11, 1);
			DrawString("Kalkulator odsetek budżetowych, ustawowych i EBC", "font", color3, 4, 70);
			DrawString("Kwota", "font", color3, 20, 120);
			DrawString("Rodzaj", "font", color3, 220, 120);
			DrawString("Data powstania zaległości", "font1", color3, 20, 150);
			DrawString("Data zapłaty zaległości", "font1", color3, 20, 180);
			DrawString("Symbol waluty", "font1", color3, 20, 210);
			DrawString("Liczba dni:", "font", color3, 30, 270);
			DrawString("Naliczone odsetki:", "font", color3, 190, 270);
			DrawString("1. W polu Kwota podajemy wartość zobowiązań.", "font3", color3, 15,400); 
			DrawString("2. Pole Rodzaj służy do określania rodzaju naliczonych odsetek.", "font3", color3, 15,418); 
			DrawString("3. W pole Data powstania zaległości należy wpisać datę", "font3", color3, 15, 436); 
			DrawString("od której liczone są zobowiązania", "font3", color3, 30, 450);
			DrawString("4. W pole data zapłaty zależy podać datę kiedy zaległość", "font3", color3, 15,468); 
			DrawString("będzie regulowana", "font3", color3, 30, 482);
			DrawString("5. W polu Liczba dni wypisywana jest ilość dni zobowiązania.", "font3", color3, 15,500); 
			DrawString("6. W pole Odsetki wypisywana jest wartość odsetek.", "font3", color3, 15,518); 
			// Each panel has its own cursor, starting below the header lines drawn at 40 and 54.
			// With 18 pixels per row, the 25th row lands at 80 + 24 × 18 = 512, inside the
			// 550-high panels.
			y=80;
			z=80;
			w=80;
			TOrder=Tabl(0);
			TKumul=Tabl(0);
			SqlSorti("t", TOrder, TKumul);
			// The trailing 80 and 82 match the names of the row methods A80 and A82.
			SqlSorti(1, "t2", TOrder, TKumul, 80);
			ReadSelect(1);
			SqlSorti(2, "t3", TOrder, TKumul, 82);
			ReadSelect(2);
		}

		public void A01() {
			DrawString(ToString(t[0]), "font3", color, 460, y);
			// The percent is shown with two decimals, so 7.5 prints as 7.50.
			DrawString(Format(t[1], "##0.00"), "font3", color, 620, y,1);
			y = y + 18;
		}

		public void A80() {
			DrawString(ToString(t2[0]), "font3", color, 630, z);
			DrawString(Format(t2[1], "##0.00"), "font3", color, 790, z,1);
			z = z + 18;
		}

		public void A82() {
			// Columns follow the select list of the ECB query: 0 is the date, 1 is the percent and
			// 2 is the currency symbol, which is drawn first.
			DrawString(ToString(t3[2]), "font3", color, 810, w);
			DrawString(ToString(t3[0]), "font3", color, 875, w);
			DrawString(Format(t3[1], "##0.00"), "font3", color, 1020, w,1);
			w = w + 18;
		}

		public override void Init() {
		}
	}
}
