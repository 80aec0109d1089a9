/*
 * Closes one account's section of the report by printing its trailer rows, adding its amounts into
 * the running totals and resetting the per-account accumulators. The caller must have filled ko_f,
 * ko_z, ko_o and lp_3 for the current account, and t2[0] and naz_kon must identify it. The amounts
 * go into the ra_ totals and also into either the N_ or the Z_ totals.
 */
namespace QualaTro.Report.F1.RozPln
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Data;
    using global::System.Diagnostics;
    using global::System.Dynamic;
    using global::System.Globalization;
    using global::System.Linq;
    using global::System.Runtime.CompilerServices;
    using global::System.Text;
    using global::System.Text.RegularExpressions;
    using global::QualaTro.Algor;
    
    public partial class RNALKONTO : ReportBase
    {
        public void A03()
        {
            // The last-payment row is printed only for firms SLA and DEM.
            if (idfirm == "SLA" || idfirm == "DEM")
            {
                var zap = Tabl("", "", "", "", 0m);
                zap = DTVTabl("ZAPL", Trim(t2[0]));
                if (TablCount(zap) > 0)
                {
                    // The row is printed only if the ZAPL row returned has zap[2] equal to the
                    // trimmed key; zap[3] is formatted as a date and zap[4] is shown as the
                    // amount.
                    if (Trim(t2[0]) == zap[2])
                    {
                        DruP("p10", "", "Ostatnia zapłata", "", Format(ToString(zap[3]), "yyyy.MM.dd"), "", zap[4], "", "", "", "", "", "", "", "");
                    }
                }
            }

            fl_nag = false;

            LineMove(-1, "p19");
            DruP("p19", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            ra_f = ra_f + ko_f;
            ra_z = ra_z + ko_z;
            ra_o = ra_o + ko_o;
            // Only the excess side grows: with ko_f 100 and ko_z 30, sko_f rises by 70. When the
            // two are equal, sko_z gets zero added.
            if (ko_f > ko_z)
            {
                sko_f = sko_f + ko_f - ko_z;
            }
            else
            {
                sko_z = sko_z + ko_z - ko_f;
            }

            // Any n_z value other than "N" goes to the Z_ totals.
            if (n_z == "N")
            {
                N_ra_f = N_ra_f + ko_f;
                N_ra_z = N_ra_z + ko_z;
                N_ra_o = N_ra_o + ko_o;
                if (ko_f > ko_z)
                {
                    N_sko_f = N_sko_f + ko_f - ko_z;
                }
                else
                {
                    N_sko_z = N_sko_z + ko_z - ko_f;
                }
            }
            else
            {
                Z_ra_f = Z_ra_f + ko_f;
                Z_ra_z = Z_ra_z + ko_z;
                Z_ra_o = Z_ra_o + ko_o;
                if (ko_f > ko_z)
                {
                    Z_sko_f = Z_sko_f + ko_f - ko_z;
                }
                else
                {
                    Z_sko_z = Z_sko_z + ko_z - ko_f;
                }
            }

            // The Razem and Saldo rows are printed only when the account has more than one line.
            if (lp_3 > 1)
            {
                // The loop runs two passes, and il_linii keeps the second pass's result for the
                // check after the loop.
                for (int p = 0; p < 2; ++p)
                {
                    AutoMin(p);
                    il_linii = DruY("p03", t2[0], null, null, naz_kon, null, null, null, null, null, "Razem", ko_f, ko_z, null, ko_o);

                    if (ko_f > ko_z)
                    {
                        if (il_linii > 0)
                        {
                            LineMove(-1, "p03");
                        }
                        LineMove(-1, 1);
                        DruP("p03", "", "", "", "", "", "", "", "", "", "Saldo", ko_f - ko_z, "", "", "");
                    }
                    else if (ko_f < ko_z)
                    {
                        if (il_linii > 0)
                        {
                            LineMove(-1, "p03");
                        }
                        LineMove(-1, 1);
                        DruP("p03", "", "", "", "", "", "", "", "", "", "Saldo", "", ko_z - ko_f, "", "");
                    }
                }

                if (il_linii > 0)
                {
                    LineMove(1, 1);
                }
            }

            LineMove(-1, "p20");
            DruP("p20", "", "", "", "", "", "", "", "", "", "", "", "", "", "");

            // These are zeroed so the next account starts from nothing, and lp_4 counts the
            // accounts closed so far.
            lp_3 = 0;
            ko_f = 0.00m;
            ko_z = 0.00m;
            ko_o = 0.00m;

            lp_4 = lp_4 + 1;
        }
    }
}
