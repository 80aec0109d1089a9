/*
 * Closes one group of rows: adds kw_f, kw_z and kw_o into the ko_ totals, adds the group's
 * one-sided difference to skw_ and to the N_ or Z_ totals, optionally prints summary rows, then
 * clears the group values for the next group.
 */
using QualaTro;
using QualaTro.Algor;
namespace QualaTro.Report.F1.RozPln
{
    public partial class RNALKONTO: ReportBase
    {
        public  void A02()
        {
            ko_f = ko_f + kw_f;
            ko_z = ko_z + kw_z;
            ko_o = ko_o + kw_o;
		
            // Only the larger side gains the difference, e.g. kw_f 5 and kw_z 3 add 2 to skw_f;
            // equal values add zero to skw_z.
            if (kw_f > kw_z)
            {
                skw_f = skw_f + kw_f - kw_z;
            }
            else
            {
                skw_z = skw_z + kw_z - kw_f;
            }

            
            // Any n_z other than "N", null included, goes to the Z_ totals.
            if (n_z == "N")
            {
                if (kw_f > kw_z)
                {
                    N_skw_f = N_skw_f + kw_f - kw_z;
                }
                else
                {
                    N_skw_z = N_skw_z + kw_z - kw_f;
                }
                
            }
            else
            { 
                if (kw_f > kw_z)
                {
                Z_skw_f = Z_skw_f + kw_f - kw_z;
                }
                else
                {
                    Z_skw_z = Z_skw_z + kw_z - kw_f;
                }


            }

            // b is nonzero only when lp_2z is positive and lp_2f is nonzero.
            b = (lp_2z > 0 ? lp_2f : 0);
            if (b != 0)
            {
                for (int i = 0; i < 2; i++)
                {
                    AutoMin(i);
                    if (lp_2z > 1)
                    {
                       DruP("p02",  "",  "",  "",  "",  "",  "",  "",  "","","Razem", kw_f, kw_z, "", kw_o);   
                    }
                    // A "Saldo" row goes in the larger side's column; equal values print no
                    // "Saldo" row.
                    if (kw_f > kw_z)
                    {
                        DruP("p02", "", "", "", "", "", "", "", "", "", "Saldo", (kw_f - kw_z), "", "", "");
                    }
                    else
                    {
                        if (kw_f < kw_z)
                        {
                            DruP("p02", "", "", "", "", "", "", "", "", "", "Saldo", "", (kw_z - kw_f), "", "");
                        }
                    }
                }
            }
            // The reset must stay after printing, which reads kw_f, kw_z and kw_o.
            lp_2 = 0;
            kw_f = 0m; kw_z = 0m;
            kw_o = 0m;
            // Flipping colp makes p_1 alternate between "p01" and "p11" on each call.
            colp = !colp;
            p_1 = (colp ? "p01" : "p11");
            lp_3 = lp_3 + 1;
        }
    }
}
