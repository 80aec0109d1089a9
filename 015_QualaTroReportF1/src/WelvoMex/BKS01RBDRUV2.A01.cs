/*
 * Prints one row of a receivables or liabilities report, first drawing the counterparty header on
 * page one, then adding the row's signed amounts to named totals.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.WelvoMex
{
  public partial class BKS01RBDRUV2:ReportBase
  {

public 
void A01(
    ) {n=NumerStrony(); if(n==1){SqlSetCommand(@"SELECT nip,nr_kontr,coalesce(nazwa1,''),coalesce(nazwa2,'') FROM kontr where id=:id ",0); SqlAddParameter("id",t[11]); SqlOpenQuery(0,null);
// Name parts are coalesced to empty text, so a missing second name leaves only a trailing space.
TKontr=(object[])ReadSelect(0) ; opis=TKontr[2]+" "+TKontr[3];opis1="NIP: "+TKontr[0]+" "+"NR kontrahenta:"+" "+TKontr[1]; Draw("NRS",opis,"Verdana",11,1,0,0,0,100,25,0);
Draw("NRS",opis1,"Verdana",11,1,0,0,0,100,30,0);}
DruP("p03",p1,t[0],t[1],t[2],t[3],t[4],t[15],t[5],t[6],t[16],t[7],t[8],t[13],t[14],t[9],t[10],t[17],t[18],t[19],t[20],t[21]);
// t[4] decides the signs: here t[4]==1, t[5]=100 and t[6]=40 give fak=100 and zap=-40.
if(t[0]=="N")
{t[0]="Należności:";s="Saldo należności:"; if(t[4]==1) fak=t[5];else fak=-t[5];if(t[4]==2) zap=t[6];else zap=-t[6];
saldodanef=fak;saldodanez=zap;saldopnef=fak;saldopnez=zap;
} else
{t[0]="Zobowiazania:";s="Saldo zobowiązań:";if(t[4]==2) fak=t[5];else fak=-t[5];if(t[4]==1) zap=t[6];else zap=-t[6];
saldodanef=fak;saldodanez=zap;
                           // Only the Persaldo inputs are negated for liabilities.
                           saldopnef=-1*fak;saldopnez=-1*zap;}
                                  DTVAdd("SUMA",t[0],fak,zap); DTVAdd("SALDONALZOB",s,saldodanef-saldodanez); DTVAdd("SALDONALZOB=","Persaldo:",saldopnef-saldopnez); 
                                  // p1 is the row counter passed to DruP.
                                  p1+=1;
}

  }
}
