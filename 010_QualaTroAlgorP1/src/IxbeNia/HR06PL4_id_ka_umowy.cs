/*
 * Reads the contract id, queries the linked person's first and last name, and copies them into the
 * imie and nazwisko fields.
 */
using System;
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Algor.P1.IxbeNia
{
    public partial class HR06PL4_id_ka_umowy : AlgorBase
    {
        public void A03()
        {
            T = (object[])ReadField("id_ka_umowy");
            s2=@"
            		select p.imie, p.nazwisko
            		from ka_umowy u
            		left join ka_perso p on p.id=u.id_ka_perso
            		where u.id = :id_u
            	 ";
            SqlSetCommand(s2);
            SqlAddParameterT<System.Int64>("id_u",T[0]);
            SqlOpenQuery(0, null);
            TId = (object[])ReadSelect(0);
            // The fields are saved only when IsSelect is true after reading; otherwise they keep
            // their current values.
            if (IsSelect)
            {
                SaveField("imie",TId[0], "nazwisko",TId[1]);
            }
        }
    }
}
