/*
 * Normalizes the report's parameters, runs the data query and prints the accounts in sorted order,
 * ending with a totals row. The values ending in "a" are copied to their "b" counterparts and
 * empty options get defaults before the query runs, so A85, A86 and A90 see the final settings.
 * The totals are printed from ty only after SqlSorti has run.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3
{
    public partial class ZOISZL3 : ReportBase
    {
        /// <summary>
        /// Entry routine: the parameters' defaults, the query (A85 or A86, then A90), header A91 and
        /// the accounts' rows through A41 or A51, as ZOISZL3D runs the same routines.
        /// </summary>
        public void A00()
        {
            // Without druk_full, the third column list also includes p03 and P03.
            if (druk_full) Draw("EXCEL", "p21,p22", "p11,p12,p41,p42");
            else Draw("EXCEL", "p21,p22", "p03,P03,p11,p12,p41,p42");
            rokb = roka;
            mcb = mca;
            ksiegib = ksiegia;
            rokKalb = rokKala;
            mcKalb = mcKala;
            if (IsEmpty(dru)) dru = false;
            druk_kor = IsEmpty(druk_kor) ? true : druk_kor;
            finan = IsEmpty(finan) ? "" : finan;
            c5 = IsEmpty(c5) ? "" : c5;
            c6 = IsEmpty(c6) ? "" : c6;
            SetDruY = !dru;
            if (IsEmpty(p31)) p31 = 16;
            if (IsEmpty(p32)) p32 = 3;
            // Out-of-range levels fall back to their defaults, and then p32 is capped at p31. For
            // example, p31 = 20 with p32 = 0 becomes 16 and 3, and p31 = 2 with p32 = 3 gives p32
            // = 2.
            p31 = (p31 < 0 || p31 > 16) ? 16 : p31;
            p32 = (p32 < 1 || p32 > 16) ? 3 : p32;
            p32 = (p31 < p32) ? p31 : p32;
            if (IsEmpty(pozabil)) pozabil = false;
            if (IsEmpty(roz_wyn)) roz_wyn = "";
            if (IsEmpty(n_name)) b_name = false;
            // b_name picks p71 or p01 as the first part of p127.
            p127 = b_name ? "p71?p02" : "p01?p02";
            salda_zero = IsEmpty(salda_zero) ? false : salda_zero;
            obroty_zero = IsEmpty(obroty_zero) ? false : obroty_zero;
            maska = IsEmpty(maska) ? "" : maska;
            wariant = IsEmpty(wariant) ? "" : wariant;
            raport = "ZOISZL3";
            if (idfirm == "WPK" && roka == 2019 && mca == 104 && !(c6 == "T")) A85();
            else A86();
            A90();
            orientacja = SetOrientation("p21");
            // Each of the six tables starts as four empty strings and ten zero decimals.
            tr = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
            ts = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
            tx = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
            ty = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
            tb = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
            tk = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
            fl_r = false;
            fl_s = true;
            konto_old = "";
            beg_rap = "Poczatek raportu";
            kon_rap = "razem narast.";
            // selekcja is true only while Header is called.
            selekcja = true;
            Header(raportShort, 91);
            selekcja = false;
            Footer(raportShort, 92);
            il_linii = 0;
            TQ = Tabl(2, 3, 4, 5, 6, 7, 8, 9, 10, 11, -2, -1, -1, -1, -1, -1, -1, -1, -1, 12, 13);
            // Because p32 is at most p31, the second branch runs only when the two are equal. Then
            // rows are ordered by columns 0 and 2 and passed to routine 51. Otherwise rows are
            // ordered by column 0, cumulated on column 3 and passed to routine 41.
            TOrder = p31 > p32 ? Tabl(0) : Tabl(0, 2);
            TKumul = p31 > p32 ? Tabl(3) : Tabl(0);
            SqlSorti("t1", TOrder, TKumul, p31 > p32 ? 41 : 51);
            DruP("p03", "Razem", "", ty[4], ty[5], ty[6], ty[7], ty[8], ty[9], ty[10], ty[11]);
            // When both ty[10] and ty[11] are nonzero, an extra line shows their net difference
            // under the larger one. For example, 500 and 200 print 300 in the ty[10] position.
            if (ty[10] != 0M && ty[11] != 0M)
            {
                LineMove(-1, 1);
                if (ty[10] >= ty[11]) DruP("p03", "", "", "", "", "", "", "", "", ty[10] - ty[11], "");
                else DruP("p03", "", "", "", "", "", "", "", "", "", ty[11] - ty[10]);
            }
            LineMove(-1, "p42");
            DruP("p42", "", "", "", "", "", "", "", "", "", "", "", "", "");
            // Entries matching Q* are removed through DTVRemove once printing ends.
            DTVRemove("Q*");
        }
    }
}
