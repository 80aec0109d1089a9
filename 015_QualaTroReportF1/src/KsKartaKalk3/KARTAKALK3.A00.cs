/*
 * Prepares and starts a calculation-card report. It asks whether to print cumulative or monthly
 * values and reads the year, month and book from the KK02 toolstrip. It then queries the database
 * for the chosen calculation and stops if none was picked. If one was, it loads print options,
 * runs the algorithm that fills KALK, and asks about layout. Last, it resets per-row buffers,
 * sorts table t1 and hands control to A20.
 */
using System.Data.Odbc;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKartaKalk3
{
    public partial class KARTAKALK3 : ReportBase
    {
        public void A00()
        {

            this.b_opis = true;
            this.oneRow = true;

            this.fl_k1 = false;
            this.TLP = Tabl();
            this.lp_max = 1;

            // A reply of 6 selects cumulative values with kk 3; any other reply gives monthly
            // values with kk 0.
            this.k = ShowM("Drukować wartości narastajace ? ", "Komunikat", 4);
            if (this.k == 6) { this.nap = "Narastająco"; this.kk = 3; } else { this.nap = "Miesięcznie"; this.kk = 0; }

            // KK02_ROKIMC is read as three dash-separated parts, so "a-b-c" yields year a, month b
            // and book number c.
            this.p_rokKal = ToInt(Split(GetToolStripValue("KK02", "KK02_ROKIMC"), "-", 0));
            this.p_mcKal = ToInt(Split(GetToolStripValue("KK02", "KK02_ROKIMC"), "-", 1));
            this._ksiegi = ToInt(Split(GetToolStripValue("KK02", "KK02_ROKIMC"), "-", 2));

            // Both database functions get the same year, month, module code 'F1' and book. The
            // returned row goes to TROK, and its nrkal column tells whether a calculation was
            // chosen.
            SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2), modulf1.rmkal_rm_r(:_rok::int2,:_mc::int2,'F1'::varchar,:_ksiegi::int2)  ");
            SqlAddParameter("_rok", p_rokKal);
            SqlAddParameter("_mc", p_mcKal);
            SqlAddParameter("_ksiegi", this._ksiegi);
            SqlOpenQuery();

            this.TROK = ReadSelect();

            this.T = ReadField("nrkal");
            this.nrkalk = this.T[0];

            // A zero calculation number ends the report here, before any tables, options or
            // sorting are set up.
            if (this.nrkalk == 0)
            {

                Show("Nie wybrałeś kalkulacji");
                return;
            }

            this.tq0 = Tabl();
            this.tq1 = Tabl();
            this.tq2 = Tabl();

            this.c = ",";
            this.k_pop = -1;
            this.zle_old = "<><>";
            this.zle_new = "";
            this.zle_dru = "";
            this.j = 0;
            this.startuj = true;
            this.dru_zero = false;
            this.dru_page = false;

            // A toolstrip value equal to its own key is treated as unset, and the matching field
            // falls back to a default.
            if (ToString(GetToolStripValue("KK02", "KK02_drukbm")) == "KK02_drukbm") this.KK02_drukbm = false;
            if (ToString(GetToolStripValue("KK02", "KK02_pkumul")) == "KK02_pkumul") this.KK02_pkumul = 1;
            if (ToString(GetToolStripValue("KK02", "KK02_zlecenie")) == "KK02_zlecenie") this.KK02_zlecenie = "";


            this.poziom_kalk = ToInt(GetToolStripValue("KK02", "KK02_pkumul"));
            this.dru_kalkbm = ToBool(GetToolStripValue("KK02", "KK02_drukbm"));
            this.zlecenie = Trim(GetToolStripValue("KK02", "KK02_zlecenie"));

            // This run fills KALK, and slots 10 to 13 are read right after, so it must come first.
            this.RunAlgor(this.raportShort, 90);

            this.dru_pageT = this.KALK[10];
            this.dru_zeroT = this.KALK[11];
            this.dru_page = ToBool(this.dru_pageT[1]);
            this.dru_zero = ToBool(this.dru_zeroT[1]);		// brak wartości - wiersze nie dają efektu wydruko

            this.b_pa = this.KALK[12];
            this.dl_napis = this.KALK[13];
            this.TY = Tabl("", "");
            this.dru_zero = true;

            this.TA = Tabl();
            this.TZ = Tabl();
            for (int i = 0; i < this.lp_max; i++)
            {
                this.TA = TablAdd(this.TA, "");
                this.TZ = TablAdd(this.TZ, 0d);
            }
            this.lp = -1;

            if (this.b_opis)
            {
                this.k = ShowM("Czy drukować opisy dodatkowe kalkulacji ?", "Kalkulacje", 4, 1);
                if (this.k != 6) this.b_opis = false;
            }

            this.k = ShowM("Czy drukować konto i nazwę w jednej linii kalkulacji ?", "Kalkulacje", 4, 1);
            if (this.k != 6) this.oneRow = false;

            if (this.oneRow == false)
            {
                // Without the one-row layout, columns p00 and p01 are hidden.
                this.ColumnHide("p00", "", false);
                this.ColumnHide("p01", "", false);
            }

            int k = -1;
            // For each TLP entry, the TA slot is refilled from TA0 and the TZ total is zeroed, so
            // TA0 must hold at least as many items as TLP.
            foreach (object x in this.TLP)
            {
                k++;
                this.TA[k] = "";
                this.TA[k] = this.TA0[k];
                this.TZ[k] = 0m;
            }

            this.TOrder = this.Tabl(3);
            this.TKumul = this.Tabl(this.KALK[1]);

            this.brak_rekordow = true;

            // t1 is sorted by TOrder with the cumulation list from KALK[1]. A20 then carries the
            // report on from the sorted data.
            this.SqlSorti("t1", this.TOrder, this.TKumul);
            this.A20();
            return;
        }
    }
}
