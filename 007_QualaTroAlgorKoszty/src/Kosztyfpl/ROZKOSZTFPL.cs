/*
 * Settles the month's costs by posting a fixed series of allocations, each tagged with a document
 * symbol (KO1, KO2 or KO3) and a Polish description, and lets the user delete those postings by
 * symbol. A00 converts the year and month, refuses archived months, stores aaa and the posting
 * date, then calls RunAlgor with the number in r. A01 to A03 each start by passing aaa and o to
 * ZSINIT, then mostly repeat one pattern: read a source balance and a base with ZSO, hand both to
 * ZSWSP, and post the shares with ZSN. A40 and A41 remove postings for aaa by document symbol.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztyfpl
{
    public class ROZKOSZTFPL : ReportBase
    {
        public void A00()
        {
            _rok = ToInt(rokKal);
            _mc = ToInt(mcKal);
            _r = ToInt(rok);
            _m = ToInt(mc);
            // RMArchiw is asked about the F1 state of the chosen month; a true result stops before
            // anything is dated or run, with a message that costs cannot be settled in an archived
            // month.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM("W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
                return;
            }
            // aaa is the value A01 to A03 pass to ZSINIT and A40 and A41 pass to ZSDELSD, so those
            // methods read what is stored here.
            aaa = this.id_users_mc;
            d_ksi = Data();
            ZSINIT("d_dowodu", d_ksi);
            RunAlgor(ToInt(r));
            // ProgressStop follows RunAlgor even though A00 itself calls no ProgressStart.
            ProgressStop();
        }
        public void A01()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO1");
            ZSINIT("opis", "Koszty odchyleń 320");
            // ll is the balance to spread and lm the base; lm is the sum of the two ZSO reads, so
            // reads of 300 and 700 give lm = 1000, and ZSWSP receives both values.
            ll = ZSO("sw", "320", "");
            x1 = ZSO("mw", "500.", "101");
            x2 = ZSO("mw", "501..", "101|120");
            lm = x1 + x2;
            ZSWSP(ll, lm);
            // ZSS gets the full ll with the fixed pair 40101 and 490, separate from the ZSN calls
            // that follow.
            ZSS(1, "40101", 2, "490", ll);
            // In each group the first ZSN call passes true as the first flag and the last passes
            // true as the second; a one-call group, as in A02, passes both true, so an added call
            // must keep these flags on the ends.
            ZSN("mw", "500x", "101", 1, "500x101", 2, "320", true, false);
            ZSN("mw", "501xx", "101", 1, "501xx101", 2, "320", false, false);
            ZSN("mw", "501xx", "120", 1, "501xx120", 2, "320", false, true);
            // The 521, 522 and 530 groups repeat the pattern, and each re-reads ll and lm because
            // these variables are overwritten group by group.
            ZSINIT("opis", "Koszty ogólne 521");
            ll = ZSO("sw", "521", "...");
            x1 = ZSO("mm", "700.", "..");
            x2 = ZSO("mm", "701..", "..");
            lm = x1 + x2;
            ZSWSP(ll, lm);
            ZSN("mm", "700x", "..", 1, "500x521", 2, "521999", true, false);
            ZSN("mm", "701xx", "..", 1, "501xx521", 2, "521999", false, true);
            ZSINIT("opis", "Koszty ogólne 522");
            ll = ZSO("sw", "522", "...");
            x1 = ZSO("mm", "700.", "..");
            x2 = ZSO("mm", "701..", "..");
            lm = x1 + x2;
            ZSWSP(ll, lm);
            ZSN("mm", "700x", "..", 1, "500x522", 2, "522999", true, false);
            ZSN("mm", "701xx", "..", 1, "501xx522", 2, "522999", false, true);
            ZSINIT("opis", "Koszty transportu 530");
            ll = ZSO("sw", "530", "");
            x1 = ZSO("mw", "500.", "101");
            x2 = ZSO("mw", "501..", "101|120");
            lm = x1 + x2;
            ZSWSP(ll, lm);
            ZSN("mw", "500x", "101", 1, "500x530", 2, "530999", true, false);
            ZSN("mw", "501xx", "101|120", 1, "501xx530", 2, "530999", false, true);
            ProgressStop();
        }
        public void A02()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO2");
            ZSINIT("opis", "Koszty odchyleń regranulat ");
            ZSK("sw", "620x", "", "sr4", "600x", "", 1, "504x", 2, "620x");
            // The symbol given after 1 in one ZSP call is the one the next call reads with sw
            // (504x, then 584, then 322), so these calls form a chain and must keep this order.
            ZSP("sw", "504x", "", 1, "584", 2, "504x");
            ZSP("sw", "584", "", 1, "322", 2, "584");
            s1 = ZSO("sw", "322", "");
            ZSK("sw", "322", "", "sr", "3102", "", 1, "521101", 2, "322");
            s2 = ZSO("sw", "322", "");
            // ZSS gets the change in the 322 balance across the ZSK call: if s1 is 1000 and s2 is
            // 400, it receives 600.
            ZSS(1, "40101", 2, "490", s1 - s2);
            ZSINIT("opis", "Koszty ogólne 521 z regranulatu");
            ll = ZSO("sw", "521", "");
            lm = ZSO("mw", "500.", "101");
            ZSWSP(ll, lm);
            ZSN("mw", "500x", "101", 1, "500x521", 2, "521999", true, true);
            ZSINIT("opis", "Rozliczenie odchyleń worki - przerób własny");
            // The worki groups pass sp rather than sw to ZSK and end at 500x801 or 500x802.
            ZSK("sp", "620x", "", "sr2", "600x", "", 1, "505x", 2, "620x");
            ZSP("sw", "505x", "", 1, "585x", 2, "505x");
            ZSP("sw", "585x", "", 1, "500x801", 2, "585x");
            ZSINIT("opis", "Rozliczenie odchyleń worki - przerób obcy");
            ZSK("sp", "620x", "...", "sr3", "600x", "", 1, "506x", 2, "620x");
            ZSP("sw", "506x", "...", 1, "586x", 2, "506x999");
            ZSP("sw", "586x", "...", 1, "500x802", 2, "586x");
            ZSINIT("opis", "Rozliczenie odchyleń ");
            // This group reads 500x, which the two groups above name as targets, so it has to stay
            // after them.
            ZSP("sw", "500x", "...", 1, "580x", 2, "500x999");
            ZSP("sw", "580x", "", 1, "620x", 2, "580x");
            ZSK("sp", "620x", "", "sr1", "600x", "", 1, "710x2", 2, "620x");
            ProgressStop();
        }
        public void A03()
        {
            ProgressStart();
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO3");
            ZSINIT("opis", "Koszty sprzedaży 527 ");
            // Costs 527 and 550 are spread over a base of four ZSO reads summed into lm.
            ll = ZSO("sw", "527", "...");
            x1 = ZSO("mm", "700.", "..");
            x2 = ZSO("mm", "702.", "..");
            x3 = ZSO("mm", "704.", "..");
            x4 = ZSO("mm", "701..", "..");
            lm = x1 + x2 + x3 + x4;
            ZSWSP(ll, lm);
            ZSN("mm", "700x", "..", 1, "710x1", 2, "527999", true, false);
            ZSN("mm", "702x", "..", 1, "710x1", 2, "527999", false, false);
            ZSN("mm", "704x", "..", 1, "710x1", 2, "527999", false, false);
            ZSN("mm", "701xx", "..", 1, "711xx4", 2, "527999", false, true);
            ZSINIT("opis", "Koszty zarządu 550 ");
            ll = ZSO("sw", "550", "...");
            x1 = ZSO("mm", "700.", "..");
            x2 = ZSO("mm", "702.", "..");
            x3 = ZSO("mm", "704.", "..");
            x4 = ZSO("mm", "701..", "..");
            lm = x1 + x2 + x3 + x4;
            ZSWSP(ll, lm);
            // For 550 each share names the same symbol after 1 and after 2.
            ZSN("mm", "700x", "..", 1, "955x", 2, "955x", true, false);
            ZSN("mm", "702x", "..", 1, "955x", 2, "955x", false, false);
            ZSN("mm", "704x", "..", 1, "955x", 2, "955x", false, false);
            ZSN("mm", "701xx", "..", 1, "956xx", 2, "956xx", false, true);
            // After the 550 split, a ZSP call on 550 itself follows, with 725 and 550999.
            ZSP("sw", "550", "...", 1, "725", 2, "550999");
            ZSINIT("opis", "Przeniesienie kosztów 501");
            ZSP("sw", "501xx", "...", 1, "711xx1", 2, "501xx999");
            ProgressStop();
        }
        public void A40()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            // Removes the three symbols written by A01 to A03, without any prompt.
            ZSDELSD(aaa, "KO1");
            ZSDELSD(aaa, "KO2");
            ZSDELSD(aaa, "KO3");
        }
        public void A41()
        {
            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            x = "";
            x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");
            // The returned text Cancel is treated as a dismissed prompt, and then nothing is
            // deleted.
            if (x != "Cancel")
            {
                // An empty entry deletes under the symbol KOS and reports that all cost documents
                // were deleted.
                if (IsEmpty(x))
                {
                    ProgressStart();
                    ZSDELSD(aaa, "KOS");
                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat", 0);
                    return;
                }
                if (!IsEmpty(x) && x != "Cancel")
                {
                    y = Trim(x);
                    // Wrapping y in commas compares whole comma-delimited symbols, so an entry
                    // such as KO becomes ,KO, rather than matching part of KOS.
                    g = Contains(",KOS,", "," + y + ",");
                    if (g)
                    {
                        ProgressStart();
                        ZSDELSD(aaa, y);
                        ProgressStop();
                        sm = "Dowody sd= " + y + " zostały skasowane";
                        ShowM(sm, "Komunikat", 0);
                        return;
                    }
                    // Any other symbol is refused with a message that only cost documents may be
                    // deleted.
                    ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
                }
            }
        }
        public override void Init()
        {
        }
    }
}
