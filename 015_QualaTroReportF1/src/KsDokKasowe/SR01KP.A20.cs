/*
 * Prints the closing block of a report entry: a row from the SUM table, the value read back from
 * it and spelled out in words, a list of rows from query m0, then signature captions. Each call
 * increments ab. The two branches differ only in line counts and captions.
 */
using System.Drawing.Imaging;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
	public partial class SR01KP : ReportBase
	{
		public void A20()
		{
			ab = ab + 1;
			kropki = "......................";
			// Only the first two characters of Rap[3] are compared; any other prefix takes the
			// second layout.
			if (Rap[3].Substring(0, 2) == "KP") //Rejestr KP
			{
				LineMin(3, "n02");
				LineMinAdd(1, "n03");
				LineMinAdd(2, "n01");
				LineMinAdd(1, "p04");
				tm = Tabl(-1, -1, 1, 5, -1); DTVDru("SUM", "p04", "tm");
				LineMove(1, "n01");
				// The value read at index 5 of the RAZEM entry of SUM is what Slownie spells out.
				cnum = DTVRead("SUM", "RAZEM", 5);
				DruY("n01", "Słownie:", Slownie(ToDecimal(cnum)));
				DruP("n02");
				ss = "";
				dynamic dr5;
				SqlSetCommand(m0); SqlOpenQuery(5);
				while (SqlRead(5, out dr5))
				{
					// ss keeps the previous row's first field, so repeated consecutive values
					// print once; ss restarts empty each call.
					mm = Equals(dr5[0], ss);
					if (mm) z1 = "";
					else z1 = dr5[0];
					// Equal fields 1 and 2 print once, e.g. "5" and "5" gives "5", otherwise "5 -
					// 7".
					nn = Equals(dr5[1], dr5[2]);
					if (nn) z2 = dr5[1];
					else z2 = (dr5[1] + " - ") + dr5[2];
					z3 = IsEmpty(dr5[3])
					  ? ""
					  : "Numer rejestracyjny " + dr5[3];
					DruY("n04", z1 + " " + z2 + " " + z3);
					ss = dr5[0];
				}
				DruP("n02");
				DruP("n02", "Wystawił", " ", " ", "       Kwotę powyższą otrzymałem", "");
				DruP("n02");
				DruP("n03", kropki, "", "", kropki, "");
			}
			else //Rejestr KW
			{
				LineMin(4, "n02");
				LineMinAdd(1, "n03");
				LineMinAdd(2, "n01");
				LineMinAdd(1, "p04");
				tm = Tabl(-1, -1, 1, 5, -1); DTVDru("SUM", "p04", "tm");
				LineMove(1, "n01");
				cnum = DTVRead("SUM", "RAZEM", 5);
				DruY("n01", "Słownie:", Slownie(ToDecimal(cnum)));
				// Unlike the KP layout, one extra move precedes the list.
				LineMove(1, "n02");
				DruP("n02");
				ss = "";
				dynamic dr5;
				SqlSetCommand(m0); SqlOpenQuery(5);
				while (SqlRead(5, out dr5))
				{
					mm = Equals(dr5[0], ss);
					if (mm) z1 = "";
					else z1 = dr5[0];
					nn = Equals(dr5[1], dr5[2]);
					if (nn) z2 = dr5[1];
					else z2 = (dr5[1] + " - ") + dr5[2];
					z3 = IsEmpty(dr5[3])
					  ? ""
					  : "Numer rejestracyjny " + dr5[3];
					DruY("n04", z1 + " " + z2 + " " + z3);
					ss = dr5[0];
				}
				DruP("n02");
				DruP("n02", "Wystawił", " ", " ", "    Kwotę powyższą", "");
				LineMove(1, "n02");
				DruP("n03", " ", " ", "", "wypłaciłem ", "otrzymałem");
				LineMove(1, "n02");
				DruP("n03", kropki, "", "", kropki, kropki);
			}
		}
	}
}
