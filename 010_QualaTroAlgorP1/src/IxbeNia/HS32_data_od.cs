/*
 * Saves to dni_pobytu the inclusive day count from data_od to data_do when rodzaj is "BZ", and
 * zero otherwise.
 */
using System;
using System.Web;
namespace QualaTro.Algor.P1.IxbeNia
{
public partial class HS32_data_od : QualaTro.Algor.AlgorBase
{
public void A03(){
T = ReadField("rodzaj","data_od","data_do");
if(ToString(T[0]) == "BZ"){
	// Inclusive count, so the 1st to the 3rd gives 3; a null end date gives 0.
	SqlSetCommand(" SELECT case when :d2 is not null then :d2::date-:d1::date+1 else 0 end ");
	SqlAddParameterT<DateTime>("d1",T[1]);
	SqlAddParameterT<DateTime>("d2",T[2]);
	SqlOpenQuery();
	TW = ReadSelect();
	SaveField("dni_pobytu",TW[0]);
	return;
}
SaveField("dni_pobytu",0);
}
}
}
