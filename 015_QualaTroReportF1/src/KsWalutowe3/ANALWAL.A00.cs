/*
 * Prepares and runs the ANALWAL report: it defaults the print flags, turns off the buffer option
 * for WPK when both periods are archived, and runs algorithm 90. It then clears the tables and
 * markers, emits header 91 and footer 92, and hands t1 to SqlSorti with order and accumulation
 * tables.
 */
using System.Collections.Generic;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsWalutowe3
{
    public partial class ANALWAL : ReportBase
    {
            public void A00()
            {
                wersjad = IsEmpty(wersjad) ? true : wersjad;
                TN = RMArchiw("F1", roka, mca); TNB = RMArchiw("F1", rokb, mcb);
                // Needs both RMArchiw checks, for period a and period b, to be true.
                if (idfirm == "WPK" && TN && TNB && wersjad)
                {
                    wersjad = false;
                    ((List<List<dynamic>>)GetPrinter().TabelkaSelekcji).Find(x => x[1] == "Drukować dane +Bufor")[3] = wersjad;
                }
                    if(IsEmpty(this.dru)) { this.dru = false; }
                    if(IsEmpty(this.pozabil)) { this.pozabil = false; }
                    if(IsEmpty(this.druk_full)) { this.druk_full = false; }
                        // Applied after defaulting, so an empty flag ends true and a set one is
                        // flipped.
                        this.druk_full = !this.druk_full;
                    if(IsEmpty(this.druk_490)) { this.druk_490 = true; }
                this.kon_rap = "";

                this.RunAlgor(this.raportShort, 90);
                    this.tsb = Tabl("","","","",0M,0M,0M,0M);
                    this.tsk = Tabl("","","","",0M,0M,0M,0M);
                    this.tp = Tabl("","","","",0M,0M,0M,0M);
                    this.tb = Tabl("","","","",0M,0M,0M,0M);
                    this.to = Tabl("","","","",0M,0M,0M,0M);
                    this.tn = Tabl("","","","",0M,0M,0M,0M);
                    this.konwal_old="><><";
                    this.rmkal_old="><><";
                    this.lp_1=0;
                    this.lp_b=0;
                // Set only while header 91 is built.
                this.selekcja = true;
                this.Header(this.raportShort, 91);
                this.selekcja = false;
                this.Footer(this.raportShort, 92);
                    this.ColumnLeft("e15", "p15");
                    this.ColumnLeft("E15", "p15");
                this.tq = Tabl(0M,0M,0M,0M);
                this.TOrder = Tabl(0);
                this.TKumul = Tabl(19,3,0);
                this.SqlSorti("t1", this.TOrder, this.TKumul);

                // Empty during the run; set only after SqlSorti returns.
                this.kon_rap = "Koniec raportu";
            }
    }
}
