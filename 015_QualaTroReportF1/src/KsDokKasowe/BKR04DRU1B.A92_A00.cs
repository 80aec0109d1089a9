/*
 * Prepares a cash report for the selected KR04 record by running two SQL functions, refreshing the
 * grid, resetting counters and totals, then printing through SqlSorti. A92 prints the page and
 * running totals, then clears the page totals.
 */
namespace QualaTro.Report.F1.KsDokKasowe
{
    using System.Linq;

    using Microsoft.CSharp;

    public partial class BKR04DRU1B : QualaTro.Algor.ReportBase
    {
		public void A92()
        {
			this.p = 1;
			DruP("p08", "", "", "", "", "", "", "Strona razem", "", this.ts[0], this.ts[1]);
			DruP("p08", kon_rap , "", "", "", "", "", "Narastająco razem", "", this.tr[0], this.tr[1]);
            // Only the page totals are cleared, so tr keeps accumulating across pages.
            this.ts = Tabl(0m, 0m);
		}
		public void A00()
        {
            SqlSetCommand(" SELECT iksys.kasa_druk('ks_kasa'::text, :KR04.id::int8 ) ", 0);
            SqlOpenDml();
            // The grid refresh comes after both SQL calls so KR04 shows their results.
            SqlSetCommand(" SELECT modulf1.saldo_rapkasa(rok,mc,ksiegi,rok_kal,mc_kal,id_sl_kasa) from ks_kasa where id=:KR04.id::int8 ", 0);
            SqlOpenDml();
            GridRefresh("KR04");
            this.x = 0;
            this.sum = 0;
            this.il_kp = 0;
            this.il_kw = 0;
            this.il_poz = 0;
            this.pocz_rap = "Początek raportu";
            this.kon_rap = "";
            this.ts = Tabl(0m, 0m);
            this.tr = Tabl(0m, 0m);
            this.tobr = Tabl(0m, 0m);
			this.raport = "BKR04DRU1B";
            A90();
            Header(raport, 91);
            Footer(raport, 92);
			// The start label stays set only during A90, Header and Footer.
			this.pocz_rap = "";
            this.TOrder  = Tabl(0); this.TKumul  = Tabl(0);
			SqlSorti(@"t", TOrder, TKumul );
            this.kon_rap = "Koniec raportu";
        }
	}
}
