/*
 * Prints the WZFAKTURA report once per requested copy: it picks the VELSAVIK view parameter, sets
 * up the header and column visibility, then loops over copies, rendering each and separating it
 * from the next. The first pass is labelled "ORYGINAŁ" and every later one "KOPIA".
 */
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Dynamic;

namespace QualaTro.Report.M1.MgFakturaWz
{
    public partial class WZFAKTURA : Eden.Algor.ReportBase
    {

        public void A09()
        {
            this.VELSAVIK_id = 0;

            // The multi-select panel takes precedence over the single SR01VELSAVIK.id variable; if
            // neither applies, no view parameter is saved.
            if (this.panelNameMulti == "SR01VELSAVIKMulti")
                this.SaveView(":VELSAVIK_id", this.t_velsavik9[0]);
            else if (IsVar("SR01VELSAVIK.id"))
                this.SaveView(":VELSAVIK_id", GetVar("SR01VELSAVIK.id"));


                A90(); // inicjowanie tablicy wystąp

            this.AlgDruk = 44;

            PartAdd();

            this.orgkop = "ORYGINAŁ";

//               Wstawianie nowej strony - - - - - - - - - - - -

               Header("WZFAKTURA", 91);

            this.i_kop = this.TKlient[27];
            // nstr is the index of the last copy, so a count of 2 gives nstr = 1.
            this.nstr = this.i_kop - 1;

//           Ukrywanie kolumn - - - - - - - - - - - - - - - - -

            this.indobcy = 0;

            this.ColumnHide("p06,p07,P06,P07", "Cena magazynowa", false);
            this.ColumnHide("p08,P08", "Nr seryjny", true);
            this.ColumnHide("p09,P09", "Kod kreskowy", true);

            this.waga = 0m;


            for (int j = 0; j < this.i_kop; j++)
            {

                this.ii = j;

                // Only the first pass can break to a new page, and only when b_start is positive.
                if (this.b_start > 0 && j == 0)
                {
                    NowaStrona();
                    PartAdd(true);
                }

                A81(); // wyswietlam naglowek
                this.TOrder = this.Tabl(7);
                this.TKumul = this.Tabl(0);

                SqlSorti("t", TOrder, TKumul);

                A83();

                // The last copy ends the loop without a separator or trailing page, so a count of
                // 1 prints only the original.
                if (j == this.nstr )
                    continue;

                this.orgkop = "KOPIA";

                this.poz_y = GetPosY();

                // A copy goes on the same sheet, below a dashed cut line, only while the cursor is
                // above 147 and TKlient[29] is "O". Otherwise it starts a new page.
                if (poz_y < 147 && (TKlient[29] == "O"))
                {
                    Draw("STR", "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -", "Arial", 12, 2, 0, 0, 0, 5, 145, 0);
                    LineMove(1, 147 - poz_y + 5);
                    this.pol_str = true;
                    A91();
                }
                else
                {
                    this.pol_str = false;
                    NowaStrona();
                    PartAdd();
                }
            }

            FormatDot("p03|P03|p04", 5, -2);


            // indobcy is reset to 0 before the loop, so the column stays hidden unless something
            // during rendering sets it.
            if (indobcy == 0)
                this.ColumnHide("p02,P02", "Indeks obcy", false);

        }
    }
}
