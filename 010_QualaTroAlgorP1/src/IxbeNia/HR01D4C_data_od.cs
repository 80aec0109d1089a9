/*
 * Flags input whose data_do precedes data_od, warning and setting result false.
 */
using QualaTro.Algor;
using System.Linq.Expressions;
namespace QualaTro.Algor.P1.IxbeNia
{
public class HR01D4C_data_od:AlgorBase
{
public void A02()
{
DN=(object[])ReadField("data_od","data_do");
 // Empty dates skip the comparison entirely.
 if (!IsEmpty(DN[1]) && !IsEmpty(DN[0]))
{
if (DN[1]<DN[0])
{
ShowM("'Data do' nie może być wcześniejsza od 'Data od'","Komunikat",0,3);
result=false;
}
}
}
}
}
