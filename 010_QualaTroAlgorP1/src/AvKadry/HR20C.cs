/*
 * Handlers for the HR20C trip form that query the database before an action proceeds. A06 and A11
 * block actions on a trip that is already posted, A09 has a database function validate the eight
 * departure, border and arrival dates and times, and A10 recomputes a saved trip in the database
 * and refreshes its grid. Each check that fails shows a message and sets result to false to cancel
 * the action.
 */
using System.Dynamic;
using QualaTro.Algor;
namespace QualaTro.Algor.P1.AvKadry
{
    public class HR20C : AlgorBase
    {
        /// <summary>
        /// Takes the id from the HR20C panel, so the check applies to the row selected there.
        /// </summary>
        public void A06()
        {
          TT = (object[])( ReadFieldPanel( "HR20C" , "id" ));
          // The EXISTS yields true once id_ks_velsavik points at an existing ks_velsavik row, meaning the
          // trip is posted; setting result to false then cancels the action.
          SqlSetCommand(" SELECT (SELECT EXISTS (SELECT 1 FROM ks_velsavik WHERE id=id_ks_velsavik)) FROM delegacje WHERE id=:idd ",0);
     SqlAddParameter ( "idd", TT[0]);
          SqlOpenQuery(0);
     TW = (object[])( ReadSelect(0));
     if ( TW[0] ) { ShowM("Delegacja jest już zaksięgowana", "Komunikat", 0, 2);         result = false ;
}
        }
        public void A09()
        {
          // Values come in date and time pairs, and this order sets which d and c parameter each
          // one binds to.
          T = (object[])( ReadField( "wyjazd_data" , "wyjazd_czas" , "wyjazd_granica_data" , "wyjazd_granica_czas" , "przyjazd_granica_data" , "przyjazd_granica_czas" , "przyjazd_data" , "przyjazd_czas" ));
          SqlSetCommand("SELECT kadry.delegacje_valid(:d1::text,:c1::text,:d2::text,:c2::text,:d3::text,:c3::text,:d4::text,:c4::text)",0);
     SqlAddParameterT<string>("d1", T[0]);
     SqlAddParameterT<string>("c1", T[1]);
     SqlAddParameterT<string>("d2", T[2]);
     SqlAddParameterT<string>("c2", T[3]);
     SqlAddParameterT<string>("d3", T[4]);
     SqlAddParameterT<string>("c3", T[5]);
     SqlAddParameterT<string>("d4", T[6]);
     SqlAddParameterT<string>("c4", T[7]);
          SqlOpenQuery(0);
     KOM = (object[])( ReadSelect(0));
     if ( KOM[0]!="" ) { ShowM(KOM[0], "Komunikat", 0, 2);         result = false ;
}
        }
        public void A10()
        {
          T = (object[])( ReadField( "id" ));
     // An empty id means the row has no saved record, so nothing is recomputed or refreshed.
     if ( !IsEmpty(T[0]) ) { SqlSetCommand(" SELECT kadry.delegacje_czas(:idd::bigint) ",0);
     SqlAddParameterT<long>("idd", T[0]);
          SqlOpenDml();
          GridRefresh("HR20C", T[0]);
}
        }
        public void A11()
        {
          // Same check as A06, giving this second action the same block.
          TT = (object[])( ReadFieldPanel( "HR20C" , "id" ));
          SqlSetCommand(" SELECT (SELECT EXISTS (SELECT 1 FROM ks_velsavik WHERE id=id_ks_velsavik)) FROM delegacje WHERE id=:idd ",0);
     SqlAddParameter ( "idd", TT[0]);
          SqlOpenQuery(0);
     TW = (object[])( ReadSelect(0));
     if ( TW[0] ) { ShowM("Delegacja jest już zaksięgowana", "Komunikat", 0, 2);         result = false ;
}
        }
    }
}
