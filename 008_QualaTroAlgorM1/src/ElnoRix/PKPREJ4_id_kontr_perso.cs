/*
 * Fills the rodzaj_kontr field from the zallelor_cennik row whose id_kontr_perso matches this
 * record's, leaving the field unchanged when the id is empty, no row matches, or the found value
 * is empty.
 */
using System.Linq;
using QualaTro.Algor.M1;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.ElnoRix
{
    public class 	PKPREJ4_id_kontr_perso : AlgorBase
    {
        public void A03()
        {
            TStan = ReadField("id_kontr_perso");
            if(!IsEmpty(TStan[0])){
                SqlSetCommand("select distinct on (id_kontr_perso) id_kontr_perso,rodzaj_kontr from zallelor_cennik where id_kontr_perso=:_idkp");
                SqlAddParameter("_idkp", TStan[0]);
                SqlOpenQuery();
                KP = ReadSelect();
                // KP[1] is rodzaj_kontr, the query's second selected column.
                if(IsSelect && !IsEmpty(KP[1])){
                    sp = KP[1];
                    SaveField("rodzaj_kontr", sp);
                }
            }
        }
    }
}
