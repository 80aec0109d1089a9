
/*
 * Reads the selected row's id, asks the user to confirm, then calls the database function
 * kraty.lp_produkcja with that id and refreshes the PRR03 grid.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRR03FP : AlgorBase
    {

        #region ========  A00  ========
        /// <summary>
        /// Zatwierdzenie Przesłania LP do Produkcji
        /// </summary>
        public void A00()
        {

            T = ReadField(new string[] { "id" });
            // An empty id leaves without asking or sending anything.
            if (IsEmpty(T[0])) //pobieramy wierzchołek dokumentu produkcyjnego
                return;

            k = ShowM("Czy chcesz przesłać listę produkcyjną do produkcji?", "Kraty", 4, 0);
            if (k==6)
            {
                ProgressStart();
                SqlSetCommand(" SELECT kraty.lp_produkcja(:idd::bigint) ", 0);
                // The id is bound as a parameter and cast to bigint in the SQL.
                SqlAddParameter("idd", T[0]);
                SqlOpenDml();
                // The refresh comes after the database call so the grid shows its result.
                GridRefresh("PRR03", T[0]);
                ProgressStop();
            }
        }
        #endregion
    }
}
