/*
 * Lays out an appointment letter on the page: the company header block, the employee's name,
 * position and workplace, the start date and allowance percentage set into gaps in fixed
 * sentences, and a signature area. Vertical position p grows as lines are drawn, and A19 is called
 * between sections with linie set just before.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrPisma
    {
    public partial class BRYGADPOW : ReportBase
        {
public void A10()//1
 {Draw("STR",TFirma[0],"Verdana",10,0,0,0,0,5,p,0);//1
 Draw("STR",TFirma[7]+", dn. "+Format(datap,"dd.MM.yyyy")+" r.","Verdana" ,10,0,0,0,0,200,p,0,1);//1
 p+=4;
 if(Length(Trim(TFirma[1]))>0){//1
  Draw("STR",TFirma[1],"Verdana",10,0,0,0,0,5,p,0);//1a
  p+=4;}//1a
 if(!IsEmpty(TFirma[2])){
  Draw("STR",TFirma[2],"Verdana",10,0,0,0,0,5,p,0);
  p+=4;}
 Draw("STR",TFirma[3],"Verdana",10,0,0,0,0,5,p,0);
 p+=4;
 Draw("STR",TFirma[4]+" "+TFirma[5],"Verdana",10,0,0,0,0,5,p,0);
 p+=4;
 Draw("STR",TFirma[6],"Verdana",10,0,0,0,0,5,p,0);
 linie=7;A19();
 Draw("STR","Pan(i)","Courier New",10,0,0,0,0,100,p,0,1);
 Draw("STR","............................................","Courier New",10,0,0,0,0,100,p+1,0,0,1);
 // The value goes at x 103 on the same p as its label at x 100, and the dots sit one unit lower at
 // p+1.
 Draw("STR",t[1]+" "+t[2],"Courier New",10,1,0,0,0,103,p,0);
 p+=5;
 Draw("STR","Stanowisko","Courier New",10,0,0,0,0,100,p,0,1);
 Draw("STR","............................................","Courier New",10,0,0,0,0,100,p+1,0,0,1);
 Draw("STR",t[4],"Courier New",9,1,0,0,0,103,p,0);
 p+=5;
 Draw("STR","Miejsce pracy","Courier New",10,0,0,0,0,100,p,0,1);
 Draw("STR","............................................","Courier New",10,0,0,0,0,100,p+1,0,0,1);
 Draw("STR",t[5],"Courier New",9,1,0,0,0,103,p,0);
 linie=3;A19();//2
 // The spaces after "Z dniem" leave room for the date drawn at x 29.
 Draw("STR","Z dniem              powierzam Panu(i) obowiązki brygadzisty i jednocześnie przyznaję","Courier New",10,0,0,0,0,10,p,0);//2
 Draw("STR","        ............","Courier New",10,0,0,0,0,10,p+1,0,0,1);//3
 Draw("STR",Format(data_p,"dd.MM.yyyy"),"Courier New" ,10,1,0,0,0,29,p,0);//3
 p+=5;
 Draw("STR","dodatek brygadzistowski w wysokości        % wynagrodzenia zasadniczego. ","Courier New" ,10,0,0,0,0,5,p,0);//4
 Draw("STR","                                    ......",	 	"Courier New",10,0,0,0,0,5,p+1,0,0,1);//4
 // procent_d fills the gap at x 90, above the dots on p+1.
 Draw("STR",procent_d,"Courier New",10,1,0,0,0,90,p,0);//4
 linie=8;A19();//5
 Draw("STR","............................","Courier New",10,0,0,0,0,110,p,0);//6
 p+=5;
 Draw("STR","   podpis pracodawcy lub    ","Courier New",9,2,0,0,0,114,p,0);//7
 p+=4;
 Draw("STR","    osoby upoważnionej      ","Courier New",9,2,0,0,0,115,p,0);//8
 }}
 }
