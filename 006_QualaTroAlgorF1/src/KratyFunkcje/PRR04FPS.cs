/*
 * Sends selected record ids back from package completion to realization after confirmation,
 * calling kraty.pa_kompletacja_kas per id, showing any returned messages together, then refreshing
 * related grids.
 */
using QualaTro.Algor.F1;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR04FPS : AlgorBase
    {
        public void A00()
        {
            one_row = false; T = ReadField("id"); kom = "";

            st = GridSelRow();

            // With no grid selection, falls back to the current record's id, and one_row limits
            // later refreshes to that id.
            if(IsEmpty(st)) { st = ToString(T[0]); one_row = true; }

            // Continues only when an id string exists and ShowM returns 6.
            if (!(!IsEmpty(st) && (k = ShowM("Czy chcesz powrócić ze Skompletowania paczki do Realizacji?", "Kraty", 4, 1)) == 6))
                return;

            ID = SplitToTabl(st, ",");

            foreach (var idd in ID)
            {
                SqlSetCommand(" SELECT kraty.pa_kompletacja_kas(:idd::bigint); ");
                SqlAddParameter("idd", idd);
                SqlOpenQuery();
                ST = ReadSelect();
                // Non-empty results are appended, each on a new line.
                if (ST[0] != "")
                    kom = kom + "\n" + ST[0];
            }

            if (kom != "")
                ShowM(kom, "Kraty", 0, 2); 
           
            if (one_row)
            { GridRefresh("PRR04", T[0]); GridRefresh("PACZKI2POZ", T[0]); }
            else { GridRefresh("PRR04"); GridRefresh("PACZKI2POZ"); };

            GridRefreshMyForm("PRR04DOWRW");
            GridRefreshMyForm("PRR04DOWRWPOZ");
            GridRefreshMyForm("PRR04VELSAVIK");
            GridRefreshMyForm("PRR04DOWPOZ");
        }
    }
}
