/*
 * Checks and refreshes for form HB04. A11 reads the contract id, year and month from the current
 * record and, when an id is present, asks the database whether a locked payroll already exists for
 * that contract and period; if so it warns and sets result to false. A12 delegates to A03, and A13
 * refreshes the HB04 grid only for the CBDZIEN combo.
 */
using System.Linq;

namespace QualaTro.Algor.P1.AvKadry
{
    public partial class HB04: AlgorBase
    {
        #region A11

        public void A11()
        {
            T1 = (object[])ReadField(new[] { "id_ka_umowy", "rok", "mc" });
            if (!IsEmpty(T1[0]))
            {
                // A spec row counts as locked when its list's status is true, or otherwise when
                // its own status_spec is true, with null treated as false.
                SqlSetCommand("select exists (select * from pl_listy_spec s " +
                              "left join pl_listy l on l.id=s.id_pl_listy " +
                              "where true " +
                              "and case when l.status then l.status else coalesce(s.status_spec,false) end=true " +
                              "and l.is_angaz and l.rok=:r and l.mc=:m and id_ka_umowy=:id)");
                SqlAddParameterT<short>("r", T1[1]);
                SqlAddParameterT<short>("m", T1[2]);
                SqlAddParameterT<long>("id", T1[0]);
                SqlOpenQuery();
                D = (object[])ReadSelect();

                // Because the query wraps everything in exists, it returns one boolean column, so
                // D[0] alone decides the outcome.
                if (D[0])
                {
                    ShowM("Pracownik ma już naliczoną i zablokowaną wypłatę", "Komunikat");
                    result = false;
                }
            }
        }

        #endregion

        #region A12

        public void A12()
        {
            A03();
        }

        #endregion

        #region A13

        public void A13()
        {
            if (Combo == "CBDZIEN")
                GridRefresh("HB04");
        }

        #endregion

    } // HB04
}
