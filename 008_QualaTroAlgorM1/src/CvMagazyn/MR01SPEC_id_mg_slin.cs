/*
 * Fills and checks the id_mg_slin column of the current row. A01 stores the current id in TT1, and
 * A02 reads TT1 to see whether the id changed, so A01 must run first. A02 sets result to false and
 * calls OpenKropki when the id fails a check. A03 copies item data from mg_slin into the row and
 * then fills cena0.
 */
using System;
using System.Data.Common;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{
	public class MR01SPEC_id_mg_slin : AlgorBase
	{
		public void A01()
		{

{
 // A02 compares against this saved value.
 TT1 = (object[]) ReadField( new string[] { @"id_mg_slin" } );
}

		}

		public void A02()
		{


{
 TGr = (object[]) ReadField( new string[] { @"opera", @"id_mg_slin" } );

 // For opera codes 1, 3, 5, U and K, an empty id_mg_slin fails; other codes skip this check.
 if ( ( ( ( TGr[0] ) == ( @"1" ) ) || ( ( TGr[0] ) == ( @"3" ) ) || ( ( TGr[0] ) == ( @"5" ) ) ||
      ( ( TGr[0] ) == ( @"U" ) ) || ( ( TGr[0] ) == ( @"K" ) ) ) && ( IsEmpty( TGr[1] ) ) )
 {
   result = false;
   OpenKropki();
 }

 TT2 = (object[]) ReadField( new string[] { @"id_mg_slin" } );

 // The statu lookup runs only when the id differs from the value saved by A01.
 if ( ! Equals( TT1[0], TT2[0] ) )
 {
   // coalesce turns a NULL statu into false, so only a stored true blocks the row.
   SqlSetCommand( @" SELECT coalesce(statu,false) FROM mg_slin WHERE id=:_id ", 0 );
   SqlAddParameterT<long>( @"_id", TT2[0] );
   SqlOpenQuery( 0, null );

   dynamic[] st = (object[])ReadSelect( 0 );

   if ( IsSelect )
   {
     if ( st[0] )
     {
       result = false;
       OpenKropki();
     }
   }
 }
}

		}

		public void A03()
		{

{
 TGr = (object[])ReadField2( new string[] { @"opera", @"id_mg_slin", @"id_mg_zam_wlasne_poz",
 @"id_mg_przeliczniki", @"id_mg_velsavik" } );

 // Needs a nonzero id_mg_slin, one of the listed opera codes and id_mg_zam_wlasne_poz equal to
 // zero.
 if ( ( ( TGr[1] ) != ( 0 ) ) && ( ( ( TGr[0] ) == ( @"1" ) ) || ( ( TGr[0] ) == ( @"3" ) ) ||
      ( ( TGr[0] ) == ( @"5" ) ) || ( ( TGr[0] ) == ( @"U" ) ) || ( ( TGr[0] ) == ( @"K" ) ) ) &&
      ( ( TGr[2] ) == ( 0 ) ) )
 {
   SqlSetCommand( @" SELECT nazwa, id_mg_jmiar, id_sl_vat, pkwiu, konto, wymiary, kod_gtu FROM mg_slin WHERE id = :id_s ", 0 );
   SqlAddParameter( @"id_s", TGr[1] );
   SqlOpenQuery( 0, null );

   TSl = (object[])ReadSelect( 0 );

   SaveField( @"nazwa2", TSl[0], @"id_mg_jmiar", TSl[1], @"id_sl_vat", TSl[2], @"pkwiu", TSl[3],
   @"konto", TSl[4], @"kod_gtu", TSl[6]  );

   TGMr = (object[])ReadFieldMaster2( new string[] { @"id_mg_magazyny", @"id_mg_dowody", @"data" } );

   SqlSetCommand( @" SELECT coalesce(b_kmg3,false), coalesce(ost_cena_przy,false) FROM mg_magazyny WHERE id = :id_m ", 0 );
   SqlAddParameter( @"id_m", TGMr[0] );
   SqlOpenQuery( 0, null );

   dynamic[] dr = (object[])ReadSelect( 0 );

   // When b_kmg3 is true, no price is written and cena0 keeps its value.
   if ( ! ( dr[0] ) )
   {
     if ( dr[1] )
     {
       // Takes the newest v_kpr price with opera '1' for this item, or 0.00 if there is none; the
       // return skips the price-list lookup.
       SqlSetCommand( @" SELECT coalesce(cena0,0.00) FROM v_kpr WHERE id_mg_slin=:id_s AND opera = '1' ORDER BY data DESC LIMIT 1 ", 0 );
       SqlAddParameter( @"id_s", TGr[1] );
       SqlOpenQuery( 0, null );

       dynamic[] s_1 = (object[])ReadSelect( 0 );

       if ( IsSelect )
       {
         SaveField( @"cena0", s_1[0] );
       }
       else
        SaveField( @"cena0", 0.00 );

       return  ;

     }

     SqlSetCommand( @" SELECT id_mg_jmiar FROM mg_przeliczniki WHERE id = :id_p ", 0 );
     SqlAddParameterT<long>( @"id_p", TGr[3] );
     SqlOpenQuery( 0, null );

     TJmP = (object[])ReadSelect( 0 );

     // With no row found, unit 0 is used, and the query's coalesce matches it to a NULL
     // id_mg_jmiar.
     if ( ! IsSelect )
       TJmP = Tabl( new object[] { 0 } );

     SqlSetCommand( @" SELECT coalesce(id_mg_cennik,0) FROM mg_dowody_combo WHERE id_mg_magazyny=:idd_m AND id_mg_dowody=:idd_d ", 0 );
     SqlAddParameter( @"idd_m", TGMr[0] );
     SqlAddParameter( @"idd_d", TGMr[1] );
     SqlOpenQuery( 0, null );

     TIdCennik = (object[])ReadSelect( 0 );

     // Picks the latest price on or before the master date from the price list set for this
     // warehouse and document type, for the same unit.
     s1 = @"
					SELECT coalesce(cena,0.00)
					FROM mg_ceny a
					JOIN mg_cennik c ON a.id_mg_cennik = c.id AND a.id_mg_slin = :slin
					AND  d_od <= :data AND c.id = :id_c AND coalesce(a.id_mg_jmiar,0) = coalesce (:jmp,0)
					ORDER BY d_od DESC
					LIMIT 1
				";

     SqlSetCommand( s1 );
     SqlAddParameterT<long>( @"slin", TGr[1] );
     SqlAddParameterT<DateTime>( @"data", TGMr[2] );
     SqlAddParameter( @"id_c", TIdCennik[0] );
     SqlAddParameterT<long>( @"jmp", TJmP[0] );
     SqlOpenQuery( 0, null );

     TCena = (object[])ReadSelect( 0 );

     if ( IsSelect )
     {
       // A price of zero or less leaves cena0 unchanged; only a missing row sets it to 0.00.
       if ( ( TCena[0] ) > ( 0 ) )
       {
         SaveField( @"cena0", TCena[0] );
         return  ;
       }
     }
     else
      SaveField( @"cena0", 0.00 );
   }
 }
}
		}
	};
}
