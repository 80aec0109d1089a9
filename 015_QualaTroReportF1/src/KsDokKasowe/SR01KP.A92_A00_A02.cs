/*
 * Prints a cash-document report: A00 sets the report state, stops when the first value read for
 * id_ks_kasa_poz is zero, and otherwise prints the header and body through A02, then calls
 * iksys.kasa_druk with that id. A02 runs algorithm 20 and, when ab equals 2, prints a "Kopia"
 * copy, either lower on the first page or on a new page.
 */
using QualaTro.Algor;


namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class SR01KP : ReportBase
    {
        public void A92()
        {
            p = 1;
        }
        public void A00()
        {
            TKa = Tabl(0);
            TKa = ReadField2("id_ks_kasa_poz");

            ab = 1;
            ok_y = 20;
            PartAdd();
            org_kop = "Oryginał";
            sum = 0;
            raport = "SR01KP";
            A90();
            if ((TKa[0] == 0))
            {
                return;
            }
            Header(raport, 91);
            A02();

            SqlSetCommand("SELECT iksys.kasa_druk('ks_kasa_poz'::text, :SR01.id_ks_kasa_poz::int8 ) ", 0);
            SqlOpenDml();
        }
        public void A02()
        {
            tp = Tabl(2, 3, 4, 5, 6);
            DTVDru("PK", "p03", "tp");
            RunAlgor(raport, 20);
            nr_str = NumerStrony();
            poz_y = GetPosY();
            if ((ToInt(ab) == 2))
            {
                if ((nr_str == 1))
                {
                    // The copy shares the page only on page one and only while printing has not
                    // yet reached y 145.
                    zm = poz_y < 145 ? 1 : 0;
                }
                else
                {
                    zm = 0;
                }

                if ((zm == 1))
                {
                    // Moves the cursor 5 past the dashed line, e.g. poz_y 100 gives r = 50.
                    r = 145 - poz_y + 5;
                    Draw("STR", "----------------------------------------------------------------------------------------------------------------------------", "Arial", 12, 2, 0, 0, 0, 10, 145, 0);
                    ok_y = 170;
                    LineMove(1, r);
                    org_kop = "Kopia";
                    RunAlgor(raport, 91);
                    RunAlgor(raport, 2);
                    return;
                }
                // Otherwise the copy starts on a new page.
                org_kop = "Kopia";
                NowaStrona();
                PartAdd(true);
                RunAlgor(raport, 2);
            }
        }
    }
}
