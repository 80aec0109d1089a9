/*
 * Handles actions for a yearly fees register. A01 fills default due dates for the master record's
 * year and refreshes a grid, A02 refreshes the master panel for the current id, A09 checks that
 * four instalment amounts add up to the annual fee, and A10 calls a database function for the
 * row's id.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
public class OPL41T : QualaTro.Algor.AlgorBase
{
	public void A01 ()
	{
	T = (object)ReadFieldMaster(new string[] {"id","rok"});
		// Dates are set only when all four are null; for rok 2024 they become 2024-04-30,
		// 2024-07-31, 2024-10-31 and 2025-01-31.
		s1 = @"
            		update wpx_oplaty_rejestr set termp1=coalesce(termp1,(:_rok::int::text||'-04-30')::date),	termp2=coalesce(termp2,(:_rok::int::text||'-07-31')::date), termp3=coalesce(termp3,(:_rok::int::text||'-10-31')::date),	termp4=coalesce(termp4,((:_rok+1)::int::text||'-01-31')::date)
            		where id=:id and termp1 is null and termp2 is null and termp3 is null and termp4 is null
            				";
	SqlSetCommand(s1);SqlAddParameterT<short>("_rok",T[1]);SqlAddParameterT<long>("id",T[0]);;
		SqlOpenQuery();
		T2 = (object)ReadSelect();
		GridRefresh(@"OPL41T");
	}
	public void A02 ()
	{
	T = (object)ReadFieldMaster(new string[] {"id"});
	pn = (object)MasterPanelName();
	GridRefresh(pn,T[0]);;
	}
	public void A09 ()
	{
	T = (object)ReadField(new string[] {"id","kwota1","kwota2","kwota3","kwota4"});
	// If all four amounts are null, the fee is compared with itself and the check passes.
	// Otherwise null amounts count as zero.
	SqlSetCommand(@" select oplata_rok=case when :k1 is null and :k2 is null and :k3 is null and :k4 is null then oplata_rok else coalesce(:k1,0)+coalesce(:k2,0)+coalesce(:k3,0)+coalesce(:k4,0) end,oplata_rok from wpx_oplaty_rejestr where id=:id");
	SqlAddParameterT<long>("id",T[0]);;
		SqlAddParameterT<decimal>("k1",T[1]);
		SqlAddParameterT<decimal>("k2",T[2]);
		SqlAddParameterT<decimal>("k3",T[3]);
		SqlAddParameterT<decimal>("k4",T[4]);
		SqlOpenQuery();
		TT = (object)ReadSelect();
    if ((TT[0]==false))
    {
      ShowM(@"Suma kwot nie jest zgodna z  opłatą roczną równą "+ToString(TT[1]),@"Komunikat",0,2);
	result = false;
    }
	}
	public void A10 ()
	{
	T = (object)ReadField(new string[] {"id"});
	SqlSetCommand(@" select public.wpx_oplaty_rejestr_termp(:id::bigint) ");
	SqlAddParameterT<long>("id",T[0]);;
		SqlOpenQuery();
		TT = (object)ReadSelect();
	}
}
}
