/*
 * Passes four form fields to the database function kraty.ilosc and writes its result back into the
 * ilosc field, replacing the value that was read.
 */
using System;

namespace QualaTro.Algor.M1.LanraVan {

public class PRR02SPECD_ilosc_szt
	: QualaTro.Algor.AlgorBase {

public void A03(){
	T = ReadField("ilosc_szt",
		"dlugosc",
		"id_mg_slin",
		"ilosc");
	
	SqlSetCommand(@" 
			SELECT kraty.ilosc(:_ilosc_szt::numeric,:_dlugosc::numeric, :_id_mg_slin::bigint,:_ilosc::numeric)",0);
		// T columns follow the order of names given to ReadField; only row 0 is used.
		SqlAddParameterT<decimal>(0,"_ilosc_szt",T[0, 0]);
		SqlAddParameterT<decimal>(0,"_dlugosc",T[0, 1]);
		SqlAddParameterT<Int64>(0,"_id_mg_slin",T[0, 2]);
		SqlAddParameterT<decimal>(0,"_ilosc",T[0, 3]);

	SqlOpenQuery(0, null);
	SL=ReadSelect(0);
	SaveField("ilosc",SL[0, 0]);
	
}

}

}
