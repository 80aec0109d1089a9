/*
 * Checks before a contract's payroll is edited and stops the action when a locked payroll list
 * already covers that contract's year and month. A10 only delegates to A03.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    using QualaTro.Algor;

    public partial class HB04 : AlgorBase
    {
        public void A09()
        {
            this.T = this.ReadField(new string[] { "id_ka_umowy", "konto", "id_sl_zlece" });
            this.T1 = this.ReadField(new string[] { "id_ka_umowy", "rok", "mc" });
            // The check runs only when a contract id is present. With no id, result stays
            // unchanged.
            if (!this.IsEmpty(this.T1[0]))
            {
                // A row counts as locked when its list status is true, or failing that its own
                // status_spec is true, with a null status_spec treated as false.
                this.SqlSetCommand("select exists (select * from pl_listy_spec s " +
                        "left join pl_listy l on l.id=s.id_pl_listy where " +
                        "case when l.status then l.status else coalesce(s.status_spec,false) " +
                        "end=true and l.is_angaz and l.rok=:r and l.mc=:m and id_ka_umowy=:id)", 0);
                this.SqlAddParameterT<short>("r", this.T1[1]);
                this.SqlAddParameterT<short>("m", this.T1[2]);
                this.SqlAddParameterT<long>("id", this.T1[0]);
                this.SqlOpenQuery(0);
                this.D = this.ReadSelect(0);
                // The single exists column is true when any matching row was found.
                if (this.D[0])
                {
                    this.ShowM("Pracownik ma już naliczoną i zablokowaną wypłatę", "Komunikat", 0, 2);
                    // Setting result to false blocks the action after the message is shown.
                    this.result = false;
                }
            }
        }

        public void A10()
        {
            this.A03();
        }
    }
}
