/*
 * Confirms with the user, then passes each matching signed PIT8C row of the toolbar year to
 * DeklSendTest and refreshes the KS24B grid.
 */
using System.Security.Cryptography;
using System.Net.Mail;

namespace QualaTro.Algor.P1.Pit8cv5xml
{
public class BKS24BWT : AlgorBase
{
public void A00()
{
_rok=ToInt(base.GetToolStripValue("KS24B","KS24B_rok"));
k=base.ShowM("Czy chcesz wysłać deklaracje PIT 8C ?","XML TEST",4,1);
// Any reply code other than 6 ends the method before any query runs.
if(k!=6){return ;}
// A null status counts as 0 and is sent. Statuses 200–399 are skipped except 300.
base.SqlSetCommand(@" select id from pl_pit8c_v5 where rok=:_rok and kod_deklaracji='PIT8C' and podpis=true and ( (not coalesce(status,0) between 200 and 399) or status=300)",0);
SqlAddParameter("_rok",_rok);
base.SqlOpenQuery(0,null);
dynamic _id;
while (base.SqlRead(out _id))
{
    DeklSendTest(_id[0]);
}
base.GridRefresh("KS24B");
base.ShowM("Wysyłanie deklaracji zostało zakończone.","",0,0);
} 
}
}
