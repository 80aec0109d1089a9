/*
 * Calls mg.kosztorys_velsavik with a text taken from the grid selection and the id from panel
 * MR02SB, then refreshes grid MR02SA; nothing runs when the panel id is empty.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgFunkcje
{
    public class MR02SP : AlgorBase
    {
        public void A00()
        {
            st = GridSelRow();
            // With no grid selection, the current record's id is used as the text instead.
            if (IsEmpty(st))
            {
                T = (object[])ReadField("id");
                st = ToString(T[0]);
            }
            T1 = (object[])ReadFieldPanel("MR02SB", "id");
            if (!IsEmpty(T1[0]))
            {
                SqlSetCommand(" SELECT mg.kosztorys_velsavik(:_st::text,:_id::bigint) ");
                SqlAddParameter("_st", st);
                SqlAddParameter("_id", T1[0]);
                SqlOpenQuery();
                IDREFRESH = (object[])ReadSelect(0);
                GridRefresh("MR02SA");
            }
        }
    }
}
