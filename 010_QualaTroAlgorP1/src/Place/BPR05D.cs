namespace QualaTro.Algor.P1.Place
{
    using System;
    
    /// <summary>
    /// Payroll step: copies social-insurance supplement contributions into the payout for the
    /// calendar month, after refusing archived months and asking the user to confirm.
    /// </summary>
    public class BPR05D : AlgorBase
    {
        public  void A00()
        {
            r = rokKal; // Read variable: rok kalendarza
            m = mcKal; // Read variable: miesiacKalendara
            T = (Object[])(ReadField("kod")); // Read variable: Kod pracodawcy
            // An archived month ends the step before any prompt or database call.
            TN = RMKalArchiw("P1", r, m);
            if (TN)
            {
                ShowM("W archiwalnym miesiącu nie można przepisywać!", "Płace", 0, 2); // Show a message.
                return;
            }
            // With no employer code nothing runs and no message is shown.
            if (!IsEmpty(T[0])) // If value is not empty
            {
                k = ShowM("Czy wykonać przepisanie składek do wypłaty za " + MiesiacRok(m, r) + " ?", "Płace", 4, 1); // Show a message.
                // Only the Yes answer (6) runs the routine; any other answer leaves data
                // unchanged.
                if (k == 6) // If result of selection
                {
                    ProgressStart(); // Start the progress window
                    // The casts to int2 and varchar make the year, month and code match the
                    // routine's parameter types.
                    SqlSetCommand(@" SELECT place.ubezpieczenia_dopl_all(:_rok::int2,:_mc::int2,:_rodzaj::varchar) ", 0); // Set sql command
                    SqlAddParameter("_rok", r); // Add parameter to sql command
                    SqlAddParameter("_mc", m); // Add parameter to sql command
                    SqlAddParameter("_rodzaj", T[0]); // Add parameter to sql command
                    SqlOpenDml(); // We open select, insert, update commands
                    ProgressStop(); // Stop progress window
                    ShowM("Przepisanie składek zakończone.", "Płace", 0, 0); // Show a message.
                }
            }
        }
    }
}
