/*
 * Prints a cash report for the KR04 record. A00 runs two database functions on the record's id,
 * refreshes the grid, zeroes the counters and totals arrays, registers the header and footer, then
 * sorts the "t" data. A92 prints page and cumulative totals, then clears the page totals.
 */
using QualaTro.Algor;
using System;
using System.Drawing.Printing;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04DRU2A : ReportBase
    {
        public void A92()
        {
            this.p = 1;
            // The totals are passed in the order 2, 3, 0, 1, so element 2 fills the first amount
            // column.
            this.DruP("p08", "", "", "", "", "", "", "Strona razem", "", "", "", "", this.ts[2], this.ts[3], this.ts[0], this.ts[1]);
            this.DruP("p08", this.kon_rap, "", "", "", "", "", "Narastająco razem", "", "", "", "", this.tr[2], this.tr[3], this.tr[0], this.tr[1]);
            // Only ts is reset here; tr keeps accumulating across pages.
            this.ts = this.Tabl(Decimal.Zero, Decimal.Zero, Decimal.Zero, Decimal.Zero);
        }

        public void A00()
        {
            this.SqlSetCommand(" SELECT iksys.kasa_druk('ks_kasa'::text, :KR04.id::int8 ) ", 0);
            this.SqlOpenDml();
            this.SqlSetCommand(" SELECT modulf1.saldo_rapkasa(rok,mc,ksiegi,rok_kal,mc_kal,id_sl_kasa) from ks_kasa where id=:KR04.id::int8 ", 0);
            this.SqlOpenDml();
            this.GridRefresh("KR04");
            this.x = 0;
            this.sum = 0;
            this.il_kp = 0;
            this.il_kw = 0;
            this.il_poz = 0;
            this.pocz_rap = "Początek raportu";
            this.kon_rap = "";
            this.ts = this.Tabl(Decimal.Zero, Decimal.Zero, Decimal.Zero, Decimal.Zero);
            this.tr = this.Tabl(Decimal.Zero, Decimal.Zero, Decimal.Zero, Decimal.Zero);
            this.tobr = this.Tabl(Decimal.Zero, Decimal.Zero, Decimal.Zero, Decimal.Zero);
            this.raport = "BKR04DRU2A";
            this.A90();
            this.Header(this.raport, 91);
            this.Footer(this.raport, 92);
            // pocz_rap holds its text only while A90 runs and the header and footer are
            // registered.
            this.pocz_rap = "";
            this.TOrder = this.Tabl(0);
            this.TKumul = this.Tabl(0);
            this.SqlSorti("t", this.TOrder, this.TKumul);
            // kon_rap stays empty until SqlSorti returns; A92 prints it in the cumulative-total
            // row.
            this.kon_rap = "Koniec raportu";
        }
    }
}
