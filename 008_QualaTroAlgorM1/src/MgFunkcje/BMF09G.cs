/*
 * Generates a monthly declaration for the MF09 grid. It reads the declaration type from the MF09
 * toolbar, asks for confirmation naming that type and the calendar month, then calls one of two
 * database functions for that year and month and refreshes the grid. A toolbar value of "1"
 * selects intrastat_fz; any other value selects intrastat_fs.
 */
using System.Windows.Forms;
namespace QualaTro.Algor.M1.MgFunkcje
    {
    public class BMF09G : AlgorBase
        {
        public void A00()
            {
            var s = GetToolStripValue("MF09", "MF09_typ_deklaracji");
                                               
            if (ToString(s) == "1")
                {
                // nazwa is reused in the confirmation prompt below.
                this.nazwa = "PRZYWÓZ";
                }
            else
                {
                this.nazwa = "WYWÓZ";
                } 

            y = ShowM("Czy chcesz wygenerować deklaracje " + "\n" + this.nazwa + "\n" + MiesiacRok(mcKal, rokKal), "Magazyn", 4, 1);
            // Generation runs only when ShowM returns 6; any other answer leaves the grid
            // untouched.
            if (y == 6)
                {
                // Year and month are bound as short values to match the ::smallint casts in the
                // SQL.
                rk = rokKal;
                mk = mcKal;
                if (ToString(s) == "1")
                    {
                    SqlSetCommand("select intrastat_fz(:rk::smallint, :mk::smallint, ''::text)");
                    SqlAddParameterT<short>("rk", rk);
                    SqlAddParameterT<short>("mk", mk);
                    SqlOpenQuery(0);
                    // The grid is refreshed only after the query has run and its result has been
                    // read into KOM.
                    KOM = ReadSelect(0);
                    GridRefresh("MF09");

                    ShowM("Generowanie deklaracji za " + MiesiacRok(mcKal, rokKal) + " zostało zakończone", "Deklaracja Przywozu", 0, 0);
                    }
                else
                    {
                    SqlSetCommand("select intrastat_fs(:rk::smallint, :mk::smallint, ''::text)");
                    SqlAddParameterT<short>("rk", rk);
                    SqlAddParameterT<short>("mk", mk);
                    SqlOpenQuery(0);
                    KOM = ReadSelect(0);

                    GridRefresh("MF09");
                    ShowM("Generowanie deklaracji za " + MiesiacRok(mcKal, rokKal) + " zostało zakończone ", "Deklaracja Wywozu", 0, 0);
                    }
                }
            }
        }
    }
