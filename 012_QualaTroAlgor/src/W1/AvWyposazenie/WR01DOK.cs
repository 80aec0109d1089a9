/*
 * Action handlers for a document form: refresh the WR01 grid for the master id, refuse the action
 * when the calendar year and month are archived, and copy the master date while the record has no
 * documents.
 */
using QualaTro.Algor;
#pragma warning disable 219; 
namespace QualaTro.Algor.W1.AvWyposazenie {
public partial class WR01DOK:AlgorBase {
#region Members
public void A02() //ACT
{
TGr=(object[])ReadFieldMaster("id");
GridRefresh("WR01",TGr[0]);
} //ACT
public void A04() //ACT
{
r=rokKal;
m=mcKal;
SqlSetCommand ("select public.rmkal_archiw_dop('W1'::text,:r::smallint,:m::smallint,0:: smallint,current_user::character varying) ");
SqlAddParameterT<short>("r",r);
SqlAddParameterT<short>("m",m);
SqlOpenQuery();
T= ((object[])ReadSelect());
// A true first column marks the period as archived, so result is set to false.
if (T[0]){ ShowM("Rok mc z miesiąca archiwalnego","Komunikat");;result= false;}
} //ACT
public void A05() //ACT
{
TMas=(object[])ReadFieldMaster("id","data");
SqlSetCommand (" SELECT count(*) FROM wp_dokumenty WHERE id_wp_ewidencja=:id_e ");
SqlAddParameter("id_e",TMas[0]);
SqlOpenQuery();
TC= ((object[])ReadSelect());
// Only copies the master date when no wp_dokumenty rows reference this record.
if (TC[0]==0){SaveField("data",TMas[1]);}
} //ACT
#endregion Members
}//class
}//namespace
