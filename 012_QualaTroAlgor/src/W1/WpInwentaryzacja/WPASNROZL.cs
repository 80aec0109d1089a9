

/*
 * Checks that the selected record's inventory group is not closed, asks for confirmation, then
 * settles its inventory sheets through a database function using the group and inventory date,
 * shows the function's result text, and refreshes the dependent views.
 */
namespace QualaTro.Algor.W1.WpInwentaryzacja
{
    public class WPASNROZL : AlgorBase
    {
        public void A00()
        {
            il = RecCount();
            if ( il > 0) 
            {
                // Index order follows this field list, so TGr[6] is the group id, TGr[1] the group
                // and TGr[2] the inventory date.
                TGr = ReadField("id","grupa","d_inw","id_wp_rejestry","id_wp_osoby","id_wp_miejsca","id_wp_grupy_inw");
                SqlSetCommand("select coalesce(zakonczona,false) FROM wp_grupy_inw where id=:id");
                SqlAddParameter("id",TGr[6]);
                SqlOpenQuery();
                T = ReadSelect();
                // The coalesce makes a null flag read as false, so the group counts as open.
                if (T[0])
                {
                   ShowM("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona", "Komunikat", 0, 2);
                   return;
                }
                else
                k = ShowM(@" Czy rozliczyć arkusze spisowe dla grupy " + TGr[1], "Wyposażenie", 4, 1);
                // Only reply code 6 runs the settlement.
                if (k == 6)
                {
SqlSetCommand(@" SELECT wyp.wp_asn_rozliczenie(:gr::VARCHAR,:dat::date) ");
SqlAddParameter("gr",TGr[1]);
SqlAddParameter("dat",TGr[2]);
SqlOpenQuery();
TWynik = ReadSelect();
ShowM(TWynik[0],"Wyposażenie",0,0);

 // The counters and form are refreshed as well, since the settlement can change their data.
 GridRefresh("WI02SPEC");
 RefreshCounters("WI02SPEC");
 GridRefreshForm("Wyposażenie", "WI03");
                }
            }
            
        }
    }
}
