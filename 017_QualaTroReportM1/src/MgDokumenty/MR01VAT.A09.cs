/*
 * Prints the MR01VAT report in as many copies as TKlient[27] gives, the first labelled ORYGINAŁ
 * and the rest KOPIA. The record id comes from the first multi-panel selection or from the MR01.id
 * variable. Each copy runs A81, a sort and A83. Between copies, the next copy either goes below a
 * dashed cut line on the same page or starts a new page.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01VAT : ReportBase
    {
        public void A09()
        {
            pol_str = false;
            VELSAVIK_id = 0;
            if (panelNameMulti == "MR01Multi")
            {
                SaveView(":VELSAVIK_id", t_velsavik9[0]);
            }
            else if (IsVar("MR01.id"))
            {
                SaveView(":VELSAVIK_id", GetVar("MR01.id"));
            }

            PartAdd();
            A90();
            AlgDruk = 44;
            orgkop = "ORYGINAŁ";
            Header("MR01VAT", 91);
            i_kop = TKlient[27];
            // nstr is the last copy's index. For example, i_kop 3 gives nstr 2, so only copies 0
            // and 1 are followed by a separator.
            nstr = i_kop - 1;
            for (int i = 0; i < i_kop; i++)
            {
                this.i = i;
                if (b_start > 0 && this.i == 0)
                {
                    NowaStrona();
                    PartAdd(true);
                }

                A81();
                TOrder = Tabl(7);
                TKumul = Tabl(0);
                SqlSorti("t", TOrder, TKumul);
                A83();
                if (this.i != nstr)
                {
                    orgkop = "KOPIA";
                    poz_y = GetPosY();
                    // The move is 147 - poz_y + 5, so poz_y 100 moves down 52.
                    if (poz_y < 147 && TKlient[38] == "O")
                    {
                        Draw("STR", "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -", "Arial", 12, 2, 0, 0, 0, 5, 145, 0);
                        LineMove(1, 147 - poz_y + 5);
                        pol_str = true;
                        A91();
                    }
                    else
                    {
                        // Otherwise the next copy starts a fresh page with raport_dy reset.
                        pol_str = false;
                        raport_dy = 0;
                        NowaStrona();
                        PartAdd();
                    }
                }
            }

            FormatDot("p03|p04", 3, -2);
        }
    }
}
