/*
 * Handles one record per call, starting a new group whenever the leading characters of field 13
 * change and summing fields 6 and 8 within each group.
 */
namespace QualaTro.Report.F1.FiWezwanie
{
    using QualaTro.Algor;

    public partial class WEZWFAKTODS : ReportBase
    {
        public void A01()
        {
            // The key is 45 or 55 characters per sort_com; any other value keeps the previous key.
            if (sort_com == 1) kontr_new = Substring(t1[13], 0, 45);
            if (sort_com == 2) kontr_new = Substring(t1[13], 0, 55);

            if (kontr_new != kontr_old)
            {
                kontr_old = kontr_new;
                lp = 0;
                kw_fak = 0.0M;
                kw_ods = 0.0M;

                Kont = t1[1];
                NR = Tabl(Replace(rodz_nr, "#", ToString(nr_noty)));
                c_kontr = ToString(lp_kontr);
                b = 1;

                // Only the first group sets header and footer; later ones call NowaStronaF.
                if (lp_kontr > 0)
                    NowaStronaF();
                else
                {
                    Header(raportShort, 91);
                    Footer(raportShort, 92);
                }
                PartAdd();
                // Incremented after use, so the first group gets the starting number.
                nr_noty += 1;
                lp_kontr += 1;
                b = 0;
            }

            lp += 1;

            DruY("p01", lp, t1[2], t1[3], t1[4], t1[5], t1[6], t1[7], t1[8]);
            kw_fak += t1[6];
            kw_ods += t1[8];
        }
    }
}
