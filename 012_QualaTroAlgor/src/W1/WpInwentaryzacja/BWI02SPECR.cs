/*
 * Renumbers an inventory sheet's positions after the user confirms, unless the sheet's master
 * group is marked finished.
 */
namespace QualaTro.Algor.W1.WpInwentaryzacja
{
    public class BWI02SPECR: AlgorBase
    {
        public void A00 ()
        {
            GR = ReadField(new string[] { "id_wp_arkusze_inw" });

            // With no sheet selected, nothing is checked or changed.
            if (IsEmpty(GR[0])) return;

            T1 = ReadFieldMaster(new string[] { "id_wp_grupy_inw" });
            // coalesce turns a null zakonczona into false, so the group counts as open.
            SqlSetCommand("select coalesce(zakonczona,false) FROM wp_grupy_inw where id=:id", 0);
            SqlAddParameter("id", T1[0]);
            SqlOpenQuery(0, null);
            T = ReadSelect(0);
            if (T[0])
            {
                ShowM("Wybrana grupa jest zablokowana - Inwentaryzacja zakończona", "Komunikat", 0, 2);
                return;
            }

            k = ShowM("Czy zrenumerować  pozycje arkusza ?", "Komunikat", 4, 1);
            // Only answer code 6 runs the renumbering.
            if (k == 6)
            {
                // row_number over lporz closes gaps while keeping order, so lporz 3, 7 and 10
                // become 1, 2 and 3.
                s1 = @"
                        update  wp_arkusze_inw_poz  set lporz=x.lp from (
                    select row_number() over  (partition by null order by lporz) as lp,id 
                    from  wp_arkusze_inw_poz  where id_wp_arkusze_inw =:_id order by lporz
                    ) x where x.id= wp_arkusze_inw_poz.id
                    ";
                SqlSetCommand(s1);
                SqlAddParameter("_id", GR[0]);
                SqlOpenDml();
                // Reload the grid so it shows the new numbers.
                GridRefresh("WI02SPEC");
            }
        }

        public BWI02SPECR() : base()
        {
        }
    }
}
