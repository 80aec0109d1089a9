/*
 * Builds the SR03KP cash document printout. A00 resets the layout state, reads id_ks_kasa_poz,
 * prints the header, lets A02 fill the body, then runs a SELECT that calls iksys.kasa_druk for
 * that id. When ab is 2, A02 adds a "Kopia" copy, either below a divider on page one or on a new
 * page.
 */
using System;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.F1.KsDokKasowe
{
    public partial class SR03KP
    : QualaTro.Algor.ReportBase
    {
        public void A92()
        {
            p = 1;
        }
        public void A00()
        {
            TKa = Tabl(0);
            TKa = ReadField2(new String[] { @"id_ks_kasa_poz"});

            ab = 1;
            ok_y = 20;
            poz_y = 0;
            PartAdd();
            org_kop = "Oryginał";
            sum = 0;
            raport = "SR03KP";
            A90();
            // When the first value read is zero, A00 returns before the header, the body and the
            // SQL call.
            if( TKa[0] == 0) 
            { 
                return; 
            }
            Header( raport, 91);
            A02();
            SqlSetCommand( @"SELECT iksys.kasa_druk('ks_kasa_poz'::text, :SR03.id_ks_kasa_poz::int8 ) ", 0);
            SqlOpenDml();

        }
        public void A02()
        {
            tp = Tabl(2, 3, 4, 5, 6);

            DTVDru("PK", "p03", "tp");
            RunAlgor(raport, 20);
            nr_str = NumerStrony();
            poz_y = GetPosY();
            // The copy branch runs only when ab is 2, and A00 sets ab to 1.
            if (ToInt( ab ) == 2)
            {
                // For example, on page 1 a poz_y of 120 keeps the copy on the same page, while 150
                // starts a new page.
                zm = ( nr_str == 1 && poz_y < 145) ? 1 : 0;
                if (zm == 1)
                {
                    // r is the distance from poz_y to 5 units past the divider at 145. For
                    // example, a poz_y of 120 gives r = 30.
                    r = 145 - poz_y + 5;
                    Draw("STR", "----------------------------------------------------------------------------------------------------------------------------",
                            "Arial", 12, 2, 0, 0, 0, 10, 145,  0);
                    ok_y = 170;
                    LineMove(1, r);
                    org_kop = "Kopia";
                    RunAlgor(raport, 91);
                    RunAlgor(raport, 2);
                }
                else
                {
                    org_kop = "Kopia";
                    NowaStrona();
                    PartAdd(true);
                    RunAlgor(raport, 2);
                }
            }
        }
        public void A99()
        {
            x = 1;
        }
    }
}
