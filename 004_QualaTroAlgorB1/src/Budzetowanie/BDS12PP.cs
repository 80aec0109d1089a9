/*
 * Offers to copy reports from the month before the current calendar month, and on confirmation
 * copies them through a database function, then refreshes the DS12 grid and reports completion.
 */
using System;
using System.Linq;

using QualaTro.Algor;
namespace QualaTro.Algor.B1.Budzetowanie
{
    public class BDS12PP : AlgorBase
    {
        public void A00()
        {
            // The date arithmetic handles the year rollover: year 2024 with month 1 gives 2023, 12
            // and "12" (the zero-padded month, used only in the prompt).
            s1 = " select extract (year from (:_r::text||'-'||:_m::text||'-01')::date - interval '1 month')::int2,extract (month from (:_r::text||'-'||:_m::text||'-01')::date - interval '1 month')::int2,lpad(extract (month from (:_r::text||'-'||:_m::text||'-01')::date - interval '1 month')::text,2,'0') ";
            SqlSetCommand ( s1 );
            SqlAddParameter ( "_r" , rokKal );
            SqlAddParameter ( "_m" , mcKal );
            SqlOpenQuery ( 0 );
            RM = ( Object[] ) ReadSelect (0 );
            Opis = "Czy przepisać meldunki z poprzedniego miesiąca?," + ( RM [ 0 ] + " - " + RM [ 2 ] );
            k = ShowM (Opis , "Komunikat" , 4 , 1 );
            // Only a ShowM result of 6 runs the copy; any other answer changes nothing.
            if ( k == 6 )
            {
                SqlSetCommand ( " SELECT iksys.przepisz_meldunki(:_rokf::smallint,:_mcf::smallint,:_rokt::smallint,:_mct::smallint) " );
                // The source is the previous month from RM; the target is the current calendar
                // month.
                SqlAddParameter ( "_rokf" , RM [ 0 ] );
                SqlAddParameter ( "_mcf" , RM [ 1 ] );
                SqlAddParameter ( "_rokt" , rokKal );
                SqlAddParameter ( "_mct" , mcKal );
                SqlOpenQuery ( 0 );
            GridRefresh ( "DS12" );
            ShowM ( "Przepisanie zakończone" , "Komunikat" , 0 , 2);
            }
        }
    }
}
