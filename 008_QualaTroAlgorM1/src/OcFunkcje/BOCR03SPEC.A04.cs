#pragma warning disable 109

using System.Windows.Forms;

using Microsoft.CSharp.RuntimeBinder;

using QualaTro.Algor.M1.OcFunkcje;

namespace QualaTro.Algor.M1.OcFunkcje
{
public partial class BOCR03SPEC : AlgorBase
{
/*
   _id_oc_podwieszanie, _id_oc_podwieszanie_spec
SELECT ocynk.towar_trawersa();
(siatka_level_1 text , _id_oc_podwieszanie bigint, siatka_level_2 text , _id_oc_podwieszanie_spec text, _trawersa_id text, filter text )

operacja : delete
_id_oc_podwieszanie
_id_oc_podwieszanie_spec
*/
		public void A04()
		{
		T=(object[])ReadFieldPanel("OCR03SPEC2","id");
		T1=(object[])ReadFieldMaster("id","status");
		st=GridSelRow("OCR03SPEC2");
		// The grid selection wins; the panel's id is used only when no grid row is selected.
		if ( IsEmpty(st) ) st=ToString(T[0]);


		// With neither a selected row nor a panel id, nothing is deleted or refreshed.
		if ( !IsEmpty(st) )
		{

		// Only the hanging record id and the specification id are bound; the other arguments stay
		// null for the delete operation.
		SqlSetCommand("SELECT ocynk.towar_trawersa( 'delete' :: text, :_id_oc_podwieszanie :: bigint, null::text, :_id_oc_podwieszanie_spec :: text, null :: text, null :: text)",0);
		SqlAddParameter("_id_oc_podwieszanie",T1[0]);
		SqlAddParameter("_id_oc_podwieszanie_spec",st);

		SqlOpenDml();
		// Both grids and their counters are refreshed, because deleting a specification line
		// changes both.
		GridRefresh("OCR03SPEC");
		GridRefresh("OCR03SPEC2");
		RefreshCounters("OCR03SPEC");
		RefreshCounters("OCR03SPEC2");
		
		}


		} // DEF
	}
}
