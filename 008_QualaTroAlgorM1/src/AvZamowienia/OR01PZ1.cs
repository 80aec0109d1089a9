/*
 * Runs zam.zam_wlasne_pz_create for the id read from the OR01 panel, refreshes the OR01PZ1 and
 * OR01PZ2 grids, then sets which price column OR01PZ2 shows.
 */
namespace QualaTro.Algor.M1.AvZamowienia
{
    public class OR01PZ1 : AlgorBase
    {
        public void A01()
        {
            dynamic ft1 = ReadFieldPanel("OR01", "id", "id_ks_waluta");
            T = ft1;
            TName = Tabl("cena0");
            TName1 = Tabl("cena0w");


            SqlSetCommand(
              " SELECT zam.zam_wlasne_pz_create(:_id::text,0::int)", 0
            );  

            SqlAddParameterT<string>("_id", T[0]);

            SqlOpenDml();

            GridRefresh("OR01PZ1");
            GridRefresh("OR01PZ2");

            // When T[1] (id_ks_waluta) is empty, the hide flag is false for TName and true for
            // TName1; any value swaps the two flags.
            if (IsEmpty(T[1]))
            {
              HideColumnPanel("OR01PZ2",false,TName);
              HideColumnPanel("OR01PZ2",true,TName1);
            }
            else
            {
              HideColumnPanel("OR01PZ2",true,TName);
              HideColumnPanel("OR01PZ2",false,TName1);
            }
            GridRefresh("OR01" , T[0]);
        }
    }
}
