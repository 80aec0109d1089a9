/*
 * Asks for confirmation, then reverses the booking of a selected VAT-7 or JPK-V7 declaration
 * through a database function and refreshes the declaration counters.
 */
namespace QualaTro.Algor.P1.EDeklaracje;
public class B_E_DEKLARACJE_KSIB:AlgorBase
{public void A00()
{il=RecCount();
if (il>0)
{T=ReadField("id","nazwa");
if (Contains(T[1],"VAT-7")||Contains(T[1],"JPK-V7"))
{k=ShowM("Czy wykonać przeksięgowanie - wystornować deklaracje VAT ","Komunikat",4,1);
if (k==6)
{SqlSetCommand("select dekl_vat_odksieguj( :id::bigint, :rok::smallint, :mc::smallint, :ksiegi::smallint ) ",0);
SqlAddParameterT<long>("id",T[0]);
SqlOpenQuery(0);
KOM=ReadSelect(0);
// The function's message is shown only when its first column is non-empty.
if (KOM[0]!="")
ShowM(KOM[0],"Komunikat",0,2);
RefreshCounters("E_DEKLARACJE");
}}
else
ShowM("Księgować można tylko deklaracje VAT-7.","Komunikat",0,2);
}}
}
