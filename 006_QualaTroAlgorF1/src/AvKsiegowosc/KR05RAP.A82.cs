/*
 * Calls the database function modulf1.saldo_rapbank_one with four fields of the current master
 * record, then refreshes grid KR05 positioned on that record's id.
 */
namespace QualaTro.Algor.F1.AvKsiegowosc
{
using QualaTro.Algor;
using QualaTro.Algor.F1;

public partial class KR05RAP:AlgorBase
{
	public void A82()
	{
		R=(object[])ReadFieldMaster("id","rok","id_sl_bank","nr_rap");
		SqlSetCommand(@" SELECT modulf1.saldo_rapbank_one(:_rok::int2,:_id::int8,:_id_sl_kasa::int8,:_nr_rap::int4)");
		SqlAddParameterT<long>("_id",R[0]);
		SqlAddParameter("_rok",R[1]);
		// Parameters bind by name, so the order here need not match the SQL text; the id_sl_bank
		// value (R[2]) fills _id_sl_kasa.
		SqlAddParameterT<long>("_id_sl_kasa",R[2]);
		SqlAddParameter("_nr_rap",R[3]);
		SqlOpenDml();
		GridRefresh("KR05",R[0]);
	}
}
}
