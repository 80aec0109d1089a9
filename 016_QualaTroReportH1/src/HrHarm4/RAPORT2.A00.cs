/*
 * Asks the user to pick a position from a combo list built by SQL, and asks whether statistics
 * should be printed. It then fills the p01C table and runs SqlSorti on "t". The statistics answer
 * decides the size of p01C and whether SqlSorti gets the extra argument 11. Closing DruP lines are
 * printed only when statistics were declined.
 */
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using System.Linq;
using System.Linq.Expressions;

namespace QualaTro.Report.H1.HrHarm4
{
    public partial class RAPORT2 : QualaTro.Algor.ReportBase
    {
        /// <summary>
        /// Holds the statistics answer: false unless the user's reply code is 6.
        /// </summary>
        private dynamic statys;
        public void A00()
        {
            data = ReadCombo("CBHR06OKRES");
            grupa_st = ReadCombo("CBHR06BRYG");
            grupa_st = "";
            // Each ka_brygady_poz row takes its own position, or, when that is null, the position
            // of its contract's latest engagement by d_angazu. Rows are grouped into distinct
            // id/name pairs, with v as the value and k as the label.
            sel = @"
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
            id_ka_stanowiska = MyInputBox("ComboBox", "Wybierz stanowisko", "", sel);
            // A cancelled dialog becomes 0 before the ToInt conversion below.
            if (((ToString(id_ka_stanowiska) == "Cancel")))
            {
                id_ka_stanowiska = 0;
            }
            id_ka_stanowiska = ToInt(id_ka_stanowiska);
            statys = false;
            k = ShowM("Czy drukować statystyke", "Harmonogramy BZ", 4);
            if (((k == 6)))
            {
                statys = true;
            }
            nag = false;
            ods = false;
            RunAlgor(raportShort, 89);
            tytul = " ";
            w = "";
            g = "180;255;180";
            r = "255;180;180";
            n = "230;230;230";
            // Starts with three entries and appends 28 in the loop plus one after it, so index 31
            // exists when it is set below.
            p01C = Tabl(w, w, w);
            for (var i = 1; (i <= 28); i++)
            {
                p01C = TablAdd(p01C, w);
            }
            p01C = TablAdd(p01C, w);
            start1 = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            TOrder = Tabl(0, 2);
            TKumul = Tabl(6, 0);
            if (statys)
            {
                // Eleven more entries make index 41 reachable.
                p01C = TablAdd(p01C, w, w, w, w, w, w, w, w, w, w, w);
                p01C[2] = n;
                p01C[31] = n;
                p01C[41] = n;
                SqlSorti("t", TOrder, TKumul, 11);
                // Returning here skips the DruP lines, so they print only in the no-statistics
                // branch.
                return;
            }
            else
            {
                p01C[2] = n;
                p01C[31] = n;
                SqlSorti("t", TOrder, TKumul);
            }
            DruP("k02");
            DruP("k02");
            DruP("k02");
            DruP("k02");
            DruP("k02", "....................", ".......................", ".....................");
            DruP("k02", "Kadry", "Kierownik", "Zatwierdził");
        }
    }
}
