/*
 * Runs three checks in turn: the entry's journal number, the master document's lock flag and the
 * panel lock. It stops at the first one that blocks, and otherwise passes the current row to
 * iksys.zmiana_stron and refreshes the grid and counters.
 */
#region Using directives
using System.Windows.Forms;
using QualaTro.Algor;
#endregion

namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BKR01DEKZ : AlgorBase
	{	
		public void A00()
		{	/*domm*/  T=ReadField("id");
	// With an empty id the journal check is skipped, but the master lock check still runs.
	if(!IsEmpty(T[0]))
{	SqlSetCommand(" select  lp_dz is not null from ks_dekret where id=:id");
	SqlAddParameter("id",T[0]);
	SqlOpenQuery();  /*dom*/  T6=ReadSelect();
	if(T6[0]){
	ShowM("Blokada Lp dziennika","Komunikat");
	result=false;
	return;
}
}
	 /*dom*/  T6=ReadFieldMaster2("bloka");
	if(T6[0]){
	ShowM("Dokument zablokowany, funkcja nieaktywna.","Komunikat");
	result=false;
	return;
}
	if(IsPanelLocked()){
	ShowM("Rekord zablokowany przez innego użytkownika!","Komunikat");
	return;
}
	 /*assign*/  il=RecCount();
	// With no rows, nothing is sent to the database or refreshed.
	if(il>0)
{	/*domm*/  T=ReadField("id","opera");
	SqlSetCommand(" SELECT iksys.zmiana_stron(:id::int8,:opera::int2,'D'::varchar)");
	SqlAddParameter("id",T[0]);
	SqlAddParameter("opera",T[1]);
	SqlOpenDml();
	GridRefresh("KR01DEK");
	RefreshCounters();
}
}
	}
}
