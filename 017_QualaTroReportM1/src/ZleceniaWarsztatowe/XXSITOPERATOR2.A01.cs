/*
 * Handles one row t: unless syntet is true, prints it, then adds t[7] and t[9] to two totals each.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZleceniaWarsztatowe
{
    public partial class XXSITOPERATOR2 : ReportBase
    {



        public void A01()
        {


            if (syntet == false)
            {
                // When t[0] differs from the previous row's, a line with t[0] and t[1] is printed
                // first.
                if (nr_prac != t[0])
                {
                    DruP("p01", t[0], t[1], "", "", "", "", "", "", "", "", "", "");

                }
                DruP("p01", t[0], t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9]);
            }
            // Saved after printing, so the next row compares against this one.
            nr_prac = t[0];
            nazwisko = t[1];
            //suma par cat 1 i 2
            s_ilosc1+=t[7];
            s_ilosc2+=t[7];
            s_wart1+=t[9];
            s_wart2+=t[9];

            

        }

    }



}
