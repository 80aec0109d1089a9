/*
 * Marks the current kr_zlec row, found through id_kr_zlec, with icolor 12 and refreshes PRR02. If
 * rows are selected and any of ten position parameters now differ from their old values, the user
 * is asked whether to apply them to the other selected records. A return of 6 sends the selection
 * and the new values to kr_spec_przepis_param_oz with mode 'Z' and refreshes PRR02SPEC.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CalleMex
{
    public partial class PRR02SPEC: AlgorBase
    {


		public void A10()
        {
            TGr = ReadField("id_kr_zlec","id");
            // coalesce treats a null status as 0, so rows with a null status are recoloured too.
            SqlSetCommand(" UPDATE kraty.kr_zlec SET icolor=12 WHERE id=:_id and coalesce(status,0)<>12 ");
            SqlAddParameterT<long>("_id",TGr[0]);
			SqlOpenDml();
			GridRefresh("PRR02",TGr[0]);
			st=GridSelRow();

			// The selection is passed on as text in _idy, so an empty selection skips the
			// parameter check.
			if (!IsEmpty(st))
			{	
				TOld=ReadFieldOld("war_il_nosne","wymaganakoncowkab","wymaganailoscnosnych",	"koncbwiekszaodoczkagenerblad","tolerancja_oczka",
								 "war_il_laczace","wymaganakoncowkal","wymaganailosclaczacych",	"konclwiekszaodoczkagenerblad","border_set_wersja");

				TNew =ReadField("war_il_nosne","wymaganakoncowkab","wymaganailoscnosnych",			"koncbwiekszaodoczkagenerblad","tolerancja_oczka",
								 "war_il_laczace","wymaganakoncowkal","wymaganailosclaczacych",	"konclwiekszaodoczkagenerblad","border_set_wersja");

				// Static object.Equals counts two nulls as equal, but null against a value counts
				// as a change.
				if(!Equals(TOld[0],TNew[0]) ||
					!Equals(TOld[1],TNew[1]) ||
					!Equals(TOld[2],TNew[2]) ||
					!Equals(TOld[3],TNew[3]) ||
					!Equals(TOld[4],TNew[4]) ||
					!Equals(TOld[5],TNew[5]) ||
					!Equals(TOld[6],TNew[6]) ||
					!Equals(TOld[7],TNew[7]) ||
					!Equals(TOld[8],TNew[8]) ||
					!Equals(TOld[9],TNew[9])
					)
				{
					k=ShowM("Zmieniono paramerty pozycji\n czy zmienić w pozostałych zaznaczonych rekordach ??",
					"Komunikat",4);
					if(k==6)
					{
						SqlSetCommand(" SELECT kraty.kr_spec_przepis_param_oz(:_idy,:_id::bigint,:p0,:p1,:p2,:p3,:p4,:p5,:p6,:p7,:p8,:p9,'Z'::text)");
						SqlAddParameterT<string>("_idy",st);
						// TGr[1] is the "id" field read with id_kr_zlec, not the TGr[0] used in
						// the UPDATE.
						SqlAddParameter("_id",TGr[1]);
						SqlAddParameterT<string>("p0",TNew[0]);
						SqlAddParameterT<string>("p1",TNew[1]);
						SqlAddParameterT<string>("p2",TNew[2]);
						SqlAddParameterT<string>("p3",TNew[3]);
						SqlAddParameterT<string>("p4",TNew[4]);
						SqlAddParameterT<string>("p5",TNew[5]);
						SqlAddParameterT<string>("p6",TNew[6]);
						SqlAddParameterT<string>("p7",TNew[7]);
						SqlAddParameterT<string>("p8",TNew[8]);
						SqlAddParameterT<string>("p9",TNew[9]);
						
						SqlOpenDml();
						GridRefresh("PRR02SPEC");
					}
				}
			}

			// Counters are refreshed on every path, whether or not the bulk update ran.
			RefreshCounters("PRR02SPEC");

        }
    }
}
