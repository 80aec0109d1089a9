/*
 * Runs the PROJEKTUPRAW algorithm with mode 2 for the project selected in panel PRO00. A04 and A06
 * do exactly the same thing. A11 also compares the id_users field against the logged-in database
 * user's id, and sets result to false when they match.
 */
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO00U : AlgorBase
    {
        public void A04()
        {
            T = ReadFieldPanel("PRO00", "id");
            idprojekt = T[0];
            RunAlgor("PROJEKTUPRAW", 2);
        }

        public void A06()
        {
            T = ReadFieldPanel("PRO00", "id");
            idprojekt = T[0];
            RunAlgor("PROJEKTUPRAW", 2);
        }

        public void A11()
        {
            T = ReadFieldPanel("PRO00", "id", "id_users");
            T1 = ReadField("id_users");

            idprojekt = T[0];
            RunAlgor("PROJEKTUPRAW", 2);

            // Yields one boolean row when the current database user exists in iksys.users; a null
            // id_users parameter is treated as 0.
            SqlSetCommand(" SELECT id=coalesce(:_id_user,0) FROM iksys.users WHERE user_name=current_user ");
            SqlAddParameterT("_id_user", T1[0]);
            SqlOpenQuery();
            S = ReadSelect();
            if (IsSelect)
            {
                if (S[0])
                {
                    // Reached only when the field's user id equals the current user's id.
                    result = false;
                }
            }
        }
    }
}
