/*
 * Generates a month's standard calendar entries from weekly work codes for the year and month in
 * rokKal and mcKal. A00 returns early for an archived month and otherwise asks for confirmation.
 * It can delete the month's existing ka_kalendarze rows within the branch filter, then calls
 * kadry.gener_stand_h and runs place.kalendarze_update2 on each row of that month.
 */
namespace QualaTro.Algor.P1.Harmonogramy
{
    public class BHH06 : AlgorBase
    {
        public void A00()
        {
            p = (0);
            z = (0);

            r = rokKal;
            m = mcKal;

            // RMKalArchiw decides whether the month is archived; if so, nothing is generated and
            // A00 returns before the final PanelFind call.
            TN = RMKalArchiw("P1", r, m);
            if (TN)
            {
                ShowM(@"W archiwalnych miesiącach nie można generować standardów kalendarzy", "Kadry", 0, 2);
                return;
            }

            SqlSetCommand(@" SELECT :rokKal, :mcKal, lpad(:mcKal::text,2,'0')");
            SqlOpenQuery(1);
            // Only column 0, the year, is used in the prompt below.
            TRokMc = ReadSelect(1);

            SqlSetCommand(@"SELECT iksys.miesiace_male(:mcKal::int2)");
            SqlOpenQuery(3);
            Z = ReadSelect(3);

            y = ShowM(@"Czy przepisać kody pracy w tygodniu do standardów kalendarzy na " + "\n " + ToString(Z[0]) + " " + ToString(TRokMc[0]) + " ?", "Kadry", 4, 1);
            if (y == 6)
            {

                SqlSetCommand(@" SELECT rok FROM ka_dkalen WHERE rok = :rokKal and where_oddzial(oddzial::text,oddzial()::text)");
                SqlOpenQuery(2);
                TOp = ReadSelect(2);
                // An empty result only produces a warning; generation still continues.
                if (!IsSelect)
                {
                    ShowM(@"Brak pozycji do wygenerowania standardów kalendarzy - nastąpi próba przepisania z poprzedniego roku ", "Kadry", 0, 0);
                }
                SqlSetCommand(@"SELECT count(*) FROM ka_kalendarze WHERE rok=:rokKal AND mc=:mcKal and where_oddzial(oddzial::text,oddzial()::text)");
                SqlOpenQuery(4);
                PL = ReadSelect(4);
                if ((PL[0] > 0))
                {
                    y = ShowM(@"Czy nadpisać wcześniej wygenerowane standardy (" + ToString(PL[0]) + ") ?", "Kadry", 4, 2);
                    // Declining the overwrite skips only the delete; generation below still runs.
                    if (y == 6)
                    {
                        SqlSetCommand(@" DELETE FROM ka_kalendarze WHERE rok=:_rok AND mc=:_mc and where_oddzial(oddzial::text,oddzial()::text)");
                        SqlAddParameter("_rok", rokKal);
                        SqlAddParameter("_mc", mcKal);
                        SqlOpenDml();
                    }
                }

                ProgressStart();

                // Uses r and m, which were copied from rokKal and mcKal at the start.
                SqlSetCommand(@" SELECT kadry.gener_stand_h(:_rok::int2,:_mc::int2)");
                SqlAddParameter("_rok", r);
                SqlAddParameter("_mc", m);

                SqlOpenDml();

                // Calls the update once per ka_kalendarze row of the month within the branch
                // filter, so it must follow generation to reach the new rows.
                SqlSetCommand(@" SELECT place.kalendarze_update2(rok, mc, id) FROM ka_kalendarze WHERE rok=:_rok::int2 AND mc=:_mc::int2  and where_oddzial(oddzial::text,oddzial()::text)");
                SqlAddParameter("_rok", rokKal);
                SqlAddParameter("_mc", mcKal);


                SqlOpenDml();


                ProgressStop();


                ShowM(@"Przepisanie zakończone ", "Kadry", 0);


            }


            // Runs whether or not the user confirmed, but not for an archived month.
            b = PanelFind("HR03");
        }

    }

}
