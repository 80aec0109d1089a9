/*
 * Runs the server function kadry.przepisz_kod for a chosen year after user confirmation. The year
 * comes from the panel's toolbar, or from rokKal when that reads as 0. The call happens only when
 * ka_dkalen has rows for that year but none for the next year within the current branch filter.
 */
using System.Runtime.CompilerServices;


    namespace QualaTro.Algor.P1.Harmonogramy
    {
        public class BHS14P: AlgorBase
        {
        public void A00()
        {
             // The panel name picks the toolbar to read. Any panel other than HS14 reads from
             // HS14S.
             pn = PanelName();
             if (pn == "HS14")
                 x = ToInt(GetToolStripValue("HS14", "HS14_rok"));
             else
                 x = ToInt(GetToolStripValue("HS14S", "HS14S_rok"));
             if (ToString(x) == "0")
                 x = ToInt(rokKal);
             y = ShowM("Czy przepisać kody pracy w tygodniu z roku " + ToString(x) + " na rok " + ToString(x + 1) + " ?", "Kadry", 4, 1);
             // Only reply code 6 continues; any other reply ends the method without running a
             // query.
             if (y == 6)
             {
                SqlSetCommand(" SELECT rok FROM ka_dkalen WHERE rok = :_rok  and where_oddzial(oddzial::text,oddzial()::text) ");
                SqlAddParameterT<short>("_rok", x);
                SqlOpenQuery(1);		
			    TOp = ReadSelect(1);		
                // IsSelect reflects the ReadSelect just before it. Without source-year rows,
                // nothing is copied.
                if (IsSelect == false)
                {
                    ShowM("Brak pozycji do przepisania na następny rok w kodach pracy w tygodniu", "Kadry");
                    return;
                }
                SqlSetCommand(" SELECT rok FROM ka_dkalen WHERE rok = :rok1  and where_oddzial(oddzial::text,oddzial()::text)");
                SqlAddParameterT<short>("rok1", x + 1);
                SqlOpenQuery(2);		
			    TOp1 = ReadSelect(2);	
                // The copy runs only when year x+1 has no rows, so this method never adds to a
                // year that already has entries.
                if (IsSelect == false)
                {
                     ProgressStart();
                     SqlSetCommand(" SELECT kadry.przepisz_kod(:_rok::int2) ");
                        SqlAddParameterT<short>("_rok", x);
                    SqlOpenDml();
                    ProgressStop();
                    ShowM("Przepisanie kodów pracy w tygodniu na nowy rok zostało wykonane", "Kadry", 0, 0);
                }
                else ShowM("Przepisanie kodów pracy w tygodniu nie zostało wykonane - na nowym roku są już zapisy", "Kadry", 0, 2);
            }
        }
        }
    }
