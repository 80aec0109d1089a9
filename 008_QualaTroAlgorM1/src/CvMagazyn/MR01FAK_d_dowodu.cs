/*
 * Copies the document date into the sales and VAT dates when the document's register asks for it,
 * then looks up an exchange rate and its date for a foreign currency.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn
{  
	public class MR01FAK_d_dowodu : AlgorBase
	{

		public void A03()
		{
			TGr  =  ReadField( "d_dowodu"  , "term_p"  , "d_sprzedazy"  , "d_vat"  , "id_mg_rejestry" , "id_ks_waluta" , "nr_tabeli" );
			// TGr[4] is the register id; coalesce turns a missing flag into an empty string, so
			// only a stored "1" copies the date.
			SqlSetCommand( " SELECT d_dowodu, d_termin, coalesce(d_sprzedazy,''), coalesce(d_vat,'') FROM mg_rejestry WHERE id = :_id "  );
			SqlAddParameterT<long>( "_id" , TGr[4] );
			SqlOpenQuery();
			TD  =  ReadSelect( );
			if (IsSelect)
			{
				if ( TD[2] == "1" )    // uwzględniaj date sprzedaży
				{
					SaveField( "d_sprzedazy"  , TGr[0] );
				}  
				if ( TD[3] == "1" )    // uwzględniaj date vat
				{
					SaveField( "d_vat"  , TGr[0] );
				}  
			}
			TGr  =  ReadField( "d_dowodu"  , "term_p"  , "d_sprzedazy"  , "d_vat"  , "id_mg_rejestry" , "id_ks_waluta" , "nr_tabeli" );
			if ( !IsEmpty( TGr[5] ) )    // if Any waluta
			{
				// The rate date and the rate are elements 1 and 2 of the function's result,
				// computed for currency TGr[5], document date TGr[0] and table number TGr[6].
				SqlSetCommand( " SELECT (produkcja.waluta(:_id::bigint,:d::date,:nr::integer))[1]::date,(produkcja.waluta(:_id::bigint,:d::date,:nr::integer))[2]::numeric " );
				SqlAddParameterT<long>( "_id" , TGr[5] );
				SqlAddParameterT<DateTime>( "d" , TGr[0] );
				SqlAddParameterT<short>( "nr" , TGr[6] );
				SqlOpenQuery();
				TD  =  ReadSelect( );
				SaveField( "data_kurs"  , TD[0]  , "kurs"  , TD[1] );
			}
		}
	}
}
