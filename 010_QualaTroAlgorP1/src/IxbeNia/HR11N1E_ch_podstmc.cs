/*
 * Computes a reduced monthly amount from the amount field for the given year and month, using a
 * database query, and writes it into ch_podstmc_odz.
 */
namespace QualaTro.Algor.P1.IxbeNia
{
//*SET:wykonalny
    public class HR11N1E_ch_podstmc:QualaTro.Algor.AlgorBase 
    { 
                
        public void A03()
        {
            T = ReadField2
                (new[]{"_rok","_mc","ch_podstmc","ch_podstmc_odz"
                }  );
            
            // If the year is empty or zero, nothing is computed or saved.
            if(!IsEmpty(T[0]) 
               && T[0] != 0 
               )
            {
            	// Elements 1 and 3 of skladki_active are summed as percentages and element 5 is
            	// subtracted too; for example, kw 1000 with 10, 2 and 5 gives 830.00.
            	s2=@"
            		SELECT
            		round(:kw*(1-(((place.skladki_active(:r::int2,:m::int2))[1]+
            			(place.skladki_active(:r::int2,:m::int2))[3])/100*1.000)-
            			((place.skladki_active(:r::int2,:m::int2))[5]/100)),2)
            		";
            	SqlSetCommand(s2);
            	SqlAddParameter("r",T[0]);
            	SqlAddParameter("m",T[1]);
            	SqlAddParameterT<decimal>("kw",T[2]);

                SqlOpenQuery();
                KW = (object[])ReadSelect();
                // The result is saved only if the stored value is zero and the amount is nonzero;
                // otherwise the field is cleared.
                if(T[3] == 0 && T[2] != 0){
                	SaveField("ch_podstmc_odz",KW[0]);
                	return;
                }
	            SaveField("ch_podstmc_odz",NULL);
                 
            }
        }

        
    }
//*!SET
}
