/*
 * Prints a cash report for the current KR04RAP record. A00 runs a database query on that record's
 * id, refreshes the grid, sets the first print as "Oryginał", prints the header and then calls A02
 * for the rows. When ab is 2, A02 prints the same content again as "Kopia": on page one below a
 * dashed line at y 145 if the rows ended above it, otherwise on a new page.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class BKR04RAPDR2 : ReportBase
    {
        public void A92()
        {
            p = 1;
        }
        
        public void A00()
        {
            SqlSetCommand("SELECT iksys.kasa_druk('ks_kasa_poz'::text, :KR04RAP.id::int8 ) ", 0);

            SqlOpenDml();

            T = (object[])ReadField(@"id");
            
            GridRefresh(@"KR04RAP", T[0]);

            ab = 1;

            ok_y = 20;

            PartAdd();

            org_kop = "Oryginał";

            sum = 0;

            raport = @"BKR04RAPDR2";

            A90();

            Header(raport, 91);

            A02();
        }
        
        public void A02()
        {
            tp = Tabl(2, 3, 4, 9, 10, 11, 8, 5, 6);

            DTVDruY(@"PK", @"p03", @"tp");

            RunAlgor(raport, 20);

            nr_str = NumerStrony();

            poz_y = GetPosY();

            if (ToInt(ab) == 2)
            {
                // zm is 1 only when the original fits on page one above the cutting line.
                zm = (nr_str == 1 && poz_y < 145) ? 1 : 0;

                if (zm == 1)
                {
                    // r is the gap down to 5 units above the line; for example, poz_y 100 gives r
                    // 40.
                    r = 145 - poz_y - 5;

                    Draw("STR", @"------------------------------------------------------------------------------------------------------------------------", @"Arial", 12, 2, 0, 0, 0, 10, 145, 0);

                    ok_y = 170;

                    LineMove(1, r);

                    org_kop = "Kopia";

                    RunAlgor(raport, 91);

                    RunAlgor(raport, 2);
                }
                else
                {
                    // The copy did not fit, so it starts on a fresh page.
                    org_kop = "Kopia";
                    
                    NowaStrona();

                    PartAdd(true);

                    RunAlgor(raport, 2);
                }
            }

            p = 1;
        }
        
        public void A99()
        {
            x = 1;
        }
    }
}
