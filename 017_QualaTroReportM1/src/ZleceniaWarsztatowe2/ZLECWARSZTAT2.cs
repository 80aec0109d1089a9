/*
 * Builds a workshop repair-order report. A90 reads the company header row into TFirma, then builds
 * and opens the main line-item query for a year/month range, sorted by order or by registration
 * number and optionally narrowed by an extra filter. A91 sets the report title and flags, runs the
 * header algorithm and prints the column headings. Both queries use slot 0, so the company read
 * finishes before the main query reuses it.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZleceniaWarsztatowe2
{
	public partial class ZLECWARSZTAT2 : ReportBase
	{
		private object p0X;
		private object r_M;
		private object r_U;
		private object r_W;
		private object Razem;
		private object t_reje;
		private object t_sit;
		private object t_W;
		private object t_zlec;
		
		public void A90()
		{
			SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ",0);
			SqlOpenQuery(0,null);
			TFirma = ((object[])(ReadSelect(0)));
			// The row-value BETWEEN compares (year, month) pairs in order, so 2023/11 to 2024/02
			// also takes December and January; padding gives the text columns fixed widths of 18,
			// 6 and 12.
			s1 = "\r\n                   select rpad(coalesce(nr_rejestracyjny,''),18) as nr_rejestracyjny, wersja, rok_kal, mc_kal,\r\n                          rpad(rejestr,6) as rejestr , lpad(zlecenie::text,12) as zlecenie0, d_faktury, zleceniodawca,\r\n                          magazyn, typdo, numer, indek, nazwa, jmiar, ilosc, cena2, wart\r\n                   from v_zlecenia_naprawy\r\n                   WHERE (rok_kal,mc_kal) between (:a_rokKal,:a_mcKal) and (:b_rokKal,:b_mcKal)\r\n             \t\t   ";
			// Both orders keep version, year and month inside the leading key.
			if (sort_zle == true)
			{
				s1 += " order by  rejestr,zlecenie, wersja, rok_kal, mc_kal, nr_rejestracyjny ";
			}
			else
			{
				s1 += " order by  nr_rejestracyjny, wersja, rok_kal, mc_kal, rejestr, zlecenie  ";
			}
			// s1 holds WHERE once, so the extra filter is ANDed ahead of the range condition.
			if (WarSelekt != "")
			{
				s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
			}
			SqlSetCommand(s1);
			SqlAddParameter("a_rokKal",rokKala);
			SqlAddParameter("a_mcKal",mcKala);
			SqlAddParameter("b_rokKal",rokKalb);
			SqlAddParameter("b_mcKal",mcKalb);
			SqlOpenQuery(0,null);
		}
		
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			raport_nazwa = "Zestawienie napraw warsztatowych SiT";
			raport_nazwa_rm1 = MiesiacRok(mcKala,rokKala);
			raport_nazwa_rm2 = MiesiacRok(mcKalb,rokKalb);
			raport_selekcja = true;
			RunAlgor("NAGLOWEK1",0);
			if (selekcja)
			{
				DruP(new string[] {
					"w01", 
					"Kolumna X : R - robocizna własna, M - materiał, U - usługi obce"
				});
			}
			// Both heading rows carry a tag plus 17 cells, one per column.
			DruP(new string[] {
				"p21", 
				" Nr", 
				"X", 
				"Rok", 
				"Mc", 
				"Rej", 
				"Nr", 
				"Data", 
				"Zleceniodawca", 
				"Mg", 
				"Typ", 
				"Nr", 
				"Indeks", 
				"Nazwa", 
				"Jm", 
				"Ilość", 
				"Cena", 
				"Wartość"
			});
			DruP(new string[] {
				"p22", 
				"SiT", 
				" ", 
				"   ", 
				"  ", 
				"   ", 
				"zlec.", 
				"faktury", 
				"             ", 
				"  ", 
				"velsavik.", 
				"velsavik.", 
				"      ", 
				"     ", 
				"  ", 
				"     ", 
				"    ", 
				"       "
			});
		}
	}
}
