/*
 * Opens the PRO15B3SK panel when the current record's id is non-empty, and otherwise shows a
 * no-basket message.
 */
namespace QualaTro.Algor.P1.PlanFunkcje
{
public class BPRO15B3SK:AlgorBase
{

public void A00()
{
    T=ReadField("id");
    if (!IsEmpty(T[0])){
        ShowPanel("PRO15B3SK","")   ;
    } else{
        ShowM("Brak koszyka.","Komunikat",0,2);
    }
}
}
}
