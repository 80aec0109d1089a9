/*
 * Fills ch_nperiod_odz, when it is empty, with ch_nperiod reduced by percentages that the database
 * function place.skladki_active returns for the record's rok and mc, rounded to two decimals.
 */
using Microsoft.CSharp;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR11PODC_ch_nperiod : AlgorBase
    {
        public void A03()
        {
            T = ReadField("rok", "mc", "ch_nperiod", "ch_nperiod_odz");

            // Nothing is computed or saved when rok is empty.
            if (!IsEmpty(T[0]))
            {
                // Uses elements 1, 3 and 5 of the function's array result.
                s2 = @"
            		select
            		round(:kw*(1-(((place.skladki_active(:r::int2,:m::int2))[1]+
            			(place.skladki_active(:r::int2,:m::int2))[3])/100*1.000)-
            			((place.skladki_active(:r::int2,:m::int2))[5]/100)),2)
            		";
                SqlSetCommand(s2);
                SqlAddParameter("r", T[0]);
                SqlAddParameter("m", T[1]);
                SqlAddParameterT<decimal>("kw", T[2]);
                SqlOpenQuery();
                KW = ReadSelect();

                // An existing ch_nperiod_odz value is kept; only an empty one is overwritten.
                if (IsEmpty(T[3]))
                {
                    SaveField("ch_nperiod_odz", KW[0]);
                }
            }
        } // A03
    } // class HR11PODC_ch_nperiod
} // namespace
