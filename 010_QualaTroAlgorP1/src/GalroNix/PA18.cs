/*
 * When the first value read from field blokada is true, A06 and A11 show a locked-record warning
 * and set result false; A13 refreshes grid PA18 for two combos.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.P1.GalroNix{
public class PA18 : AlgorBase{
public void A06(){T=ReadField2("blokada");if(T[0]){ShowM("Uwaga. Rekord zablokowany","Komunikat",0,2);result=false;}}
public void A11(){T=ReadField2("blokada");if(T[0]){ShowM("Uwaga. Rekord zablokowany","Komunikat",0,2);result=false;}}
public void A13(){
if(Combo=="PA08CBROK")
GridRefresh("PA18");
if(Combo=="PA08CBMC")
GridRefresh("PA18");
}}
}
