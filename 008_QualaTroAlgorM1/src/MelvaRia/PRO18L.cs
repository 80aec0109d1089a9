/*
 * Enables the priorytet and maszyny columns for privileged users and disables them for everyone
 * else, decided by one query in A00.
 */
using QualaTro.Algor;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO18L : AlgorBase
    {

		public void A00()
		{
            // True when the current user's name matches a fixed pattern or the user is flagged
            // is_service.
            SqlSetCommand(" select ( ((select user_name from iksys.users where user_name=current_user) ~ '^jdoe|asmith|bjones') or (select is_service from iksys.users where user_name=current_user) )", 0);
            SqlOpenQuery(0, null);
            U = (object[])ReadSelect(0);


            if (U[0])
            {
                EnableColumn("priorytet",true);
                EnableColumn("maszyny",true);

            }
            else
            {
                EnableColumn("priorytet",false);  
                EnableColumn("maszyny" , false);
        }
    }  

    }
}
