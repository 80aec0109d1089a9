/*
 * A00 calls a database print function for the current KR04RAP id, refreshes that grid to the
 * returned id, sets up the original copy, then runs A90, Header and A02, which hands a column
 * table to RunAlgor.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04RAPDR2A : ReportBase
    {
        public void A92()
        {
            p = 1;
        }

        public void A00()
        {
            SqlSetCommand("SELECT iksys.kasa_druk('ks_kasa_poz'::text, :KR04RAP.id::int8 ) ", 0);
            SqlOpenDml();
            T = ReadField(new string[] {"id"});
            // The grid is repositioned to the id read back from the query.
            GridRefresh("KR04RAP", T[0]);
            ab = 1;
            ok_y = 20;
            PartAdd();
            org_kop = "Oryginał";
            sum = 0;
            raport = "BKR04RAPDR2A";
            A90();
            Header(raport, 91);
            A02();
        }

        public void A02()
        {
            tp = Tabl(new object[] {2, 3, 4, 9, 10, 11, 8, 5, 6});
            // tp is assigned first because this call receives only its name, "tp", as text.
            DTVDru("PK", "p03", "tp");
            RunAlgor(raport, 20);
            p = 1;
        }

        public void A99()
        {
            x = 1;
        }
    }
}
