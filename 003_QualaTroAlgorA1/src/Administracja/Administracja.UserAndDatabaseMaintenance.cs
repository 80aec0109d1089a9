/*
 * Administrative maintenance actions, each a class whose A00 entry point runs one task through the
 * AlgorBase helpers. The tasks are adding a new user, running ANALYZE, REINDEX or the sequence
 * routine, and checking and re-enabling triggers. Confirmed tasks proceed only when ShowM returns
 * 6, then follow one pattern: start progress, set the SQL command, execute it with SqlOpenDml,
 * report completion, stop progress.
 */
namespace QualaTro.Algor.A1.Administracja
{
    using QualaTro.Algor;

    public class NOWYUZYT : AlgorBase
    {
        public void A00()
        {
            base.AddNewUser();
            // Grid AE03 is refreshed only after AddNewUser returns.
            base.GridRefresh("AE03");
        }
    }

    public class PORZA : AlgorBase
    {
        public void A00()
        {
            this.y = base.ShowM("Czy chcesz uruchomić ANALYZE bazy ?", "Administracja", 4, 1);
            if (this.y == 6)
            {
                base.ProgressStart();
                base.SqlSetCommand("ANALYZE", 0);
                base.SqlOpenDml();
                base.ShowM("ANALYZE bazy zakończono.", "Administracja", 0, 0);
                base.ProgressStop();
            }
        }
    }

    public class PORZR : AlgorBase
    {
        public void A00()
        {
            this.y = base.ShowM("Czy chcesz uruchomić REINDEX bazy ?", "Administracja", 4, 1);
            if (this.y == 6)
            {
                base.ProgressStart();
                // REINDEX DATABASE needs the database name written into the command text, so it is
                // read first; quote_ident keeps names with mixed case or special characters valid
                // once concatenated.
                base.SqlSetCommand("SELECT quote_ident(current_database())", 0);
                base.SqlOpenQuery(0, null);
                this.T = (object[]) base.ReadSelect(0);
                this.s = "REINDEX DATABASE " + this.T[0];
                SqlSetCommand(this.s, 0);
                base.SqlOpenDml();
                base.ShowM("REINDEX bazy zakończono.", "Administracja", 0, 0);
                base.ProgressStop();
            }
        }
    }

    public class PORZS : AlgorBase
    {
        public void A00()
        {
            this.y = base.ShowM("Czy chcesz uruchomić ustawianie  sekwencji?", "Administracja", 4, 1);
            if (this.y == 6)
            {
                base.ProgressStart();
                base.SqlSetCommand("select iksys.sekwencje()", 0);
                base.SqlOpenDml();
                base.ShowM("SET SEQUENCE bazy zakończono.", "Administracja", 0, 0);
                base.ProgressStop();
            }
        }
    }

    public class PORZT : AlgorBase
    {
        public void A00()
        {
            // Called with false, the function's first result column is read as text; a null or
            // empty value is treated as no tables having disabled triggers.
            base.SqlSetCommand(" SELECT iksys.trigger(false::boolean)", 0);
            base.SqlOpenQuery(0, null);
            this.A = (object[]) base.ReadSelect(0);
            if (string.IsNullOrEmpty(System.Convert.ToString(this.A[0])))
            {
                base.ShowM("Wszytkie triggery są włączone", "Administracja", 0, 0);
            }
            else
            {
                this.k = ShowM("\nNa następujących tabelach są wyłączone triggery: \n " + this.A[0] + "\n Czy włączyć ?\n", "Administracja", 4, 1);
                if (this.k == 6)
                {
                    // The same function is called with true to enable the triggers, and only after
                    // the listed tables are confirmed.
                    base.SqlSetCommand(" SELECT iksys.trigger(true::boolean)", 0);
                    base.SqlOpenDml();
                    base.ShowM("Triggery zostały włączone", "Administracja", 0, 0);
                }
            }
        }
    }
}
