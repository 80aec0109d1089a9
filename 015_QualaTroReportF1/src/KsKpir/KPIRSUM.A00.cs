/*
 * Prints a summary of ledger columns and then works out costs, business income and each partner's
 * share of that income. It first reads a settings flag, runs report algorithm 90 and prints header
 * 91. It then walks the column rows from cursor 1, printing each one and keeping the values of
 * columns 9, 10, 11, 14 and 16. Those values, together with opening and closing inventory sums
 * read from the ledger, give the costs and the income. The income is finally split among the
 * partners by their percentage shares.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsKpir {
public partial class KPIRSUM:ReportBase {
public void A00() {
  // TBR[0] is true when the first settings row with a sale type also has an R&D cost value; with
  // no such row, TBR falls back to false so the check before the R&D line still works.
  SqlSetCommand("SELECT koszty_badania_rozwoj is not null from ksiega_ustawienia where sprzedaz_rodzaj is not null limit 1 " , (0));
  SqlOpenQuery((0), (null));
  TBR =  ( object[])ReadSelect((0));
if(!IsSelect) { 
 TBR = Tabl((false as object));  
}  RunAlgor(raportShort,(90));
  Header(raportShort,(91));
 // Placeholder rows have the same shape as the query rows (number, description, monthly,
 // cumulative), so a column that never appears reads as zero.
 s =  Tabl(("" as object),("" as object),(0m as object),(0m as object));
 t10 =  Tabl(("" as object),("" as object),(0m as object),(0m as object));
 t11 =  Tabl(("" as object),("" as object),(0m as object),(0m as object));
  dynamic[] t14,
t16,
doch;
 t14 =  Tabl(("" as object),("" as object),(0m as object),(0m as object));
 t16 =  Tabl(("" as object),("" as object),(0m as object),(0m as object));
 doch =  Tabl(("" as object),("" as object),(0m as object),(0m as object));
DruP("p01","","Nr   ","Opis kolumny","Miesięcznie ","Narastająco");
  dynamic _I;
while(SqlRead((1),  out _I)) {
DruP("p02","",  _I[(0)],  _I[(1)],  _I[(2)],  _I[(3)]);
if((((  _I[(0)])==(10))!=false)) { 
 t10 =  TablCopy(_I);
}if((((  _I[(0)])==(11))!=false)) { 
 t11 =  TablCopy(_I);
}if((((  _I[(0)])==(14))!=false)) { 
 t14 =  ( object[])TablCopy(_I);
}if((((  _I[(0)])==(16))!=false)) { 
 t16 =  ( object[])TablCopy(_I);
}if((((  _I[(0)])==(9))!=false)) { 
 // Revenue is taken from the cumulative value (index 3) of column 9.
 przychod =  _I[(3)];
}if((((  _I[(0)])==(9))!=false)) { 
 doch =  ( object[])TablSum(doch,_I);
}else{  if((((  _I[(0)])==(10))!=false)) { 
 doch =  ( object[])TablSubtract(doch,_I);
}else{  if((((  _I[(0)])==(11))!=false)) { 
 doch =  ( object[])TablSubtract(doch,_I);
}else{  if((((  _I[(0)])==(12))!=false)) { 
 doch =  ( object[])TablSubtract(doch,_I);
}else{  if((((  _I[(0)])==(13))!=false)) { 
 doch =  ( object[])TablSubtract(doch,_I);
}else{  if((((  _I[(0)])==(16))!=false)) { 
 doch =  ( object[])TablSubtract(doch,_I);
}}}}}}
}
DruP("p03","","","Dochód",  doch[(2)],  doch[(3)]);
LineMove((2),"p01");
DruP("p04","","Wyliczenie dochodu na podstawie zapisów wg. udziałów","","","");
LineMove((2),"p01");
 // Sums the purchase amounts of entries whose description starts with opening (BO) or closing (BZ)
 // inventory, matched case-insensitively, for the year up to the given month.
 string sqlcmd = "\r\n            \t\t    select\r\n            \t\t\t\t    coalesce(sum(case when opis ~*'^Remanent BO' then zakup else 0 end ),0),\r\n            \t\t\t\t    coalesce(sum(case when opis ~*'^Remanent BZ' then zakup else 0 end ),0)\r\n            \t\t\tfrom ksiega\r\n            \t\t\twhere opis~*'^(Remanent BO|Remanent BZ)' and rok=:_rok and mc<=:_mc\r\n                    ";
  SqlSetCommand((sqlcmd) , (0));
SqlAddParameter("_rok",(arok));
SqlAddParameter("_mc",(amc));
  SqlOpenQuery((2), (null));
 R = ( object[])ReadSelect((2));
if(!IsSelect) { 
 R = Tabl((0 as object),(0 as object));  
}DruP("p05","","1. Ustalenie kosztów uzyskania przychodów","","","");
 DruP("p06","","","Remanent początkowy","+            :",R[(0)]);
 DruP("p06","","","Zakupy towarów     ","+  kol. 10:",t10[(3)]);
 DruP("p06","","","Koszty uboczne     ","+  kol. 11:",t11[(3)]);
 DruP("p06","","","Remanent końcowy   ","-            :",R[(1)]);
 // Uses cumulative values, for example 1000 opening + 5000 + 200 − 1500 closing = 4700.
 koszty = R[(0)] + t10[(3)] + t11[(3)] - R[(1)];
 DruP("p07","","\t\t\t\t  ","","Razem    :",koszty);
DruP("p06","","","Pozostałe wydatki   ","+  kol. 14:",t14[(3)]);
if(((( TBR[(0)])==(true))!=false)) { 
DruP("p06","","","Koszty działalności Bad.-Roz.   ","+  kol. 16:",t16[(3)]);
}
koszty = koszty + t14[(3)] + t16[(3)];
  DruP("p07","","\t\t\t\t  ","","Razem    :",koszty);
LineMove((2),"p01");
DruP("p05","","2. Dochód firmy (lub strata)","","","");
DruP("p06","","","Przychód razem\t\t ","+    kol. 9:",przychod);
DruP("p06","","","Koszty uzyskania razem","-   poz. 1: ",koszty);
 dynamic dochod = przychod - koszty;
DruP("p07","","\t\t\t\t  ","","Razem    :",dochod);
LineMove((2),"p01");
DruP("p05","","3. Dochód wspólników","","","");
LineMove((1),"p01");
DruP("p11","","Lp.   ","Nazwisko i imię","Przychód","Koszty","Dochód");
 // Column 2 holds the total partner count from the cross join, so the loop can recognise the last
 // row; a missing share counts as 0.
 SqlSetCommand((@" select nazwisko||' '||imie, coalesce(udzialy,0), i from iksys.wspolnicy left join (select count(*) as i from iksys.wspolnicy) i on true order by udzialy desc, nazwisko, imie") , (0));
  SqlOpenQuery((3), (null));
 lp = (0);
 sp = (0);
 sk = (0);
  dynamic mx;
while(SqlRead((3),  out mx)) {
 lp = lp + (1);
 p = Round(przychod * mx[(1)] / (decimal)100, (2));
 k = Round(koszty * mx[(1)] / (decimal)100, (2));
 sp = sp + p;
 sk = sk + k;
// The last partner absorbs any rounding difference. For example, revenue of 100.00 split three
// ways at 33.33 gives 99.99, so the last partner gets 33.34.
if((((lp) == (mx[(2)]))!=false)) { 
 p = p + (przychod - sp);
 k = k + (koszty - sk);
 sp = sp + (przychod - sp);
 sk = sk + (koszty - sk);
}
 d = p - k;
DruP("p12","",lp,  mx[(0)],p,k,d);
}
 // After the last partner's adjustment, sp and sk equal the revenue and the costs, so this total
 // matches the income above.
 dochod = sp - sk;
DruP("p13","","","","Razem",sp,sk,dochod);
}
}
}
