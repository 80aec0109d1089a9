/*
 * When an existing document is edited, compares its saved and edited header values and, for each
 * one that changed, asks the user whether to copy it to the linked ks_dekvat_dekret rows, updating
 * them only on answer 6. The old and new field lists share one order, so each array index names
 * the same column in both.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KR09A : AlgorBase
    {
               public void A10()
               {

// Only an edited record has old values to compare, so a new record skips every check.
r = IsNewRecord();

if( !r ){

  TOLD = ReadFieldOld( "id" , "d_dowodu" , "opis" , "nr_dowodu" , "d_vat" , "term_p" , "zlepr" , "id_kontr_perso" );
  // In both arrays, index 0 is id, which is used as the update key, and indexes 1 to 7 are the
  // compared columns in the order listed.
  TNEW = ( object[] ) ReadField( "id" , "d_dowodu" , "opis" , "nr_dowodu" , "d_vat" , "term_p" , "zlepr" , "id_kontr_perso" );
  k = 0;

    // Static Equals treats two nulls as equal and a null against a value as a change.
    a = Equals( TOLD[ 1 ] , TNEW[ 1 ] );
    if( !a ){
      k = ShowM( "Zmieniono datę dokumentu, czy zmienić w dekrecie ?" , "Komunikat" , 4 , 1 );
      // 6 is the numeric value of DialogResult.Yes; any other answer leaves the postings
      // unchanged, and the later prompts still run.
      if( k == 6 ){
        // Every posting whose id_ks_dekvat_velsavik equals this document's id gets the new value.
        SqlSetCommand( "Update ks_dekvat_dekret set d_dowodu=:_d where id_ks_dekvat_velsavik=:_id " , 0 );
        SqlAddParameter( "_id" , TNEW[ 0 ] );
        SqlAddParameterT<DateTime>( "_d" , TNEW[ 1 ] );
        SqlOpenDml();
      }
    }

    a = Equals( TOLD[ 2 ] , TNEW[ 2 ] );
    if( !a ){
      k = ShowM( "Zmieniono opis dokumentu, czy zmienić w dekrecie ?" , "Komunikat" , 4 , 1 );
      if( k == 6 ){
        SqlSetCommand( "Update ks_dekvat_dekret set opis=:_d where id_ks_dekvat_velsavik=:_id " , 0 );
        SqlAddParameter( "_id" , TNEW[ 0 ] );
        SqlAddParameterT<string>( "_d" , TNEW[ 2 ] );
        SqlOpenDml();
      }
    }

    a = Equals( TOLD[ 3 ] , TNEW[ 3 ] );
    if( !a ){
      k = ShowM( "Zmieniono numer dokumentu, czy zmienić w dekrecie ?" , "Komunikat" , 4 , 1 );
      if( k == 6 ){
        SqlSetCommand( "Update ks_dekvat_dekret set nr_dowodu=:_d where id_ks_dekvat_velsavik=:_id " , 0 );
        SqlAddParameter( "_id" , TNEW[ 0 ] );
        SqlAddParameterT<string>( "_d" , TNEW[ 3 ] );
        SqlOpenDml();
      }
    }

    a = Equals( TOLD[ 4 ] , TNEW[ 4 ] );
    if( !a ){
      k = ShowM( "Zmieniono datę VAT dokumentu, czy zmienić w dekrecie ?" , "Komunikat" , 4 , 1 );
      if( k == 6 ){
        SqlSetCommand( "Update ks_dekvat_dekret set d_vat=:_d where id_ks_dekvat_velsavik=:_id " , 0 );
        SqlAddParameter( "_id" , TNEW[ 0 ] );
        SqlAddParameterT<DateTime>( "_d" , TNEW[ 4 ] );
        SqlOpenDml();
      }
    }

    a = Equals( TOLD[ 5 ] , TNEW[ 5 ] );
    if( !a ){
      k = ShowM( "Zmieniono termin płatności dokumentu, czy zmienić w dekrecie ?" , "Komunikat" , 4 , 1 );
      if( k == 6 ){
        SqlSetCommand( "Update ks_dekvat_dekret set term_p=:_d where id_ks_dekvat_velsavik=:_id " , 0 );
        SqlAddParameter( "_id" , TNEW[ 0 ] );
        SqlAddParameterT<DateTime>( "_d" , TNEW[ 5 ] );
        SqlOpenDml();
      }
    }

    a = Equals( TOLD[ 6 ] , TNEW[ 6 ] );
    b = Equals( TOLD[ 7 ] , TNEW[ 7 ] );
    // The two columns count as one change: if zlepr is unchanged but id_kontr_perso differs, a is
    // true and b is false, so c is true and both columns are rewritten together.
    c = ( ( a && b )
                  ? false
                  : true );
    if( c ){
      k = ShowM( "Zmieniono NIP na dokumencie, czy zmienić w dekrecie ?" , "Komunikat" , 4 , 1 );
      if( k == 6 ){
        SqlSetCommand( "Update ks_dekvat_dekret set zlepr=:_d, id_kontr_perso=:_f where id_ks_dekvat_velsavik=:_id " , 0 );
        SqlAddParameter( "_id" , TNEW[ 0 ] );
        SqlAddParameterT<string>( "_d" , TNEW[ 6 ] );
        SqlAddParameterT<long>( "_f" , TNEW[ 7 ] );
        SqlOpenDml();
      }
    }
}
               }
    }
}
