/*
 * Prints one block of the report for the account in konto_new, provided t1 has rows. Each row
 * stored under key "R" plus the first p32 characters of konto_new gets a line with its own
 * amounts, a line with running totals, and a balance line. The first row also prints an opening
 * line and a header. Totals sit in shared fields that are reset on each call.
 */
using System.Data.Sql;
using System.Data.SqlTypes;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlAnalityka3
{
    public partial class KP05ODRUANAL : ReportBase
    {

        #region ReportCSharpEvents
        // =============================================================================================================	
        public void A02()
        {
            // With no rows in t1, the fields keep their earlier values, including konto_str and
            // nazwa_str.
            if (TablCount(t1) < 1)
                return;
            // These fields are shared between calls, so they are zeroed before anything is added
            // to them.
            wn_rok = (decimal)0;
            ma_rok = (decimal)0;
            wn_nar = (decimal)0;
            ma_nar = (decimal)0;
            wn_sal = (decimal)0;
            ma_sal = (decimal)0;
            konto_str = "";
            nazwa_str = "";

            // Only rows whose t1[0] starts with "490" follow druk_490; every other row is printed.
            drukuj_490 = (Substring(t1[0], 0, p32) == "490") ? druk_490 : true;
            FormatDruk("p01", drukuj_490);
            // An unset druk_syn counts as true.
            if (IsEmpty(druk_syn))
                druk_syn = true;
            if (druk_syn)
            {
                il_syn = il_syn + 1;
                keyT = "R" + Substring(konto_new, 0, p32);
            	r = DTVCount(keyT);
                for (int n = 1; n <= r; n++)
                {
                    keyV = DTVReadKeyV(keyT, n);
                    t = DTVTabl(keyT, keyV);
                    // Only the first row adds its opening amounts t[5] and t[6] into wn_nar and
                    // ma_nar.
                    if (n == 1)
                    {
                        konto_str = "";
                        nazwa_str = "";
                        DruP("p12","",
									 "","",
									 "","", "",
									 "",
									 "", "","",
									 "", "","",
									 "", "P", t[5], t[6]); 

                        wn_nar = wn_nar + t[5];
                        ma_nar = ma_nar + t[6];
                        LineMove(-1,"p02");
                        // dru chooses whether the e12 header goes through DruP or DruY.
                        if (dru)
                        {
                            DruP("e12",t[2],
								     "","",
								     "","",t[3],
									 "",
									 "", "","",
									 "", "","",
									 "", "", "", "");
                        }
                        else
                        {
                            DruY("e12",t[2],
						     "","",
						     "","",t[3],
							 "",
							 "", "","",
							 "", "","",
							 "", "", "", "");
                        }
                        konto_str = t[2];
                        nazwa_str = t[3];
                    }
                    rm_kal = t[4];
                    wn_rok = wn_rok + t[7];
                    ma_rok = ma_rok + t[8];
                    wn_nar = wn_nar + t[7];
                    ma_nar = ma_nar + t[8];

                    DruP("p13","",
								"",rm_kal,
								"","",
								"", "","",
								"", "","",
								"", "", "",
								"M", t[7], t[8]);
                    DruP("p13","",
								"","",
								"","",
								"", "","",
								"", "","",
								"", "", "",
								"N", wn_nar, ma_nar);
                    // For example, opening 100/0 and a first row of 20/50 give wn_nar 120 and
                    // ma_nar 50, so sw is 70. When the totals are equal, no balance line is
                    // printed.
                    sw = wn_nar - ma_nar;
                    if (sw > 0)
                        DruP("p13","",
							"","",
							"","",
							"", "","",
							"", "","",
							"", "", "",
							"*",sw, 0);
                    sm = ma_nar - wn_nar;
                    if (sm > 0)
                        DruP("p13","",
							"","",
							"","",
							"", "","",
							"", "","",
							"", "", "",
							"*",0 ,sm);
              	}
                // The year total is printed only when there is more than one row.
                if (r > 1)
                {
                    DruP("p13","",
						"","",
						"","",
						"", "","",
						"", "","",
						"", "", "",
						"R",wn_rok,ma_rok);
                }
            }
            konto_str = "";
            nazwa_str = "";
        }
        #endregion
    }
}
