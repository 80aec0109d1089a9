/*
 * Gets report parameters from two combos and a position picker, then prepares formatting and runs
 * the sorted report. A00 fills shared fields (data, id_ka_stanowiska, colour strings, the p01C row
 * template, TOrder, TKumul) before it calls RunAlgor, Header, Footer and SqlSorti.
 */
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.H1.HrHarm4
{
    public partial class RAPORT1 : QualaTro.Algor.ReportBase
    {
        public void A00()
        {
            data = ReadCombo("CBHR06OKRES");
            grupa_st = ReadCombo("CBHR06BRYG");
            grupa_st = "";

            // The query lists each position once. It uses the brigade item's own position, or the
            // position from the contract's latest engagement by d_angazu. Rows are sorted by name
            // and give v as the value and k as the label.
            sel =
                  @"
                      select x.id_ka_stanowiska as v, s.nazwa as k
                      from ( select coalesce(bp.id_ka_stanowiska,( select id_ka_stanowiska
                                                                   from ka_angaze an
                                                                   left join ka_stanowiska st on st.id=an.id_ka_stanowiska
                                                                   where an.id_ka_umowy=bp.id_ka_umowy
                                                                   order by id_ka_umowy,d_angazu desc
                                                                   limit 1
                                                                  )
                                            ) as id_ka_stanowiska
                              from ka_brygady_poz bp
                           ) x
                      left join ka_stanowiska s on s.id=x.id_ka_stanowiska
                      group by x.id_ka_stanowiska,s.nazwa
                      order by s.nazwa
                ";
            id_ka_stanowiska = MyInputBox("ComboBox", @"Wybierz stanowisko","", sel);
            // Cancel is mapped to 0 before the integer conversion below.
            if (ToString(id_ka_stanowiska) == "Cancel")
                id_ka_stanowiska = 0;
            id_ka_stanowiska = ToInt(id_ka_stanowiska);
            ods = false;
            RunAlgor(raportShort,89);

            tytul = " ";
            w = "";
            // Colour strings are semicolon-separated RGB triplets.
            g = "180;255;180";
            r = "255;180;180";
            n = "230;230;230";
            // The template holds 3 + 28 + 1 = 32 empty cells. The writes to indices 2 and 31 below
            // depend on this length.
            p01C = Tabl(w, w, w);
            for (int i = 1; i <= 28; i++)
            {
               p01C = TablAdd (p01C, w);
            }
            p01C = TablAdd (p01C, w);
            start1 = true;
            ile = 0;
            RunAlgor(raportShort,90);
            Header (raportShort,91);
            Footer (raportShort,92);
            TOrder = Tabl(0, 4, 6, 8, 9);
            TKumul = Tabl(16, 6, 0);
            // Cells 2 and 31 of the template get the grey colour n.
            p01C[2] = n;
            p01C[31] = n;
            SqlSorti ("t", TOrder, TKumul);
        }    // RAPORT1.A00()
    }    // class RAPORT1
}    // namespace QualaTro.Report.H1.HrHarm4
