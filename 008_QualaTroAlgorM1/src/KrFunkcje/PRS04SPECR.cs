/*
 * Calls kraty.renumeracja_parametrow with the current record's id_parametry_kalkulacji, then
 * refreshes grid PRS04SPEC.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.KrFunkcje{public class PRS04SPECR:AlgorBase{
public void A00()
{
// $A85=If(IsRec(0),id_parametry_kalkulacji,0)
il=RecCount();
// With no records the database call is skipped, yet the grid still refreshes.
if(il>0)
{
T=ReadField("id_parametry_kalkulacji");
// $1335 SqlSetCommand
SqlSetCommand(@" SELECT kraty.renumeracja_parametrow(:_id_param_kalk::bigint)");
// $1336 SqlAddParameterT
SqlAddParameterT<long>("_id_param_kalk",T[0]);
// $1337 SqlOpenDml
SqlOpenDml();
}
// $9831 GridRefresh
GridRefresh("PRS04SPEC");
}}}
