/*
 * Prints report NR01A once per copy count in TNag[25]: the first copy is marked as the original
 * and every later one as a copy. Between copies, the next copy goes on the lower half of the same
 * page when the current position is above 147 and TNag[24] is "O"; otherwise a new page is
 * started.
 */
namespace QualaTro.Report.N1.NaButtony
{
    using QualaTro.Algor;
    using Microsoft.CSharp.RuntimeBinder;

    public partial class NR01A : ReportBase
    {
        public void A09()
        {
            // The multi panel supplies the first selected entry; otherwise NR01.id is saved only
            // when that variable exists.
            VELSAVIK_id = 0;
            if (panelNameMulti == "NR01Multi")
                SaveView(":VELSAVIK_id", t_velsavik[0]);
            else if (IsVar("NR01.id"))
                SaveView(":VELSAVIK_id", GetVar("NR01.id"));
            PartAdd();
            raport = "NR01A";
            this.A90();
            orgkop = "ORYGINAŁ";
            Header("NR01A", 91);
            i_kop = TNag[25];
            // Index of the last copy, which gets no break after it. For example, TNag[25] = 2 runs
            // copies 0 and 1, and only copy 0 is followed by a break.
            nstr = i_kop - 1;
            for (int nr_spr = 0; nr_spr < i_kop; nr_spr++)
            {
                if (b_start > 0 && nr_spr == 0)
                {
                    NowaStrona();
                    PartAdd(true);
                }

                suma = 0m;
                this.A81();
                TOrder = Tabl(6);
                TKumul = Tabl(0);

                SqlSorti("t", TOrder, TKumul);
                this.A83();

                if (nr_spr != nstr)
                {
                    orgkop = "KOPIA";
                    poz_y = GetPosY();
                    // The dashed line is drawn at 147, and the cursor moves 5 past it, so the next
                    // copy starts below it.
                    if (poz_y < 147 && TNag[24] == "O")
                    {
                        Draw("STR", "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -", "Arial", 12, 2, 0, 0, 0, 5, 147, 0);
                        LineMove(1, (147 - poz_y) + 5);
                        pol_str = true;
                        this.A91();
                    }
                    else 
                    { 
                        pol_str = false;
                        NowaStrona(); 
                        PartAdd(); 
                    }
                }
            }
            FormatDot("p01", 4, -2);
            FormatDot("p02", 4, -2);
        }
    }
}
