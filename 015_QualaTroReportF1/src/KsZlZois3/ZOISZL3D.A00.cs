/*
 * A00 prepares and prints the report, then checks the statistics. It copies the period and ledger
 * inputs into the b-fields and fills defaults for options left empty. Inside the roka/rokb branch
 * it clamps p31 and p32, runs A85 or A86 and then A90, and resets the working tables. It then
 * registers the header and footer, sorts and prints the t1 rows with a total line, and closes the
 * page. Finally it runs a statistics query and draws a warning when IsSelect is set after the
 * read.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsZlZois3
{
    public partial class ZOISZL3D : ReportBase
    {
        public void A00()
        {
            // The two Draw calls differ only in the third list, where the non-full case also names
            // p03 and P03.
            if (druk_full)
            {
                Draw("EXCEL", "p21,p22", "p11,p12,p41,p42");
            }
            else
            {
                Draw("EXCEL", "p21,p22", "p03,P03,p11,p12,p41,p42");
            }
            // The b-fields take the a-field values, so both ends of the range name the same period
            // and ledger.
            rokb = roka;
            mcb = mca;
            ksiegib = ksiegia;
            rokKalb = rokKala;
            mcKalb = mcKala;

            if (IsEmpty(this.dru))
            {
                this.dru = false;
            }

            // Each option left empty gets a default here, and a value that is already set is kept.
            this.druk_kor = IsEmpty(this.druk_kor) ? true : this.druk_kor;
            this.finan = IsEmpty(this.finan) ? "" : this.finan;
            this.c5 = IsEmpty(this.c5) ? "" : this.c5;
            this.c6 = IsEmpty(this.c6) ? "" : this.c6;
            this.SetDruY = !this.dru;
            if (roka == rokb)
            {
                if (IsEmpty(this.p31)) this.p31 = 16;
                if (IsEmpty(this.p32)) this.p32 = 3;
                // Values outside the ranges reset to 16 and 3, then p32 is capped at p31; for
                // example p31 = 0 and p32 = 3 give p32 = 0.
                this.p31 = (this.p31 < 0 || this.p31 > 16) ? 16 : this.p31;
                this.p32 = (this.p32 < 1 || this.p32 > 16) ? 3 : this.p32;
                this.p32 = (this.p31 < this.p32)
                    ? this.p31
                    : this.p32;
                if (IsEmpty(this.pozabil)) this.pozabil = false;
                if (IsEmpty(this.roz_wyn)) this.roz_wyn = "";
                if (IsEmpty(n_name)) this.b_name = false;
                // With b_name set, the first field of the p127 pair is p71 instead of p01.
                if (this.b_name) this.p127 = "p71?p02";
                else this.p127 = "p01?p02";
                this.salda_zero = IsEmpty(this.salda_zero) ? false : this.salda_zero;
                this.obroty_zero = IsEmpty(this.obroty_zero) ? false : this.obroty_zero;
                this.maska = IsEmpty(this.maska) ? "" : this.maska;
                this.wariant = IsEmpty(this.wariant) ? "" : this.wariant;
                this.raport = "ZOISZL3";

                // Only this exact combination of idfirm, roka and mca, with c6 other than "T",
                // goes to A85; every other case uses A86.
                if ((bool)((this.idfirm == "WPK") && roka == 2019 && mca == 104) && (bool)(!(c6 == "T")))
                {
                    A85();
                }
                else
                {
                    A86();
                }

                A90();
                this.orientacja = SetOrientation("p21");
                // Each table starts as four empty strings and ten zero amounts; ty is read for the
                // total line after sorting.
                this.tr = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                this.ts = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                this.tx = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                this.ty = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                this.tb = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                this.tk = Tabl("", "", "", "", 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m, 0m);
                this.fl_r = false;
                this.fl_s = true;
                this.konto_old = "";
                this.beg_rap = "Poczatek raportu";
                this.kon_rap = "razem narast.";
                // selekcja is true only while the header is registered and false for the footer.
                this.selekcja = true;
                this.Header(raportShort, 91);
                this.selekcja = false;
                this.Footer(raportShort, 92);
                this.il_linii = (object)0;
                this.TQ = Tabl(2, 3, 4, 5, 6, 7, 8, 9, 10, 11, -2, -1, -1, -1, -1, -1, -1, -1, -1, 12, 13);

                // Both branches print the same total from ty[4] to ty[11]; they differ in sort
                // columns, the accumulation column and the last SqlSorti argument.
                if ((bool)(p31 > p32))
                {
                    TOrder = Tabl(0);
                    TKumul = Tabl(3);
                    SqlSorti("t1", TOrder, TKumul, 41);
                    DruP("p03", "Razem", "", ty[4], ty[5], ty[6], ty[7], ty[8], ty[9], ty[10], ty[11]);
                }
                else
                {
                    TOrder = Tabl(0, 2);
                    TKumul = Tabl(0);
                    SqlSorti("t1", TOrder, TKumul, 51);
                    DruP("p03", "Razem", "", ty[4], ty[5], ty[6], ty[7], ty[8], ty[9], ty[10], ty[11]);
                }


                // When both ty[10] and ty[11] are nonzero, the difference goes under the larger
                // one; for example 500 and 200 print 300 in the first column.
                if ((bool)(ty[10] != 0M && ty[11] != 0M))
                {
                    LineMove(-1, 1);
                    if ((bool)(ty[10] >= ty[11]))
                    {
                        DruP("p03", "", "", "", "", "", "", "", "", ty[10] - ty[11], "");
                    }
                    else DruP("p03", "", "", "", "", "", "", "", "", "", ty[11] - ty[10]);
                }
                LineMove(-1, "p42");
                DruP("p42", "", "", "", "", "", "", "", "", "", "", "", "", "");
                DTVRemove("Q*");
            }

            // This query runs in either branch, and the column list after the alias types the rows
            // the function returns.
            s2 = @"
                SELECT * FROM modulf1.statystyka_sta_obr_dziennik(:_roka :: int2,:_ksiegia :: int2, :_mca :: int2) 
                s (prrmm varchar,konto varchar,rok_kal int2,mc_kal int2,
                stany numeric,obr numeric,blad numeric,id_ks_oddzial bigint,ksiegi int2) 
                WHERE true
            ";

            // WarSelekt2 replaces the literal true after WHERE, so an empty selection keeps every
            // row.
            if ((bool)!(IsEmpty(WarSelekt2))) s2 = Replace(s2, "true", WarSelekt2);
            SqlSetCommand(s2);
            SqlAddParameter("_mca", mca);
            SqlAddParameter("_roka", roka);
            SqlAddParameter("_ksiegia", ksiegia);
            SqlOpenQuery();
            // Only the first read result is kept, and IsSelect then decides whether the mismatch
            // text is drawn.
            T2003 = (object[])ReadSelect(0);

            if (IsSelect)
            {
                Draw("STR", "Statystyka jest niezgodna !!!", "Arial", 14, 2, 250, 0, 0, 285, 25, 0, 1);
            }
        }
    }
}
