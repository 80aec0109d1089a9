/*
 * Generates planned schedules for the calendar year and month held by the base class by calling
 * the database function kadry.standard_harmpla. A00 refuses archived months, asks for
 * confirmation, then counts existing planned-schedule rows for that month and branch and, if there
 * are any, asks whether to overwrite them. That answer sets the function's boolean third argument;
 * with no existing rows it is true.
 */
namespace QualaTro.Algor.P1.Harmonogramy
{
    /// <summary>
    /// Generowanie harmonogramu planowanego
    /// </summary>
    public class BHH04 : AlgorBase
    {
        public void A00()
        {
            this.r = this.rokKal;
            this.m = this.mcKal;
            // TN is whether this month is archived for module "P1"; it decides the early return
            // below.
            this.TN = this.RMKalArchiw("P1", r, m);

            if (this.TN)
            {
                this.ShowM("W archiwalnych miesiącach nie można generować harmonogramów planowanych", "Kadry", 0, 2);
                return;
            }
            else
            {
                z = this.ShowM("Czy generować harmonogramy planowane na miesiącu \n " 
                + this.MiesiacRok(m, r) + " ?", "Kadry", 4, 1);

                // Generation goes ahead only when the dialog returns 6; any other answer leaves
                // A00 with no changes and no further message.
                if (z == 6)
                {
                    this.SqlSetCommand("SELECT count(*) FROM ka_harmpla WHERE rok=:rokKal"
                        +" AND mc=:mcKal and where_oddzial(oddzial::text,oddzial()::text)");
                    this.SqlOpenQuery();
                    this.PL = (object[])this.ReadSelect();
                    // PL[0] is the row count for the month, filtered by branch; for example, 12
                    // existing rows leads to the overwrite question showing "(12)".
                    if (PL[0] > 0)
                    {
                        this.y = this.ShowM("Czy nadpisać wcześniej wygenerowane harmonogramy (" + this.ToString(PL[0]) + ") ?", "Kadry", 4, 2);
                        if (y == 6)
                        {
                            this.ProgressStart();
                            this.SqlSetCommand(" SELECT  kadry.standard_harmpla(:_rok::smallint, :_mc::smallint, true::boolean)");
                            this.SqlAddParameter("_rok", this.rokKal);
                            this.SqlAddParameter("_mc", this.mcKal);
                            this.SqlOpenDml();
                            this.ProgressStop();
                        }
                        else
                        {
                            // Declining the overwrite still runs generation, with false as the
                            // third argument.
                            this.ProgressStart();
                            this.SqlSetCommand(" SELECT  kadry.standard_harmpla(:_rok::smallint, :_mc::smallint, false::boolean)");
                            this.SqlAddParameter("_rok", this.rokKal);
                            this.SqlAddParameter("_mc", this.mcKal);
                            this.SqlOpenDml();
                            this.ProgressStop();
                        }
                    }
                    else
                    {
                        this.ProgressStart();
                        this.SqlSetCommand(" SELECT  kadry.standard_harmpla(:_rok::smallint, :_mc::smallint, true::boolean)");
                        this.SqlAddParameter("_rok", this.rokKal);
                        this.SqlAddParameter("_mc", this.mcKal);
                        this.SqlOpenDml();
                        this.ProgressStop();
                    }
                    // Reached after every generation path, whichever argument was passed.
                    this.ShowM("Przepisanie zakończone", "Kadry", 0, 0);
                }
            }
        }
    }
}
