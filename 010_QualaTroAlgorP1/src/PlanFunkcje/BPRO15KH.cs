namespace QualaTro.Algor.P1.PlanFunkcje
{
    /// <summary>
    /// KALENDARZ HARMONOGRAMÓW
    /// </summary>
    public class BPRO15KH : AlgorBase
    {
        public void A00()
        {
            rk = rokKal;
            mk = mcKal;
            r = rok;
            m = mc;
            
            // The archive check uses the calendar year and month, the same period from which
            // generation below starts.
            TN = RMKalArchiw("P1", rk, mk);
            
            if (TN) { ShowM("W archiwalnych miesiącach nie można generować kalendarzy ", "Kadry", 0, 2);
                return ; }
            
            y = ShowM("Czy utworzyć harmonogramy  na dany rok obrotowy rozpoczynając od " + MiesiacRok(mk, rk) + " ? ", "Komunikat", 4);
            
            // Only a dialog result of 6 starts generation. Any other answer leaves the schedules
            // untouched.
            if (y == 6) { SqlSetCommand(@" select plan.gener_harmonogram(:_rok::smallint,:_mc::smallint,true )", 0);
                // The start is the calendar year and month, the same ones used in the
                // archive check.
                SqlAddParameter<short>("_rok", rokKal);
                SqlAddParameter<short>("_mc", mcKal);
                SqlOpenDml();
                
                ShowM("Przepisanie zakończone", "Kadry", 0);
             }
        }
    }
}
