/*
 * After the user answers Yes to the ShowM prompt, passes the master row's id to
 * kraty.plan_prod_storno, then refreshes the PRP14P and PRP14 grids.
 */
using System.Windows.Forms;
using Npgsql;
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class BPRP14PS : AlgorBase
    {
        public void A00()
        {
            k = ShowM("Czy chcesz zestornować orginalny zapis ofety?", 
                        "Kraty", 4, 1);
            if (k == (int)DialogResult.Yes)
            {
                T = (object[])ReadFieldMaster("id");
                SqlSetCommand("SELECT kraty.plan_prod_storno(:_id_kro_zlec::bigint)");
                SqlAddParameterT<long>("_id_kro_zlec", T[0]);
                SqlOpenDml();
                // Both grids are refreshed after the DML call so they show the rows changed by the
                // storno function.
                GridRefresh("PRP14P");
                GridRefresh("PRP14");
            }
        }
    }
}
