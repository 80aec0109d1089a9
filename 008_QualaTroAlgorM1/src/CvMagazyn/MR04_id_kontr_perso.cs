/*
 * Copies the chosen contact-person id into f_id_kontr_perso and, if the adres field is blank,
 * fills it from the linked kontr row's kod, poczta and ulica.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR04_id_kontr_perso : AlgorBase
    {

        public void A03()
        {
            K = ReadField("id_kontr_perso", "adres");
            if (!IsEmpty(K[0]))
                SaveField("f_id_kontr_perso", K[0]);
            // coalesce turns a null poczta into an empty string, so the whole concatenation does
            // not become null.
            s1 = @"
            	    select kod||' '||coalesce(poczta,'')||' '||ulica
            		from kontr k
            		left join kontr_perso kp on k.id=kp.id_kontr
            		where kp.id=:_id
            		";
            SqlSetCommand(s1);
            SqlAddParameterT<long>("_id", K[0]);
            SqlOpenQuery();
            TA = ReadSelect();
            if (IsSelect)
            {
                // An address already entered is kept, and only a blank one is overwritten.
                if (IsEmpty(K[1]))
                    SaveField("adres", TA[0]);
            }
        }
    }
}
