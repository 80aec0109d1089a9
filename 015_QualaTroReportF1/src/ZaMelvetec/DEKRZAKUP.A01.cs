/*
 * Prints one "p01" row per call and adds t[3] to one of four running totals, chosen by t[11] and
 * whether t[1] is empty.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class DEKRZAKUP : ReportBase
    {
        public void A01()
        {
            // While fl is true, each row's t[6] and t[7] replace sd and ndowo; fl is cleared only
            // in the WPK branch.
            if (fl)
            {
                sd = t[6];
                ndowo = t[7];
            }
            DruY("p01", t[0], t[1], t[2], t[3], t[4], t[6], t[7]);
            if (!t[11])
            {
                if (!IsEmpty(t[1]))
                    sumawn += t[3];
                else
                    sumama += t[3];
            }
            else
            {
                if (!IsEmpty(t[1]))
                    sumawnpozbil += t[3];
                else
                    sumamapozbil += t[3];
            }
            // For WPK, the header line is drawn once, from the first row's values.
            if (fl && idfirm == "WPK")
            {
                Draw("STR", sd + " " + ndowo + "/" + ToString(T1[1]) + "/" + ToString(T1[2]), "Verdana", 10, 1, 0, 0, 0, 200, 21, 0, 1);
                fl = false;
            }
        }
    }
}
