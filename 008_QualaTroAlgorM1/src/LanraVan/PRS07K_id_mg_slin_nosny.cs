
/*
 * On a new record whose id_mg_slin_nosny is set and whose rodzaj is KW or SW, calls
 * kraty.podpowiedz_laczacy with the record's fields and writes the result into id_mg_slin_laczacy.
 */
namespace QualaTro.Algor.M1.LanraVan {
   public class PRS07K_id_mg_slin_nosny : AlgorBase {
      public void A03() {
         r = IsNewRecord();
         if( r ) {
            T = ReadField( "id_mg_slin_nosny", "oczkoy", "serratednosny", "dlugl", "rodzaj" );
            // A null rodzaj becomes an empty string, so it simply fails the KW/SW test below.
            T[ 4 ] = Coalesce( T[ 4 ], "" );
            if( !IsEmpty( T[ 0 ] ) ) {
               if( T[ 4 ] == "KW" || T[ 4 ] == "SW" ) {
                  SqlSetCommand( " SELECT kraty.podpowiedz_laczacy(:id_nosny, :oczkoy, null, :serrn, :dlugl, false)" );
                  SqlAddParameter( "id_nosny", T[ 0 ] );
                  SqlAddParameterT<decimal>( "oczkoy", T[ 1 ] );
                  SqlAddParameterT<bool>( "serrn", T[ 2 ] );
                  SqlAddParameterT<decimal>( "dlugl", T[ 3 ] );
                  SqlOpenQuery();
                  TLaczacy = ReadSelect();
                  // Only the first column of the returned row is saved.
                  SaveField( "id_mg_slin_laczacy", TLaczacy[ 0 ] );
               }
            }
         }
      }
   }
}
