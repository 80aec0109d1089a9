/*
 * Looks up the stored SQL condition for the chosen addition, evaluates it against the current
 * record, and shows its stored message when it yields false.
 */
namespace QualaTro.Algor.M1.ElnoRix
{ public class PKPREJ2_id_zallelor_sl_dodatki3:AlgorBase
 {public void A03(){T=ReadField2("id","id_zallelor_sl_dodatki3");
SqlSetCommand("select coalesce(wh,'true'),wh_opis from zallelor_sl_dodatki where id=:_id");
SqlAddParameter("_id",T[1]);SqlOpenQuery();WH=ReadSelect();
// The condition text goes straight into the query; a null condition was turned into 'true' above,
// so no message shows.
if(IsSelect){a=WH[0];s1="Select "+a+" from zallelor_karty_drogowe where id=:id_dod";
SqlSetCommand(s1);
SqlAddParameter("id_dod",T[0]);
SqlOpenQuery();W=ReadSelect();
if(IsSelect) if(!(W[0]))ShowM(WH[1],"Komunikat",0,3);
}
}}}
