/*
 * Recomputes the "kwota" field when "kwota_w_wal" changes. A01 stores the value and A03 compares
 * it with a fresh read. On a change, A10 looks up the settlement currency and rate for the row's
 * country and delegation, then converts the amount with the database function
 * kadry.delegacje_waluta.
 */
using System.Linq;
using Microsoft.CSharp.RuntimeBinder;
namespace QualaTro.Algor.P1.IxbeNia
{
public class HR20DRACH_kwota_w_wal : AlgorBase
{
public void A01()
{
TT1 = ReadField("kwota_w_wal");
}
public void A03()
{
TT2 = ReadField("kwota_w_wal");
// Only the first element is compared, so A01 must have run first to fill TT1.
if(!Equals(TT1[0], TT2[0]))
{
A10();

}

}
public void A10()
{
T = ReadField("id_delegacje_poz", "id_ks_waluta", "kwota_w_wal", "kurs");


s1 = @"select
				coalesce(id_ks_waluta,0),
				coalesce(( select kurs from delegacje_roz r
						where
					(select (coalesce(r.id_delegacje_kraj,1),r.id_delegacje)=(coalesce(p.id_delegacje_kraj,1),id_delegacje)
						 from delegacje_poz  p where p.id=:id_delegacje_poz)
						limit 1)
				 ,0)
				 from delegacje_poz where id=:id_delegacje_poz

			";

			SqlSetCommand(s1);


SqlAddParameterT<long>("id_delegacje_poz",T[0]);


SqlOpenQuery();
 TS = ReadSelect();
if(!IsSelect)

{

// If no row is found, currency 0 and rate 0 are used.
TS = Tabl(0, 0);

}


if(!Equals(TS[0], T[1]))
{
// A zero rate only shows a message; the conversion still runs with 0.
if(TS[1] == 0)

{
ShowM("Brak kursu rozliczenia dla tego kraju");

}

}
SqlSetCommand("select kadry.delegacje_waluta(:_wal::numeric,:_id_wal::bigint,:_kurs1::numeric,:_id_wal2::bigint,:_kurs2::numeric )");


SqlAddParameterT<long>("id_delegacje_poz",T[0]);


SqlAddParameterT<long>("_id_wal",T[1]);


SqlAddParameterT<decimal>("_wal",T[2]);


SqlAddParameterT<decimal>("_kurs1",T[3]);


SqlAddParameterT<long>("_id_wal2",TS[0]);


SqlAddParameterT<decimal>("_kurs2",TS[1]);


SqlOpenQuery();
 TS = ReadSelect();
 
// The first column of the function's result becomes "kwota".
SaveField("kwota",TS[0]);
}
}
 
}
