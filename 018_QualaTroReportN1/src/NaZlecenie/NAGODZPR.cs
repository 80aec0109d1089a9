/*
 * Builds column layout strings for six report rows (p00 to p04 and p06) and registers them with
 * Rtf. It then applies row formats, top and bottom borders and per-column Tahoma fonts, and
 * finally calls GetReportV; maxkol tracks the running column count.
 */
namespace QualaTro.Report.N1.NaZlecenie
{
    public partial class
NAGODZPR
: QualaTro.Algor.ReportBase
	{
		public void
A89()
		{
					c = ",";
			rtf0="|4XXXXXXXXX|5XXXXXXXXXXX!4XXXXXXXXXX|";
			rtf1="|4XXXXXXXXX|4XXXXXXXXXXX!4XXXXXXXXXX|";
			rtf2="|4XXXXXXXXX|4XXXXXXXXXXX!4XXXXXXXXXX|";
			rtf3="|4XXXXXXXXX|4XXXXXXXXXXX!4XXXXXXXXXX|";
			rtf4="|4XXXXXXXXX|4XXXXXXXXXXX!4XXXXXXXXXX|";
			rtf6="|4XXXXXXXXX|4XXXXXXXXXXX!4XXXXXXXXXX|";
			maxkol = 3 ;
			// With maxkol 3, ikol is 33, so the loop appends 30 columns (kol 3 through 32) to
			// every row.
			ikol = maxkol + 31-1;
			dynamic kol = maxkol;
			while (kol<ikol)
			{
				rtf0 = rtf0+"5XXi|";
				rtf1 = rtf1+"5#.##|";
				rtf2 = rtf2+"5{##.00;##.00; }!";
				rtf3 = rtf3+"5{##.00;##.00; }!";
				rtf4 = rtf4+"5XXi!";
				rtf6 = rtf6+"5{##.00;##.00; }|";
				kol = kol+1;
			}

			// maxkol becomes 33; in the single column appended next, rows p02 to p04 end with "|"
			// where their repeated columns used "!".
			maxkol = maxkol + 31-1;
			rtf0 = rtf0+"5XXi|";
			rtf1 = rtf1+"5#.##|";
			rtf2 = rtf2+"5{##.00;##.00; }|";
			rtf3 = rtf3+"5{##.00;##.00; }|";
			rtf4 = rtf4+"5XXi|";
			rtf6 = rtf6+"5{##.00;##.00; }|";
			maxkol = maxkol+ 1;
			// maxkol is now 34 and ikol 41, giving seven more columns (kol 34 through 40).
			ikol = maxkol + 7;
			kol = maxkol;
			while (kol<ikol)
			{
				rtf0 = rtf0+"5XXXXXX|";
				rtf1 = rtf1+"60.##|";
				rtf2 = rtf2+"60.##|";
				rtf3 = rtf3+"60.##|";
				rtf4 = rtf4+"60.##|";
				rtf6 = rtf6+"60.##|";
				kol = kol+1;
			}

			// Final count is 3 + 30 + 1 + 7 = 41, the span passed to the border calls.
			maxkol = maxkol + 7;
			Rtf("p00",rtf0);
			Rtf("p01",rtf1);
			Rtf("p02",rtf2);
			Rtf("p03",rtf3);
			Rtf("p04",rtf4);
			Rtf("p06",rtf6);
			FormatRow("p01",  4, 0, 0, 2, 2);
			FormatRow("p02",  0, 0, 0, 3, 3);
			FormatRow("p03",  1, 0, 0, 2, 2);
			FormatRow("p04",  4, 0, 0, 3, 3);
			FormatRow("p06",  2, 0, 0, 2, 2);
			TopBorder("p01",0,maxkol,1,2);
			TopBorder("p02",0,maxkol,1,3);
			TopBorder("p03",0,maxkol,1,4);
			TopBorder("p04",0,maxkol,1,3);
			TopBorder("p06",0,maxkol,1,3);
			// Only p01 and p06 pass the extra argument 15.
			BottomBorder("p01",0,maxkol,1,2,15);
			BottomBorder("p02",0,maxkol,1,3);
			BottomBorder("p03",0,maxkol,1,3);
			BottomBorder("p04",0,maxkol,1,3);
			BottomBorder("p06",0,maxkol,1,2,15);
			int k = 0;
			// k runs from 0 to 40, covering all 41 columns; only p04 passes 1 as the last
			// argument.
			while (k<maxkol)
			{
				FontColumn("p00",k,"Tahoma",8,0);
				FontColumn("p01",k,"Tahoma",7,0);
				FontColumn("p02",k,"Tahoma",8,0);
				FontColumn("p03",k,"Tahoma",8,0);
				FontColumn("p04",k,"Tahoma",8,1);
				FontColumn("p06",k,"Tahoma",7,0);
				k = k+1;
			}

			GetReportV();
		}

	}
}
