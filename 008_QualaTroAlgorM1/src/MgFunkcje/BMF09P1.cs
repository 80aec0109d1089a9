/*
 * Asks for a positive weight and stores it in both weight columns of the selected intrastat_poz
 * rows, or of the current record, then refreshes each updated grid row.
 */
using QualaTro.Algor.Core;


namespace QualaTro.Algor.M1.MgFunkcje
{
public class BMF09P1:AlgorBase
{

//# Ustaw wagę pozycji intrastat
public void A00()
{
T=ReadField("id");
st=GridSelRow();
if(IsEmpty(st))
{st=ToString(T[0]);}
if(!(IsEmpty(st)))
{
ilosc=0m;
ilosc=MyInputBox("Currency","Wprowadź wagę","",".");
if(ilosc=="Cancel"||IsEmpty(ilosc)||(ToDecimal(ilosc)<=0))
{return;}
// Only digits, commas and spaces pass, because the id list is pasted directly into the SQL text.
if(!System.Text.RegularExpressions.Regex.IsMatch(ToString(st)+"","^[0-9, ]+$"))
{return;}
s1="update  intrastat_poz set masa_netto_kg=:masa::numeric,waga=:masa::numeric where id in ("+ToString(st)+")";
SqlSetCommand(s1);
SqlAddParameterT<decimal>("masa",ilosc);
SqlOpenQuery(0);
KOM=ReadSelect(0);
c=",";
TI=SplitToTabl(st,c);
foreach(var idPoz in TI)
{
GridRefresh("MF09P",ToInt(idPoz));
}
}

}
}
}
