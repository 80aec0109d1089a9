/*
 * A06 reads the list id, contract id, year and month, loads archived calendar data when a list id
 * is present, then checks whether the list or this contract's entry on it carries a status; if so
 * it warns and sets result to false. A05 only runs A03.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.P1.AvKadry
{
    public partial class HR11N1 : AlgorBase
    {

        public void A04()
        {

        }

        public void A05()
        {

            A03();
        }

        public void A06()
        {
            TD = (object[])ReadField("id_pl_listy", "id_ka_umowy", "rok", "mc");

            if (!IsEmpty(TD[0]))
            {

                TN = RMKalArchiw("P1", TD[2], TD[3]);
            }

            // The list's own status wins when true; otherwise the contract's entry status is used,
            // or false when no entry row exists.
            SqlSetCommand(" SELECT case when l.status then l.status else coalesce(s.status_spec,false) end FROM pl_listy l left join pl_listy_spec s on s.id_pl_listy=l.id and s.id_ka_umowy=:_iu WHERE  l.id=:_id ", 0);
            SqlAddParameterT<long>("_id", TD[0]);
            SqlAddParameterT<long>("_iu", TD[1]);
            SqlOpenQuery();
            TWynik = (object[])ReadSelect();

            if (IsSelect)
            {
                if (TWynik[0])
                {
                    ShowM("Odblokuj najpierw listę płac a później pracownika na liście płac", "Komunikat", 0, 2);
                    result = false;
                }
            }
        }
    }
}
