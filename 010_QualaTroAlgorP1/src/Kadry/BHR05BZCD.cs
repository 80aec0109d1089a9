/*
 * Adds empty per-day rows to ka_harmbzc for the current master record and a year and month picked
 * in two combo boxes, then refreshes the HR05BZC grid. A "." in either combo cancels with a
 * warning and sets result to false. The insert runs only after the user confirms.
 */
#pragma warning disable 1591

namespace QualaTro.Algor.P1.Kadry
{
    using System.Linq;
    
    public class BHR05BZCD : QualaTro.Algor.AlgorBase
    {

        public void A00()
        {
            r = ReadCombo("CBROK");
            m = ReadCombo("CBMC1");
            if (r == ".")
	       	{
	            ShowM("Przed dodaniem rekordu wybierz właściwy rok", "Komunikat", (int)messages.ok, (int)icons.warning);
	            result = false;
	            return;
	       	}    	
            if (m == ".")
			{
	            ShowM("Przed dodaniem rekordu wybierz właściwy mc", "Komunikat", (int)messages.ok, (int)icons.warning);
	            result = false;
	            return;
			}    	    	    
            T = ReadFieldMaster(new string[] { "id_ka_umowy", "rok" ,"mc"});            
            // The combo choices replace the master's stored rok and mc, so the rows are added for
            // the chosen period.
            T[1] = ToInt(r);
            T[2] = ToInt(m);
            if (IsEmpty(T[1]))
			{        
	            ShowM("Brak harmonogramu", "Komunikat", (int)messages.ok, (int)icons.warning);
	            return;            
			}            
            y = ShowM("Czy dopisać puste rekordy na cały miesiąc " + MiesiacRok(ToInt(T[2]), ToInt(T[1])), "Kadry",(int)btn.yesno,(int)icons.question);
            if (y == (int)ans.yes)
	        {
	            // EXCEPT drops days already stored, so running this again adds only missing days;
	            // triggers are disabled for the insert and re-enabled afterwards.
	            s1 = @" Alter table ka_harmbzc disable trigger all;
            				insert into ka_harmbzc(id_ka_umowy,rok,mc,dzien)
            				select  :id ,:r,:m,generate_series(1,place.maxday(:r::int2,:m::int2))
            				except
            				select  id_ka_umowy,rok,mc,dzien from ka_harmbzc
            				where id_ka_umowy=:id  and rok=:r and mc=:m;
            				Alter table ka_harmbzc enable trigger all;
            			";
	            SqlSetCommand(s1);
	            SqlAddParameterT<long>("id", T[0]);
		        // The short parameters match the ::int2 casts in the query.
		        SqlAddParameterT<short>("r",T[1]);
		        SqlAddParameterT<short>("m",T[2]);
	       		SqlOpenDml();
                GridRefreshMyForm("HR05BZC");
	        }
        }
    }
}
#pragma warning restore 1591
