    /*
     * Builds and prints a budget report for one object. It normalizes the pmw and etap inputs, and
     * pmw picks one of three branches and the matching label. It then optionally narrows the SQL
     * WHERE clause, binds the year, ledger and stage parameters, and opens the query. After the
     * header it zeroes the running totals and calls SqlSorti. It ends with lines for previous
     * stages, the current stage and the combined total.
     */
    using System;
    using System.Drawing.Drawing2D;
    // Kolejne biblioteki Eden
    using QualaTro.Algor;
    using B30 = QualaTro.Report.B1;

    namespace QualaTro.Report.B1.BudzetObiekt1
    {
        public partial class BUDZETOBIEKT3 : ReportBase
        {
            public void A00()
             {
                selekcja = (Object)(true);
                RunAlgor(raportShort, 90);
                pmw = IsEmpty(pmw) ? "" : pmw;
                // An empty etap becomes stage 100 with a blank label, so the current-stage line
                // then shows no stage number.
                if (IsEmpty(etap)) { etap = 100; _etap = ""; } else { _etap = ToString(etap); }
                // Any pmw other than CW or BM, including empty, falls to the Plan branch.
                if (pmw == "CW") { A82(); _pmw = "Wykonanie"; } else if (pmw == "BM") { A83(); _pmw = "Meldunki"; } else { A81(); _pmw = "Plan"; }
                // The extra filter goes right after WHERE, joined by AND to the existing
                // condition, so s1 must contain WHERE for it to apply.
                if (WarSelekt != "") { s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND "); }
                SqlSetCommand(s1);
                SqlAddParameter("_rok", roka);
                SqlAddParameter("_ksiegi", ksiegia);
                SqlAddParameter("_etap", etap);
                SqlOpenQuery(0);
                // header
                Header(raportShort, 91);
                // These fields are read for the summary lines after SqlSorti, so they start from
                // zero here.
                il_rek = 0;
                dzial = "";
                dzial_nazwa = "";
                pozyc = "";
                nazwa = "";
                plan_dz = 0m;
                plan_fi = 0m;
                nob_pm = 0m;
                ndz_pm = 0m;
                nfi_pm = 0m;
                bob_pm = 0m;
                bdz_pm = 0m;
                bfi_pm = 0m;
                ldz_pm = 0m;
                lfi_pm = 0m;
                nob_bm = 0m;
                ndz_bm = 0m;
                nfi_bm = 0m;
                bob_bm = 0m;
                bdz_bm = 0m;
                bfi_bm = 0m;
                ldz_bm = 0m;
                lfi_bm = 0m;
                TOrder = Tabl(0, 1);
                TKumul = Tabl(8, 4);
                SqlSorti("t1", TOrder, TKumul);
                // Each total adds previous and current stages, e.g. nfi_pm 10 plus nfi_bm 5 gives
                // 15 on the RAZEM line.
                z1 = (Object)(nfi_pm + nfi_bm);
                z2 = (Object)(bfi_pm + bfi_bm);
                z3 = (Object)(lfi_pm + lfi_bm);
                DruP("p31", "", "", "Poprzednie etapy", "", nfi_pm, bfi_pm, lfi_pm);
                DruP("p31", "", "", "Bieżący etap  " + _etap, "", nfi_bm, bfi_bm, lfi_bm);
                DruP("p32", "", "", "RAZEM", plan_fi, z1, z2, z3);

            }
        }
    }
