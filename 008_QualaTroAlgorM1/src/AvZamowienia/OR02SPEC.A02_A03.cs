/*
 * A02 runs zam.zam_obce_analiza for the OR02 panel's id and refreshes that grid; A03, unless
 * kasowanie is set, reloads Rpoz and Rpoz_g for the current id and calls A40 when Rpoz has rows.
 */
using System.Data.Common;
using System.Windows.Forms;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.AvZamowienia 
{ 
   public partial class OR02SPEC : AlgorBase  
   {
    public void A02() { //                                #FIELD->Analiza obce
      T2 = ReadFieldPanel( "OR02", "id" );
      SqlSetCommand( " SELECT zam.zam_obce_analiza(:_id::bigint) " ); 
      // T2[0] is the id read from the panel; the SQL casts it to bigint.
      SqlAddParameter( "_id", T2[0] ); 
      SqlOpenDml();
      GridRefresh( "OR02", T2[0] ); 
    }
    public void A03() { //                                #FIELD->Kasowanie
      if( !kasowanie ) { 
        A51(); 
        Tid = ReadField( "id" );
        Tpoz = DTVTabl( "Rpoz", ToString( Tid[0] ) );
        Tpoz_g = DTVTabl( "Rpoz_g", ToString( Tid[0] ) );
        RefreshCounters("OR02SPEC");
        if ( ( TablCount( Tpoz ) > 0 ) ) { A40(); return; }
      }
    }
   }
}
