/*
 * Lists every stock item whose quantity is not zero, grouped by register and place, with its
 * price, quantity, value and date. A00 clears the accumulator tables, runs selection step 90 to
 * build and open the query, prints header 91, then hands the rows to SqlSorti. A01 prints each row
 * and adds its quantity and value to the place totals in t2. A02 prints those totals, adds them to
 * t3 and clears t2.
 */
using QualaTro.Algor;

namespace QualaTro.Report.N1.NaStany
{
    public partial class NASTANMIE: ReportBase
	{
		//---------------------------------------
		/* Selekcja */
		public void A90()
		{
			// A91 builds the header period from the copied month and year in amc_kal and arok_kal.
			arok_kal = rokKala;
			amc_kal = mcKala;
			arok = roka;
			amc = mca;

			// The sort key pads the register to 3, the place to 10 and the index to 20 characters,
			// so rows order by register, then place, then index. Rows without a place get an empty
			// place part.
			s1 = @"
                  SELECT
            	     rej.rejestr,
            		mie.miejsce,
            		mie.nazwa as nazwa_mie,
              		slin.indek,
            		poz.kod_kreskowy,
            		poz.nazwa,
            		jmiar.jmiar,
            		coalesce(poz.cena,0),
            		coalesce(poz.stan_o,0),
                       rpad(rej.rejestr,3,' ')||rpad(coalesce(mie.miejsce,''),10,' ')||rpad(slin.indek,20,' ') as sort,
            		velsavik.data
                  FROM na_slin slin
                  JOIN na_velsavik_pozycje poz ON poz.id_na_slin = slin.id AND poz.stan_o <> 0
                  JOIN na_velsavik velsavik ON poz.id_na_velsavik = velsavik.id
                  JOIN na_rejestry rej ON velsavik.id_na_rejestry = rej.id
                  JOIN na_jmiar jmiar ON poz.id_na_jmiar = jmiar.id
                  LEFT JOIN na_miejsca mie ON velsavik.id_na_miejsca = mie.id
                  WHERE true";

			s1=s1+@"
                  ORDER BY sort
               ";

			if (WarSelekt != "")
			{
				// "WHERE true" becomes "WHERE <condition> AND true", so the query stays valid with
				// or without a condition.
				s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
			}

			SqlSetCommand(s1);
			SqlOpenQuery(0, null);
		}

		//---------------------------------------
		public void A91() /* Naglowek 1 */
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Stan wg miejsc";
			raport_selekcja = true;
			raport_nazwa_rm1 = MiesiacRok(amc_kal, arok_kal);
			raport_nazwa_rm2 = "";
			RunAlgor("NAGLOWEK1", 0);
			DruP(new string[] { "p21", "Rej.", "Miejsce", "Indeks", "Kod kresk.", "Nazwa asortymentu",
			                   "J.m.", "Cena", "Stan", "Wartość", "Data" });
			DruP(new string[] { "p22", "    ", "       ", "      ", "          ", "                 ",
			                   "    ", "    ", "    ", "       ", "wydania" });
		}

		//---------------------------------------
		/* Dane */
		// A row: what is lent of an index at a place, its value and the lending's date; the place's total.
		public void A01()
		{
			// t follows the SELECT order. Value is price t[7] times quantity t[8], so 2.5 × 4
			// gives 10.
			DruP("p01", t[0], t[1], t[3], t[4], t[5], t[6], t[7], t[8], t[7] * t[8], t[10]);
			t2[0] = t[2]; t2[1] = t2[1] + t[8]; t2[2] = t2[2] + t[7] * t[8]; t3[0] = t[0];
		}
		public void A02()
		{
			DruP("p02", "", "Razem " + t2[0], "", "", "", "", "", t2[1], t2[2]);
			t3[1] = t3[1] + t2[1]; t3[2] = t3[2] + t2[2];
			// Clearing t2 makes the next place's totals start from zero.
			t2 = Tabl("", 0, 0);
		}

		public void A00()
		{
			ColumnHide("p00", "Rejestr", true);
			ColumnHide("p01", "Miejsce", true);
			ColumnHide("p02", "Indeks", true);
			ColumnHide("p03", "Kod kreskowy", true);
			ColumnHide("p04", "Nazwa asortymentu", true);
			ColumnHide("p05", "Jednostka miary", true);
			ColumnHide("p06", "Cena", true);
			ColumnHide("p07", "Stan", true);
			ColumnHide("p08", "Wartość", true);
			ColumnHide("p09", "Data wydania", true);

			// All totals start at zero before any row is read.
			t2 = Tabl("", 0, 0);
			t3 = Tabl("", 0, 0);
			t4 = Tabl("", 0, 0);

			selekcja = true;
			RunAlgor(raportShort, 90);
			Header(raportShort, 91);
			selekcja = false;

			TOrder = Tabl(9);
			TKumul = Tabl(13, 3, 0);

			SqlSorti("t",TOrder,TKumul);
		}
	}
}
