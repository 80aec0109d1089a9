/*
 * Fills the stanowisko field with a position name whenever id_ka_perso differs between the A01 and
 * A03 calls, so A01 must run first to keep the earlier value in TT1.
 */
using System.Windows;
using Microsoft.VisualBasic;
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR20C_id_ka_perso : AlgorBase
    {
        public void A01()
        {
            TT1 = (object[])ReadField("id_ka_perso");
        }
        public void A03()
        {
            TT2 = (object[])ReadField("id_ka_perso");
            if (!Equals(TT1[0], TT2[0]))
            {
                {
                    // Takes the contract with the latest start date, then its latest engagement,
                    // and keeps one row.
                    s1 = @" select s.nazwa 
                        from ka_umowy u
            			left join ka_angaze a on a.id_ka_umowy=u.id
            			left join ka_stanowiska s on s.id=a.id_ka_stanowiska
            			where u.id_ka_perso=:idk
            			order by u.d_start desc,d_angazu desc limit 1
            			";
                    SqlSetCommand(s1);
                    SqlAddParameterT<long>(@"idk", TT2[0]);
                    SqlOpenQuery();
                    TS = (object[])ReadSelect();
                    if (IsSelect)
                    {
                        // If no row or no position name is found, stanowisko is left unchanged.
                        if (!IsEmpty(TS[0]))
                        {
                            SaveField(@"stanowisko", TS[0]);
                        }
                    }
                }
            }
        }
    }
}
