/*
 * Checks whether the current WR01DOK document may be deleted. It tests a server period function,
 * transfer to a branch and the automatic-liquidation state in turn, and stops at the first
 * blocking case with a message and result set to false.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.W1.AvWyposazenie
{
    public partial class WR01DOK: AlgorBase
    {
        public void A11()
        {
            T1 = (Object[])ReadField(new String[] {"rok_kal","mc_kal","id_z_oddzialu"});
            // The server function gets the year and month of the current row. A true first column
            // in its result blocks the action.
            SqlSetCommand(" select public.rmkal_archiw_dop('W1'::text,:r::smallint,:m::smallint,0:: smallint,current_user::character varying) ");
            SqlAddParameterT<short>("r", T1[0]);
            SqlAddParameterT<short>("m", T1[1]);
            SqlOpenQuery();
            T = (Object[])ReadSelect();
            if (T[0])
            {
                ShowM("Rok mc z miesiąca archiwalnego","Komunikat");result=false;
                return;
            }
            if (!IsEmpty(T1[2]))
            {
                ShowM("Dokument PM jest już przeniesiony do oddziału","Komunikat",0,2);result=false;return;
            }

            // The current rok/mc are saved before the row's own period is read, for the comparison
            // at the end.
            r = rok; m = mc;
            TRm = (Object[])ReadField(new String[] {"rok","mc","b_auto_lu","id_wp_dokumenty"});
            //придется проверить наличие автоматической ликвидации
            if (!IsEmpty(TRm[3])) {
                k=ShowM("Jest to dokument automatycznej likwidacji \n Czy chcesz wycofać automatyczną likwidację ?","Wyposażenie",4,1);
                // Only a dialog answer of 6 clears b_auto_lu in the database and refreshes the
                // grid; any other answer aborts.
                if(k==6) {
                    SqlSetCommand(" UPDATE wp_dokumenty SET b_auto_lu = false WHERE id = :_id");
                    SqlAddParameter("_id",TRm[3]);
                    SqlOpenDml();
                    GridRefresh("WR01DOK",TRm[3]);
                } else {result=false;return;}
            }

            // A null flag counts as false, so only an explicit true blocks here.
            if (Coalesce(TRm[2],false)) {ShowM("Po automatycznej likwidacji nie można kasować!","Wyposażenie",0,2);result=false;return;}

            // A differing year or month only shows a warning; result is not changed in this
            // branch.
            if ((r!=TRm[0] || m!=TRm[1])) {
                ShowM("Kasować można tylko w miesiącu wprowadzenia!","Wyposażenie");
            }
        }
    }
}
