/*
 * Copies the shift calendar rows in ka_harmsla from one year to the next, within the where_oddzial
 * branch filter, once the user confirms. The source year comes from the HS04_rok toolbar field,
 * and the copy runs only when that year has rows and the following year has none.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Harmonogramy
{
	public class BHS04P: AlgorBase
	{
        public void A00()
        {
            x = ToInt(GetToolStripValue("HS04", "HS04_rok"));

            // A toolbar value of 0 means no year was chosen, so rokKal becomes the source year.
            if ((x.ToString()) == "0" )
                x = ToInt( rokKal );
         
            y = ShowM("Czy przepisać kalendarz zmianowy z roku " + (x.ToString()) + " na rok " + (x + 1) + " ?", "Kadry", 4, 1);
            // Any answer code other than 6 ends the method without touching the database.
            if ((y) == 6)
            {
                SqlSetCommand(" SELECT rok FROM ka_harmsla WHERE rok = :_rok and where_oddzial(oddzial::text,oddzial()::text) ");
                SqlAddParameterT<short>("_rok", x);
                SqlOpenQuery(1);
                TOp = ReadSelect(1);
                if (!(IsSelect))
                {
                    ShowM("Brak pozycji do przepisania na następny rok w kalendarzu zmianowym", "Kadry", 0, 2);
                    return;
                }
                // Rows already present in year x + 1 stop the copy, so it is only started for an
                // empty target year.
                SqlSetCommand(" SELECT rok FROM ka_harmsla WHERE rok = :rok1  and where_oddzial(oddzial::text,oddzial()::text)");
                SqlAddParameterT<short>("rok1", (x + 1));
                SqlOpenQuery(2);
                TOp1 = ReadSelect(2);
                if (!(IsSelect))
                {
                    ProgressStart();
                    // Only the source year is passed to the database function.
                    SqlSetCommand(" SELECT kadry.przepisz_kal(:_rok::int2) ");
                    SqlAddParameterT<short>("_rok", x);
                    SqlOpenDml();
                    ProgressStop();
                    ShowM("Przepisanie kalendarza zmianowego na nowy rok zostało wykonane", "Kadry", 0, 0);
                    return;
                }
                ShowM("Przepisanie kalendarza zmianowego nie zostało wykonane - na nowym roku są już zapisy w kalendarzu zmianowy", "Kadry", 0, 2);
            }
        }
    }
}
