/*
 * Builds an inventory-difference report: reads the group id, runs a selection pass, sets header
 * and footer, sorts table t1, then prints a no-differences note when warranted and a summary page
 * comparing book totals with counted-sheet totals.
 */
using b=QualaTro.Report.S1;

namespace QualaTro.Report.S1.SoltaRen 
{
	public partial class BTI03RAPS : Eden.Algor.ReportBase
{
public void A00()
{
 lp=(1);
lp0=(0);druk_naglowek=true;
ID=ReadField(new string[]{"id_st_grupa"});
_id=ID[0];
A90();
// The selection flag is raised only around this run.
selekcja=true;
RunAlgor(@"BTI03RAPS",91);
selekcja=false;
Header(@"BTI03RAPS",91);
Footer(@"BTI03RAPS",92);
TOrder=Tabl(9);
TKumul=Tabl(60,0);

SqlSorti("t1",TOrder,TKumul);
druk_naglowek=false;


 // The note prints only while lp0 is still zero and both value and quantity from the records equal
 // those from the sheets.
 if(lp0==0 && Equals(TEWID[1],TARKUSZ[1]) && Equals(TEWID[0],TARKUSZ[0])){ 
	LineMove(4,1);
	DruP("p05","","Brak różnic inwentaryzacyjnych","","","","","","");
	LineMove(4,1);
}   
	
	
NowaStrona();                       
LineMove(((3)),"p01");
DruP("p05","","","PODSUMOWANIE","","","","");
LineMove(((2)),"p01");
DruP("p05","","","","Wartość","","Ilość","");
LineMove(((1)),"p01");
// Index 0 holds value and index 1 quantity; TARKUSZ adds shortages at 2 and 3 and surpluses at 4
// and 5.
DruP("p06","","","Z ewidencji:",TEWID[0],"",TEWID[1],"");
DruP("p06","","","Z arkuszy:",TARKUSZ[0],"",TARKUSZ[1],"");
DruP("p06","","","Niedobory:",TARKUSZ[2],"",TARKUSZ[3],"");
DruP("p06","","","Nadwyżki:",TARKUSZ[4],"",TARKUSZ[5],"");
}//END_ALGOR
}//END_class
}//END_NAMESPACE
