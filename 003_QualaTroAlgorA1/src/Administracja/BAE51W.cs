/*
 * Asks the user to confirm an update of the current record and, on confirmation, runs it in the
 * database: it reads the record's fields, calls iksys.aktualizacje_funkcja with the id, then runs
 * the record's own function text with the id filled in, shows any returned message and refreshes
 * grid AE51.
 */
namespace QualaTro.Algor.A1.Administracja
{
    public class BAE51W : QualaTro.Algor.AlgorBase
    {
        public void A00()
        {
            // Users other than IsTelbetix must pass Haslo2 first; a failed check ends the action
            // before anything is read.
            if (!base.IsTelbetix)
            {
                base.b = base.Haslo2();
                if (!base.b)
                {
                    return;
                }
            }
            // T holds the fields in this order, so T[0] is the id, T[1] the function text, T[2]
            // the name and T[3] the period.
            base.T = (object[]) this.ReadField(new string[] { "id", "funkcja", "nazwa", "za_okres" });
            // Reset so that a period from an earlier call does not appear in the prompt.
            base.okres = "";
            if (!IsEmpty(base.T[3]))
            {
                base.okres = "za okres " + ToString(base.T[3]);
            }
            base.k = ShowM("Czy dokonać aktualizacji " + base.T[2] + " " + base.okres, "Administracja", 1);
            if (base.k == 1)
            {
                // With an empty id neither query runs and the grid is not refreshed.
                if (!IsEmpty(base.T[0]))
                {
                    base.SqlSetCommand(" SELECT iksys.aktualizacje_funkcja(null::text,:id::bigint) ", 0);
                    SqlAddParameterT<long>("id", base.T[0]);
                    base.SqlOpenQuery(0, null);
                    base.KOM = (object[]) this.ReadSelect(0);
                    // Swaps the literal id::bigint in the function text for the real id, so id 42
                    // becomes 42::bigint.
                    base.fun = Replace(base.T[1], "id::bigint", ToString(base.T[0]) + "::bigint");
                    base.s2 = "select " + base.fun;
                    SqlSetCommand(base.s2);
                    base.SqlOpenQuery(0, null);
                    base.KOM = (object[]) this.ReadSelect(0);
                    // The result's first column is shown only when it is not empty.
                    if (base.KOM[0] != "")
                    {
                        ShowM(base.KOM[0], "Komunikat", 0, 2);
                    }
                    base.GridRefresh("AE51");
                }
            }
        }
    }
}
