/*
 * Refuses the action with a warning when the list or this contract's entry on it is locked, and
 * captures the contract id and start date. A12 then runs a database update for that date's year
 * and month. A31 and A33 only delegate to A03.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public partial class HR11N1 : AlgorBase
    {
        public void A11()
        {
            TD = ReadField(new[] { "id_pl_listy", "id", "id_ka_umowy", "rok", "mc" });
            if (!IsEmpty(TD[0]))
            {
                TN = RMArchiw(@"F1", TD[3], TD[4]);
                if (TN)
                {
                }
            }

            // The list's own status decides when it is true; otherwise the contract's status from
            // pl_listy_spec is used, and a missing spec row counts as false.
            SqlSetCommand(
                " SELECT" +
                " case when l.status then l.status" +
                " else coalesce(s.status_spec,false) end" +
                " FROM pl_listy l" +
                " left join pl_listy_spec s" +
                " on s.id_pl_listy=l.id " +
                " and s.id_ka_umowy=:_idu" +
                " WHERE  l.id=:_id");
            SqlAddParameterT<long>("_id", TD[0]);
            SqlAddParameterT<long>("_idu", TD[2]);
            SqlOpenQuery();
            TWynik = ReadSelect();
            // Only when a row came back and its flag is true is the action refused through result
            // = false.
            if (IsSelect && TWynik[0])  // jeżeli błąd
            {
                ShowM("Odblokuj najpierw listę płac a później pracownika na liście płac",
                    "Komunikat", 0, Kom3.warning_); result = false;
            }
            // TKAS is filled here and read by A12, so A11 must run before it.
            TKAS = ReadField2(new[] { "id_ka_umowy", "d_od" });
        }

        public void A12()
        {
            A03();
            // Year and month both come from d_od, so a d_od in March passes month 3.
            SqlSetCommand(
                " SELECT place.harmbza_update2(" +
                "extract(year from :d_od::date)::smallint," +
                "extract(month from :d_od::date)::smallint," +
                ":id_ka_umowy::bigint)");
            SqlAddParameter("id_ka_umowy", TKAS[0]);
            SqlAddParameter("d_od", TKAS[1]);
            SqlOpenDml();
        }

        public void A31()
        {
            A03();
        }

        public void A33()
        {
            A03();
        }
    }
}
