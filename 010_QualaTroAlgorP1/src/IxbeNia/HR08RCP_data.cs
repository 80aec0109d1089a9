/*
 * Checks that a date field's year matches the year chosen in a combo, then writes the date's year,
 * month and day into separate fields. A02 fills the shared T and TDATA that A03 reads, so A02 must
 * run first.
 */
using System.Linq;

namespace QualaTro.Algor.P1.IxbeNia
{
    public class HR08RCP_data : AlgorBase
    {
        //------------------------    A02: ---------------------------------------
        public void A02()
        {
            r= ReadCombo("CBROK");
            T = ReadField("data");
            
            if (!IsEmpty(T[0]))
            {
                // PostgreSQL splits the date into year, month and day as text, so TDATA[0]
                // compares directly with the combo's string.
                s2= @" SELECT extract(year from :_d_od::date)::text,extract(month from :_d_od::date)::text,extract(day from :_d_od::date)::text";
                SqlSetCommand(s2);
                SqlAddParameter("_d_od", T[0]);
                SqlOpenQuery();
                TDATA = ReadSelect();
                
                
                // A mismatch sets result to false; a match leaves result unchanged.
                if (r != TDATA[0])
                {
                    
                    ShowM("Rok zakładki (" + r + ") i rok z daty rcp ("+  TDATA[0] + ") jest niezgodny","Komunikat",0,2);
                    
                    result=false;
                }
                
            
            }
        }
        //------------------------    A03: ---------------------------------------
        public void A03()
        {
            // With an empty date, nothing is saved.
            if (!IsEmpty(T[0]))
            {
                // Ustaw rok, miesiąc, dzień
                 SaveField( "rok",TDATA[0]);
                 SaveField( "mc", TDATA[1]);
                 SaveField("dzien", TDATA[2]);
                
            }
        }
    }
}
