/*
 * Sends the master record's id and the master-master record's nr_rach_b value to the database
 * function dopisz_rach_bank, then refreshes the KSRACHBANKKONTRV2 grid.
 */
using System;

using t_bigint = System.Int64;


namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BKSRACHBANKKONTRV2 : AlgorBase
	{
		public void A00 ()
		{
			T  = (object[])ReadFieldMaster( "id" ) ;
			TM = (object[])ReadFieldMasterMaster( "nr_rach_b" ) ;
			// Any length other than exactly 26 skips both the query and the grid refresh.
			if( Length( TM[0] ) == 26 )
			{
				{
       SqlSetCommand(@" SELECT public.dopisz_rach_bank( :_id_kontr::bigint, :_rach_bank::text ) ");
       SqlAddParameterT<t_bigint> ( "_id_kontr", 	    T[0] );
       SqlAddParameterT<string> ( "_rach_bank", TM[0] );
       SqlOpenQuery() ;
       GridRefresh("KSRACHBANKKONTRV2") ;
			}
		}
	}
	}
}
