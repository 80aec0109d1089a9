/*
 * Runs two checks for module S1 through the inherited SQL helpers. A10 acts only when VELSAVIK[0]
 * is "LTC": if the module's calendar period is at or before :rokKal/:mcKal, it passes the "id"
 * field to st.st_obl_dok_nar. A11 sets result to false when the archive function flags the
 * d_dowodu month or when id_z_oddzialu is filled.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.S1.AvSrodki
{
    public partial class TR01D : AlgorBase
    {
        public void A10()
        {
            if ((VELSAVIK[0]) == "LTC")
            {
                // The row comparison checks the year first, then the month, so (5,12) <= (6,1) is
                // true.
                SqlSetCommand(" select (m.rok_kal,m.mc_kal)<= (:rokKal,:mcKal) from iksys.moduly m where modul='S1' ");
                SqlOpenQuery();
                TN = ReadSelect();

                if (TN[0])
                {
                    s = ReadField("id");
                    SqlSetCommand("select  st.st_obl_dok_nar(:_id::int8) ");
                    SqlAddParameter("_id", s[0]);
                    SqlOpenDml();
                }
            }
        }

        public void A11()
        {
            DO = ReadField("d_dowodu", "id_z_oddzialu");
            SqlSetCommand("select public.rmkal_archiw_dop('S1'::text,extract(year from :d::date)::smallint,extract(month from :d::date)::smallint,0:: smallint,current_user::character varying)");
            SqlAddParameter("d", DO[0]);
            SqlOpenQuery();
            T = ReadSelect();

            // This branch does not return, so the id_z_oddzialu check still runs and both messages
            // can show.
            if (T[0])
            {
                ShowM("Dokumentów archiwalnych nie można kasować", "Komunikat", 0, 2);
                result = false;
            }
                
            if (!(IsEmpty(DO[1])))
            {
               ShowM("Dokument PM jest już przeniesiony do oddziału", "Komunikat", 0, 2);
               result = false;
               return;
            }
            
        }
        
    }
}
