namespace QualaTro.Report.H1.HrKary
{
public partial class SLUZBOWA : QualaTro.Algor.ReportBase

{

/// <summary>
/// Lays out one reprimand page from record fields t[...], advancing the vertical position p after
/// each block.
/// </summary>
public void A01()

{

 // Starts a new page only when lp is positive, so the first record uses the current page.
 if(lp>0) {NowaStrona();}

 this.Draw("STR",t[6],"Verdana",9,1,0,0,0,5,25,0);

p=40;

// t[9] "K" and "M" pick the two gendered salutations; any other value gets the combined form.
if(t[9]=="K") {text="Pani";} else {if(t[9]=="M") {text="Pan";} else {text="Pan(i)";}}

Draw("STR",text,"Courier New",10,0,0,0,0,100,p,0,1);

Draw("STR",t[1]+" "+t[2],"Courier New",10,1,0,0,0,105,p,0);

p=p+5;

Draw("STR","Stanowisko ","Courier New",10,0,0,0,0,100,p,0,1);

DrawY("STR",t[4],"Courier New",10,1,0,0,0,105,p,0,0,0,120);



// DrawY reports the wrapped height in yDraw; zero means a fixed 6-unit step, otherwise height plus
// 1 (yDraw 10 moves p by 11).
if(yDraw==0) {y=6;} else {y=yDraw+1;}

p=p+y;

Draw("STR","Dział","Courier New",10,0,0,0,0,100,p,0,1);


// For idfirm "ZUP" the department comes from t[7] instead of t[3].
if(idfirm=="ZUP")

{DrawY("STR",t[7],"Courier New",10,1,0,0,0,105,p,0,0,0,120);

if(yDraw==0) {y=6;} else {y=yDraw+1;}

}

else

{DrawY("STR",t[3],"Courier New",10,1,0,0,0,105,p,0,0,0,120);if(yDraw==0) {y=6;} else {y=yDraw+1;}}



p=p+y;

linie=5; A19();

Draw("STR","Uwaga służbowa","Verdana",14,1,0,0,0,80,p,0);

linie=5;A19();

Draw("STR","W wyniku przeprowadzonego dochodzenia służbowego stwierdzono, że w dniu","Courier New",10,0,0,0,0,10,p,0);

// xDraw is the width of the sentence just drawn, so the dotted line and date follow its end.
x=10+xDraw;

Draw("STR","............","Courier New",10,0,0,0,0,x,p+1,0,0,1);

Draw("STR",Format(data,"dd.MM.yyyy"),"Courier New",10,1,0,0,0,x+2,p,0);

linie=2; A19();

DrawY("STR",opis,"Courier New",10,1,0,0,0,10,p,0,0,0,250);

p=p+(yDraw==0 ? 5 : yDraw+5);

il_enter2=SplitCount(opis,"\n"); linie=il_enter2;

// The same t[9] test picks the dative salutation forms here.
if(t[9]=="K") {text="Pani";} else {if(t[9]=="M") {text="Panu";} else {text="Panu(i)";}}

Draw("STR","W związku z powyższym zwracam "+ToString(text),"Courier New",10,0,0,0,0,10,p,0);

x=10+xDraw;

Draw("STR","..................","Courier New",10,0,0,0,0,x,p+1,0,0,1);

Draw("STR","uwagę służbową","Courier New",10,1,0,0,0,x+4,p,0);



linie=6; A19();

Draw("STR","............................","Courier New",10,0,0,0,0,130,p,0);

p=p+5;

Draw("STR","podpis pracodawcy lub","Courier New",9,2,0,0,0,140,p,0);

p=p+4;

Draw("STR","osoby upoważnionej","Courier New",9,2,0,0,0,142,p,0);

}
}
}
