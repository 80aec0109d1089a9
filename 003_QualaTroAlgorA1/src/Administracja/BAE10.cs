/*
 * Runs the database function iksys.podpisz_uprawnienia to describe permissions, after the user
 * confirms with records present. It then refreshes grid AE09SPEC and reports completion.
 */
namespace QualaTro.Algor.A1.Administracja
{
    public class BAE10 : AlgorBase
    {
        public void A00()
        {
            this.il = base.RecCount();
            if (this.il > 0)
            {
                this.y = this.ShowM("Czy uruchomić funkcję opisującą uprawnienia?", "Administracja", 4, 1);
                if (this.y == 6)
                {
                    // The progress indicator stays on through the SQL call and the grid refresh.
                    base.ProgressStart();
                    base.SqlSetCommand("SELECT iksys.podpisz_uprawnienia()", 0);
                    base.SqlOpenDml();
                    base.GridRefresh("AE09SPEC");
                    base.ProgressStop();
                    base.ShowM("Opisanie uprawnień zakończone.", "Administracja", 0, 0);
                }
            }
        }
    }
}
