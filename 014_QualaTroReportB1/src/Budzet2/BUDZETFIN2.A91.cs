/*
 * Sets the report's title and flags, then prints the page header: a database function turns the
 * selection columns and year into comma-separated header text, each piece printed as its own line,
 * followed by the grouping line and two column-heading rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.Budzet2
{
    public partial class BUDZETFIN2 : ReportBase
    {
		public void A91()
		{
			raport_strona = true;
			raport_move   = true;
			raport_nazwa  = "Preliminarz zarządów : Plan i Wykonanie";
			raport_selekcja = true;
			raport_nazwa_rm1 = MiesiacRok(mcKala, rokKala);
			raport_nazwa_rm2 = "";
			RunAlgor("NAGLOWEK0",0);
			nag = "select budzet.nagowek_raport\r\n            \t\t\t" +
				  "(:_sub3::text,:_sub4::text,:_sub1::text,:_sub2::text,:_rodzf::text,:_rodzk::text,:_obiekt_nazwa::text,\r\n            \t\t\t" +
				  " :_obiekt_ksiegowy::text,:_wojewodztwo::text,:_powiat::text,:_gmina::text,:_grupa::text,:_rok::smallint,:_sub8::text)";

			SqlSetCommand(nag);
			SqlAddParameter("_sub3", Col[2]);
			SqlAddParameter("_sub4", Col[3]);
			SqlAddParameter("_sub1", Col[0]);
			SqlAddParameter("_sub2", Col[1]);
			SqlAddParameter("_rodzf", Col[4]);
			SqlAddParameter("_rodzk", Col[5]);
			SqlAddParameter("_obiekt_nazwa", Col[6]);
			SqlAddParameter("_obiekt_ksiegowy", Col[7]);
			SqlAddParameter("_wojewodztwo", Col[8]);
			SqlAddParameter("_powiat", Col[9]);
			SqlAddParameter("_gmina", Col[10]);
			SqlAddParameter("_grupa", Col[11]);
			SqlAddParameter("_sub8", Col[12]);
			SqlAddParameter("_rok", roka);
			SqlOpenQuery(1);
			// The first column of the single row read holds the header text; an empty string means
			// no filter lines, so only the grouping line is printed.
			dynamic[] r01 = ReadSelect(1);
			if (r01[0] == "")
				DruY("n02", "Grupowanie: " + war1_opis + " , " + war2_opis);
			else
			{
				if (IsEmpty(r01[0]) == false)
				{
					c = ",";
					// Each comma-separated piece becomes one n01 line, so "A,B" prints two lines;
					// w is that piece count.
					T = SplitToTabl(r01[0], c);
					w = SplitCount(r01[0], c);
					for (int i = 0; (i < w); i++)
						DruY("n01", T[i]);
					DruY("n02", "Grupowanie: " + war1_opis + " , " + war2_opis); GetLine();
				}
			}
			LineMove(1, 5);
			// The p22 row under p21 tells the two Wykonanie columns apart as finansowe and
			// rzeczowe.
			DruP("p21", war1_opis + " - " + war2_opis, "", "", " ", "Opis zadania", "Potrzeby", "Plan", "Wykonanie", "Wykonanie");
			DruP("p22", "Tem.", "F", "K", "G", "", "", "", "finansowe", "rzeczowe");
		}
	}
}
