/*
 * Closes one dzial group: adds its ldz totals into the lfi totals, prints its summary row, then
 * clears the group accumulators for the next group.
 */
using QualaTro.Algor;

namespace QualaTro.Report.B1.BudzetObiekt1
{
    public partial class BUDZETOBIEKT3: ReportBase
    {
      public void A03()
            {


                // This must run before the ldz fields are zeroed below.
                lfi_pm += ldz_pm;
                lfi_bm += ldz_bm;


                z1 = ndz_pm + ndz_bm;
                z2 = bdz_pm + bdz_bm;
                z3 = ldz_pm + ldz_bm;

                // With no ndz or ldz bm amounts, only the combined p32 row prints. Otherwise two
                // p31 rows first split pm from bm.
                if (ndz_bm == 0m && ldz_bm == 0m)
                {
                    DruP("p32", dzial, "", dzial_nazwa, plan_dz, z1, z2, z3);
                    
                }
                else
                {
                    DruP("p31", "", "", "Poprzednie etapy", "", ndz_pm, bdz_pm, ldz_pm);
                    DruP("p31", "", "", "Bieżący etap  " + _etap, "", ndz_bm, bdz_bm, ldz_bm);

                    DruP("p32", dzial, "", dzial_nazwa, plan_dz, z1, z2, z3);
                }
                ndz_pm = 0m;
                ndz_bm = 0m;
                bdz_pm = 0m;
                bdz_bm = 0m;
                ldz_pm = 0m;
                ldz_bm = 0m;
                plan_dz = 0m;
            }

    }
}
