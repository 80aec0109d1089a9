/*
 * Hides the eight sub columns, then checks the master record's bank for its sub_bool flag and
 * looks up the accounting variant of the current sl_sd entry. For that variant it lists the module
 * B account mappings and calls A96 once per mapping row that has a mapping_name, with TL holding
 * the row.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR05RAP : AlgorBase
    {
        public void A95()
        {
Show("a95 anulowane");
lp2=1;
lp=0;
HideColumn("sub1",true);
HideColumn("sub2",true);
HideColumn("sub3",true);
HideColumn("sub4",true);
HideColumn("sub5",true);
HideColumn("sub6",true);
HideColumn("sub7",true);
HideColumn("sub8",true);
// T holds id_sl_sd, rok and ksiegi at indexes 0 to 2, followed by sub1 to sub8.
T=(object[])ReadField("id_sl_sd","rok","ksiegi","sub1","sub2","sub3","sub4","sub5","sub6","sub7","sub8");
T1=(object[])ReadFieldMaster("id_sl_bank");
SqlSetCommand("Select sub_bool from sl_bank where id = :_id");
SqlAddParameterT<long>("_id",T1[0]);
SqlOpenQuery();
dynamic[] bank=ReadSelect();
// The lookup continues only when the master bank's sub_bool is true; otherwise the columns just
// stay hidden.
if(bank[0])
{
if(!(IsEmpty(T[0])))
{
SqlSetCommand(" SELECT coalesce(wariant,'') FROM sl_sd WHERE id = :_id AND rok = :_rok AND ksiegi = :_ksiegi");
SqlAddParameterT<long>("_id",T[0]);
SqlAddParameter("_rok",T[1]);
SqlAddParameter("_ksiegi",T[2]);
SqlOpenQuery();
W=(object[])ReadSelect();
if(IsSelect)
{
if(!(IsEmpty(W[0])))
{
// The selek column is itself SQL text: when analityki starts with "A:" it selects a field from the
// table named in sl_anal, otherwise it selects subanalytic codes and descriptions for that
// analytic and year.
s1=
"\r\n" +
"               \t\t\t\t\t\tSELECT mapping_name,nazwa,\r\n" +
"            \t\t\t\t\t\tcase when analityki~'^A:' then\r\n" +
"            \t\t\t\t\t\t'select '||a.field||' as v,'||a.field||' as k,'||a.field||' as o from '||a._from||' a'\r\n" +
"            \t\t\t\t\t\telse\r\n" +
"            \t\t\t\t\t\t'select s.kods as v,s.kods as k,s.opis as o from sl_anal a left join sl_subanal s on\r\n" +
"            \t\t\t\t\t\ta.id=s.id_sl_anal where a.analityka='||quote_literal(analityki)||' and a.rok='||:_rok::int2\r\n" +
"            \t\t\t\t\t\tend as selek,a.*\r\n" +
"            \t\t\t\t\t\tFROM ks_wariant_kont k\r\n" +
"            \t\t\t\t\t\tleft join sl_anal a on a.analityka=k.analityki and a.rok=:_rok and ksiegi=:_ksiegi\r\n" +
"            \t\t\t\t\t\twhere wariant=trim(:_war) and modul='B' order by mapping_name\r\n" +
"                  \t\t\t\t\t";
SqlSetCommand(s1);
SqlAddParameter("_war",W[0]);
SqlAddParameter("_ksiegi",T[2]);
SqlAddParameter("_rok",T[1]);
SqlAddParameterT<long>("_id",T[0]);
SqlOpenQuery(1);
TL=(object[])ReadSelect(1);
if(IsSelect)
{
// Rewinds cursor 1 so the loop starts from the first mapping row.
CurRecordZero(1);
while(SqlRead(1,out dynamic LR))
{
// Rows with an empty mapping_name are skipped.
if(!(IsEmpty(LR[0])))
{
TL=TablCopy(LR);
A96();
}
}
}
}
}
}
}
        }
    }
}
