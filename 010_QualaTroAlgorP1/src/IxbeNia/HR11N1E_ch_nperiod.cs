/*
 * When the year is set, ch_nperiod is reduced by rates that place.skladki_active returns for that
 * year and month, and the result goes into ch_nperiod_odz.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR11N1E_ch_nperiod:AlgorBase
    {
        public void A03()
        {

            T = ReadField("_rok","_mc","ch_nperiod","ch_nperiod_odz");

            if (!IsEmpty(T[0]))
            {

                // Elements 1 and 3 are subtracted together as one percentage, then element 5; for
                // example, kw 1000 with rates 10, 2 and 9 gives 790.00.
                s2 =
            	@"
            		SELECT
            		round(:kw*(1-(((place.skladki_active(:r::int2,:m::int2))[1]+
            			(place.skladki_active(:r::int2,:m::int2))[3])/100*1.000)-
            			((place.skladki_active(:r::int2,:m::int2))[5]/100)),2)
            		";


                SqlSetCommand(s2);
                SqlAddParameter("r",T[0]);
                SqlAddParameter("m",T[1]);
                SqlAddParameterT<decimal>("kw", T[2]);
                SqlOpenQuery();

                KW = ReadSelect();




                // A ch_nperiod_odz that already holds a value is set to NULL rather than
                // recalculated.
                if (IsEmpty(T[3]))
                {

                    SaveField("ch_nperiod_odz", KW[0]);

                }
                else
                {
                    SaveField("ch_nperiod_odz", NULL);
                }
            }
        }
    }
}
