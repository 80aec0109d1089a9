/*
 * Builds the report: A00 runs a database function on the current KR04RAP id, refreshes that grid
 * row with the returned id, resets the sum and copy label, then calls A90, the header and A02.
 */
namespace QualaTro.Report.F1.KsDokKasowe {
    public partial class BKR04RAPDR1A: QualaTro.Algor.ReportBase {
        public void A92() {
            p = 1;
        }
        public void A00() {
            SqlSetCommand("SELECT iksys.kasa_druk('ks_kasa_poz'::text, :KR04RAP.id::int8 ) ");
            SqlOpenDml();
            T = ReadField("id");
            GridRefresh("KR04RAP", T[0]);
            ab = 1;
            ok_y = 20;
            PartAdd();
            org_kop = "Oryginał";
            sum = 0;
            raport ="BKR04RAPDR1A";
            A90();
            this.Header(raport, 91);
            A02();

        }
        public void A02() {
            tp = Tabl(2, 3, 4, 5, 6);
            DTVDruY("PK","p03","tp");
            // Relies on raport, which A00 sets before calling A02.
            this.RunAlgor( raport, 20);
            p = 1;
        }
        public void A99() {
            x = 1;
        }
    }
}
