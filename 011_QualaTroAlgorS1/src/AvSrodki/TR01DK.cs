/*
 * Draws a summary panel of monthly and year-to-date totals of two amounts from st_koszt for the
 * selected record and account, and checks whether a period is archival. A00 sets the fonts, colors
 * and number format f that A03 reads, so A00 must run before A03.
 */
using QualaTro.Algor;


namespace QualaTro.Algor.S1.AvSrodki
{
	public class TR01DK : AlgorBase
	{
		public void A00()
		{
			font = Tabl("Verdana",12,0);
			font1 = Tabl("Courier New",10,0);
			font2 = Tabl("Verdana",10,0);
			font3 = Tabl("Verdana",10,1);
			fonttah = Tabl("Tahoma",10,1);
			color = "0;0;0";
			color1 = "0;0;139";
			color2 = "120;28;16";
			colorgr = "0;128;0";
			colored = "240;0;0";
			DrawLine(color,1,10,27,680,27);
			DrawString("Kwota mc","fonttah",color,10,40);
			DrawString("Kwota roczna","fonttah",color,10,60);
			DrawString("Bilansowo","fonttah",color,100,27);
			DrawString("Podatkowo", "fonttah", color, 290, 27);
			// The three sections are positive, negative and zero, so a zero total prints as 0.00.
			f="#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
		}
		public void A01()
		{
			GridRefresh("TR01DK");
		}
		public void A03()
		{
			T = ReadField("id_st_stewi","rok","mc","konto");
			// When no id_st_stewi is selected, nothing is queried or drawn.
			a = !IsEmpty(T[0]);
			if (! a) return;
			// The year-to-date sums take every month of year :r up to and including :m, so m=3
			// adds months 1, 2 and 3.
			s1 = "\r\n            \tselect\r\n            \t\tcoalesce(sum(case when mc=:m and rok=:r then b_wartosc else 0 end),0) as bkw,\r\n            \t\tcoalesce(sum(case when mc=:m and rok=:r then p_wartosc else 0 end),0) as pkw,\r\n            \t\tcoalesce(sum(case when mc<=:m and rok=:r then b_wartosc else 0 end),0) as bkwnar,\r\n            \t\tcoalesce(sum(case when mc<=:m and rok=:r then p_wartosc else 0 end),0) as pkwnar\r\n            \r\n            \tfrom st_koszt\r\n            \tWHERE id_st_stewi=:ids and konto=:kon\r\n            \tgroup by id_st_stewi,konto\r\n            \t";
			SqlSetCommand(s1);
			SqlAddParameter("ids", T[0]);
			SqlAddParameter("kon", T[3]);
			SqlAddParameter("r", T[1]);
			SqlAddParameter("m", T[2]);
			SqlOpenQuery();
			K = ReadSelect();
			// K follows the select order: K[0] and K[2] are the balance totals for the month and
			// year rows, and K[1] and K[3] the tax totals.
			DrawString(Format(K[0],f),"font1",color,280,40,1);
			DrawString(Format(K[2],f),"font1",color,280,60,1);
			DrawString(Format(K[1],f),"font1",color,450,40,1);
			DrawString(Format(K[3],f),"font1",color,450,60,1);
		}
		public void A09()
		{
			RM = ReadField("rok_kal","mc_kal");
			r = ToInt(RM[0]);
			m = ToInt(RM[1]);
			// The row comparison is lexicographic, so (2023,12) < (2024,1) is true because the
			// year decides first.
			SqlSetCommand("select (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'S1'::text ");
			SqlAddParameter("r",r);
			SqlAddParameter("m",m);
			SqlOpenQuery();
			T = ReadSelect();
			if (T[0])
			{
				ShowM("Rok archiwalny ","Komunikat",0,2);
				result = false;
			}
		}
		public void A11()
		{
			RM = ReadField("rok_kal","mc_kal");
			r = ToInt(RM[0]);
			m = ToInt(RM[1]);
			// This is the same check as A09.
			SqlSetCommand("select (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'S1'::text ");
			SqlAddParameter("r",r);
			SqlAddParameter("m",m);
			SqlOpenQuery();
			T = ReadSelect();
			if (T[0])
			{
				ShowM("Rok archiwalny ","Komunikat",0,2);
				result = false;
			}
		}
	}
}
