/*
 * Normalises the report parameters, loads the month's rows and the accounts, prints the header and
 * footer, then sorts the loaded rows into one of two row routines and ends with a total line taken
 * from ty.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3kal
{
    public partial class ZOISZL3KAL : ReportBase
    {
        /// <summary>
        /// Entry routine: the parameters' defaults, the rows (A87) and the accounts (A90), header A91,
        /// footer A92 and the accounts' rows through A41 or A51, as ZOISZL2 and ZOISZL3D run theirs.
        /// </summary>
        public void A00()
        {
            rokb = roka;
            mcb = mca;
            ksiegib = ksiegia;
            rokKalb = rokKala;
            mcKalb = mcKala;
            if (IsEmpty(p31)) p31 = 16;
            if (IsEmpty(p32)) p32 = 3;
            // Out-of-range widths fall back to their defaults, and then p32 is capped at p31:
            // p31=20 becomes 16, p32=0 becomes 3, and p31=2 with p32=3 leaves p32=2.
            p31 = (p31 < 0 || p31 > 16) ? 16 : p31;
            p32 = (p32 < 1 || p32 > 16) ? 3 : p32;
            p32 = (p31 < p32) ? p31 : p32;
            if (IsEmpty(pozabil)) pozabil = false;
            if (IsEmpty(b_name)) b_name = false;
            p127 = b_name ? "p71?p02" : "p01?p02";
            A87();
            A90();
            orientacja = SetOrientation("p21");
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
            selekcja = true;
            Header(raportShort, 91);
            selekcja = false;
            Footer(raportShort, 92);
            il_linii = 0;
            TQ = Tabl(2, 3, 4, 5, 6, 7, 8, 9, 10, 11, -2, -1, -1, -1, -1, -1, -1, -1, -1, 12, 13);
            // After the cap p32 never exceeds p31, so the second branch means equal widths. Rows
            // then sort on columns 0 and 2 with TKumul 0 and go to routine 51. Otherwise they sort
            // on column 0 with TKumul 3 and go to routine 41.
            TOrder = p31 > p32 ? Tabl(0) : Tabl(0, 2);
            TKumul = p31 > p32 ? Tabl(3) : Tabl(0);
            SqlSorti("t1", TOrder, TKumul, p31 > p32 ? 41 : 51);
            DruP("p03", "Razem", "", ty[4], ty[5], ty[6], ty[7], ty[8], ty[9], ty[10], ty[11]);
            DTVRemove("Q*");
        }
    }
}
