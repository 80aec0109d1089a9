/*
 * Calls a database function that assigns loans to the payroll month's payout for the selected
 * type, after refusing archived months and asking for confirmation.
 */
using System.Runtime.CompilerServices;

namespace QualaTro.Algor.P1.Place {
  public class BPR04D : AlgorBase {
    public void A00() {
      r = rokKal; m = mcKal; T = ReadField("rodzaj");
      TN = RMKalArchiw( "P1", r, m );
      if( TN )
        ShowM( "W archiwalnym miesiącu nie można przepisywać", "Płace", 0, 2 );
      else if( !IsEmpty( T[0] ) ) {
        k = ShowM( "Czy wykonać przypisanie pożyczek do wypłaty za " + MiesiacRok( m, r ) + " ?", "Płace", 4, 1 );
        // Only answer 6 runs the database call.
        if( k == 6 /* Yes = Tak */ ) {
          ProgressStart();
          SqlSetCommand(" SELECT place.pozyczki_dopl_all(:_rok::int2,:_mc::int2,:_rodzaj::varchar) ", 0);
          SqlAddParameter( "_rok", r );
          SqlAddParameter( "_mc", m );
          SqlAddParameter( "_rodzaj", T[0] );
          SqlOpenDml();
          ProgressStop();
          ShowM( "Przepisanie zakończone", "Płace", 0, 0 );
        }
      }

    }
  }
}
