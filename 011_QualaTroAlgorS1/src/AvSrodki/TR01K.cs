/*
 * Draws a panel of monthly and year-to-date sums, read from st_koszt, for the current record, with
 * columns for both b_wartosc and p_wartosc. A00 draws the fixed labels and heading line and sets
 * the fonts, colours and number format f that A03 later uses. A03 reads the record's fields and
 * draws the four sums, or zeros when the record has no id. A09 and A11 check the year and month in
 * rok_kal and mc_kal against the database, show a message and set result to false when the check
 * comes back true.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.S1.AvSrodki
{
	public class TR01K : AlgorBase
	{
		public void A00()
		{
			this.font = this.Tabl(new object[] { "Verdana", 12, 0 });
			this.font1 = this.Tabl(new object[] { "Courier New", 10, 0 });
			this.font2 = this.Tabl(new object[] { "Verdana", 10, 0 });
			this.font3 = this.Tabl(new object[] { "Verdana", 10, 1 });
			this.fonttah = this.Tabl(new object[] { "Tahoma", 10, 1 });
			this.color = "0;0;0";
			this.color1 = "0;0;139";
			this.color2 = "120;28;16";
			this.colorgr = "0;128;0";
			this.colored = "240;0;0";
			// The labels at y 40 and 60 mark the rows where A03 draws its values, and the headings
			// at y 27 sit above A03's columns at x 280 and 450.
			this.DrawString("Kwota mc", "fonttah", this.color, 10, 40);
			this.DrawString("Kwota roczna", "fonttah", this.color, 10, 60);
			this.DrawString("Bilansowo", "fonttah", this.color, 140, 27);
			this.DrawString("Podatkowo", "fonttah", this.color, 330, 27);
			this.DrawLine(this.color, 1, 10, 27, 680, 27);
			// This format has three sections, for positive, negative and zero values, so a zero
			// sum prints as 0.00; A03 formats with it, so A00 must run first.
			this.f = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
		}
		public void A03()
		{
			// The order of the returned values matters: T[1] is bound to :r and T[2] to :m below.
			this.T = this.ReadField(new string[] { "id_st_stewi", "rok", "mc", "konto" });
			this.a = this.IsEmpty(this.T[0]) == false;
			if (this.a)
			{
				// Per month the sums pick rows with mc equal to :m; year-to-date picks mc from 1
				// up to :m, both within year :r. With no matching rows the sums are zero, as the
				// query is not grouped and so always returns one row.
				this.s1 = @"
            		select
            			coalesce(sum(case when mc=:m and rok=:r then b_wartosc else 0 end),0) as bkw,
            			coalesce(sum(case when mc=:m and rok=:r then p_wartosc else 0 end),0) as pkw,
            			coalesce(sum(case when mc<=:m and rok=:r then b_wartosc else 0 end),0) as bkwnar,
            			coalesce(sum(case when mc<=:m and rok=:r then p_wartosc else 0 end),0) as pkwnar
            
            		from st_koszt
            		WHERE id_st_stewi=:ids and konto=:kon
            		";
				this.SqlSetCommand(this.s1);
				this.SqlAddParameter("ids", this.T[0]);
				this.SqlAddParameter("kon", this.T[3]);
				this.SqlAddParameter("r", this.T[1]);
				this.SqlAddParameter("m", this.T[2]);
				this.SqlOpenQuery();
				this.K = this.ReadSelect();
				// K follows the order of the select's columns, so the b_wartosc sums go under x
				// 280 and the p_wartosc sums under x 450.
				this.DrawString(this.Format(this.K[0], this.f), "font1", this.color, 280, 40, 1);
				this.DrawString(this.Format(this.K[2], this.f), "font1", this.color, 280, 60, 1);
				this.DrawString(this.Format(this.K[1], this.f), "font1", this.color, 450, 40, 1);
				this.DrawString(this.Format(this.K[3], this.f), "font1", this.color, 450, 60, 1);
			}
			else
			{
				this.DrawString(this.Format(0, this.f), "font1", this.color, 280, 40, 1);
				this.DrawString(this.Format(0, this.f), "font1", this.color, 280, 60, 1);
				this.DrawString(this.Format(0, this.f), "font1", this.color, 450, 40, 1);
				this.DrawString(this.Format(0, this.f), "font1", this.color, 450, 60, 1);
			}
		}
		public void A09()
		{
			this.RM = this.ReadField(new string[] { "rok_kal", "mc_kal" });
			this.r = this.ToInt(this.RM[0]);
			this.m = this.ToInt(this.RM[1]);
			this.SqlSetCommand(@"select public.rmkal_archiw_dop('S1'::text,:r::smallint,:m::smallint,:ksiegi::smallint,current_user::character varying)  ");
			this.SqlAddParameter("r", this.r);
			this.SqlAddParameter("m", this.m);
			this.SqlOpenQuery();
			this.T = this.ReadSelect();
			if (this.T[0])
			{
				this.ShowM("Rok archiwalny ", "Komunikat", 0, 2);
				this.result = false;
			}
		}
		public void A11()
		{
			this.RM = this.ReadField(new string[] { "rok_kal", "mc_kal" });
			this.r = this.ToInt(this.RM[0]);
			this.m = this.ToInt(this.RM[1]);
			// This is a row comparison, where the year decides first, so (2023,12) < (2024,1) is
			// true.
			this.SqlSetCommand(@"select (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'S1'::text ");
			this.SqlAddParameter("r", this.r);
			this.SqlAddParameter("m", this.m);
			this.SqlOpenQuery();
			this.T = this.ReadSelect();
			if (this.T[0])
			{
				this.ShowM("Rok archiwalny ", "Komunikat", 0, 2);
				this.result = false;
			}
		}
		public void A32()
		{
			// A03 runs after the refresh, so the sums are drawn from the fields as they stand
			// after it.
			this.GridRefresh("TR01K");
			this.A03();
		}
		public void A33()
		{
			this.A03();
		}
	}
}
