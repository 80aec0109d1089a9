/*
 * Copies the planned schedules into the BZ schedule table for the current calendar month (rokKal,
 * mcKal) through the database function kadry.harmpla_harmbza. A00 first refuses archived months
 * and asks the user to confirm. It then counts the rows that already exist for that month. The
 * overwrite flag and the pl4 value chosen by the dialogs are passed to the function inside a
 * progress bracket.
 */
namespace QualaTro.Algor.P1.Harmonogramy
{
    public class BHH05 : AlgorBase
    {
    public void A00()
    {
        r = rokKal;
        m = mcKal;
        // TN comes from RMKalArchiw for P1. When it is true the method shows a warning and exits
        // before any dialog or SQL runs.
        TN = RMKalArchiw("P1", r, m);
        if (TN) { ShowM("W archiwalnych miesiącach nie można przepisywać kalendarzy planowanych do BZ", "Kadry", 0, 2); return; }
        z = ShowM("Czy przepisać harmonogramy planowane do BZ na miesiącu \n "+ MiesiacRok(m,r)+" ?", "Kadry",4);
        if (z == 6) //TAK
        {
            int pl4 = 0;
            // Only firm "PEC" is asked this extra question. An answer of 6 gives pl4 = 2, anything
            // else gives 0, and every other firm always passes 0.
            if (idfirm == "PEC")
                pl4 = ShowM("Czy ograniczyć przepisanie tylko do pracowników 4-brygadowych ?", "Kadry",  4, sti: 2) == 6 ? 2 : 0;
            if (pl4==2)
            {
                // With pl4 = 2 the count joins ka_umowy and keeps only rows with rodzaj_harm 'T'.
                // Both counts are limited by where_oddzial to the current oddzial.
                SqlSetCommand("SELECT count(*) FROM ka_harmbza h left join ka_umowy u on u.id=h.id_ka_umowy WHERE h.rok=:rokKal AND h.mc=:mcKal AND rodzaj_harm='T' and where_oddzial(h.oddzial::text,oddzial()::text)");
                SqlOpenQuery(1);
            }
            else
            {
                SqlSetCommand("SELECT count(*) FROM ka_harmbza WHERE rok=:rokKal AND mc=:mcKal and where_oddzial(oddzial::text,oddzial()::text)");
                SqlOpenQuery(1);
            }
            // PL[0] holds the count from query 1 and decides which branch runs.
            PL = ReadSelect(1);
            if (PL[0] > 0)
            {
                y = ShowM("Czy nadpisać wcześniej wygenerowane harmonogramy BZ ("+ToString(PL[0])+") ?", "Kadry", 4, 2);
                if (y == 6) //TAK
                {
                    ProgressStart();
                    SqlSetCommand(" SELECT kadry.harmpla_harmbza(:_rok::smallint, :_mc::smallint, true::boolean, :y_pl4::integer )");
                    //rokKal
                    SqlAddParameter("_rok", rokKal);
                    //mcKal
                    SqlAddParameter("_mc", mcKal);
                    SqlAddParameterT("y_pl4", pl4);
                    SqlOpenDml();
                    ProgressStop();
                }
                //NIE
                else
                {
                    ProgressStart();
                    SqlSetCommand(" SELECT kadry.harmpla_harmbza(:_rok::smallint, :_mc::smallint, false::boolean, :y_pl4::integer )");
                    //rokKal
                    SqlAddParameter("_rok", rokKal);
                    //mcKal
                    SqlAddParameter("_mc", mcKal );
                    SqlAddParameterT("y_pl4", pl4);
                    SqlOpenDml();
                    ProgressStop();
                }

            }
            else
            {
                ProgressStart();
                // When there are no existing rows, the call is made with true and without asking.
                SqlSetCommand(" select kadry.harmpla_harmbza(:_rok::smallint, :_mc::smallint, true::boolean, :y_pl4::integer )");
                //rokKal
                SqlAddParameter("_rok", rokKal);
                //mcKal
                SqlAddParameter("_mc", mcKal);
                SqlAddParameterT("y_pl4",pl4);
                SqlOpenDml();
                ProgressStop();
            }
            // This runs after any of the three calls; no result is checked.
            ShowM("Przepisanie zakończone");

        }
    }
    }
}
