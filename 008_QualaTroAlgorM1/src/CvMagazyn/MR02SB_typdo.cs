/*
 * Reads the type and parent id of a record and, if a type is set, saves as its number the next
 * value after the highest stored for that type, parent id and current year.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR02SB_typdo : AlgorBase
    {
        public void A03()
        {
            TGr = ReadField(new string[] { "typdo", "id_mg_kosztorys" });
            // With an empty type, nothing is queried and numer is not set here.
            if (!IsEmpty(TGr[0]))
            {
                // Numbering restarts each year: with no matching rows coalesce gives 0, so the
                // first number is 1; if the highest is 7, the result is 8.
                s1 = @"
            			select coalesce(max(numer),0)+ 1
            			from mg_kosztorys_velsavik where typdo=:typdo and extract(year from data)=extract(year from now()::date) and id_mg_kosztorys=:_id
            		";

                SqlSetCommand(s1);
                SqlAddParameter("_id", TGr[1]);
                SqlAddParameter("typdo", TGr[0]);
                SqlOpenQuery();
                N = ReadSelect(); SaveField("numer", N[0]);
            }
        }
    }
}
