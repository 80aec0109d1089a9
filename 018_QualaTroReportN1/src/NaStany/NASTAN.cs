/*
 * Builds a tool-room stock report. A grouped query sums held, lent and available quantities for
 * each register, index, barcode and price, and the rows are then printed with register and firm
 * totals. Each row adds into t2. Each register footer prints t2, rolls it into t3 and clears it,
 * and the firm footer prints t3. A00 zeroes both totals before the query and header are prepared
 * and the rows are sorted.
 */
using System;
using QualaTro.Algor;
namespace QualaTro.Report.N1.NaStany
{
	public partial class NASTAN : ReportBase
	{
		public void A90()
		{
			arok_kal                = rokKala;
			amc_kal                 = mcKala;
			arok                    = roka;
			amc                     = mca;
			// Rows with the same register, index, name, unit, barcode and price collapse into one.
			// bledy is '!!!' when held minus lent minus available is not zero; for example, 10, 4
			// and 5 leave 1. The sort key pads the register to 3 and the index to 20 characters,
			// so rows order by register, then by index.
			s1 = @"
                  SELECT
                     rej.rejestr,
                     slin.indek,
            	    poz.kod_kreskowy,
                     slin.nazwa,
                     jmiar.jmiar,
                     coalesce(poz.cena,0),
                     coalesce(sum(coalesce(poz.stan_m,0)),0) as stan_m,
                     coalesce(sum(coalesce(poz.stan_o,0)),0) as stan_o,
                     coalesce(sum(coalesce(poz.stan_d,0)),0) as stan_d,
                     case when (sum(coalesce(poz.stan_m,0))-sum(coalesce(poz.stan_o,0))-sum(coalesce(poz.stan_d,0)))<> 0 then '!!!'
            					else ' ' end as bledy,
                     rpad(rej.rejestr,3,' ')||rpad(slin.indek,20,' ') as sort
                  FROM na_slin slin
                  JOIN na_velsavik_pozycje poz ON poz.id_na_slin = slin.id
                  JOIN na_velsavik velsavik ON poz.id_na_velsavik = velsavik.id
                  JOIN na_rejestry rej ON velsavik.id_na_rejestry = rej.id
                  JOIN na_jmiar jmiar ON poz.id_na_jmiar = jmiar.id
                  WHERE true
                  GROUP BY rej.rejestr, slin.indek,  slin.nazwa, jmiar.jmiar, poz.kod_kreskowy, poz.cena
                  ORDER BY sort
            	";
			if (WarSelekt != "")
			{
				// The filter is placed after WHERE and joined by AND to the always-true condition,
				// so an empty WarSelekt leaves the query unfiltered.
				s1 = s1.Replace("WHERE", "WHERE "+WarSelekt+" AND ");
			}
			SqlSetCommand(s1);
			SqlOpenQuery();
		}
		public void A91()
		{
			raport_strona		= true;
			raport_move		= true;
			raport_nazwa		= "Stan narzędziowni";
			raport_selekcja		= true;
			raport_nazwa_rm1	= MiesiacRok(amc_kal,arok_kal);
			raport_nazwa_rm2	= "" ;
			RunAlgor("NAGLOWEK1");
			// The two header lines stack, so each column title reads across both, such as Stan
			// over narzędziowni.
			DruP("p21","Rej.","Indeks","Kod kresk.","Nazwa asortymentu","J.m.","Cena","Stan        ","Wartość     ","Ilość      ", "Ilość   ", ""  );
			DruP("p22","    ","      ","          ","                 ","    ","    ","narzędziowni","narzędziowni","wypożyczona","dostępna","" );
		}
		// A row: held, its value, lent and available (the query's columns); the register's and the firm's totals.
		public void A01()
		{
			DruP("p01", t[0], t[1], t[2], t[3], t[4], t[5], t[6], t[5] * t[6], t[7], t[8], t[9]);
			// Only t2[0] is overwritten, which keeps the last row's register for the footer. Value
			// is price times held; for example, 2.5 × 4 gives 10.
			t2[0] = t[0]; t2[1] = t2[1] + t[6]; t2[2] = t2[2] + t[5] * t[6]; t2[3] = t2[3] + t[7]; t2[4] = t2[4] + t[8];
		}
		public void A02()
		{
			DruP("p02", "", "Razem rejestr " + t2[0], "", "", "", "", t2[1], t2[2], t2[3], t2[4], "");
			t3[1] = t3[1] + t2[1]; t3[2] = t3[2] + t2[2]; t3[3] = t3[3] + t2[3]; t3[4] = t3[4] + t2[4];
			// Clearing t2 after the roll-up lets the next register start again from zero.
			t2 = Tabl("", 0, 0, 0, 0, "");
		}
		public void A03()
		{
			DruP("p02", "", "Razem firma", "", "", "", "", t3[1], t3[2], t3[3], t3[4], "");
		}
		public void A00()
		{
			// Both total tables are zeroed here because A01 and A02 only add into them.
			ColumnHide("p00","Rejestr", true );				ColumnHide("p01","Indeks", true );				ColumnHide("p02","Kod kreskowy", true );				ColumnHide("p03","Nazwa asortymentu", true );			ColumnHide("p04","Jednostka miary", true );			ColumnHide("p05","Cena", true );				ColumnHide("p06","Stan narzędziowni", true );			ColumnHide("p07","Wartość narzędziowni", true );		ColumnHide("p08","Ilość wypożyczona", true );			ColumnHide("p09","Ilość dostępna", true );			t2					= Tabl("", 0, 0, 0, 0,"");
			t3					= Tabl("", 0, 0, 0, 0,"");
			selekcja			= true;
			RunAlgor(raportShort,90);
			Header(raportShort,91);
			// selekcja is set to true only around the query and header steps and is off again
			// before the sort.
			selekcja			= false;
			TOrder				= Tabl(10);
			TKumul				= Tabl(3,0);
			SqlSorti("t",TOrder,TKumul);
		}
	}
}
