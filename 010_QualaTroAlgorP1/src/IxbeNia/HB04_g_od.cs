/*
 * Validates and derives work-hour fields from a start time "g_od" and an end time "g_do". A02 only
 * checks the format of the times. A03 asks the database function kadry.karty_pracy_godziny for
 * hours and overtime, using the contract, the date and both times. A033 computes the span itself
 * and fills in only the fields that are still empty. The fields T, TG, g1, g2 and GODZ are
 * assigned anew by each method.
 */
using System.Linq;
using System.Linq.Expressions;

using QualaTro.Algor;
namespace QualaTro.Algor.P1.IxbeNia
{
    public class HB04_g_od : AlgorBase
    {
        public void A02()
        {
            TG = ReadFieldToString("g_od", "g_do");
            g1 = ToString(TG[0]);
            g2 = ToString(TG[1]);
            
            // An empty time passes; only a present but invalid time sets result to false, and
            // result is never set back to true here.
            if(!IsEmpty(g1) && !ValidateTime(g1))
            	result=false;
            if(!IsEmpty(g2) && !ValidateTime(g2))
            	result=false;
        }
        
        public void A03()
        {
            T  = ReadField("g_od", "g_do", "godziny", "nadgodziny", "rok", "mc", "dzien", "id_ka_umowy");
            TG = ReadFieldToString("g_od", "g_do");
            
            g1 = ToString(TG[0]);
            g2 = ToString(TG[1]);
            
            // Both times are required; otherwise the stored hours and overtime stay unchanged.
            if(!IsEmpty(g1) && !IsEmpty(g2))
            {
	            SqlSetCommand(" SELECT a[1],a[2]  from kadry.karty_pracy_godziny(:id ::bigint,:r ::int2,:m ::int2,:d ::int2, :d1::text,:d2::text) as a");
	            
	            // Indices follow the ReadField order: T[7] is id_ka_umowy and T[4] to T[6] are
	            // year, month and day.
	            SqlAddParameterT<long>("id", T[7]);
	            SqlAddParameterT<short>("r", T[4]);
	            SqlAddParameterT<short>("m", T[5]);
	            SqlAddParameterT<short>("d", T[6]);
	            SqlAddParameterT<string>("d1", g1);
	            SqlAddParameterT<string>("d2", g2);
	            
	            SqlOpenQuery();
	            
	            GODZ = ReadSelect();
	            SaveField("godziny", GODZ[0]);
	            SaveField("nadgodziny", GODZ[1]);
            }
        }
        
        public void A033()
        {
            T  = ReadField("g_od", "g_do", "godziny", "nadgodziny");
            TG = ReadFieldToString("g_od", "g_do");
            
            if(!IsEmpty(TG[1]))
            {
	            g1 = ToString(TG[0]);
	            g2 = ToString(TG[1]);
	            
	            if(!IsEmpty(g1) && !IsEmpty(g2))
	            {
		            // The result is the whole hours plus minutes/60 rounded to two places; for
		            // example, 07:30 to 16:15 gives 8 + 0.75 = 8.75.
		            SqlSetCommand(" SELECT coalesce((extract('hour' from ('00:00'::time+(:g2::time-:g1::time)))+round((extract('min' from ('00:00'::time+(:g2::time-:g1::time)))/60.0)::numeric,2))::numeric,0)");
		            SqlAddParameterT<string>("g1", g1);
		            SqlAddParameterT<string>("g2", g2);
		            SqlOpenQuery();
		            
		            GODZ = ReadSelect();
		            
		            // Only empty fields are filled, so entered values are kept; for 8.75 this
		            // writes godziny 8 and nadgodziny 0.75.
		            if(IsEmpty(T[2]))
		            {
			            if(GODZ[0] >= 8)
				            SaveField("godziny", 8);
				        else
				        	SaveField("godziny", GODZ[0]);
		            }
			        	
		            if(IsEmpty(T[3]))
		            {
			            // At exactly 8 hours no overtime is written.
			            if(GODZ[0] > 8)
				            SaveField("nadgodziny", (GODZ[0] - 8));
		            }
	            }
	        }
        }
    }
}
