/*
 * A00 resets the running state, runs a selection pass, sets header and footer, then sorts t2; A01
 * copies t2 into t1 when t2 has rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RozStrukturyPrzeterm
{
    public partial class KONTOSTRWIEKOWE : ReportBase
    {
        public void A00()
        {
            A90();
            ts = Tabl( 0M , 0M , 0M , 0M , 0M , 0M , 0M , 0M  );
            tr = Tabl( 0M , 0M , 0M , 0M , 0M , 0M , 0M , 0M  );
            konto_old = "";
            // selekcja is true only for this RunAlgor call.
            selekcja = true;
            RunAlgor(raportShort, 91);
            selekcja = false;
            Header(raportShort, 91);
            Footer(raportShort, 92);
            b = true;
            TOrder = Tabl( 13  );
            this.SqlSorti("t2", TOrder, TKumul);
        }

        public void A01()
        {
            // An empty t2 leaves t1 unchanged.
            if (this.TablCount(t2) < 1) return;
            t1 = this.TablCopy(t2);
        }

    }
}
