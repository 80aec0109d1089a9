/*
 * Asks for confirmation, twice when several rows are selected, then deletes packages through
 * kraty.paczki_exe and refreshes the three package grids.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
public class BPACZKI2DEL: AlgorBase {
public void A00 () {  //A00

T = ReadFieldMasterMaster("id");

T1 = ReadFieldPanel("PACZKI2POZ", "id", "paczkanr");

st = GridSelRow("PACZKI2POZ");

if (!IsEmpty(T1[0]))
       {
       // More than one comma-separated entry in the selection means several rows are marked.
       if (SplitCount(ToString(st), ",") > 1)
           k = ShowM("Czy chcesz usunąć zaznaczone paczki ?", "Kraty", 4, 1);
       else
          k = ShowM("Czy chcesz usunąć wybraną paczkę ?", "Kraty", 4, 1);

if (k == 6)
    {
    if (SplitCount(ToString(st), ",") > 1)
	{
				l = ShowM("Potwierdź usunięcie zaznaczonych paczek", "Kraty", 4, 1);
				if(l != 6) return;
    }

SqlSetCommand(" SELECT kraty.paczki_exe('delete_paczka'::text,:_id_zlec::bigint,:_id_paczki::bigint,:_idy::text,'0'::text, NULL::text);", 0);
SqlAddParameterT<long>("_id_zlec", T[0]);
SqlAddParameterT<long>("_id_paczki", T1[0]);
SqlAddParameterT<string>("_idy", st);

SqlOpenQuery(0, null);

KOM = ReadSelect(0);

// A non-empty first result column is shown to the user.
if (KOM[0] != "")
    ShowM(KOM[0], "Komunikat", 0, 2);

GridRefresh("PACZKI2");
GridRefresh("PACZKI2POZ");
GridRefresh("PACZKI2SPEC");
// Seeks the preceding package number, e.g. deleting package 5 moves to row 4.
GridRecordSeek("PACZKI2POZ", "paczkanr", ToString(T1[1] - 1));
} //F1-N-T
} //F1-N-P

} //A00



}
}
