/*
 * Recomputes "ilosc_przel" when "ilosc" changes; A01 stores the starting value in TT1 for A03 to
 * compare, so A01 must run first.
 */
using System;


using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex

{using Rekord=System.Object[];using Rekord1=System.Object[];public class PRO01ZAM2_ilosc : AlgorBase
{
public void A01()
{
TT1=ReadField("ilosc");
}

//========================================
public void A03()
{
TT2=ReadField("ilosc");
if(!Equals(TT1[0], TT2[0]))
{
T=ReadField("id_mg_przeliczniki", "ilosc_przel", "ilosc");
il_prz=T[2];
if(!IsEmpty(T[0]))
{
SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ", 0);
SqlAddParameterT<long>("id_p", T[0]);
SqlOpenQuery(0, null);
TJmP=ReadSelect(0);
if(!IsSelect)
{TJmP=Tabl(0, 0);}
else
{
// For example, ilosc 10 with factor 4 saves 2.5, while a zero factor or a missing row saves ilosc
// unchanged.
if(TJmP[1]!=0){il_prz=Round(T[2]/TJmP[1], 4);}
}
SaveField("ilosc_przel", il_prz);
}
else
SaveField("ilosc_przel", NULL);
}
}
}
}
