/*
 * Imports a selected shipment into the goods receipt open in panel OCR02. It checks that the
 * receipt exists and is not approved, then asks for confirmation, calls a database function and
 * refreshes the affected grids.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using Ctrls = System.Collections.Concurrent.ConcurrentDictionary<string, System.Windows.Forms.Control>;
using Params = System.Collections.Concurrent.ConcurrentDictionary<string, object>;
using ListaParams = System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>;

namespace QualaTro.Algor.M1.OcFunkcje
{
	public class BOCR02SPECKP : AlgorBase
	{
		public void A00()
		{
       // T[0] holds the receipt id and T[1] its status, and both guards read them.
       T= ( object [] ) ReadFieldPanel("OCR02", "id", "status");
		if ( IsEmpty(T[0]) )
		{
		ShowM("Załóż najpierw dokument PZ", "Komunikat", 0, 2); return ;
		}
		if ( (T[1]==1 ))
		{
		ShowM("Przyjęcie towaru zatwierdzone - nie można już dopisywać bez cofnięcia zatwierdzenia", "Komunikat", 0, 2); return ;
		}
		Gr= ( object [] ) ReadField("id");
		if ( !IsEmpty(Gr[0]) )
		{
		k=ShowM("Czy chcesz utworzyć przyjęcie z wysyłki ?", "Ocynkownia", 4, 1);
		// Six matches DialogResult.Yes, so the import runs only after confirmation.
		if ( k==6 )
		{
		SqlSetCommand(" SELECT ocynk.oc_przyjecie_from_wysylka( :_id_oc_przyjecie :: bigint, :_id_kr_wysylki :: bigint, null :: bigint); ", 0);
		SqlAddParameterT<long>("_id_oc_przyjecie", T[0]);
		SqlAddParameterT<long>("_id_kr_wysylki", Gr[0]);
		SqlOpenQuery(0);
		// The function's first returned column is shown as the result message.
		KOM= ( object [] ) ReadSelect(0);
		ShowM( KOM[0], "Komunikat", 0);
		// The receipt row, its counters and both detail grids are refreshed so the new lines
		// appear.
		GridRefresh("OCR02", T[0]);
		RefreshCounters("OCR02");
		GridRefresh("OCR02SPECK");
		GridRefresh("OCR02SPEC");
		}}
		return ;
		}
	}
}
