/*
 * Converts the ilosc_przel quantity into ilosc using the factor of the chosen mg_przeliczniki row,
 * but only when the value has changed. A01 must run before A03 so TT1 holds the value A03 compares
 * against.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
  public class PRO11MAT_ilosc_przel : AlgorBase
  {
    public void A01 ()
    {

      TT1 = ( object [] ) ( ReadField ( "ilosc_przel" ) );
    }

    public void A03 ()
    {

      TT2 = ( object [] ) ( ReadField ( "ilosc_przel", "opera" ) );

      if ( !Equals ( TT1 [ 0 ], TT2 [ 0 ] ) )
      {

        T = ( object [] ) ( ReadField (  "id_mg_przeliczniki", "ilosc_przel", "ilosc" ) );

        il_prz = T [ 1 ];

        if ( !IsEmpty ( T [ 0 ] ) )
        {
          SqlSetCommand ( " SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p " );
          SqlAddParameterT<long> ( "id_p", T [ 0 ] );

          SqlOpenQuery ( );
          TJmP = ( object [] ) ( ReadSelect (  ) );
          if ( !IsSelect )
          {
            // With no matching row, ilosc keeps the unconverted quantity.
            TJmP = Tabl (  0, 0 );
          }
          else
          {
            if ( TJmP [ 1 ]  != 0 )
            {
              // Example: 2.5 with factor 0.4 saves 1.0, rounded to four decimals. A null factor is
              // turned into 0 by coalesce, so it skips this step.
              il_prz = Round ( T [ 1 ]  * TJmP [ 1 ], 4 );
            }
          }
        }


        SaveField ( "ilosc", il_prz );
      };
    }

  }
}
