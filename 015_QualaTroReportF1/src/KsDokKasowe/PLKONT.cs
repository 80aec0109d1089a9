/*
 * Builds a report of ks_plan_kont's account and description columns, sorted by account: A00 calls
 * A90 to load the query into "PK", then outputs it with the "e01" layout from Init.
 */
using Microsoft.CSharp.RuntimeBinder;

using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe {
    public class PLKONT: ReportBase {

        public override void Init() {

            Rtf("e01", "8X", QualaTro.Algor.Fonts.CourierNew12, QualaTro.Algor.Alignment.Center);
            Rtf("e01", "61X", QualaTro.Algor.Fonts.CourierNew12, QualaTro.Algor.Alignment.Center);
            MarginesInit(3, 1, 5, 2);
            this.Skala(100, 100);
            SeparatorBeforeFirstColumn("e01", false);
        }

        public void A90() {
            SqlSetCommand(" SELECT konto,opis FROM ks_plan_kont ORDER BY konto ", 0);
            SqlOpenQuery(0);
            DTVSqlLoad("PK", 0);
        }

        public void A00() {
            // Must come first, since DTVDru below reads the "PK" data that A90 loads.
            A90();
            tp = Tabl(2, 3);
            DTVDru("PK", "e01", "tp");
        }
    }
}
