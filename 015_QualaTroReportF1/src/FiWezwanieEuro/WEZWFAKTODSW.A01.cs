/*
 * Prints one input row t1 of a report grouped by a key cut from t1[13], where each new key opens a
 * new section. On a key change the row counter and four running sums are reset, section fields are
 * set, and a page or header/footer plus a part are started. Every row is then printed with line
 * p01 and its amounts are added to the section sums.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.FiWezwanieEuro
{
    public partial class WEZWFAKTODSW : ReportBase
    {
        public void A01()
        {
            // When sort_com is neither 1 nor 2, kontr_new keeps its previous value, so no new
            // section opens.
            if ((bool) ((sort_com == 1)))
            {
                kontr_new = (object) (Substring(t1[13], 0, 45));
            }
            if ((bool) ((sort_com == 2)))
            {
                kontr_new = (object) (Substring(t1[13], 0, 55));
            }
            if ((bool) (kontr_new != kontr_old))
            {
                kontr_old = kontr_new;
                lp = (object) 0;
                kw_fak = (object) 0m;
                kw_ods = (object) 0m;
                kw_fakw = (object) 0m;
                kw_odsw = (object) 0m;
                Kont = (object) (t1[1]);
                // NR uses nr_noty before it is raised below; for example, rodz_nr "N#" with
                // nr_noty 5 gives "N5".
                NR = (object) (Tabl(Replace(rodz_nr, "#", ToString(nr_noty))));
                c_kontr = (object) (ToString(lp_kontr));
                b = (object) (true);
                // While lp_kontr is 0, header 91 and footer 92 are set instead of starting a new
                // page with NowaStronaF.
                if ((bool) ((lp_kontr > 0)))
                {
                    NowaStronaF();
                }
                else
                {
                    Header(raportShort, 91);
                    Footer(raportShort, 92);
                }
                PartAdd();
                nr_noty = (object) ((nr_noty + 1));
                lp_kontr = (object) ((lp_kontr + 1));
                b = (object) (false);
                wal = (object) (t1[24]);
            }
            lp = (object) ((lp + 1));
            DruP("p01", lp, (t1[2]), (t1[3]), (t1[4]), (t1[5]), (t1[7]), (t1[6]), (t1[8]), (t1[17]), (t1[19]), (t1[20]), (t1[21]), (t1[22]), (t1[23]));
            // These sum columns 6, 8, 17 and 19 for the current section and restart at zero on
            // each key change.
            kw_fak = (object) ((kw_fak + t1[6]));
            kw_ods = (object) ((kw_ods + t1[8]));
            kw_fakw = (object) ((kw_fakw + t1[17]));
            kw_odsw = (object) ((kw_odsw + t1[19]));
        }
    }
}
