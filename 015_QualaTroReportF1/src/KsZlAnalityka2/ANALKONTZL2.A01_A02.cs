/*
 * Prints an account ledger report, one account-month row per A01 call and a grouped block per A02
 * call. A01 accumulates opening and monthly M amounts into wn_b and ma_b and records the account
 * in konto_new. A02 reads konto_new for its length test and lookup key, so A01 must run first for
 * the same account.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsZlAnalityka2
{
    public partial class ANALKONTZL2 : ReportBase
    {
        /// <summary>
        /// Prints one account's month (A90's row): on a new account its opening line and name, then the month's postings
        /// (A83's, table 2, by account and month), and its turnover M, N and balance.
        /// </summary>
        public void A01()
        {
            if (TablCount(t1) < 1) return;
            konto_new = t1[0];
            nazwa_kon = t1[1];
            // The opening block prints only when the account differs from the previous call's, so
            // later months of one account share a single header. The opening P amounts are added
            // into wn_b and ma_b only then.
            if (konto_new != konto_old)
            {
                konto_old = konto_new; konto_str = ""; nazwa_str = "";
                DruP("p02", t1[11], "", "", "", "", "", "", "", "", "", "", "", "", "", "P", t1[3], t1[4]);
                LineMove(-1, "p02");
                DruY("e02", "", "", "", "", "", t1[1], "", "", "", "", "", "", "", "", "", "", "");
                wn_b = wn_b + t1[3];
                ma_b = ma_b + t1[4];
                konto_str = konto_new;
                nazwa_str = nazwa_kon;
            }
            DruP("p08", "", "", "*** " + t1[2] + " ***", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            DTVDruLoad(t1[0] + t1[2], "p01", TQ, "", 2, 0);
            DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "M", t1[5], t1[6]);
            wn_b = wn_b + t1[5];
            ma_b = ma_b + t1[6];
            DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "N", t1[7], t1[8]);
            // M and N lines always print; the * line prints only when either of its amounts is
            // nonzero.
            if (t1[9] != 0m || t1[10] != 0m)
            {
                DruP("p03", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "*", t1[9], t1[10]);
            }
        }

        public void A02()
        {
            if (TablCount(t1) < 1)
            {
                return;
            }
            konto_str = "";
            nazwa_str = "";
            // For accounts whose first p32 characters are "490", druk_490 decides whether p01
            // prints; any other account prints it.
            drukuj_490 = (Substring(t1[0], 0, p32) == "490") ? druk_490 : true;
            FormatDruk("p01", drukuj_490);
            // Uses konto_new from A01, not this row's account. Rows stored under "R" plus the
            // prefix are read in index order from 1 to the count.
            if (Length(Trim(konto_new)) != 3)
            {
                keyT = ("R" + Substring(konto_new, 0, p32));
                r = DTVCount(keyT);
                for (int ii = 1; (ii <= r); ii++)
                {
                	keyV = DTVReadKeyV(keyT, ii);
                	t = DTVTabl(keyT, keyV);
                	// Only the first row prints the opening P line and sets the account and name
                	// shown.
                	if ((ii == 1))
                	{
                		konto_str = "";
                		nazwa_str = "";
                		DruP("p12", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "P", t[5], t[6]);
                		LineMove(-1, "p02");
                		DruY("e12", t[2], "", "", "", "", t[3], "", "", "", "", "", "", "", "", "", "", "");
                		konto_str = t[2];
                		nazwa_str = t[3];
                	}
                	if (((t[7] != 0m) || (t[8] != 0m)))
                	{
                	    // The month label is left empty when mca equals mcb.
                	    rm_kal = ((mca == mcb)) ? "" : ("***" + t[4] + "***");
                		DruP("p13", "", "", rm_kal, "", "", "", "", "", "", "", "", "", "", "", "M", t[7], t[8]);
                		DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "N", t[9], t[10]);
                	}
                	// The totals line needs t[9] or t[10] to be nonzero. If both are
                	// zero, nothing is printed after the last row.
                	if (((ii == r) && ((t[9] != 0m) || (t[10] != 0m))))
                	{
                		DruP("p13", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "*", t[11], t[12]);
                	}
                }
            }
            // Cleared on exit so later lines don't repeat the account and name.
            konto_str = "";
            nazwa_str = "";
        }
    }
}
