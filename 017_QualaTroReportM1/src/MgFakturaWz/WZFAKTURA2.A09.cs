/*
 * Prints the report once per copy, with the count taken from TKlient[27]. The first pass is
 * labelled "ORYGINAŁ" and every later pass "KOPIA". Between copies, the next copy goes under a
 * dashed line on the same sheet or onto a new page. After all copies, amount columns are formatted
 * and the "Indeks obcy" column is hidden unless indobcy was set.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaWz
{
    public partial class WZFAKTURA2 : ReportBase
    {
       public void A09()
        {
            VELSAVIK_id = 0;
            // The id comes from t_velsavik9[0] in the multi panel, otherwise from SR01VELSAVIK.id
            // if present.
            if (panelNameMulti == "SR01VELSAVIKMulti") SaveView(":VELSAVIK_id", t_velsavik9[0]);
            else if (IsVar("SR01VELSAVIK.id")) SaveView(":VELSAVIK_id",GetVar("SR01VELSAVIK.id"));
            A90();
            AlgDruk = 44;
            PartAdd();
            orgkop = "ORYGINAŁ";
            Header("WZFAKTURA2", 91);
            i_kop = TKlient[27];
            // nstr indexes the last copy, which gets no break. With i_kop 3, breaks follow copies
            // 0 and 1. With i_kop 0 or less, nothing prints.
            nstr = i_kop - 1;
            waga = 0.0M;
            indobcy = 0;

            for (var i = 0; i<i_kop; i++)
            {
                ii = i;
                // Only the first copy can start a fresh page, and only when b_start is positive.
                if (b_start > 0 && (i == 0))
                {
                    NowaStrona();
                    PartAdd(true);
                }

                A81();

                TOrder = Tabl(7); // Formatowanie siatki, elementy
                TKumul = Tabl(0);

                SqlSorti("t", TOrder, TKumul);
                A83();

                if (i != nstr)
                {
                    orgkop = "KOPIA";
                    poz_y = GetPosY();
                    if ((poz_y < 142) && (TKlient[29] == "O"))
                    {
                        Draw("STR", "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -", "Arial", 12, 2, 0, 0, 0, 5, 145, 0);
                        // This moves down to y 147. For example, poz_y 100 moves 47.
                        LineMove(1, (142 - poz_y + 5));
                        pol_str = true;
                        A91();
                    }
                    else
                    {
                        pol_str = false;
                        NowaStrona();
                        PartAdd();
                    }
                }
            }
            FormatDot("p03|P03|p04", 5, -2); // Usuwa podwojną kropkę kwoty
            A72(); // Elementy do wydruku elementy dodatkowe
            // indobcy is reset to 0 before the loop, so a value of 0 here means nothing during
            // printing changed it.
            if (indobcy == 0)
            {
                ColumnHide("p02,P02", "Indeks obcy", false);
            }
        }
    }
} 
